/*
 * Defines the Login, Group and Right business objects, each with a typed collection that keeps its
 * items in the InnerList of ILCollectionBase. The Hydration extension methods fill these objects
 * from DataSet rows. The System.ComponentModel attributes control how a property grid shows them:
 * most properties appear read-only there, while Password, Tag, RoleType and RightType are hidden.
 * Hydration reads only the first table of a DataSet, creates one object per row from fixed column
 * names, and appends each object to a new or an existing collection.
 */
namespace SydeVel.Security
{
    using System.Data;
    using SydeVel.MetaModel;
    using SydeVel.DataAccess;

    /// <summary>
    /// Login business object collection
    /// </summary>
    public class Logins : ILCollectionBase
    {

        public Logins()
		{
		}
        
        /// <summary>
		/// Add Login
		/// </summary>
		public int Add( Login c )
		{
			// Returns the index at which the login was stored in InnerList.
			return InnerList.Add( c );
		}

		/// <summary>
		/// Login indexer
		/// </summary>
		public Login this[ int index ] 
		{ 
			// The cast relies on InnerList holding Login objects, as Add stores them; an index
			// outside the list throws.
			get { return ( Login ) InnerList[ index ]; }
		}

		/// <summary>
		/// Remove Login
		/// </summary>
		public void Remove( Login c )
		{
			InnerList.Remove( c );
		}
    }

    /// <summary>
    /// Login business object
    /// </summary>
    public  class Login
    {
        private long _LoginId;
        private string _LoginName;
        private string _Password;
        private string _FirstName;
        private string _LastName;
        private string _ExtendedInfo;
        private long _ParentCatalog;
        /// <summary>
        /// Free slot for the caller to attach any object; nothing in this file reads it.
        /// </summary>
        private object _Tag;


        #region Public properties

