/*
 * Wraps either a repository metadata object or a single custom property definition so a property
 * grid can show and edit it without fixed CLR properties. Each constructor fills a name-to-value
 * dictionary and records which of the two modes applies. When the grid asks for properties through
 * ICustomTypeDescriptor, the matching builder creates a descriptor array once and caches it.
 * Descriptor names are built with the same key scheme the constructor used for the dictionary, so
 * a descriptor and its value share one name. SetPropertyValue and GetPropertyValue read and write
 * that shared dictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using SydeVel.Studio.User_Controls.UITypeEditors;
using static SydeVel.Studio.User_Controls.MetadataPropertiesEditor;
using System.Drawing.Design;
using SydeVel.MetaModel;
using System.Windows.Forms.Design;
using SydeVel.API;

namespace SydeVel.Studio.User_Controls
{
    /// <summary>
    /// Implements ICustomTypeDescriptor itself, so a grid that asks TypeDescriptor for this
    /// instance gets the dynamic property list below rather than reflected members.
    /// </summary>
    public class VirtualPropertiesObject : ICustomTypeDescriptor
    {

        /// <summary>
        /// The wrapped repository object. It is set only by the metadata-object constructor and is
        /// read again when the descriptors are built.
        /// </summary>
        MetadataObject _oObject;
        /// <summary>
        /// The definition being edited in custom-property mode. It stays null in metadata-object
        /// mode, where the builder that reads it is never chosen.
        /// </summary>
        CustomProperty _CustomProperty;
        /// <summary>
        /// Repository and query arguments kept from construction, because GetCustomProperties
        /// queries the repository a second time when the grid first asks for properties.
        /// </summary>
        Repository repo;
        RepositoryQueryResultArgs _queryargs;

        /// <summary>
        /// Chooses which descriptor builder GetProperties runs. Each constructor sets it to one of
        /// the two values the switch handles.
        /// </summary>
        DomainPropertyTypesToDisplay _DomainTypesToDisplay;
        /// <summary>
        /// Current values by property key. Dictionary.Add throws on a repeated key, so each
        /// constructor needs every key it adds to be distinct.
        /// </summary>
        private Dictionary<string, Object> _PropertyValues = new Dictionary<string, object>();
        /// <summary>
        /// Descriptor array cached on first request. It is filled by whichever builder matches the
        /// mode and is returned unchanged on every later call.
        /// </summary>
        private PropertyDescriptor[] _Properties;

        /// <summary>
        /// The 19 keys the metadata-object constructor adds under plain names: Description,
        /// Comments, See Also Links, Body, and the 15 repository and taxonomy fields.
        /// CustomPropertyKey checks this list to tell whether a custom property name would clash
        /// with one of them.
        /// </summary>
        static readonly string[] FixedFieldNames = { "Description", "Comments", "See Also Links", "Body", "Object Name", "ID", "GUID", "Object Type Name", "Object Type ID", "Metadata Source", "Metadata Catalog", "Last Updated", "Changed By", "Deleted", "Parent Object Name", "Parent Object Id", "Parent GUID", "Strong Taxonomy", "Change_Info" };

        /// <summary>
        /// The key and descriptor name of a custom property: its name, with two trailing spaces
        /// when a fixed field has that name (a source value has one), so each keeps its own value.
        /// </summary>
        public static string CustomPropertyKey(string name)
        {
            // For example, a custom property named Comments becomes "Comments  " with two spaces,
            // while one named Owner stays "Owner". A source property named Comments is keyed
            // "Comments " with one space.
            return FixedFieldNames.Contains(name) ? name + "  " : name;
        }

        /// <summary>
        /// Builds the values for the object view in a fixed order: the text fields, then source
        /// properties, then custom properties, then the repository fields. GetCustomProperties lays
        /// out its descriptors in the same grouping.
        /// </summary>
        public VirtualPropertiesObject(MetadataObject oobject, Repository repos, RepositoryQueryResultArgs QueryArgs)
        {
            _DomainTypesToDisplay = DomainPropertyTypesToDisplay.ObjectProperties;
            _oObject = oobject;
            repo = repos;
            _queryargs = QueryArgs; 
            // Collects every property added so far. Its only use in the source loop is the
            // duplicate-name check.
            MetaModel.Properties p = new MetaModel.Properties();
            this._PropertyValues.Add("Description", oobject.Description);
            this._PropertyValues.Add("Comments", oobject.Comments);
            // Stores the whole metadata object as the value for See Also Links. Its descriptor
            // attaches LinkedDocumentEditor to edit it.
            this._PropertyValues.Add("See Also Links", _oObject);
            
            //Get Source Meta Data
            MetaModel.Properties sp = new MetaModel.Properties();
            // Source properties are fetched here for their values. GetCustomProperties fetches
            // them again with the same arguments to build their descriptors.
            sp = repo.GetProperties(_oObject.ID, _oObject.ObjectTypeID, PropertyTypes.SourceProperty, true, _queryargs);

            foreach (Property item in sp)
            {
                // The exists check only filters repeats within the source list itself. Custom
                // properties and fixed fields are added later under keys apart from these.
                if (p.Exists(item.Name) == false)
                {
                    // One trailing space separates a source key from a fixed field or custom
                    // property with the same visible name. For example, a source property Body is
                    // stored as "Body ".
                    this._PropertyValues.Add(item.Name + " ", item.Value);
                    p.Add(item);
                }
            }
             
            CustomProperties cp = new CustomProperties();
            // Each custom property is converted below into a value type that suits how it will be
            // edited in the grid.
            cp = repo.GetCustomProperties(_oObject.ID, _oObject.ObjectTypeID, _queryargs);
            foreach (CustomProperty item in cp)
            {
                // An empty stored value takes the definition's default. This writes the default
                // into the property object itself, not only into the dictionary.
                if (!string.IsNullOrEmpty(item.DefaultValue) && string.IsNullOrEmpty(item.property.Value))
                {
                    item.property.Value = item.DefaultValue;
                }
                p.Add(item.property);
                // Renames the item in place to its dictionary key. The descriptor builder applies
                // the same function, so both sides land on the same name.
                item.Name = CustomPropertyKey(item.Name);

                switch (item.CustomPropertyType)
                {
                    case CustomPropertyTypes.ValidValueListDropDown:
                        // Drop-down values are wrapped with their list of valid values so the
                        // selected value and its choices travel together.
                        this._PropertyValues.Add(item.Name, new DropDownListProperty(item.ValidValues.ToList(), item.property.Value));
                        break;
                    case CustomPropertyTypes.TextProperty:
                        this._PropertyValues.Add(item.Name, item.property.Value);
                        break;
                    case CustomPropertyTypes.DateTimePicker:
                        // An empty date shows the current time. Non-empty text goes through
                        // Convert.ToDateTime, which uses the current culture and throws
                        // FormatException if the text cannot be parsed.
                        DateTime d = DateTime.Now;
                        if (!string.IsNullOrEmpty(item.property.Value)) d = Convert.ToDateTime(item.property.Value);
                        this._PropertyValues.Add(item.Name, d);
                        break;
                    case CustomPropertyTypes.Numeric:
                        int n = 0;
                        // Empty text counts as 0. Otherwise Convert.ToInt32 throws FormatException
                        // for non-numeric text and OverflowException for values outside the int
                        // range.
                        n = Convert.ToInt32(string.IsNullOrEmpty(item.property.Value) == true ? "0" : item.property.Value);
                        this._PropertyValues.Add(item.Name, n);
                        break;
                    case CustomPropertyTypes.BooleanCheckBox:
                        // Writes "false" back into the property before converting.
                        // Convert.ToBoolean accepts only true or false, ignoring case and
                        // surrounding whitespace.
                        if (string.IsNullOrEmpty(item.property.Value)) item.property.Value = "false";
                        bool b = Convert.ToBoolean(item.property.Value);
                        this._PropertyValues.Add(item.Name, b);
                        break;
                    // Types without their own case, such as masked text and category lists, keep
                    // the raw string value.
                    default:
                        this._PropertyValues.Add(item.Name, item.property.Value);
                        break;
                }

               }

                // Body and the repository fields are added after the custom properties. A custom
                // property that shares one of their names was already given a two-space key, so
                // these plain Add calls do not collide with it.
                this._PropertyValues.Add("Body", oobject.Body);
                       
                this._PropertyValues.Add("Object Name", oobject.Name);
                this._PropertyValues.Add("ID", oobject.ID);
                this._PropertyValues.Add("GUID", oobject.GUID);
                this._PropertyValues.Add("Object Type Name", oobject.ObjectTypeName);
                this._PropertyValues.Add("Object Type ID", oobject.ObjectTypeID);
                this._PropertyValues.Add("Metadata Source", oobject.MetadataSource);
                this._PropertyValues.Add("Metadata Catalog", oobject.MetadataCatalog);  
                this._PropertyValues.Add("Last Updated", oobject.LastUpdated); 
                this._PropertyValues.Add("Changed By", oobject.ChangedBy);  
                // Deleted and Strong Taxonomy are converted to bool to match the bool type of
                // their descriptors.
                this._PropertyValues.Add("Deleted", Convert.ToBoolean(oobject.Deleted));  
                this._PropertyValues.Add("Parent Object Name", oobject.Parent);
                this._PropertyValues.Add("Parent Object Id", oobject.ParentId);  
                this._PropertyValues.Add("Parent GUID", oobject.ParentGUID); 
                this._PropertyValues.Add("Strong Taxonomy", Convert.ToBoolean(oobject.IsPartOfStrongTaxonomy));
                this._PropertyValues.Add("Change_Info", oobject.Change_Info);

          }

        /// <summary>
        /// Custom-property mode: shows the fields of one custom property definition. Only the
        /// DefaultValue entry depends on that definition's type.
        /// </summary>
        public VirtualPropertiesObject(CustomProperty CustomProperty)
        {
            _DomainTypesToDisplay = DomainPropertyTypesToDisplay.CustomProperties;
            _CustomProperty = CustomProperty; 
            this._PropertyValues.Add("MetadataDescription", CustomProperty.MetadataDescription);
            this._PropertyValues.Add("ValidValues", CustomProperty.ValidValues);
            // ValueRequired, Disabled, ReadOnly, Deleted and Ordinal are converted to bool or int
            // so they match the types of the descriptors that
            // GetObjectTypeCustomPropertyProperties declares for them.
            this._PropertyValues.Add("ValueRequired", Convert.ToBoolean(CustomProperty.ValueRequired));
            this._PropertyValues.Add("CustomPropertyType", CustomProperty.CustomPropertyType);
            // The default value is converted in the same way as a property value in the object
            // constructor. So an empty date becomes the current time, an empty number becomes 0,
            // and an empty boolean becomes false.
            switch (CustomProperty.CustomPropertyType)
            {
                case CustomPropertyTypes.ValidValueListDropDown:
                    // DropDownListProperty pairs the definition's valid values with its default so
                    // the grid can offer the list.
                    this._PropertyValues.Add("DefaultValue", new DropDownListProperty(CustomProperty.ValidValues.ToList(), CustomProperty.DefaultValue));
                    break;
                case CustomPropertyTypes.TextProperty:
                    this._PropertyValues.Add("DefaultValue", CustomProperty.DefaultValue);
                    break;
                case CustomPropertyTypes.DateTimePicker:
                    DateTime d = DateTime.Now;
                    if (!string.IsNullOrEmpty(CustomProperty.DefaultValue)) d = Convert.ToDateTime(CustomProperty.DefaultValue);
                    this._PropertyValues.Add("DefaultValue", d);
                    break;
                case CustomPropertyTypes.Numeric:
                    int n = 0;
                    n = Convert.ToInt32(string.IsNullOrEmpty(CustomProperty.DefaultValue) == true ? "0" : CustomProperty.DefaultValue);
                    this._PropertyValues.Add("DefaultValue", n);
                    break;
                case CustomPropertyTypes.BooleanCheckBox:
                    // Like the object constructor, this writes "false" back into the definition
                    // when its default is empty.
                    if (string.IsNullOrEmpty(CustomProperty.DefaultValue)) CustomProperty.DefaultValue = "false";
                    bool b = Convert.ToBoolean(CustomProperty.DefaultValue);
                    this._PropertyValues.Add("DefaultValue", b);
                    break;
                default:
                    this._PropertyValues.Add("DefaultValue", CustomProperty.DefaultValue);
                    break;
            }

            this._PropertyValues.Add("Disabled", Convert.ToBoolean(CustomProperty.Disabled));  
            this._PropertyValues.Add("InputMask", CustomProperty.InputMask);  
            this._PropertyValues.Add("Ordinal", Convert.ToInt32(CustomProperty.Ordinal));  
            this._PropertyValues.Add("ReadOnly", Convert.ToBoolean(CustomProperty.ReadOnly));  
            this._PropertyValues.Add("ParentObjectType", CustomProperty.ParentObjectType);  
            this._PropertyValues.Add("ParentGUID", CustomProperty.ParentGUID);  
            this._PropertyValues.Add("Deleted", Convert.ToBoolean(CustomProperty.Deleted));   
            this._PropertyValues.Add("DomainMappingType", CustomProperty.DomainMappingType);  
            this._PropertyValues.Add("GUID", CustomProperty.GUID);  
            this._PropertyValues.Add("ID", CustomProperty.ID); 
            // Name, ID and GUID come last. Their descriptors sit at slots 13 to 15.
            this._PropertyValues.Add("Name", CustomProperty.Name); 
          
        }

        /// <summary>
        /// Uses the indexer, so an unknown name adds a new entry rather than throwing. The new
        /// value replaces the old one without any type conversion.
        /// </summary>
        public void SetPropertyValue(string propertyName, object value)
        {
            this._PropertyValues[propertyName] = value;
            Console.WriteLine("Setting Property: {0}={1}", propertyName, value);
        }

        /// <summary>
        /// The indexer throws KeyNotFoundException for a name that neither constructor added.
        /// Callers must use the exact key, including any trailing spaces.
        /// </summary>
        public object GetPropertyValue(string propertyName)
        {
            return this._PropertyValues[propertyName];
        }

        #region ICustomTypeDescriptor implementation
        AttributeCollection ICustomTypeDescriptor.GetAttributes()
        {
            // No class-level attributes are exposed. Everything the grid shows comes from the
            // per-property descriptors.
            return AttributeCollection.Empty;
        }
        string ICustomTypeDescriptor.GetClassName()
        {
             return GetType().Name;
        }
        string ICustomTypeDescriptor.GetComponentName()
        {
            // No component name, default event or default property is given. The grid then has no
            // preselected property.
            return null;
        }
        TypeConverter ICustomTypeDescriptor.GetConverter()
        {
            // A plain TypeConverter for the object as a whole. Individual properties carry their
            // own converter attributes where needed.
            return new TypeConverter();
        }
        EventDescriptor ICustomTypeDescriptor.GetDefaultEvent()
        {
            return null;
        }
        PropertyDescriptor ICustomTypeDescriptor.GetDefaultProperty()
        {
            return null;
        }
        object ICustomTypeDescriptor.GetEditor(Type editorBaseType)
        {
            return null;
        }
        EventDescriptorCollection ICustomTypeDescriptor.GetEvents(Attribute[] attributes)
        {
            return EventDescriptorCollection.Empty;
        }
        EventDescriptorCollection ICustomTypeDescriptor.GetEvents()
        {
            return EventDescriptorCollection.Empty;
        }

        /// <summary>
        /// Ignores the attribute filter and returns the cached descriptors for the current mode. A
        /// mode outside the two handled cases would return null, but both constructors set a
        /// handled one.
        /// </summary>
        PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties(Attribute[] attributes)
        {
            PropertyDescriptorCollection properties = null;
            switch(_DomainTypesToDisplay)
            {
               case DomainPropertyTypesToDisplay.ObjectProperties:
                   properties = new PropertyDescriptorCollection(GetCustomProperties());
                   break;
               case DomainPropertyTypesToDisplay.CustomProperties:
                   properties = new PropertyDescriptorCollection(GetObjectTypeCustomPropertyProperties());
            
                break;
            
            }
            
            return properties;
        }
        /// <summary>
        /// The parameterless overload forwards with a null filter, so both overloads return the
        /// same collection.
        /// </summary>
        PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties()
        {
            return ((ICustomTypeDescriptor)this).GetProperties(null);
        }
        /// <summary>
        /// Every descriptor belongs to this wrapper, so the grid passes this instance whenever it
        /// reads or writes a value.
        /// </summary>
        object ICustomTypeDescriptor.GetPropertyOwner(PropertyDescriptor pd)
        {
            return this;
        }
        #endregion

        /// <summary>
        /// Builds the object-view descriptors once. Their order is: slots 0 to 2 for the text
        /// fields, the source properties, Body, the custom properties, and then 15 repository
        /// fields. For example, with 2 source and 3 custom properties, Body is at slot 5, the
        /// custom properties at 6 to 8, Object Name at 9 and Strong Taxonomy at 23.
        /// </summary>
        private PropertyDescriptor[] GetCustomProperties()
        {
            if (this._Properties == null)
            {
                // A fixed 255 slots. The layout uses 19 plus the number of source and custom
                // properties, so more than 236 of those together would throw
                // IndexOutOfRangeException. Unused slots stay null and are passed into the
                // collection as they are.
                this._Properties = new PropertyDescriptor[255];

              
                this._Properties[0] = new MyCustomProperty("Description", new Attribute[] { new DescriptionAttribute("Keyword Description Max Length 512"), new CategoryAttribute("Attributes"), new DefaultValueAttribute(true) }, typeof(string), CustomPropertyTypes.TextProperty); 
                this._Properties[1] = new MyCustomProperty("Comments", new Attribute[] { new DescriptionAttribute("Keyword Comments Max Length 512"), new CategoryAttribute("Attributes"), new DefaultValueAttribute(true) }, typeof(string), CustomPropertyTypes.TextProperty);
                // Uses LinkedDocumentEditor as its editor, and its declared type is Links.
                this._Properties[2] = new MyCustomProperty("See Also Links", new Attribute[] { new DescriptionAttribute("Linked documents,URL's and Domain Links. Add and edit linked documents, Sources and Catalog Domains associated with this Artifact."), new CategoryAttribute("HyperLinks"), new EditorAttribute(typeof(LinkedDocumentEditor),typeof(UITypeEditor)), new DefaultValueAttribute(true) }, typeof(Links), CustomPropertyTypes.TextProperty);
               
               

                #region Source Properties
                    MetaModel.Properties sp = new MetaModel.Properties();
                    // Cnt is the next free slot. It starts at 3 because slots 0 to 2 are taken,
                    // and each assignment below advances it by one.
                    int Cnt = 3;
                    MetaModel.Properties sp1 = new MetaModel.Properties();
                    // Queries the repository again instead of reusing the constructor's result, so
                    // it relies on the same object ID, type ID and query arguments giving the same
                    // list.
                    sp1 = repo.GetProperties(_oObject.ID, _oObject.ObjectTypeID, PropertyTypes.SourceProperty, true, _queryargs);
                    foreach (Property item in sp1)
                    {
                        // A source property with no description gets placeholder text. The text is
                        // written back onto the fetched item.
                        item.MetadataDescription = item.MetadataDescription == null ? "See Source System" : item.MetadataDescription;
                        // Builds the same one-space name as the constructor, and makes it
                        // read-only. Unlike the constructor, this loop does not skip repeated
                        // names.
                        this._Properties[Cnt] = new MyCustomProperty(item.Name + " ", new Attribute[] { new DescriptionAttribute(item.MetadataDescription), new CategoryAttribute("Source Properties"), new ReadOnlyAttribute(true) }, typeof(string), CustomPropertyTypes.TextProperty);
                        Cnt = Cnt + 1;
                        sp.Add(item);
                    }
                #endregion

                // Body follows directly after the last source property and uses TextTypeEditor for
                // long text.
                this._Properties[Cnt] = new MyCustomProperty("Body", new Attribute[] { new DescriptionAttribute("Long Text Body Metadata"), new CategoryAttribute("Long Text"), new EditorAttribute(typeof(TextTypeEditor), typeof(UITypeEditor)) , new DefaultValueAttribute(true) }, typeof(string), CustomPropertyTypes.TextProperty);
                Cnt = Cnt + 1;
               
                #region Custom Properties
                    CustomProperties cp = new CustomProperties();
                    cp = repo.GetCustomProperties(_oObject.ID, _oObject.ObjectTypeID, _queryargs);
                    foreach (CustomProperty item in cp)
                    {
                        sp.Add(item.property);
                        // Applies the same renaming as the constructor so that each descriptor
                        // name equals its dictionary key.
                        item.Name = CustomPropertyKey(item.Name);
                        Type t = typeof(string);
                        // Every branch fills in a missing description and marks the property
                        // read-only when the custom property is flagged Deleted. The branches
                        // differ in the declared type and in any extra attributes.
                        switch (item.CustomPropertyType)
                        {
                            case CustomPropertyTypes.ValidValueListDropDown:
                                t = typeof(List<string>);
                                item.MetadataDescription =  item.MetadataDescription == null ? "Custom Property description not provided." : item.MetadataDescription;
                                // Only the drop-down branch passes the valid-value list to the
                                // descriptor, and it declares the type as List<string>.
                                this._Properties[Cnt] = new MyCustomProperty(item.Name, new Attribute[] { new BrowsableAttribute(true), new DescriptionAttribute(item.MetadataDescription), new CategoryAttribute("Custom Properties"), new ReadOnlyAttribute(item.Deleted == true ? true : false), new PropertyTypeAttribute(item.CustomPropertyType), new DefaultValueAttribute(true) }, item.ValidValues.ToList(), t, item.CustomPropertyType);
                                Cnt = Cnt + 1;
                                break;
                            case CustomPropertyTypes.TextProperty:
                                t = typeof(string);
                                item.MetadataDescription = item.MetadataDescription == null ? "Custom Property description not provided." : item.MetadataDescription;
                                this._Properties[Cnt] = new MyCustomProperty(item.Name, new Attribute[] { new DescriptionAttribute(item.MetadataDescription), new CategoryAttribute("Custom Properties"), new ReadOnlyAttribute(item.Deleted == true ? true : false), new PropertyTypeAttribute(item.CustomPropertyType) }, t, item.CustomPropertyType);
                                Cnt = Cnt + 1;
                                break;
                            case CustomPropertyTypes.DateTimePicker:
                                t = typeof(DateTime);
                                item.MetadataDescription = item.MetadataDescription == null ? "Custom Property description not provided." : item.MetadataDescription;
                                this._Properties[Cnt] = new MyCustomProperty(item.Name, new Attribute[] { new DescriptionAttribute(item.MetadataDescription), new CategoryAttribute("Custom Properties"), new ReadOnlyAttribute(item.Deleted == true ? true : false), new PropertyTypeAttribute(item.CustomPropertyType) }, t, item.CustomPropertyType);
                                Cnt = Cnt + 1;
                                break;
                            case CustomPropertyTypes.Numeric:
                                t = typeof(int);
                                item.MetadataDescription = item.MetadataDescription == null ? "Custom Property description not provided." : item.MetadataDescription;
                                this._Properties[Cnt] = new MyCustomProperty(item.Name, new Attribute[] { new DescriptionAttribute(item.MetadataDescription), new CategoryAttribute("Custom Properties"), new ReadOnlyAttribute(item.Deleted == true ? true : false), new PropertyTypeAttribute(item.CustomPropertyType) }, t, item.CustomPropertyType);
                                Cnt = Cnt + 1;
                                break;
                            case CustomPropertyTypes.BooleanCheckBox:
                                t = typeof(bool);
                                item.MetadataDescription = item.MetadataDescription == null ? "Custom Property description not provided." : item.MetadataDescription;
                                this._Properties[Cnt] = new MyCustomProperty(item.Name, new Attribute[] { new DescriptionAttribute(item.MetadataDescription), new CategoryAttribute("Custom Properties"), new ReadOnlyAttribute(item.Deleted == true ? true : false), new PropertyTypeAttribute(item.CustomPropertyType) }, t, item.CustomPropertyType);
                                Cnt = Cnt + 1;
                                break;
                            case CustomPropertyTypes.TextPropertyWithMask:
                                t = typeof(string);
                                item.MetadataDescription = item.MetadataDescription == null ? "Custom Property description not provided." : item.MetadataDescription;
                                // Masked text also carries the input mask and a string type
                                // converter attribute.
                                this._Properties[Cnt] = new MyCustomProperty(item.Name, new Attribute[] { new DescriptionAttribute(item.MetadataDescription), new CategoryAttribute("Custom Properties"), new ReadOnlyAttribute(item.Deleted == true ? true : false), new PropertyTypeAttribute(item.CustomPropertyType), new MaskAttribute(item.InputMask), new TypeConverterAttribute(typeof(string)) }, t, item.CustomPropertyType);
                                Cnt = Cnt + 1;
                                break;
                            // Any other type, including a category list, is shown as a string with
                            // no extra attributes.
                            default:
                                t = typeof(string);
                                item.MetadataDescription = item.MetadataDescription == null ? "Custom Property description not provided." : item.MetadataDescription;
                                this._Properties[Cnt] = new MyCustomProperty(item.Name, new Attribute[] { new DescriptionAttribute(item.MetadataDescription), new CategoryAttribute("Custom Properties"), new ReadOnlyAttribute(item.Deleted == true ? true : false), new PropertyTypeAttribute(item.CustomPropertyType) }, t, item.CustomPropertyType);
                                Cnt = Cnt + 1;
                                break;
                        }
                      
                    }
                #endregion
              
                // Object Name is displayed as "(Name)". The grid sorts names by character, and the
                // parenthesis places it near the top of its category.
                this._Properties[Cnt] = new MyCustomProperty("Object Name", new Attribute[] { new DisplayNameAttribute("(Name)"), new DescriptionAttribute("Name of the Object/Artifact within the repository."), new CategoryAttribute("Repository"), new ReadOnlyAttribute(true), new DefaultValueAttribute(true) }, typeof(string), CustomPropertyTypes.TextProperty);
                Cnt = Cnt + 1;
                this._Properties[Cnt] = new MyCustomProperty("ID", new Attribute[] { new DescriptionAttribute("Internal ID of the Object within the repository."), new CategoryAttribute("Repository"), new ReadOnlyAttribute(true) }, typeof(string), CustomPropertyTypes.TextProperty);
                Cnt = Cnt + 1;
                this._Properties[Cnt] = new MyCustomProperty("GUID", new Attribute[] { new DescriptionAttribute("Global Unique Identifier within the repository."), new CategoryAttribute("Repository"), new ReadOnlyAttribute(true) }, typeof(string), CustomPropertyTypes.TextProperty);
                Cnt = Cnt + 1;
                this._Properties[Cnt] = new MyCustomProperty("Object Type Name", new Attribute[] { new DescriptionAttribute("Object Type name of the object within the repository."), new CategoryAttribute("Repository"), new ReadOnlyAttribute(true), new DefaultValueAttribute(true) }, typeof(string), CustomPropertyTypes.TextProperty);
                Cnt = Cnt + 1;
                this._Properties[Cnt] = new MyCustomProperty("Object Type ID", new Attribute[] { new DescriptionAttribute("Object Type ID of the object within the repository."), new CategoryAttribute("Repository"), new ReadOnlyAttribute(true) }, typeof(string), CustomPropertyTypes.TextProperty);
                Cnt = Cnt + 1;
                this._Properties[Cnt] = new MyCustomProperty("Metadata Source", new Attribute[] { new DescriptionAttribute("Metadata Source Name for the the object within the repository."), new CategoryAttribute("Repository"), new ReadOnlyAttribute(true) }, typeof(string), CustomPropertyTypes.TextProperty);
                Cnt = Cnt + 1;
                this._Properties[Cnt] = new MyCustomProperty("Metadata Catalog", new Attribute[] { new DescriptionAttribute("Metadata Catalog Name for the the object within the repository."), new CategoryAttribute("Repository"), new ReadOnlyAttribute(true) }, typeof(string), CustomPropertyTypes.TextProperty);
                Cnt = Cnt + 1;
                // Last Updated is declared as a string whatever type the stored value has.
                this._Properties[Cnt] = new MyCustomProperty("Last Updated", new Attribute[] { new DescriptionAttribute("Last Updated within the repository Timestamp."), new CategoryAttribute("Change Information"), new ReadOnlyAttribute(true)}, typeof(string), CustomPropertyTypes.TextProperty);
                Cnt = Cnt + 1;
                this._Properties[Cnt] = new MyCustomProperty("Changed By", new Attribute[] { new DescriptionAttribute("Object Last changed by within the repsoitory."), new CategoryAttribute("Change Information"), new ReadOnlyAttribute(true)}, typeof(string), CustomPropertyTypes.TextProperty);
                Cnt = Cnt + 1;
                // Change_Info is displayed as "Change Information" in the same category as Last
                // Updated and Changed By.
                this._Properties[Cnt] = new MyCustomProperty("Change_Info", new Attribute[] { new DisplayNameAttribute("Change Information"), new DescriptionAttribute("Object Change Tracking Information."), new CategoryAttribute("Change Information"), new ReadOnlyAttribute(true) }, typeof(string), CustomPropertyTypes.TextProperty);
                Cnt = Cnt + 1;
                // Deleted and Strong Taxonomy are declared as bool, which matches the conversions
                // in the constructor.
                this._Properties[Cnt] = new MyCustomProperty("Deleted", new Attribute[] { new DescriptionAttribute("Deleted flag for the object within the repository."), new CategoryAttribute("Repository"), new ReadOnlyAttribute(true)}, typeof(bool), CustomPropertyTypes.TextProperty);
                Cnt = Cnt + 1;
                this._Properties[Cnt] = new MyCustomProperty("Parent Object Name", new Attribute[] { new DescriptionAttribute("Parent Object Name of relative within the physical taxonomy within the repository."), new CategoryAttribute("Taxonomy"), new ReadOnlyAttribute(true) }, typeof(string), CustomPropertyTypes.TextProperty);
                Cnt = Cnt + 1;
                this._Properties[Cnt] = new MyCustomProperty("Parent Object Id", new Attribute[] { new DescriptionAttribute("Parent Object Name of relative within the physical taxonomy within the repository."), new CategoryAttribute("Taxonomy"), new ReadOnlyAttribute(true) }, typeof(string),CustomPropertyTypes.TextProperty);
                Cnt = Cnt + 1;
                this._Properties[Cnt] = new MyCustomProperty("Parent GUID", new Attribute[] { new DescriptionAttribute("Parent Object Global Unique Identifier references the parent object."), new CategoryAttribute("Taxonomy"), new ReadOnlyAttribute(true) }, typeof(string), CustomPropertyTypes.TextProperty);
                Cnt = Cnt + 1;
                this._Properties[Cnt] = new MyCustomProperty("Strong Taxonomy", new Attribute[] { new DescriptionAttribute("Determines if Parent Ids are used in the taxonomy"), new CategoryAttribute("Taxonomy"), new ReadOnlyAttribute(true) }, typeof(bool), CustomPropertyTypes.TextProperty);
                Cnt = Cnt + 1;

            }
            return this._Properties;
        }
        /// <summary>
        /// Builds the 16 descriptors for custom-property mode into slots 0 to 15 of a 255-slot
        /// array. The remaining slots stay null. Names match the keys added by the CustomProperty
        /// constructor.
        /// </summary>
        private PropertyDescriptor[] GetObjectTypeCustomPropertyProperties()
        {
           
            // Shares the cache field with the other builder. Only one builder ever runs per
            // instance because the mode is fixed at construction.
            if (this._Properties == null)
            {
                this._Properties = new PropertyDescriptor[255];
                
                this._Properties[0] = new MyCustomProperty("MetadataDescription", new Attribute[] { new DescriptionAttribute("Metadata Description Max Length 512"), new DisplayNameAttribute("Metadata Description"), new CategoryAttribute("Attributes"), new DefaultValueAttribute(true), new TypeConverterAttribute(typeof(string)) }, typeof(string), CustomPropertyTypes.TextProperty);
                this._Properties[1] = new MyCustomProperty("ValidValues", new Attribute[] { new DescriptionAttribute("If Custom Property is a Valid Value List provide these values"), new DisplayNameAttribute("Valid Values"), new CategoryAttribute("Business Rules"), new DefaultValueAttribute(true) }, typeof(string[]), CustomPropertyTypes.TextProperty);
                this._Properties[2] = new MyCustomProperty("ValueRequired", new Attribute[] { new DescriptionAttribute("Property value required by users updating this property"), new DisplayNameAttribute("Value Required"), new CategoryAttribute("Business Rules"), new DefaultValueAttribute(true) }, typeof(bool), CustomPropertyTypes.TextProperty);
                // The type is read-only here because the DefaultValue descriptor in slot 4 is
                // chosen from it when the array is built.
                this._Properties[3] = new MyCustomProperty("CustomPropertyType", new Attribute[] { new DescriptionAttribute("Type of the Custom Property"), new DisplayNameAttribute("Custom Property Type"), new CategoryAttribute("Editing Settings"), new DefaultValueAttribute(true), new ReadOnlyAttribute(true) }, typeof(CustomPropertyTypes), CustomPropertyTypes.TextProperty);
                Type t;
                // Slot 4's declared type and attributes follow the definition's type. Changing the
                // type later does not rebuild this cached descriptor.
                switch (_CustomProperty.CustomPropertyType)
                {
                    case CustomPropertyTypes.ValidValueListDropDown:
                         t = typeof(List<string>);
                         // In every branch the default value is editable only when the definition
                         // is neither Deleted nor Disabled. For example, Deleted false with
                         // Disabled true makes it read-only.
                         this._Properties[4] = new MyCustomProperty("DefaultValue", new Attribute[] { new DisplayNameAttribute("Default Value"), new BrowsableAttribute(true), new DescriptionAttribute("Custom Property Default Value. Valid Values List DropDown"), new CategoryAttribute("Editing Settings"), new ReadOnlyAttribute(_CustomProperty.Deleted == false && _CustomProperty.Disabled == false ? false : true), new PropertyTypeAttribute(_CustomProperty.CustomPropertyType), new DefaultValueAttribute(true) }, _CustomProperty.ValidValues.ToList(), t, _CustomProperty.CustomPropertyType);
                        break;
                    case CustomPropertyTypes.TextProperty:
                         t = typeof(string);
                        this._Properties[4] = new MyCustomProperty("DefaultValue", new Attribute[] { new DisplayNameAttribute("Default Value"), new BrowsableAttribute(true), new DescriptionAttribute("Custom Property Default Value. Text Property"), new CategoryAttribute("Editing Settings"), new ReadOnlyAttribute(_CustomProperty.Deleted == false && _CustomProperty.Disabled == false ? false : true), new PropertyTypeAttribute(_CustomProperty.CustomPropertyType),new DefaultValueAttribute(true) }, t, _CustomProperty.CustomPropertyType);
                        break;
                    case CustomPropertyTypes.DateTimePicker:
                        t = typeof(DateTime);
                        // The date branch also carries the definition's input mask.
                        this._Properties[4] = new MyCustomProperty("DefaultValue", new Attribute[] { new DisplayNameAttribute("Default Value"), new BrowsableAttribute(true), new DescriptionAttribute("Custom Property Default Value. Date Time Picker"), new CategoryAttribute("Editing Settings"), new ReadOnlyAttribute(_CustomProperty.Deleted == false && _CustomProperty.Disabled == false ? false : true), new PropertyTypeAttribute(_CustomProperty.CustomPropertyType), new DefaultValueAttribute(true),new MaskAttribute(_CustomProperty.InputMask) }, t, _CustomProperty.CustomPropertyType);
                        break;
                    case CustomPropertyTypes.Numeric:
                        t = typeof(int);
                        this._Properties[4] = new MyCustomProperty("DefaultValue", new Attribute[] { new DisplayNameAttribute("Default Value"), new BrowsableAttribute(true), new DescriptionAttribute("Custom Property Default Value. Numeric Selector"), new CategoryAttribute("Editing Settings"), new ReadOnlyAttribute(_CustomProperty.Deleted == false && _CustomProperty.Disabled == false ? false : true), new PropertyTypeAttribute(_CustomProperty.CustomPropertyType), new DefaultValueAttribute(true) }, t, _CustomProperty.CustomPropertyType);
                        break;
                    case CustomPropertyTypes.BooleanCheckBox:
                        t = typeof(bool);
                        this._Properties[4] = new MyCustomProperty("DefaultValue", new Attribute[] { new DisplayNameAttribute("Default Value"), new BrowsableAttribute(true), new DescriptionAttribute("Custom Property Default Value. Boolean Checkbox"), new CategoryAttribute("Editing Settings"), new ReadOnlyAttribute(_CustomProperty.Deleted == false && _CustomProperty.Disabled == false ? false : true), new PropertyTypeAttribute(_CustomProperty.CustomPropertyType), new DefaultValueAttribute(true) }, t, _CustomProperty.CustomPropertyType);
                        break;
                    case CustomPropertyTypes.TextPropertyWithMask:
                        t = typeof(string);
                        // Masked text carries the input mask plus a string type converter
                        // attribute, the same as the object-view descriptor for this type.
                        this._Properties[4] = new MyCustomProperty("DefaultValue", new Attribute[] { new DisplayNameAttribute("Default Value"), new BrowsableAttribute(true), new DescriptionAttribute("Custom Property Default Value. Masked Input"), new CategoryAttribute("Editing Settings"), new ReadOnlyAttribute(_CustomProperty.Deleted == false && _CustomProperty.Disabled == false ? false : true), new PropertyTypeAttribute(_CustomProperty.CustomPropertyType), new DefaultValueAttribute(true), new MaskAttribute(_CustomProperty.InputMask), new TypeConverterAttribute(typeof(string))   }, t, _CustomProperty.CustomPropertyType);
                        break;
                    case CustomPropertyTypes.CategoryList:
                        t = typeof(string);
                        // A category list default is edited as plain text here.
                        this._Properties[4] = new MyCustomProperty("DefaultValue", new Attribute[] { new DisplayNameAttribute("Default Value"), new BrowsableAttribute(true), new DescriptionAttribute("Custom Property Default Value. Category Picker type property"), new CategoryAttribute("Editing Settings"), new ReadOnlyAttribute(_CustomProperty.Deleted == false && _CustomProperty.Disabled == false ? false : true), new PropertyTypeAttribute(_CustomProperty.CustomPropertyType), new DefaultValueAttribute(true) }, t, _CustomProperty.CustomPropertyType);
                        break;
                    default:
                        t = typeof(string);
                        this._Properties[4] = new MyCustomProperty("DefaultValue", new Attribute[] { new DisplayNameAttribute("Default Value"), new BrowsableAttribute(true), new DescriptionAttribute("Custom Property Default Value. Text Property"), new CategoryAttribute("Editing Settings"), new ReadOnlyAttribute(_CustomProperty.Deleted == false && _CustomProperty.Disabled == false ? false : true), new PropertyTypeAttribute(_CustomProperty.CustomPropertyType), new DefaultValueAttribute(true) }, t, _CustomProperty.CustomPropertyType);
                        break;
                }

                // Disabled, InputMask, Ordinal and ReadOnly stay editable. Disabled and the
                // Deleted flag decide whether slot 4 is read-only.
                this._Properties[5] = new MyCustomProperty("Disabled", new Attribute[] { new DescriptionAttribute("Property is disabled. Select this if you wish to deactivate usage of the custom property."), new DisplayNameAttribute("Disabled"), new CategoryAttribute("Editing Settings"), new DefaultValueAttribute(true) }, typeof(bool), CustomPropertyTypes.TextProperty);
                this._Properties[6] = new MyCustomProperty("InputMask", new Attribute[] { new DescriptionAttribute("Property formatted Input Mask. Enforces an input pattern for data entry."), new DisplayNameAttribute("Input Mask"), new CategoryAttribute("Editing Settings"), new DefaultValueAttribute(true) }, typeof(string), CustomPropertyTypes.TextProperty);
                this._Properties[7] = new MyCustomProperty("Ordinal", new Attribute[] { new DescriptionAttribute("Property Ordinal"), new CategoryAttribute("Editing Settings"), new DefaultValueAttribute(true) }, typeof(int), CustomPropertyTypes.TextProperty);
                this._Properties[8] = new MyCustomProperty("ReadOnly", new Attribute[] { new DescriptionAttribute("Property is Read Only. Users cannot enter values."), new DisplayNameAttribute("Read Only"), new CategoryAttribute("Editing Settings"), new DefaultValueAttribute(true) }, typeof(bool), CustomPropertyTypes.TextProperty);
                // The hierarchy and repository identity fields in slots 9 to 15 are all read-only.
                this._Properties[9] = new MyCustomProperty("ParentObjectType", new Attribute[] { new DescriptionAttribute("Parent Object Type"), new DisplayNameAttribute("Parent Object Type"), new CategoryAttribute("Hierarchy"), new DefaultValueAttribute(false), new ReadOnlyAttribute(true) }, typeof(string), CustomPropertyTypes.TextProperty);
                this._Properties[10] = new MyCustomProperty("ParentGUID", new Attribute[] { new DescriptionAttribute("Parent GUID"), new DisplayNameAttribute("Parent GUID"), new CategoryAttribute("Hierarchy"), new DefaultValueAttribute(false), new ReadOnlyAttribute(true) }, typeof(string), CustomPropertyTypes.TextProperty);
                this._Properties[11] = new MyCustomProperty("Deleted", new Attribute[] { new DescriptionAttribute("Deleted Flag"), new CategoryAttribute("Repository"), new DefaultValueAttribute(false), new ReadOnlyAttribute(true) }, typeof(bool), CustomPropertyTypes.TextProperty);
                this._Properties[12] = new MyCustomProperty("DomainMappingType", new Attribute[] { new DescriptionAttribute("Domain Mapping Type"), new DisplayNameAttribute("Domain Mapping Type"), new CategoryAttribute("Repository"), new DefaultValueAttribute(false), new ReadOnlyAttribute(true) }, typeof(DomainMappingTypes), CustomPropertyTypes.TextProperty);
                this._Properties[13] = new MyCustomProperty("GUID", new Attribute[] { new DescriptionAttribute("Custom Property GUID"), new CategoryAttribute("Repository"), new DefaultValueAttribute(false), new ReadOnlyAttribute(true) }, typeof(string), CustomPropertyTypes.TextProperty);
                this._Properties[14] = new MyCustomProperty("ID", new Attribute[] { new DescriptionAttribute("ID"), new CategoryAttribute("Repository"), new DefaultValueAttribute(false), new ReadOnlyAttribute(true) }, typeof(string), CustomPropertyTypes.TextProperty);
                this._Properties[15] = new MyCustomProperty("Name", new Attribute[] { new DescriptionAttribute("Name"), new CategoryAttribute("Repository"), new DefaultValueAttribute(false), new ReadOnlyAttribute(true) }, typeof(string), CustomPropertyTypes.TextProperty);
                
            }
            // Returns the cached array, including its null slots from 16 onward.
            return this._Properties;
        }
    }
}
