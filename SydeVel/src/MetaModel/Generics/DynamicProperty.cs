/*
 * Declares, without any state or logic, a value of type T that can also carry named child
 * properties of other value types; subclasses decide how children are stored and looked up.
 */
using System.Dynamic;


namespace SydeVel.MetaModel.Generics
{
    public abstract class DynamicProperty<T>
    {
        #region Properties

        public abstract T Value
        { get; set; }

        #endregion

        #region Methods

        public abstract TValue GetValue<TValue>(string name);

        public abstract void SetValue<TValue>(string name, TValue value);

        public abstract bool HasProperty(string name);

        public abstract void AddProperty<TValue>(string name, DynamicProperty<TValue> property);

        public abstract void RemoveProperty(string name);

        public abstract DynamicProperty<TValue> GetProperty<TValue>(string name);

        #endregion

    }
}
