/*
 * Represents a named link whose description and target are packed into one property value as
 * description|target. The Property constructor unpacks that string and ToPropertyValueString packs
 * it again. The category, catalog and source names and Tag are set separately by the caller.
 */
using System;
using System.Runtime.InteropServices;

namespace SydeVel.MetaModel
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("0A9F38AE-A6D3-48d2-ABEB-F783A916FF8D")]
    public class Link : ILink
    {

        #region Fields
        public Link()
        {
        }

        private string _Description;
        private string _DisplayName;
        private string _LinkUrl;
        private string _Category;
        private string _MetadataCatalogName;
        private string _MetadataSourceName;
        private Object _Tag;

        #endregion

        #region Constructors

        /// <summary>
        /// Property.Value must contain at least one '|', or reading values[1] is out of range, and
        /// text after a second '|' is dropped. For example, "Guide|target" gives Description
        /// "Guide" and LinkUrl "target", while DisplayName comes from the property's Name.
        /// </summary>
        public Link(Property MetadataProperty)
        {
            string[] values = MetadataProperty.Value.Split("|".ToCharArray());
            _DisplayName = MetadataProperty.Name;
            _Description = values[0];
            _LinkUrl = values[1];

        }

        #endregion

        #region Methods

        /// <summary>
        /// A description that itself holds '|' does not survive a round trip through the Property
        /// constructor, because the split cuts it at that character.
        /// </summary>
        public string ToPropertyValueString()
        {
            return _Description + "|" + _LinkUrl;
        }
        #endregion

        #region Properties

        public string Category
        {
            get { return _Category; }
            set { _Category = value; }
        }

        public string LinkUrl
        {
            get { return _LinkUrl; }
            set { _LinkUrl = value; }
        }

        public string MetadataCatalogName
        {
            get { return _MetadataCatalogName; }
            set { _MetadataCatalogName = value; }
        }

        public string MetadataSourceName
        {
            get { return _MetadataSourceName; }
            set { _MetadataSourceName = value; }
        }
        
        public string DisplayName
        {
            get { return _DisplayName; }
            set { _DisplayName = value; }
        }

        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        public Object Tag
        {
            get { return _Tag; }
            set { _Tag = value; }
        }
        #endregion
    }
}
