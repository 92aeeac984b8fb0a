/*
 * Holds one data dictionary entry as six fields, each behind a get/set property that stores any
 * value, null included, with no checks.
 */
namespace SydeVel.MetaModel
{
	[System.Runtime.InteropServices.GuidAttribute("90D04534-FA46-456a-BA9B-65BED4914FEC")]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class DataDictionaryEntry
	{
		private long _serogate;
		
		public long Serogate 
		{ 
			get { return _serogate; } 
			set { _serogate = value; } 
		}
		
		private string _name;
		
		/// <summary>
		/// DataDictionaryCollection's string indexer compares Name with == and returns the first
		/// match or null, so among entries that share a name only the first is reachable by name.
		/// </summary>
		public string Name 
		{ 
			get { return _name; } 
			set { _name = value; } 
		}
		
		private string _comments;
		
		public string Comments 
		{ 
			get { return _comments; } 
			set { _comments = value; } 
		}

		private string _description;
		
		public string Description 
		{ 
			get { return _description; } 
			set { _description = value; } 
		}
		
		private long _typeid;
		
		public long TypeID 
		{ 
			get { return _typeid; } 
			set { _typeid = value; } 
		}
		
		private string _parent;
		
		public string Parent 
		{ 
			get { return _parent; } 
			set { _parent = value; } 
		}
	}
}
