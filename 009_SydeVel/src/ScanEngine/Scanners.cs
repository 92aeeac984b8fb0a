using System;
using SydeVel.MetaModel;

namespace SydeVel.ScanEngine
{
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	[System.Runtime.InteropServices.Guid("6960E468-10EC-4fa1-A3D1-03AF5DF164CF")]
  public class Scanners :  SydeVel.MetaModel.ILCollectionBase
	{
        public Scanners() : base(){}

		
		/// <summary>
		/// Searches by ID rather than Name. It returns the first match, or null if none, and the
		/// comparison is ordinal and case-sensitive.
		/// </summary>
		public Scanner this[string index]
		{
			get
			{
				foreach(Scanner c in this)
				{
					if (c.ID == index)
						return c;
				}
				return null;
			}
		}

		public Scanner this[int index]
		{
			get
			{
				return (Scanner)this.InnerList[index];
			}
		}

		public int Add(Scanner c)
		{
			return this.InnerList.Add(c);
		}

        /// <summary>
        /// Copies the list into a new typed array. It throws InvalidCastException if the base list
        /// holds a non-Scanner object.
        /// </summary>
        public Scanner[] ToArray()
        {
            object[] o = this.InnerList.ToArray();
            Scanner[] newArray = new Scanner[o.Length];
            o.CopyTo(newArray, 0);

            return newArray;

        }

        /// <summary>
        /// Removes an element from the Scanners collection
        /// </summary>
        /// <param name="element"></param>
		public void Remove(Scanner element)
		{
            // Removes the first occurrence only, using reference equality because Scanner does not
            // override Equals, and it does nothing if the element is absent.
            this.InnerList.Remove(element);
		}

        /// <summary>
        /// Copies the entire collection to an array, so you can use collection members as though they were members of the array.
        /// </summary>
        /// <param name="target"></param>
        /// <param name="index"></param>
		public void CopyTo(Scanner[] target, int index)
		{
            this.InnerList.CopyTo(target, index);
		}
        
        /// <summary>
        /// Returns the position of the element in the Scanners collection, or -1 if it is not there.
        /// </summary>
        /// <param name="element"></param>
        public int IndexOf(Scanner element)
        {
            return this.InnerList.IndexOf(element);
        }

        /// <summary>
        /// Determines whether a specified element is in the Scanners collection. Returns true of the element is in the collection, otherwise false.
        /// </summary>
        /// <param name="element"></param>
        /// <returns></returns>
		public bool Contains(Scanner element)
		{
            return this.InnerList.Contains(element);
		}

        /// <summary>
        /// insert a Scanner into the collection at the specified offset.
        /// </summary>
        /// <param name="index"></param>
        /// <param name="element"></param>
		public void Insert(int index, Scanner element)
		{
            // The index may equal Count, which appends. Any larger or negative index throws.
            this.InnerList.Insert(index, element);
		}
	}
}
