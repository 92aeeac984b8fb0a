/*
 * Comparers for sorting tree nodes whose Tag holds a Property or CustomProperty. One comparer
 * orders by CustomProperty Ordinal alone. The other takes a sort mode in its constructor and
 * orders by name, either ascending or descending, or by ordinal. Both treat an identical reference
 * as equal and sort null before any node.
 */
using System;
using System.Collections;
using System.Windows;
using System.Windows.Forms;

using DevComponents.AdvTree;
using SydeVel.MetaModel;
using DevComponents.DotNetBar;


namespace SydeVel.Studio.User_Controls
{
    public partial class PropertiesEditor : UserControl
    {
        #region Event handlers


        #endregion Event handlers
    }

    public class CustomPropertyOrdinalityComparer : IComparer
    {
        #region IComparer Members

        /// <summary>
        /// Ordinal 2 against ordinal 5 gives -1. A Tag that is null or not a CustomProperty makes
        /// this throw.
        /// </summary>
        public int Compare(object x, object y)
        {
            // Two nulls are the same reference, so they compare as equal here.
            if (x == y) { return 0; }
            if (x == null) { return -1; }
            if (y == null) { return 1; }

            CustomProperty cp1 = (CustomProperty)((Node)x).Tag;
            CustomProperty cp2 = (CustomProperty)((Node)y).Tag;
            if (cp1.Ordinal < cp2.Ordinal) { return -1; }
            if (cp1.Ordinal == cp2.Ordinal) { return 0; }
            if (cp1.Ordinal > cp2.Ordinal) { return 1; }

            // Should never hit this
            return -1;
        }

        #endregion IComparer Members
    }

    public class PropertyComparer : IComparer
    {
        /// <summary>
        /// Set once by a constructor; the parameterless one picks Ascending.
        /// </summary>
        private PropertySortMode _sortOrder;

        #region Constructors

        public PropertyComparer()
        {
            _sortOrder = PropertySortMode.Ascending;
        }

        public PropertyComparer(PropertySortMode sortOrder)
        {
            _sortOrder = sortOrder;
        }

        #endregion Constructors

        #region IComparer Members

        public int Compare(object x, object y)
        {
            if (x == y) { return 0; }
            if (x == null) { return -1; }
            if (y == null) { return 1; }

            // These start as new objects and are kept when a Tag matches neither type name checked
            // below.
            Property p1 = new Property();
            Property p2 = new Property();
            CustomProperty cp1 = new CustomProperty();
            CustomProperty cp2 = new CustomProperty();

            // Matches the full type name as a string, so a subclass of Property would not match.
            if ((((Node)x).Tag != null) && (((Node)x).Tag).GetType().ToString().Trim() == "SydeVel.MetaModel.Property")
                { p1 = (Property)((Node)x).Tag; }

            if ((((Node)x).Tag != null) && (((Node)x).Tag).GetType().ToString().Trim() == "SydeVel.MetaModel.Property")
                { p2 = (Property)((Node)y).Tag; }

            // For a CustomProperty, its own Name replaces the name on a clone of its underlying
            // property, and that name is used for sorting.
            if ((((Node)x).Tag != null) && (((Node)x).Tag).GetType().ToString().Trim() == "SydeVel.MetaModel.CustomProperty")
            {
                cp1 = (CustomProperty)((Node)x).Tag;
                p1 = cp1.property.Clone();
                p1.Name = cp1.Name;
            }

            if ((((Node)x).Tag != null) && (((Node)x).Tag).GetType().ToString().Trim() == "SydeVel.MetaModel.CustomProperty")
            {
                cp2 = (CustomProperty)((Node)y).Tag;
                p2 = cp2.property.Clone();
                p2.Name = cp2.Name;
            }

            // String.CompareTo is culture-sensitive: "b" against "a" gives 1 here, and Descending
            // swaps the arguments to give -1.
            if (_sortOrder == PropertySortMode.Ascending) { return p1.Name.CompareTo(p2.Name); }
            if (_sortOrder == PropertySortMode.Descending) { return p2.Name.CompareTo(p1.Name); }
            // Ordinals come only from cp1 and cp2, which are filled only when a Tag is a
            // CustomProperty.
            if (_sortOrder == PropertySortMode.Ordinality)
            {
                if (cp1.Ordinal < cp2.Ordinal) { return -1; }
                if (cp1.Ordinal == cp2.Ordinal) { return 0; }
                if (cp1.Ordinal > cp2.Ordinal) { return 1; }

                // Should never hit this
                return -1;
            }

            // If we are here, we got an unknown sorting mode
            return 0;
        }

        #endregion IComparer Members
    }
}
