/*
 * Keeps MetadataSource objects in the inherited InnerList and returns them by position or by
 * source name.
 */
using System;

using System.Runtime.InteropServices;

namespace SydeVel.MetaModel
{
    /// <summary>
    /// Represents a collection of MetadataSource objects.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("56C0F6E9-2DF7-44f0-9E9C-57D0A922C69D")]
    public class MetadataSources : ILCollectionBase
    {
        public MetadataSources()
            : base()
        {
        }

        /// <summary>
        /// Walks the list in insertion order and returns the first source whose Name matches the
        /// key exactly, case included, or null if none does.
        /// </summary>
        public MetadataSource this[string index]
        {
            get
            {
                foreach (MetadataSource SearchItem in this)
                {
                    if (SearchItem.Name == index)
                        return SearchItem;
                }

                return null;
            }
        }

        public MetadataSource this[int index]
        {
            get
            {
                return (MetadataSource)this.InnerList[index];
            }
        }

        public int Add(MetadataSource c)
        {
            return InnerList.Add(c);
        }
    }
}
