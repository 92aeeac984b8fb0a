/*
 * Holds Scanner objects in InnerList and wraps its operations with Scanner-typed signatures. The
 * string indexer returns the first scanner whose ID equals the key exactly, or null when none
 * does. Remove, IndexOf and Contains rely on Equals, which Scanner does not override, so they
 * compare references. A separate Scanner with equal fields is therefore not found.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Xml.Serialization ;
using System.Windows.Forms ;

using SydeVel.MetaModel;
using SydeVel.MetadataRepository;
using SydeVel.Security;

namespace SydeVel.ScanEngine
{
    [Guid("6960E468-10EC-4fa1-A3D1-03AF5DF164CF"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class Scanners : ILCollectionBase
    {
        public Scanners()
        { }

        public Scanner this[string index]
        {
            get
            {
                foreach (Scanner e in this)
                {
                    if (e.ID == index)
                        return e;
                }
                return null;
            }
        }

        public Scanner this[int index]
        {
            get
            {
                return (Scanner)(InnerList[index]);
            }

        }

        public int Add(Scanner c)
        {
            return (InnerList.Add(c));
        }

        /// <summary>
        /// The list is first copied to an object array; Array.CopyTo then copies each element into
        /// a new Scanner array, casting each one on the way.
        /// </summary>
        public Scanner[] ToArray()
        {
            object[] objectArray = InnerList.ToArray();
            Scanner[] scannerArray = new Scanner[objectArray.Length];
            objectArray.CopyTo(scannerArray, 0);
            return scannerArray;
        }


        public void Remove(Scanner element)
        {
            InnerList.Remove(element);
        }

        /// <summary>
        /// Copies the elements into target starting at the given index; the target must have room
        /// for all of them from that point.
        /// </summary>
        public void CopyTo(Scanner[] target, int index)
        {
            InnerList.CopyTo(target, index);
        }


        public int IndexOf(Scanner element)
        {
            return InnerList.IndexOf(element);
        }

        public bool Contains(Scanner element)
        {
            return InnerList.Contains(element);
        }


        public void Insert(int index, Scanner element)
        {
            InnerList.Insert(index, element);
        }
    }
}
