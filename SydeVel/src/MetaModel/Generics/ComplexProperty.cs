using System;
using System.Collections.Generic;

namespace SydeVel.MetaModel.Generics
{
    /// <summary>
    /// A property that holds one value and no children.
    /// </summary>
    public class SimpleProperty<T> : DynamicProperty<T>
    {
        public SimpleProperty(T value)
        {
            Value = value;
        }

        public override T Value { get; set; }

        public override TValue GetValue<TValue>(string name) { throw new NotSupportedException("A simple property has no named properties."); }

        public override void SetValue<TValue>(string name, TValue value) { throw new NotSupportedException("A simple property has no named properties."); }

        public override bool HasProperty(string name) { return false; }

        public override void AddProperty<TValue>(string name, DynamicProperty<TValue> property) { throw new NotSupportedException("A simple property has no named properties."); }

        public override void RemoveProperty(string name) { }

        public override DynamicProperty<TValue> GetProperty<TValue>(string name) { return null; }
    }

    /// <summary>
    /// A property made of named child properties; a later AddProperty with the same name
    /// replaces the earlier one.
    /// </summary>
    public class ComplexProperty<T> : DynamicProperty<T>
    {
        private readonly Dictionary<string, object> properties = new Dictionary<string, object>();

        public override T Value { get; set; }

        public override TValue GetValue<TValue>(string name)
        {
            return GetProperty<TValue>(name).Value;
        }

        public override void SetValue<TValue>(string name, TValue value)
        {
            GetProperty<TValue>(name).Value = value;
        }

        public override bool HasProperty(string name)
        {
            return properties.ContainsKey(name);
        }

        public override void AddProperty<TValue>(string name, DynamicProperty<TValue> property)
        {
            properties[name] = property;
        }

        public override void RemoveProperty(string name)
        {
            properties.Remove(name);
        }

        public override DynamicProperty<TValue> GetProperty<TValue>(string name)
        {
            return (DynamicProperty<TValue>)properties[name];
        }
    }
}
