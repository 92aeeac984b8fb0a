/*
 * Describes one virtual property to a PropertyDescriptor consumer, such as a property grid, so
 * values are read and written by name through a VirtualPropertiesObject rather than a real member.
 * Each instance carries the reported type, a CustomPropertyTypes kind and, optionally, a list of
 * string options.
 */
using System;
using SydeVel.Studio.User_Controls;
using System.ComponentModel;
using System.Collections.Generic;
using SydeVel.MetaModel;

namespace SydeVel.Studio.User_Controls
{
    public class MyCustomProperty : PropertyDescriptor
    {
        Type _PropertyType;
        CustomPropertyTypes _CustomPropertyType;
        List<String> _lOptions;

        /// <summary>
        /// Both constructors default the kind to ValidValueListDropDown.
        /// </summary>
        public MyCustomProperty(string name, Attribute[] attributes,List<String> lOptions,
            Type propertyType,CustomPropertyTypes CustomPropertyType = CustomPropertyTypes.ValidValueListDropDown)
            : base(name, attributes)
        {
            _lOptions = lOptions;_PropertyType = propertyType;_CustomPropertyType = CustomPropertyType;
        }
        public List<String> Options { get { return _lOptions; } }

        /// <summary>
        /// Leaves the options list null, so Options returns null for descriptors built here.
        /// </summary>
        public MyCustomProperty(string name, Attribute[] attributes,
            Type propertyType, CustomPropertyTypes CustomPropertyType = CustomPropertyTypes.ValidValueListDropDown)
            : base(name, attributes)
        {
            _PropertyType = propertyType;
            _CustomPropertyType = CustomPropertyType;
        }

        public override bool CanResetValue(object component) { return (true); }
        public override Type ComponentType { get { return typeof(VirtualPropertiesObject); } }
        /// <summary>
        /// The component must be a VirtualPropertiesObject, or the cast throws
        /// InvalidCastException.
        /// </summary>
        public override object GetValue(object component){VirtualPropertiesObject row =
            (VirtualPropertiesObject)component;return (row.GetPropertyValue(this.Name));}
        public override bool IsReadOnly { get { return (false); } }
        public override Type PropertyType {get { return _PropertyType; }}

        public CustomPropertyTypes CustomPropertyType { get { return _CustomPropertyType; } }

        /// <summary>
        /// Resetting leaves the stored value unchanged.
        /// </summary>
        public override void ResetValue(object component) { }

        /// <summary>
        /// Writes under the descriptor's Name, the same key GetValue reads.
        /// </summary>
        public override void SetValue(object component, object value){VirtualPropertiesObject row =
              (VirtualPropertiesObject)component;row.SetPropertyValue(this.Name, value);}
        /// <summary>
        /// Reports every value as worth serializing.
        /// </summary>
        public override bool ShouldSerializeValue(object component) { return (true); }
    }
}
