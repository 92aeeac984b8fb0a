using System.Collections.Generic;
using System.ComponentModel;
using System.Collections;

namespace SydeVel.Utilities
{
    /// <summary>
    /// BindingList with AddRange options
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class BindingRangeList<T> : BindingList<T>
    {
        /// <summary>
        /// Items are added to the inner list directly, so no per-item ListChanged events fire. A
        /// single Reset event follows, even when the input is empty.
        /// </summary>
        public void AddRange(IEnumerable<T> items)
        {
            foreach (T item in items)
            {
                this.Items.Add(item);
            }
            this.OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        public void AddRange(System.Collections.IEnumerable items)
        {
            foreach (object item in items)
            {
                // Each element is cast to T, so an element of another type throws
                // InvalidCastException.
                this.Items.Add((T)item);
            }
            this.OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }
    }
}
