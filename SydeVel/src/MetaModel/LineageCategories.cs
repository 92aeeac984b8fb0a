/*
 * Keeps LineageCategory objects in the inherited InnerList, adding them through Add and reading
 * them back by position or by LineageCategoryName.
 */
using System;
using System.Runtime.InteropServices;

namespace SydeVel.MetaModel
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("9B000010-C537-4A8F-B660-1DC087C402BF")]
    public class LineageCategories : ILCollectionBase
    {

        public LineageCategories()
            :base()
        {
        }

        /// <summary>
        /// Add does not reject duplicates, so this linear search returns the earliest added
        /// category with that name, and an unknown name yields null.
        /// </summary>
        public LineageCategory this[string index]
        {
            get
            {
                foreach (LineageCategory SearchItem in this)
                {
                    if (SearchItem.LineageCategoryName == index)
                        return SearchItem;
                }

                return null;
            }
        }

        public LineageCategory this[int index]
        {
            get
            {
                return (LineageCategory)this.InnerList[index];
            }
        }

        public int Add(LineageCategory c)
        {
            return InnerList.Add(c);
        }

        
    }
}
