/*
 * Extends BindingList with bulk adds that fill the inner list directly and raise a single Reset
 * notification instead of one notification per item.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace SydeVel.Utilities
{
    public class BindingRangeList<T> : BindingList<T>  
    {  
        public void AddRange(IEnumerable<T> items)  
        {  
            foreach (var item in items)  
            {  
                this.Items.Add(item);  
            }  
            // Reports a reset so that bound views reload every item that was added.
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));  
        } 

        public void AddRange(System.Collections.IEnumerable items)  
        {  
            // Each element is cast to T, so an element of another type throws InvalidCastException
            // after the earlier items have already been added.
            foreach (T item in items)  
            {  
                this.Items.Add(item);  
            }  
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));  
        } 
    }  
}
