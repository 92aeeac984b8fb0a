/*
 * Extension methods that fetch one attribute of a requested type from a property descriptor, a
 * type, an assembly, an object or an enum value. Each returns the first match, or null when there
 * is none. The object overload hands off to the Type overload, and GetDescription builds on the
 * Enum overload to read the text of a DescriptionAttribute.
 */
using System;
using System.Linq;
using System.ComponentModel;

using System.Reflection;

namespace SydeVel.MetaModel.Generics
{
    public static class PropertyDescriptorAttributes
    {
        /// <summary>
        /// Get an attibute from a property
        /// </summary>
        public static T GetAttribute<T>(this PropertyDescriptor prop) where T : Attribute
        {
            // Scans the descriptor's attribute collection in order, and the first attribute
            // assignable to T wins, so subclasses of T also match.
            foreach (Attribute attrib in prop.Attributes)
            {
                T target = attrib as T;

                if (target != null)
                    return target;
            }

            return null;
        }

        /// <summary>
        /// Retrieve attribute from a class type
        /// </summary>
        public static T GetAttribute<T>(this Type type, bool inherit) where T : Attribute
        {
            // inherit decides whether base classes are searched, and only the first match is
            // returned when several apply.
            object[] attribList = type.GetCustomAttributes(typeof(T), inherit);

            if (attribList.Length == 0)
                return null;

            return attribList[0] as T;
        }

        /// <summary>
        /// Retrieve attributes found on an assembly.  Example useage is in
        /// assemblyinfo's where code assigns copyright etc....
        /// </summary>
        public static T GetAttribute<T>(this Assembly asm) where T : Attribute
        {
            if (asm == null)
                return null;

            // Assembly attributes are always read without inheritance.
            object[] attribList = asm.GetCustomAttributes(typeof(T), false);

            if (attribList == null)
                return null;

            if (attribList.Length == 0)
                return null;

            return (T)attribList[0];
        }


        /// <summary>
        /// Retrieve attribute on an instance of an object
        /// </summary>
        public static T GetAttribute<T>(this object obj, bool inherit) where T : Attribute
        {
            if (obj == null)
                return null;

            return GetAttribute<T>(obj.GetType(), inherit);
        }

        /// <summary>
        /// Retrieve attribute on an enum
        /// </summary>
        public static T GetAttribute<T>(this Enum val) where T : Attribute
        {
            // The field is looked up by the value's name, so the value must be a named member; an
            // unnamed or combined value has no field of that name, GetField returns null and the
            // next line throws.
            FieldInfo fi = val.GetType().GetField(val.ToString());
            object[] attribList = fi.GetCustomAttributes(typeof(T), false);

            if (attribList.Length == 0)
                return null;

            return (T)attribList[0];
        }

        public static String GetDescription(this Enum e)
        {
            DescriptionAttribute da = e.GetAttribute<DescriptionAttribute>();

            // With no DescriptionAttribute the result is an empty string; for example
            // PublicationMode.Test gives "Test Mode".
            if (da == null)
                return "";

            return da.Description;
        }

    }
}
