/*
 * Holds Link objects in the inherited InnerList, with add, positional read and remove but no
 * lookup by name.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace SydeVel.MetaModel
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("ECF9CEA0-1D18-4a97-B0AB-57D6C46A23A2")]
    public class Links : ILCollectionBase
    {
        public Links()
            :base()
        {
        }

        public int Add(Link c)
        {
            return InnerList.Add(c);
        }

        public Link this[int index]
        {
            get
            {
                return (Link)this.InnerList[index];
            }
        }

        /// <summary>
        /// Link does not override Equals here, so this removes only that same instance.
        /// </summary>
        public void Remove(Link c)
        {
            InnerList.Remove(c);
        }



    }
}
