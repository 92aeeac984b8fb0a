/*
 * Collection of MetadataObject items, reachable by position or by name.
 */
using System;
using System.Runtime.InteropServices;

namespace SydeVel.MetaModel
{
	[Guid("9075E9CC-83D8-41e6-BF48-9593810F9BED")]
	[ClassInterface(ClassInterfaceType.AutoDual)]

	public class MetadataObjects : ILCollectionBase
	{
		public MetadataObjects()
			: base()
		{
		}

		/// <summary>
		/// Linear scan returning the first item whose Name matches exactly, or null when none does.
		/// </summary>
		public MetadataObject this[String index]
		{
			get
			{
				foreach (MetadataObject c in this)
				{
					if (c.Name == index)
						return c;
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
