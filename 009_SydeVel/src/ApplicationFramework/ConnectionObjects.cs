/*
 * Typed list of ConnectionObject items over the base class's InnerList. It adds lookup by ID and
 * by position, plus typed wrappers for add, insert, remove, search and copy.
 */
using System;
using System.Collections.Generic;
using SydeVel.MetaModel;

namespace SydeVel.ApplicationFramework
{
    public class ConnectionObjects : ILCollectionBase
    {
        public ConnectionObjects()
        {
        }
        public ConnectionObject this[string index]
        {
            get
            {
                // Scans in order and returns the first item whose ID equals the string, or null
                // when none matches. The cost grows with the list length.
                foreach (ConnectionObject at in this)
                {
                    if (at.ID == index)
                        return at;
                }
                return null;
            }
        }
        public ConnectionObject this[int index]
        {
            get
            {
                return (ConnectionObject)InnerList[index];
            }

        }
        public int Add(ConnectionObject c)
        {
            return
            InnerList.Add(c);
        }
        public ConnectionObject[] ToArray()
        {
            // Builds a new array on each call. The items are shared, but replacing or reordering
            // entries in the returned array leaves the collection unchanged.
            object[] array = InnerList.ToArray();
            ConnectionObject[] returnArray = new ConnectionObject[array.Length];
            array.CopyTo(returnArray, 0);
            return returnArray;
        }
        public void Remove(ConnectionObject element)
        {
            InnerList.Remove(element);
        }
        public void CopyTo(ConnectionObject[] target, int index)
        {
            InnerList.CopyTo(target, index);
        }
        public int IndexOf(ConnectionObject element)
        {
            return
            InnerList.IndexOf(element);
        }
        public bool Contains(ConnectionObject element)
        {
            return
            InnerList.Contains(element);
        }
        public void Insert(int index, ConnectionObject element)
        {
            InnerList.Insert(index, element);
        }
    }
}
