/*
 * Stores ILDomainMap objects in the InnerList inherited from ILCollectionBase and reads them back
 * by position or by name.
 */
using System;
using System.Runtime.InteropServices;

namespace SydeVel.MetaModel
{
    /// <summary>
    /// A strongly typed collection of ILDomainMap type objects. 
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("D2A705A8-77C2-4dac-8DB7-8B6F4752A711")]
    public class ILDomainMaps : ILCollectionBase
    {
        public ILDomainMaps()
            :base()
        {
               
        }

        /// <summary>
        /// Scans in insertion order and returns the first map whose Name equals the key under
        /// case-sensitive ordinal comparison, or null when none matches.
        /// </summary>
        public ILDomainMap this[string index]
        {
            get
            {
                foreach (ILDomainMap SearchItem in this)
                {
                    if (SearchItem.Name == index)
                        return SearchItem;
                }

                return null;
            }
        }

        public ILDomainMap this[int index]
        {
            get
            {
                return (ILDomainMap)this.InnerList[index];
            }
        }

        public int Add(ILDomainMap DomainMapping)
        {
            return InnerList.Add(DomainMapping);
        }

    }
}
