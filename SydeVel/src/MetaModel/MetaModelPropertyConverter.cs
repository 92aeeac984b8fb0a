using System;
using System.ComponentModel;
using System.Linq;

namespace SydeVel.MetaModel
{
    /// <summary>
    /// Provides unified way of converting types of values to other types, as well as for accessing standard values and subproperties.
    /// </summary>
    public class MetaModelPropertyConverter : ExpandableObjectConverter
    {

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string))
            {
                return true;
            }
            return base.CanConvertFrom(context, sourceType);
        }

        /// <summary>
        /// Converts the given object to the converter's native type, the given type, or another type using the given destination context.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            String inputString;
            Object retObj = null;

            inputString = value as String;
            if (!string.IsNullOrEmpty(inputString))
            {
                // This uses the same test as the ChangeInfo converter: the string must start with
                // a non-letter and contain a letter. For example, "9x" gives 1.
                int numIndex = inputString.IndexOf(inputString.FirstOrDefault(char.IsLetter));
                if (numIndex > 0)
                {
                    // The input text is discarded. The result is a blank Property with an empty
                    // name and value.
                    retObj = new Property();
                }
            }
            return retObj ?? base.ConvertFrom(context, culture, value);
        }

        /// <summary>
        /// Converts the given object to another type.  The most common types to convert are to and from a string object.
        /// </summary>
        /// <remarks>The conversion is based on the object that this converter is bound to</remarks>
        public override object ConvertTo(ITypeDescriptorContext context,
                System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            Property p;
            Object retObj = null;

            p = value as Property;
            if (p != null && destinationType == typeof(string))
            {
                // Property does not override ToString in this file, so unless it does elsewhere,
                // the grid text is the type name.
                retObj = p.ToString();
            }
            return retObj ?? base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
