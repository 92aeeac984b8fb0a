/*
 * COM-visible typed list of Catalog items with a fixed class GUID, looked up by position or by
 * name.
 */
using System;
using System.Runtime.InteropServices;



namespace SydeVel.MetaModel
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("0FF527A6-95ED-43d9-8690-1C558DA4DD10")]
    public class Catalogs : ILCollectionBase
    {
        public Catalogs()
        {
        }
        public Catalog this[string index]
        {
            get
            {
                // Linear scan: the first catalog whose Name equals the string wins, and null is
                // returned when none matches.
                foreach (Catalog at in this)
                {
                    if (at.Name == index)
                        return at;
                }
                return null;
            }
        }

        public Catalog this[int index]
        {
            get
            {
                return (Catalog)InnerList[index];
            }

        }
        public int Add(Catalog c)
        {
            return
            InnerList.Add(c);
        }

    }
}
