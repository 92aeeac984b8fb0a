using System;
using System.Runtime.InteropServices;
namespace SydeVel.MetaModel { /// <summary>
	/// Collection of ObjectType objects.
	/// </summary>
	[Guid("D6646D59-62DD-4465-911C-E85ADED31404"), ClassInterface(ClassInterfaceType.AutoDual)]
	public class ObjectTypes: ILCollectionBase
	{
		/// <summary>
		/// Items are stored in InnerList, which allows duplicates and keeps insertion order.
		/// </summary>
		public ObjectTypes(){}

		/// <summary>
		/// Selects an ObjectType by using its name as a key.
		/// </summary>
		/// <param name="index">The name of the ObjectType to be selected.</param>
		/// <returns>ObjectType object, or null if not found.</returns>
		public ObjectType this[string index]
		{
			get
			{
				// A linear scan compared case-sensitively; with duplicate names the first added
				// wins, and a missing name gives null.
				foreach (ObjectType tmpObject in this) 
				{
					if(tmpObject.Name == index)
						return tmpObject;
				}
				return null;
			}
		}

		/// <summary>
		/// Selects an ObjectType by using index.
		/// </summary>
		/// <param name="index">The index of the ObjectType to selected.</param>
		/// <returns>ObjectType object.</returns>
		public new ObjectType this[int index] 
		{
			get
			{
				// Throws if the index is out of range or the stored item is not an ObjectType.
				return (ObjectType) base.InnerList[index];
			}
		}

	
		/// <summary>
		/// Add an ObjectType to this collection.
		/// </summary>
		/// <param name="c">ObjectType</param>
		/// <returns>
		/// The ordinal postion in the collection that the ObjectType was inserted at.
		/// </returns>
		public int Add(ObjectType c)
		{	
			return InnerList.Add(c);
		}
	}

}
