/*
 * Typed collection of SnapshotObject items stored in InnerList, with lookup by position or by
 * name.
 */
using System.Runtime.InteropServices;

namespace SydeVel.MetaModel
{
    [Guid("BADFCBF3-A375-4535-8A10-7EB9EEA447EF")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class SnapshotObjects : ILCollectionBase
    {
        public SnapshotObjects()
        {
        }

        public SnapshotObject this[string index]
        {
            get
            {
                // Linear scan that returns the first object whose Name matches exactly, or null
                // when there is none. Later duplicates cannot be reached by name.
                foreach (SnapshotObject so in this)
                {
                    if (so.Name == index)
                        return so;
                }
                return null;
            }
        }

        public SnapshotObject this[int index]
        {
            get { return (SnapshotObject) InnerList[index]; }
        }

        public int Add(SnapshotObject c)
        {
            return InnerList.Add(c);
        }
    }
}