        /// <summary>
        /// ReadOnly(true) limits editing only in designers and property grids; the setter stays
        /// usable from code, which Hydrate relies on.
        /// </summary>
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.DisplayName("Login ID")]
		public long LoginId 
		{ 
			get { return _LoginId; } 
			set { _LoginId = value; }
		}

        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.DisplayName("Login Name")]
        public string LoginName 
		{ 
			get { return _LoginName; } 
			set { _LoginName = value; }
		}

        /// <summary>
        /// Browsable(false) keeps the password out of property grids while leaving it readable from
        /// code.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public string Password 
		{ 
			get { return _Password; } 
			set { _Password = value; }
		}

        [System.ComponentModel.DisplayName("First Name")]
        [System.ComponentModel.ReadOnly(true)]
        public string FirstName 
		{ 
			get { return _FirstName; } 
			set { _FirstName = value; }
		}

        [System.ComponentModel.DisplayName("Last Name")]
        [System.ComponentModel.ReadOnly(true)]
        public string LastName 
		{ 
			get { return _LastName; } 
			set { _LastName = value; }
		}

        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.DisplayName("Extended Info")]
        public string ExtendedInfo 
		{ 
			get { return _ExtendedInfo; } 
			set { _ExtendedInfo = value; }
		}

        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.DisplayName("Parent Catalog")]
        public long ParentCatalog 
		{ 
			get { return _ParentCatalog; } 
			set { _ParentCatalog = value; }
		}

        [System.ComponentModel.Browsable(false)]
        public object Tag
        {
            get { return _Tag; }
            set { _Tag = value; }
        }

        #endregion
       
        #region constructors

        public Login() 
        {
        }

        public Login(long LoginId, 
                    string LoginName,
                    string Password)
        {
        }

        /// <summary>
        /// The login name is copied into LoginName, FirstName and LastName alike, and Password is
        /// stored; LoginId and ParentCatalog keep their default of 0.
        /// </summary>
        public Login(string LoginName, 
            string Password)
        {
            _FirstName = LoginName;
            _Password = Password;
            _LoginName = LoginName;
            _LastName = LoginName;
        }

        #endregion
    }

    /// <summary>
    /// Group business object collection.
    /// Provides an Array-like wrapper implementing IList and ICollection.
    /// Includes Add, Remove, this[], etc.
    /// </summary>
    public class Groups : ILCollectionBase
    {

        public Groups()
		{
		}
        
        /// <summary>
		/// Add Group
		/// </summary>
		public int Add( Group c )
		{
			// Returns the index at which the group was stored in InnerList.
			return InnerList.Add( c );
		}

		/// <summary>
		/// Group indexer
		/// </summary>
		public Group this[ int index ] 
		{ 
			// The cast relies on InnerList holding Group objects, as Add stores them.
			get { return ( Group ) InnerList[ index ]; }
		}

		/// <summary>
		/// Remove Group
		/// </summary>
		public void Remove( Group c )
		{
			InnerList.Remove( c );
		}
    }

    /// <summary>
    /// Group business object for SydeVel security.
    /// </summary>
    public  class Group
    {
        private long _GroupId;
        private string _GroupName;
        private string _Description;
        private string _DisplayName;
        private RoleType _RoleType;
        private object _Tag;


        #region Public properties

        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.DisplayName("Group ID")]
		public long GroupId 
		{ 
			get { return _GroupId; } 
			set { _GroupId = value; }
		}

        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.DisplayName("Group Name")]
        public string GroupName 
		{ 
			get { return _GroupName; } 
			set { _GroupName = value; }
		}

        [System.ComponentModel.ReadOnly(true)]
        public string Description 
		{ 
			get { return _Description; } 
			set { _Description = value; }
		}

        /// <summary>
        /// Gets or sets the displayname.
        /// </summary>
        /// <value>The displayname.</value>
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.DisplayName("Display Name")]
        public string DisplayName 
		{ 
			get { return _DisplayName; } 
			set { _DisplayName = value; }
		}
        
        /// <summary>
        /// Gets or sets the type of the role.
        /// </summary>
        /// <value>The type of the role.</value>
        [System.ComponentModel.Browsable(false)]
        public RoleType RoleType
        {
            get { return _RoleType; }
            set { _RoleType = value; }
        }

        [System.ComponentModel.Browsable(false)]
        public object Tag
        {
            get { return _Tag; }
            set { _Tag = value; }
        }

        #endregion
       
        #region constructors

        public Group() 
        {
        }

        public Group(long LoginId, 
                    string LoginName,
                    string Password)
        {
        }

        public Group(string LoginName, 
            string Password)
        {
        }

        #endregion
    }

    /// <summary>
    /// Right business object collection.
    /// Provides an Array-like wrapper implementing IList and ICollection.
    /// Includes Add, Remove, this[], etc.
    /// </summary>
    public class Rights : ILCollectionBase
    {

        public Rights()
		{
		}
        
        /// <summary>
		/// Add Right
		/// </summary>
		public int Add( Right c )
		{
			// Returns the index at which the right was stored in InnerList.
			return InnerList.Add( c );
		}

		/// <summary>
		/// Right indexer
		/// </summary>
		public Right this[ int index ] 
		{ 
			get { return ( Right ) InnerList[ index ]; }
		}

		/// <summary>
		/// Remove Right
		/// </summary>
		public void Remove( Right c )
		{
			InnerList.Remove( c );
		}
    }


    /// <summary>
    /// Right business object.
    /// </summary>
    public  class Right
    {
        private long _PermissionId;
        private string _Name;
        private string _Description;
        private RightType _RightType;
        private object _Tag;


        #region Public properties

        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.DisplayName("Permission ID")]
		public long PermissionId 
		{ 
			get { return _PermissionId; } 
			set { _PermissionId = value; }
		}

        [System.ComponentModel.DisplayName("Permission Name")]
        [System.ComponentModel.ReadOnly(true)]
        public string Name 
		{ 
			get { return _Name; } 
			set { _Name = value; }
		}

        [System.ComponentModel.DisplayName("Description")]
        [System.ComponentModel.ReadOnly(true)]
        public string Description 
		{ 
			get { return _Description; } 
			set { _Description = value; }
		}

        [System.ComponentModel.Browsable(false)]
        public RightType RightType
        {
            get { return _RightType; }
            set { _RightType = value; }
        }

        [System.ComponentModel.Browsable(false)]
        public object Tag
        {
            get { return _Tag; }
            set { _Tag = value; }
        }

        #endregion
       
        #region constructors

        public Right() {}

        #endregion
    }

    /// <summary>
    /// These are extension methods, so a call like groups.Hydrate(ds) also works when groups is
    /// null. The null check then creates a fresh collection, so callers must use the returned
    /// reference.
    /// </summary>
    public static class Hydration
    {
        /// <summary>
        /// Hydrates the specified groups.
        /// </summary>
        /// <param name="groups">The groups.</param>
        /// <param name="ds">The ds.</param>
        /// <returns></returns>
        public static Groups Hydrate(this Groups groups, DataSet ds)
        {
            // A non-null collection is appended to, not cleared, so hydrating the same collection
            // twice adds every row twice.
            if (groups == null)
            {
                groups = new Groups();
            }
            Group o;
            // Only Tables[0] is read, and a DataSet with no tables throws here; each row produces
            // a new Group added in row order.
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                o = new Group();
                // The return value is ignored because o is already non-null, so Hydrate fills that
                // same object in place.
                o.Hydrate(r);
                groups.Add(o);
            }
            return groups;
        }

        /// <summary>
        /// Hydrates the specified o.
        /// </summary>
        /// <param name="o">The o.</param>
        /// <param name="r">The row.</param>
        /// <returns></returns>
        public static Group Hydrate(this Group o, DataRow r)
        {
            if (o == null)
            {
                o = new Group();
            }
            // The row must contain SecurityGroupId, Name, DisplayName and RoleType or the DataRow
            // indexer throws; a DBNull text column becomes an empty string through ToString.
            o.GroupId = SqlOLEDBHelper.DBToInt32(r["SecurityGroupId"]);
            o.GroupName = r["Name"].ToString().Trim();
            o.Description = r["DisplayName"].ToString().Trim();
            // A C# enum cast accepts any integer, so a RoleType value with no named member is
            // stored without complaint.
            o.RoleType = (RoleType)SqlOLEDBHelper.DBToInt32(r["RoleType"]);
            o.DisplayName = r["DisplayName"].ToString();
            return o;
        }


        /// <summary>
        /// Hydrates the specified logins.
        /// </summary>
        /// <param name="logins">The logins.</param>
        /// <param name="ds">The ds.</param>
        /// <returns></returns>
        public static Logins Hydrate(this Logins logins, DataSet ds)
        {
            if (logins == null)
            {
                logins = new Logins();
            }
            Login o;
            // Same pattern as for groups: the first table only, one new Login per row, appended
            // after any existing items.
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                o = new Login();
                o.Hydrate(r);
                logins.Add(o);
            }
            return logins;
        }

        /// <summary>
        /// Hydrates the specified o.
        /// </summary>
        /// <param name="o">The o.</param>
        /// <param name="r">The row.</param>
        /// <returns></returns>
        public static Login Hydrate(this Login o, DataRow r)
        {
            if (o == null)
            {
                o = new Login();
            }
            // Only the ID, name and password columns are read; FirstName, LastName, ExtendedInfo
            // and ParentCatalog stay at their defaults.
            o.LoginId = SqlOLEDBHelper.DBToInt32(r["UserId"]);
            o.LoginName = r["UserName"].ToString().Trim();
            o.Password = r["Password"].ToString().Trim();
            return o;
        }

        /// <summary>
        /// Hydrates the specified rights.
        /// </summary>
        /// <param name="rights">The rights.</param>
        /// <param name="ds">The ds.</param>
        /// <returns></returns>
        public static Rights Hydrate(this Rights rights, DataSet ds)
        {
            if (rights == null)
            {
                rights = new Rights();
            }
            Right o;
            // Same pattern again: one new Right per row of the first table, appended in row order.
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                o = new Right();
                o.Hydrate(r);
                rights.Add(o);
            }
            return rights;
        }

        /// <summary>
        /// Hydrates the specified o.
        /// </summary>
        /// <param name="o">The o.</param>
        /// <param name="r">The row.</param>
        /// <returns></returns>
        public static Right Hydrate(this Right o, DataRow r)
        {
            if (o == null)
            {
                o = new Right();
            }
            // Reads the SecurityRightId, SecurityRight, SecurityRightDescription and
            // SecurityRightType columns; the SecurityRightId value goes into PermissionId.
            o.PermissionId = SqlOLEDBHelper.DBToInt32(r["SecurityRightId"]);
            o.Name = r["SecurityRight"].ToString().Trim();
            o.Description = r["SecurityRightDescription"].ToString().Trim();
            // As with RoleType, the cast to RightType accepts any integer, including values with
            // no named member.
            o.RightType = (RightType)SqlOLEDBHelper.DBToInt32(r["SecurityRightType"]);
            return o;
        }
    }
}
