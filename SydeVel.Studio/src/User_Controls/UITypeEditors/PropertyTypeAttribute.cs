/*
 * Marks a class or struct with either a custom or a built-in property type. Each constructor sets
 * only its own field and leaves the other at its default, and neither field is exposed.
 */
using System;
using SydeVel.MetaModel;
namespace SydeVel.Studio.User_Controls.UITypeEditors
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct)]
    public class PropertyTypeAttribute : Attribute
    {

        #region Properties

        CustomPropertyTypes _PropertyType;
        PropertyTypes _BuiltInPropertyType;

        #endregion

        #region Public Methods

        public PropertyTypeAttribute(CustomPropertyTypes PropertyType)
        {
            _PropertyType = PropertyType;
        }

        public PropertyTypeAttribute(PropertyTypes PropertyType)
        {
            _BuiltInPropertyType = PropertyType;
        }

        #endregion
    }
}
