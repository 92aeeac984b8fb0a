namespace SydeVel.MetaModel
{
	/// <summary>
	/// Collection of Custom Cataloged Metadata Sources.
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("0FF527A6-95ED-43d9-8690-1C558DA4DD10")]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class Catalogs: ILCollectionBase
	{
		/// <summary>
		/// Constructor for the collection.
		/// </summary>
		public Catalogs()
		{
		}

		/// <summary>
		/// Indexing operator.
		/// </summary>
		public Catalog this[string index] 
		{
			// Linear scan by exact, case-sensitive Name; the first match wins when names repeat.
			get
			{
				foreach (Catalog def in this)
				{
					if (def.Name == index)
					{
						return def;
					}
				}
				// A missing name gives null, not an exception.
				return null;
			}
		}

		/// <summary>
		/// Indexing operator.
		/// </summary>
		public Catalog this[int index] 
		{
			get
			{
				// Throws ArgumentOutOfRangeException for a bad index; the cast throws if the item
				// is not a Catalog.
				return (Catalog)InnerList[index];
			}
		}

		/// <summary>
		/// Add an element to the collection.
		/// </summary>
		public int Add(Catalog c)
		{
			// Accepts duplicates and null; returns the new item's position.
			return InnerList.Add(c);
		}
	}
}
