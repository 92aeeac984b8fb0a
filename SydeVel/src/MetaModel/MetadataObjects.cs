/*
 * Keeps MetadataObject items in a list and finds them by position or by name. The name lookup
 * walks the items in order and returns the first whose Name equals the key exactly, with case and
 * spaces counted, or null when none does. Add appends without checking for duplicate names.
 */
namespace SydeVel.MetaModel
{
    using System;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.AutoDual), Guid("9075E9CC-83D8-41e6-BF48-9593810F9BED")]
    public class MetadataObjects : ILCollectionBase
    {
        public MetadataObjects()
        {
        }

        public MetadataObject this[string index]
        {
            get
            {
                foreach (MetadataObject metadataObject in this)
                {
                    if (metadataObject.Name == index)
                    {
                        return metadataObject;
                    }
                }
                return null;
            }
        }

        public MetadataObject this[int index]
        {
            get
            {
                return (MetadataObject)base.InnerList[index];
            }
        }

        public int Add(MetadataObject c)
        {
            return base.InnerList.Add(c);
        }
    }
}
