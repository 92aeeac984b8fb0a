namespace SydeVel.MetaModel
{
	/// <summary>
	/// Collection of Data Dictionary entries.
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("7EB6CE4A-0D27-4dfd-B44E-0C761F8254AC")]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class DataDictionaryCollection:ILCollectionBase
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public DataDictionaryCollection()
		{
		}

		/// <summary>
		/// Indexing operator.
		/// </summary>
		public DataDictionaryEntry this[string index] 
		{
			get
			{
				// Linear, case-sensitive match on Name; the first match wins when names repeat,
				// and an entry with a null Name never matches a non-null key.
				foreach (DataDictionaryEntry def in this)
				{
					if (def.Name == index)
					{
						return def;
					}
				}
				// An unknown name gives null, not an exception.
				return null;
			}
		}

		/// <summary>
		/// Indexing operator.
		/// </summary>
		public DataDictionaryEntry this[int index] 
		{
			get
			{
				// Throws for an index out of range.
				return (DataDictionaryEntry)InnerList[index];
			}
		}

		/// <summary>
		/// Adds a Data Dictionary entry to the collection.
		/// </summary>
		public int Add(DataDictionaryEntry c)
		{
			// Duplicate names are allowed; string lookup then returns only the first.
			return InnerList.Add(c);
		}
	}
}
