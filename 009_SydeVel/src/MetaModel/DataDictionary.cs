/*
 * Holds data dictionary entries in a collection that can be read by position or by name. Each
 * entry is a named record with comments, description, type ID and parent name. Both classes are
 * marked with an AutoDual class interface and fixed GUIDs for COM clients.
 */
using System;

namespace SydeVel.MetaModel
{
   #region DataDictionary
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	[System.Runtime.InteropServices.Guid("90D04534-FA46-456a-BA9B-65BED4914FEC")]
	public class DataDictionaryEntry	
	{
		private long _serogate;
		private string _name;
		private string _comments;
		private string _description;
		private long _typeid;
		private string _parent;
		
		public long Serogate		{			get { return _serogate;			}			set { _serogate = value;			}		}		
		public string Name			{			get { return _name;			}			set { _name = value;			}		}		
		public string Comments		{			get { return _comments;	 	}			set { _comments = value;	}		}		
		public string Description	{			get { return _description; 	}			set { _description = value;	}		}		
		public long TypeID		{			get { return _typeid;			}			set { _typeid = value;			}		}		
		public string Parent		{			get { return _parent;			}			set { _parent = value;			}		}			
	}
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	[System.Runtime.InteropServices.Guid("7EB6CE4A-0D27-4dfd-B44E-0C761F8254AC")]
  public class DataDictionaryCollection : ILCollectionBase
	{
		public DataDictionaryCollection() : base(){}

		/// <summary>
		/// Scans in list order and returns the first entry whose Name equals index under
		/// case-sensitive ordinal comparison, or null when none matches.
		/// </summary>
		public DataDictionaryEntry this[string index]
		{
			get
			{
				foreach(DataDictionaryEntry c in this)
				{
					if (c.Name == index)
						return c;
				}
				return null;
			}
		}

		public DataDictionaryEntry this[int index]
		{
			get
			{
				return (DataDictionaryEntry)this.InnerList[index];
			}
		}

		/// <summary>
		/// Accepts only DataDictionaryEntry, which keeps the casts in both indexers valid for items
		/// added through this method.
		/// </summary>
		public int Add(DataDictionaryEntry c)
		{
			return this.InnerList.Add(c);
		}
	}
	#endregion DataDictionary
}
