/*
 * Plain data holders for a category tree and its domain mappings, plus two lists over
 * ILCollectionBase that can be searched by name. Category carries component-model attributes that
 * control how a property grid shows it. The Repository fields are read-only there, Description and
 * Comments in the Attributes group can be edited, and LevelId and Tag are hidden. ILDomainMap
 * links a named entry to a parent id and an item id. No setter checks its value; each one stores
 * what it is given.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.ComponentModel.Design;

namespace SydeVel.MetaModel
{
	[System.Runtime.InteropServices.GuidAttribute("F408722B-67EA-494b-88AB-DF20997B60C7")]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class Category
	{
		/// <summary>
		/// Backs Name. Only the constructors that take a name set it, so a Category built with the
		/// parameterless constructor has a null name.
		/// </summary>
		private string _Category;
		private long _ID;
		private DomainMappingTypes _Type;
		/// <summary>
		/// Stays 0 unless the five-argument constructor or ParentCategoryID assigns it.
		/// </summary>
		private long _ParentCategory;
		private string _Description;
		private string _Comments;
		private long _ChildCount;
		/// <summary>
		/// Backs LevelId. No constructor sets it, so it is 0 until a caller assigns a level.
		/// </summary>
		private long _lid;
		private object _Tag;

		/// <summary>
		/// Sets only the two placeholder texts. A new Category therefore shows text rather than
		/// null in Description and Comments, while its ids, name and type keep their defaults.
		/// </summary>
		public Category()
		{
			_Description = "No Description Provided";
			_Comments = "No Comments Provided";
		}

		public Category(long ID, string CategoryName, DomainMappingTypes Type, long ChildCount, long ParentCategory)
		{
			_ParentCategory = ParentCategory;
			_ChildCount = ChildCount;
			_ID = ID;
			_Type = Type;
			_Category = CategoryName;
			_Description = "No Description Provided";
			_Comments = "No Comments Provided";
		}

		/// <summary>
		/// Same as the five-argument form, except that ParentCategoryID stays 0.
		/// </summary>
		public Category(long ID, string CategoryName, DomainMappingTypes Type, long ChildCount)
		{
			_ChildCount = ChildCount;
			_ID = ID;
			_Type = Type;
			_Category = CategoryName;
			_Description = "No Description Provided";
			_Comments = "No Comments Provided";
		}

		/// <summary>
		/// ID and ChildCount stay 0. Description and Comments take the caller's values as given, so
		/// a null passed here stays null and gets no placeholder text.
		/// </summary>
		public Category(string CategoryName, DomainMappingTypes Type, string Description, string Comments)
		{
			_ParentCategory = 0;
			_Type = Type;
			_Category = CategoryName;
			_Description = Description;
			_Comments = Comments;
		}

		/// <summary>
		/// Browsable(false) keeps LevelId out of a property grid entirely. ReadOnly affects only
		/// the grid, so code can still assign this and every other read-only property.
		/// </summary>
		[
		Browsable(false),
		ReadOnly(true),
		DisplayName("Category Level"),
		Category("Repository"),
		Description("Category level id within the hierarchy")
		]
		public long LevelId
		{
			get
			{
				return this._lid;
			}
			set
			{
				this._lid = value;
			}
		}

		[ 
		DisplayName("Child Count"),
		Category("Repository"),
		Description("Internal Indicator count of child objects"),
		ReadOnly(true)
		]
		public long ChildCount
		{
			get
			{
				return this._ChildCount;
			}
			set
			{
				this._ChildCount = value;
			}
		}

		[
		DisplayName("Category ID"),
		Category("Repository"),
		Description("Category ID"),
		ReadOnly(true)
		]
		public long ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				this._ID = value;
			}
		}

		[
		DisplayName("Parent Category ID"),
		Category("Repository"),
		Description("Parent category ID"),
		ReadOnly(true)
		]
		public long ParentCategoryID
		{
			get
			{
				return this._ParentCategory;
			}
			set
			{
				this._ParentCategory = value;
			}
		}

		[
		Description("Represents the types of Domain Mappings this Category contains."),
		Category("Repository"),
		DisplayName("Domain Mapping Type"),
		ReadOnly(true)
		]
		public DomainMappingTypes Type
		{
			get
			{
				return this._Type;
			}
			set
			{
				this._Type = value;
			}
		}

		[DefaultValue(true),
		Category("Repository"),
		Description("Category Name."),
		ReadOnly(true),
		DisplayName("Category Name")
		]
		public string Name
		{
			get
			{
				return this._Category;
			}
			set
			{
				this._Category = value;
			}
		}

		/// <summary>
		/// Description and Comments are the only properties the grid leaves editable.
		/// </summary>
		[
		Description("Category Description."),
		DisplayName("Category Description"),
		Category("Attributes"),
		ReadOnly(false)
		]
		public string Description
		{
			get
			{
				return this._Description;
			}
			set
			{
				this._Description = value;
			}
		}

		[
		Description("Category Comments."),
		DisplayName("Category Comments"),
		ReadOnly(false),
		Category("Attributes")
		]
		public string Comments
		{
			get
			{
				return this._Comments;
			}
			set
			{
				this._Comments = value;
			}
		}

		[Browsable(false),
		ReadOnly(true)
		]
		public object Tag
		{
			get
			{
				return this._Tag;
			}
			set
			{
				this._Tag = value;
			}
		}
	}

	[System.Runtime.InteropServices.GuidAttribute("5E7ABE7A-D8B2-4ee0-98F8-39E394881F09")]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class Categories : ILCollectionBase
	{
		/// <summary>
		/// Scans in stored order and returns the first Category whose Name equals index, or null if
		/// none does. The comparison is ordinal and case-sensitive: with "Alpha" and "alpha"
		/// stored, this["alpha"] returns the second one.
		/// </summary>
		public Category this[string index]
		{
			get
			{
				foreach (Category oCategory in this)
				{
					if (oCategory.Name == index) return oCategory;
				}
				return null;
			}
		}

		/// <summary>
		/// Does no bounds or type check of its own. A bad index fails inside InnerList, and an item
		/// that is not a Category fails the cast.
		/// </summary>
		public Category this[int index]
		{
			get
			{
				return ((Category)(this.InnerList[index]));
			}
		}

		/// <summary>
		/// Appends without checking for a duplicate name, and returns the position that
		/// InnerList.Add reports. If two entries share a name, the string indexer only ever finds
		/// the earlier one.
		/// </summary>
		public int Add(Category oCategory)
		{
			return this.InnerList.Add(oCategory);
		}
	}


	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	[System.Runtime.InteropServices.GuidAttribute("D2A705A8-77C2-4dac-8DB7-8B6F4752A711")]
	public class ILDomainMaps : ILCollectionBase
	{
		/// <summary>
		/// Same first-match, case-sensitive lookup as Categories, keyed on ILDomainMap.Name. It
		/// returns null when nothing matches.
		/// </summary>
		public ILDomainMap this[string index]
		{
			get
			{
				foreach (ILDomainMap oMap in this)
				{
					if (oMap.Name == index) return oMap;
				}
				return null;
			}
		}

		public ILDomainMap this[int index]
		{
			get
			{
				return ((ILDomainMap)(this.InnerList[index]));
			}
		}

		public int Add(ILDomainMap DomainMapping)
		{
			return this.InnerList.Add(DomainMapping);
		}
	}

	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	[System.Runtime.InteropServices.GuidAttribute("899B034B-7DCA-4c06-8BED-C36A0BFCE49D")]
	public class ILDomainMap
	{
		private DomainMappingTypes _Type;
		private string _Name;
		/// <summary>
		/// No constructor sets LastUpdated or ChangedBy, so both are null until assigned, and no
		/// format is enforced on either string.
		/// </summary>
		private string _LastUpdated;
		private string _ChangedBy;
		private bool _Deleted;
		private long _ID;
		private long _ItemID;
		private long _ParentID;
		/// <summary>
		/// Caller-owned attachment; nothing in this class reads it.
		/// </summary>
		private object _Tag;

		public ILDomainMap()
		{
		}

		/// <summary>
		/// ParentID and ItemID stay 0; ID starts at 0 and Deleted at false.
		/// </summary>
		public ILDomainMap(string CategoryName, DomainMappingTypes Type)
		{
			_Name = CategoryName;
			_ID = 0;
			_Deleted = false;
			_Type = Type;
		}

		/// <summary>
		/// ParentID and ItemID come from the arguments, and CategoryName becomes Name. ID is held
		/// at 0 and Deleted at false.
		/// </summary>
		public ILDomainMap(long ParentCategoryId, string CategoryName, long ItemId, DomainMappingTypes Type)
		{
			_ParentID = ParentCategoryId;
			_Name = CategoryName;
			_ID = 0;
			_Deleted = false;
			_Type = Type;
			_ItemID = ItemId;
		}

		public long ParentID
		{
			get
			{
				return this._ParentID;
			}
			set
			{
				this._ParentID = value;
			}
		}

		public long ItemID
		{
			get
			{
				return this._ItemID;
			}
			set
			{
				this._ItemID = value;
			}
		}

		public long ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				this._ID = value;
			}
		}

		public bool Deleted
		{
			get
			{
				return this._Deleted;
			}
			set
			{
				this._Deleted = value;
			}
		}

		public DomainMappingTypes Type
		{
			get
			{
				return this._Type;
			}
			set
			{
				this._Type = value;
			}
		}

		public string LastUpdated
		{
			get
			{
				return this._LastUpdated;
			}
			set
			{
				this._LastUpdated = value;
			}
		}

		public string ChangedBy
		{
			get
			{
				return this._ChangedBy;
			}
			set
			{
				this._ChangedBy = value;
			}
		}

		public string Name
		{
			get
			{
				return this._Name;
			}
			set
			{
				this._Name = value;
			}
		}

		public object Tag
		{
			get
			{
				return this._Tag;
			}
			set
			{
				this._Tag = value;
			}
		}
	}
}
