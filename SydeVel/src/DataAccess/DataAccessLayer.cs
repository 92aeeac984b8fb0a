/*
 * Reads the metadata repository by building SQL text and running it over OLE DB, then hands back
 * DataSets, scalar keys or strings. Most methods run through SqlOLEDBHelper with the configured
 * repository connection string on each call; the lineage and vocabulary methods instead use the
 * DBManager that the constructor opens, so an instance must be built before those are called.
 * String inputs pass through EscapeSqlValue before they are placed between quotes, while numeric
 * inputs are concatenated directly. Many queries add the same Deleted filter from a
 * RepositoryQueryResultArgs, and lookups that find nothing typically come back as 0, null or an
 * empty DataSet depending on the method.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using SydeVel.API;
using SydeVel.Logging;
using SydeVel.MetaModel;
using SydeVel.ApplicationFramework;

namespace SydeVel.DataAccess
{
	/// <summary>
	/// Query facade over the repository tables; it holds no cached results, so every call goes back
	/// to the database.
	/// </summary>
	public class DataAccessLayer 
	{
		/// <summary>
		/// Logger keyed by this type's full name; CriticalErrorHandler writes caught exceptions
		/// here.
		/// </summary>
		Logger  ErrorLogger = new Logger(typeof(DataAccessLayer).ToString());
		/// <summary>
		/// Shared OLE DB manager; only the lineage and vocabulary methods use it, the rest go
		/// through SqlOLEDBHelper.
		/// </summary>
		DBManager dbManager = new DBManager(DataProvider.OleDb);
		
		/// <summary>
		/// Points the shared manager at the configured repository and opens it, so the
		/// DBManager-based methods depend on this having succeeded.
		/// </summary>
		public DataAccessLayer()
		{
			dbManager.ConnectionString = ConfigurationRunningValues.RepositoryConnectionString;   
			dbManager.Open();
		}

		/// <summary>
		/// Reads one property value by owning object and name; Convert.ToString turns a null or
		/// DBNull scalar into an empty string, so a missing property is indistinguishable from an
		/// empty one.
		/// </summary>
		public string FetchRawPropertyValue(Int64 ParentObjectID,string PropertyName)
		{			
			string szSelectString;
			szSelectString = "SELECT PropertyValue FROM MetadataProperties WHERE ParentObject = " + ParentObjectID +" AND PropertyName='"+EscapeSqlValue(PropertyName)+"'";
			return Convert.ToString(SqlOLEDBHelper.ExecuteScalar(ConfigurationRunningValues.RepositoryConnectionString,CommandType.Text,szSelectString));
		}

		/// <summary>
		/// Same read as the overload above, but keyed by the property's own key; a missing row also
		/// yields an empty string.
		/// </summary>
		public string FetchRawPropertyValue(Int64 PKey)
		{
			string szSelectString;
			szSelectString = "SELECT PropertyValue FROM MetadataProperties WHERE Serogate = " + PKey;
			return Convert.ToString(SqlOLEDBHelper.ExecuteScalar(ConfigurationRunningValues.RepositoryConnectionString,CommandType.Text,szSelectString));
		}

		/// <summary>
		/// Rebuilds a long value stored in pieces: parts of the property are read in PartSequence
		/// order and appended, so parts "abc" (sequence 1) and "def" (sequence 2) give "abcdef"; no
		/// parts gives "".
		/// </summary>
		public string FetchLongPropertyValue(Int64 PropertyKey)
		{
			string RetVal="";
			string szSelectString;
			szSelectString = "SELECT Serogate, ParentProperty,MetadataPart FROM MetadataParts WHERE ParentProperty = " + PropertyKey+" Order By PartSequence";

			DataSet ds = SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString,CommandType.Text,szSelectString);
			foreach(DataRow dr in ds.Tables[0].Rows)
			{
				RetVal+=dr["MetadataPart"].ToString();
			}
			return RetVal;
		}

		/// <summary>
		/// Maps each property key of an object to its trimmed name; the key is the string form of
		/// Serogate, and NameValueCollection.Add joins values with a comma if a key repeats.
		/// </summary>
		public NameValueCollection FetchPropertyNames(Int64 ParentObjectSerogate)
		{
			NameValueCollection PropertyNames = new NameValueCollection();
			string szSelectString;
			szSelectString = "SELECT ParentObject,Serogate, PropertyName,PropertyValue FROM MetadataProperties WHERE ParentObject = " + ParentObjectSerogate;

			DataSet ds = SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString,CommandType.Text,szSelectString);
			foreach(DataRow dr in ds.Tables[0].Rows)
			{
				PropertyNames.Add(dr["Serogate"].ToString(),dr["PropertyName"].ToString().Trim());
			}
			return PropertyNames;
		}

		/// <summary>
		/// Looks up one hierarchy row by parent and object type; the scalar goes through
		/// Convert.ToInt32, which turns a null result into 0.
		/// </summary>
		public Int64 FetchHierarchySerogate(Int64 ParentId, Int64 ObjectTypeId)
		{
			string szSQLString;
			szSQLString = "SELECT Serogate FROM ObjectTypesHierarchy WHERE ParentId = " + ParentId+" AND ObjectTypeId= "+ObjectTypeId;
			return Convert.ToInt32(SqlOLEDBHelper.ExecuteScalar(ConfigurationRunningValues.RepositoryConnectionString,CommandType.Text,szSQLString));
		}

		/// <summary>
		/// Lists property definitions for an object type, honouring the deleted-row mode in
		/// QueryResultArgs.
		/// </summary>
		public DataSet FetchCustomProperties(Int64 ParentObjectTypeID, RepositoryQueryResultArgs QueryResultArgs)
		{		
			string szSQLString="";
			szSQLString = "Select * From ObjectTypeProperties where ParentObjectType=" + ParentObjectTypeID;
			// GetDeletedOnly keeps rows flagged '1' and ExcludeDeleted keeps rows flagged '0'; any
			// other mode adds no Deleted condition and returns both.
			if(QueryResultArgs.DeletedResultsBehavior==RepositoryQueryResultArgs.DeletedMode.GetDeletedOnly)
			{
				szSQLString += " AND Deleted ='1'";
			}
				
			if(QueryResultArgs.DeletedResultsBehavior==RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted)
			{
				szSQLString += " AND Deleted ='0'";
			}
			
			DataSet tmpDataset = SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString,CommandType.Text,szSQLString);
			return tmpDataset;
		}

		/// <summary>
		/// Picks between two queries: editable user-defined properties are joined to the type's
		/// definitions, everything else is read straight from MetadataProperties.
		/// </summary>
		public DataSet FetchPropertiesByType(Int64 ParentObjectID,Int64 ObjectTypeId,PropertyTypes PropertyType,bool ReadOnlyMode,RepositoryQueryResultArgs QueryResultArgs)
		{		
			string szSQLString="";
			// Only when not read-only and the type is UserDefined is the join used, so values are
			// returned only for names that the object type also defines.
			if(!ReadOnlyMode && PropertyType==PropertyTypes.UserDefined)
			{
				// The join is on property name, so an object property whose name the type does not
				// define is left out of this result.
				szSQLString = "Select * From MetadataProperties a,ObjectTypeProperties b where a.propertyname=b.propertyname and a.ParentObject="+ ParentObjectID+ " AND b.ParentObjectType="+ObjectTypeId;
				szSQLString+=" AND a.PropertyType=" + (int)PropertyType;

				if(QueryResultArgs.DeletedResultsBehavior==RepositoryQueryResultArgs.DeletedMode.GetDeletedOnly)
				{
					szSQLString += " AND a.Deleted ='1'";
				}
				
				if(QueryResultArgs.DeletedResultsBehavior==RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted)
				{
					szSQLString += " AND a.Deleted ='0'";
				}
				
			}
			else
			{
				szSQLString = "Select * From MetadataProperties a where ParentObject="+ ParentObjectID;
				// EntireSet means no property-type filter; any other type restricts to its integer
				// value.
				if(PropertyType!=PropertyTypes.EntireSet)
				{
					szSQLString+=" AND propertytype=" + (int)PropertyType;
				}

				if(QueryResultArgs.DeletedResultsBehavior==RepositoryQueryResultArgs.DeletedMode.GetDeletedOnly)
				{
					szSQLString += " AND Deleted ='1'";
				}
				
				if(QueryResultArgs.DeletedResultsBehavior==RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted)
				{
					szSQLString += " AND Deleted ='0'";
				}
				
			}
			
			DataSet tmpDataset = SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString,CommandType.Text,szSQLString);
			return tmpDataset;
		}

		/// <summary>
		/// Returns every column of one named property of an object; an absent property gives a
		/// DataSet whose first table has no rows.
		/// </summary>
		public DataSet FetchProperty(Int64 ParentObjectId,string PropertyName)
		{		
			Property PropertyToFetch = new Property();
			
			string szSQLString = "select * from metadataProperties where ParentObject="+ ParentObjectId+" AND PropertyName='"+EscapeSqlValue(PropertyName)+"'";
			DataSet tmpDataset = SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString,CommandType.Text,szSQLString);
			return tmpDataset;
		}

		
		/// <summary>
		/// Returns the fixed column list of all properties of one object, filtered by the
		/// deleted-row mode.
		/// </summary>
		public DataSet FetchProperties(Int64 ParentObjectKey,RepositoryQueryResultArgs QueryResultArgs)
		{	
			string szSQLString = "SELECT ParentObject,Serogate,PropertyType, PropertyName,PropertyValue,LastUpdated,ChangedBy, Deleted,GUID,ParentGUID,Checksum,ValueChecksum FROM MetadataProperties WHERE ParentObject = " + ParentObjectKey;
			if(QueryResultArgs.DeletedResultsBehavior==RepositoryQueryResultArgs.DeletedMode.GetDeletedOnly)
			{
				szSQLString += " AND Deleted ='1'";
			}
				
			if(QueryResultArgs.DeletedResultsBehavior==RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted)
			{
				szSQLString += " AND Deleted ='0'";
			}

			DataSet tmpDataset = SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString,CommandType.Text,szSQLString);
			return tmpDataset;
		}

		/// <summary>
		/// Returns the key of a named property of an object, or 0 when the scalar is null.
		/// </summary>
		public int FetchPropertyKey(Int64 ParentObjectKey,string PropertyName)
		{	
			string szSQLString = "SELECT Serogate FROM MetadataProperties WHERE PropertyName = '"+EscapeSqlValue(PropertyName)+"' AND ParentObject = "+ ParentObjectKey;
			return Convert.ToInt32(SqlOLEDBHelper.ExecuteScalar(ConfigurationRunningValues.RepositoryConnectionString,CommandType.Text,szSQLString));
		}

		/// <summary>
		/// Same lookup against the type-level property definitions rather than an object's property
		/// values.
		/// </summary>
		public int FetchCustomPropertyKey(Int64 ParentObjectType,string PropertyName)
		{	
			string szSQLString = "SELECT Serogate FROM ObjectTypeProperties WHERE PropertyName = '"+EscapeSqlValue(PropertyName)+"' AND ParentObjectType = "+ ParentObjectType;
			return Convert.ToInt32(SqlOLEDBHelper.ExecuteScalar(ConfigurationRunningValues.RepositoryConnectionString,CommandType.Text,szSQLString));
		}

		/// <summary>
		/// Reads the history rows recorded for one object at one history index, leaving out rows
		/// with PropertyType 0.
		/// </summary>
		public DataSet FetchPropertiesFromHistory(Int64 ParentObjectKey,Int64 IndexKey)
		{	
			string szSQLString = "SELECT * FROM MetadataOrganicHistory WHERE OrganicKey = " +ParentObjectKey+ " AND IndexKey=" + IndexKey+" AND PropertyType !=0";
			DataSet tmpDataset = SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString,CommandType.Text,szSQLString);
			return tmpDataset;
		}
		
		/// <summary>
		/// A custom property counts as in use when the master view returns a positive key for its
		/// name under the property's object type; a null result converts to 0 and gives false.
		/// </summary>
		public bool CustomPropertyInUse(CustomProperty oCustomProperty)
		{
			string szSQLString=null;
			szSQLString = "SELECT Serogate FROM MetadataMasterView WHERE PropertyName = '"+EscapeSqlValue(Convert.ToString(oCustomProperty.Name))+"' AND ObjectType = " + oCustomProperty.ParentObjectType;
			Int64 retval=Convert.ToInt32(SqlOLEDBHelper.ExecuteScalar(ConfigurationRunningValues.RepositoryConnectionString,CommandType.Text,szSQLString));
			if(retval>0)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// True when at least one object that is not flagged deleted has this type; deleted objects
		/// do not keep a type in use.
		/// </summary>
		public bool ObjectTypeInUse(ObjectType ObjectType)
		{
			string szSQLString=null;
			szSQLString = "SELECT Serogate FROM MetadataOrganicObjects WHERE ObjectType = " + ObjectType.ID +" AND Deleted='0'";
			Int64 retval=Convert.ToInt32(SqlOLEDBHelper.ExecuteScalar(ConfigurationRunningValues.RepositoryConnectionString,CommandType.Text,szSQLString));
			if(retval>0)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Unlike FetchDataSource, this returns null rather than an empty DataSet when no catalog
		/// matches, so callers must test for null.
		/// </summary>
		public DataSet FetchCatalog(string DataSource,string CatalogName)
		{
			string szSQLString = "select * from MetadataCatalogs Where MetadataSourceName= '"+ EscapeSqlValue(DataSource)+"' AND MetadataCatalogName= '"+EscapeSqlValue(CatalogName)+"'";
			DataSet tmpDataset = SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString,CommandType.Text,szSQLString);
			Catalog c = new Catalog();
			if(tmpDataset.Tables[0].Rows.Count>0)
			{
				return tmpDataset;
			}
			return null;
		}

		/// <summary>
		/// Returns the matching source rows, possibly none; the DataSet itself is returned either
		/// way.
		/// </summary>
		public DataSet FetchDataSource(string DataSource)
		{
			string szSQLString = "select * from MetadataSources Where MetadataSourceName= '"+ EscapeSqlValue(DataSource)+"'";
			DataSet tmpDataset = SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString,CommandType.Text,szSQLString);
			return tmpDataset;
		}
        

		/// <summary>
		/// Source lookup by key; an unknown key gives an empty table rather than null.
		/// </summary>
		public DataSet FetchDataSource(Int64 Id)
		{
			string szSQLString = "select * from MetadataSources Where Serogate=" + Id;
			DataSet tmpDataset = SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString,CommandType.Text,szSQLString);
			return tmpDataset;
		}

		/// <summary>
		/// Key of a source matched on the MetadataSource column, or 0 when none is found.
		/// </summary>
		public int FetchDataSourceKey(string DataSource)
		{
			string szSQLString;
			szSQLString = "SELECT Serogate FROM MetadataSources WHERE MetadataSource = '" + EscapeSqlValue(DataSource) + "'";
			return Convert.ToInt32(SqlOLEDBHelper.ExecuteScalar(ConfigurationRunningValues.RepositoryConnectionString,CommandType.Text,szSQLString));
		}

        /// <summary>
        /// Reads the GUID column of the matching source; a null scalar becomes null, while a DBNull
        /// value becomes an empty string through ToString.
        /// </summary>
        public string FetchDataSourceChecksum(string DataSource)
        {
            string szSQLString;
            szSQLString = "SELECT GUID FROM MetadataSources WHERE MetadataSource = '" + EscapeSqlValue(DataSource) + "'";
            object ret = SqlOLEDBHelper.ExecuteScalar(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, szSQLString);
            return ret == null ? null : ret.ToString();
        }

		/// <summary>
		/// Key of a catalog identified by both its source and its catalog name, or 0 when none is
		/// found.
		/// </summary>
		public int FetchCatalogKey(string DataSource,string Catalog)
		{
			string szSQLString;
			szSQLString = "SELECT Serogate FROM MetadataCatalogs WHERE MetadataSource = '" + EscapeSqlValue(DataSource) + "' AND MetadataCatalog = '" + EscapeSqlValue(Catalog) +"'";
			return Convert.ToInt32(SqlOLEDBHelper.ExecuteScalar(ConfigurationRunningValues.RepositoryConnectionString,CommandType.Text,szSQLString));
		}
		/// <summary>
		/// Finds a domain map entry by name, item type, item and parent category; all four must
		/// match, and 0 is returned otherwise.
		/// </summary>
		public int FetchDomainMapKey(string DomainName,Int64 ItemType,Int64 ItemID,Int64 ParentCategoryId)
		{
			string szSQLString;
			szSQLString = "SELECT DomainMapId FROM DomainMap WHERE DomainName = '" + EscapeSqlValue(DomainName) + "' AND ItemType =" + ItemType+ " AND ItemID =" + ItemID + " AND ParentCategoryID="+ParentCategoryId;
			return Convert.ToInt32(SqlOLEDBHelper.ExecuteScalar(ConfigurationRunningValues.RepositoryConnectionString,CommandType.Text,szSQLString));
		}
		
		/// <summary>
		/// The category type enum is written into the query as its integer value; a category with
		/// the same name under another parent or type is not matched.
		/// </summary>
		public int FetchCategoryKey(string CategoryName,DomainMappingTypes CategoryType,Int64 ParentCategoryId)
		{
			string szSQLString;
			szSQLString = "SELECT CategoryID FROM Categories WHERE CategoryName = '" + EscapeSqlValue(CategoryName) + "' AND CategoryType="+Convert.ToInt32(CategoryType)+" AND ParentCategoryID="+ParentCategoryId;
			return Convert.ToInt32(SqlOLEDBHelper.ExecuteScalar(ConfigurationRunningValues.RepositoryConnectionString,CommandType.Text,szSQLString));
		}
		
		
		/// <summary>
		/// Lists objects of one type within a source, optionally narrowed by catalog, parent name
		/// or parent key, each with a count of its children.
		/// </summary>
		public DataSet FetchMetadataObjects(Int64 ObjectType, string szDataSourceName, string szCatalogName, string szParent,Int64 ParentId,RepositoryQueryResultArgs QueryResultArgsArgs)
		{
			
			// COUNT(B.Serogate) over the left outer join counts only matched children, so an
			// object without children still appears with ChildCount 0.
			string szSQLString = "SELECT A.MetadataSource, A.MetadataCatalog, A.ObjectName, COUNT(B.Serogate) AS ChildCount, A.Serogate, A.Description, A.Comments, A.Parent, A.ObjectType,";
					szSQLString +=" A.ObjectTypeName, A.ChangedBy, A.LastUpdated, A.CheckedOut, A.Deleted, A.ParentId, A.GUID, A.ParentGUID";
					szSQLString +=" FROM  MetadataOrganicObjects  A LEFT OUTER JOIN";
				
			// A positive ParentId links children by ParentId, otherwise they are linked by the
			// Parent column. Children must also share the parent's source and catalog.
			if(ParentId>0) 
				szSQLString +=" MetadataOrganicObjects  B ON B.ParentId = A.Serogate AND A.MetadataSource = B.MetadataSource AND A.MetadataCatalog = B.MetadataCatalog";
			else
				szSQLString +=" MetadataOrganicObjects  B ON B.Parent = A.ObjectName AND A.MetadataSource = B.MetadataSource AND A.MetadataCatalog = B.MetadataCatalog";

			// Children are counted only when their Deleted flag equals the parent's, so a live
			// object does not count deleted children.
			szSQLString += " AND B.Deleted = A.Deleted";
					szSQLString +=" Where A.ObjectType = "+ObjectType;
					szSQLString +=" AND A.MetadataSource = '"+EscapeSqlValue(szDataSourceName)+"'";
			// An empty catalog or parent string means no filter on that column.
			if(szCatalogName!="")
				szSQLString +=" AND A.MetadataCatalog = '"+EscapeSqlValue(szCatalogName)+"'";
			if(szParent!="")
				szSQLString +=" AND A.Parent = '"+szParent.Replace("'","''")+"'";
			// A positive ParentId also restricts the listed objects themselves to that parent, on
			// top of the join choice above.
			if(ParentId>0)
				szSQLString +=" AND A.ParentId ="+ParentId;

			if(QueryResultArgsArgs.DeletedResultsBehavior==RepositoryQueryResultArgs.DeletedMode.GetDeletedOnly)
			{
				szSQLString += " AND A.Deleted ='1'";
			}
				
			if(QueryResultArgsArgs.DeletedResultsBehavior==RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted)
			{
				szSQLString += " AND A.Deleted ='0'";
			}

			// Every non-aggregated column of A is grouped so that one row per object carries its
			// child count; the result is sorted by object name.
			szSQLString+=" GROUP BY A.ObjectName,A.MetadataSource, A.MetadataCatalog,  A.Serogate, A.Description, A.Comments, A.Parent, A.ObjectType, A.ObjectTypeName, A.ChangedBy,";
			szSQLString +=" A.LastUpdated, A.CheckedOut, A.Deleted, A.ParentId, A.GUID, A.ParentGUID";
			szSQLString+=" ORDER BY A.ObjectName";


            return SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, szSQLString);
		}

		/// <summary>
		/// Reads objects from the mart snapshot by type and source; empty catalog or parent strings
		/// skip those filters.
		/// </summary>
		public DataSet FetchMartSnapshotObjects(Int64 ObjectType, string szDataSourceName, string szCatalogName, string szParent)
		{	
			
			string szSQLString = "select * from MetadataObjectsMart Where ObjectType = "+ObjectType+" AND MetadataSourceName = '" + EscapeSqlValue(szDataSourceName)+"'";
			if(szCatalogName!="")
				szSQLString +=" AND MetadataCatalogName = '"+EscapeSqlValue(szCatalogName)+"'";
			if(szParent!="")
				szSQLString +=" AND Parent = '"+EscapeSqlValue(szParent)+"'";



			return SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString,CommandType.Text,szSQLString);
		}
		
		/// <summary>
		/// Returns the history rows of one object whose PropertyTypeName is ORGANIC_OBJECT, i.e.
		/// the object-level entries rather than property entries.
		/// </summary>
		public DataSet FetchHistoryObjects(Int64 ObjectID)
		{	
			string szSQLString = "select * from MetadataOrganicHistory WHERE OrganicKey="+ObjectID+" AND PropertyTypeName='ORGANIC_OBJECT'";
			return SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString,CommandType.Text,szSQLString);
		}

		/// <summary>
		/// Picks the history rows of one object recorded under a given timestamp, compared as a
		/// quoted string exactly as passed in.
		/// </summary>
		public DataSet FetchHistoryObject(Int64 ObjectID,string TimeStamp)
		{	
			string szSQLString = "select * from MetadataOrganicHistory WHERE OrganicKey="+ObjectID+" AND TimeStamp='"+EscapeSqlValue(TimeStamp)+"'";
			return SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString,CommandType.Text,szSQLString); 
		}
		
		/// <summary>
		/// Finds one object by its full identity; when ParentId is positive the parent key is
		/// required as well as the parent name.
		/// </summary>
		public DataSet FetchMetadataObject(string metadatasource,string metadatacatalog, Int64 objecttype, string parent,string objectname,Int64 ParentId)
		{	
			try
			{
				string szSQLString;
				if(ParentId>0)
					szSQLString = "select * from MetadataOrganicObjects  Where MetadataCatalog = '"+EscapeSqlValue(metadatacatalog)+"' AND MetadataSource='"+EscapeSqlValue(metadatasource)+"' AND objecttype="+objecttype+" AND Parent='"+EscapeSqlValue(parent)+"' AND objectname='"+EscapeSqlValue(objectname)+"' AND ParentId="+ParentId;
				else
					szSQLString = "select * from MetadataOrganicObjects  Where MetadataCatalog = '"+EscapeSqlValue(metadatacatalog)+"' AND MetadataSource='"+EscapeSqlValue(metadatasource)+"' AND objecttype="+objecttype+" AND Parent='"+EscapeSqlValue(parent)+"' AND objectname='"+EscapeSqlValue(objectname)+"'";

				return SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString,CommandType.Text,szSQLString);
			}
			catch(Exception err)
			{
				CriticalErrorHandler(err,err.TargetSite.ToString());
				return null;
			}
		}
		
		/// <summary>
		/// Reads one object by key; errors are logged and turned into null as in the overload
		/// above.
		/// </summary>
		public DataSet FetchMetadataObject(Int64 ObjectID)
		{	
			try
			{
				string szSQLString = "select * from MetadataOrganicObjects  Where Serogate = "+ObjectID;
				return SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString,CommandType.Text,szSQLString);
			}
			catch(Exception err)
			{
				CriticalErrorHandler(err,err.TargetSite.ToString());
				return null;
			}
		}

		/// <summary>
		/// Reads one object by GUID, with the GUID quoted and escaped; errors are logged and turned
		/// into null.
		/// </summary>
		public DataSet FetchMetadataObject(string GUID)
		{	
			try
			{
				string szSQLString = String.Format("select * from MetadataOrganicObjects  Where GUID = '{0}'",EscapeSqlValue(GUID));
				return SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString,CommandType.Text,szSQLString);
			}
			catch(Exception err)
			{
				CriticalErrorHandler(err,err.TargetSite.ToString());
				return null;
			}
		}
		
		/// <summary>
		/// The key arrives as a string and is parsed with Convert.ToInt64, so a non-numeric value
		/// throws FormatException before any query runs.
		/// </summary>
		public DataSet FetchMartSnapshotObject(string Serogate)
		{	
			string szSQLString = "select * from MetadataObjectsMart  Where Serogate = "+Convert.ToInt64(Serogate);
			return SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString,CommandType.Text,szSQLString);
		}

		/// <summary>
		/// Returns the key of the object with the given type, source, catalog and name, or 0 when
		/// the scalar is null.
		/// </summary>
		public Int64 FetchMetadataObjectKey(Int64 ObjectType, string szDataSourceName, string szCatalogName, string szName, string szParent,Int64 ParentId)
		{	
			string szSQLString = "select Serogate from MetadataOrganicObjects Where ObjectType = "+ObjectType+" AND MetadataSource = '" + EscapeSqlValue(szDataSourceName)
				+"' AND ObjectName = '"+EscapeSqlValue(szName)+"' AND MetadataCatalog = '"+EscapeSqlValue(szCatalogName)+"'" ;

			// A positive ParentId takes precedence over szParent; with neither, the object is
			// matched regardless of parent.
			if(ParentId>0)
				szSQLString +=" AND ParentId ="+ParentId;
			else if (szParent!="")
				szSQLString +=" AND Parent = '"+EscapeSqlValue(szParent)+"'";

			return Convert.ToInt32(SqlOLEDBHelper.ExecuteScalar(ConfigurationRunningValues.RepositoryConnectionString,CommandType.Text,szSQLString));
		}

		/// <summary>
		/// Returns the object's GUID text, or null when the scalar is null.
		/// </summary>
		public string FetchMetadataObjectGUID(Int64 ObjectId)
		{	
			string sqlString = "SELECT GUID FROM MetadataOrganicObjects WHERE Serogate = " + ObjectId;

			object retObj = null;
			retObj = SqlOLEDBHelper.ExecuteScalar(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sqlString);

			if (retObj == null)
			{
				return null;
			}

			return retObj.ToString();
		}

        /// <summary>
        /// Same GUID lookup for an object type, keyed by ObjectTypeId.
        /// </summary>
        public string FetchObjectTypeGUID(Int64 ObjectTypeId)
        {
            string sqlString = "SELECT GUID FROM ObjectTypes WHERE ObjectTypeId = " + ObjectTypeId;

            object retObj = null;
            retObj = SqlOLEDBHelper.ExecuteScalar(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sqlString);

            if (retObj == null)
            {
                return null;
            }

            return retObj.ToString();
        }

		/// <summary>
		/// Reverse of FetchMetadataObjectGUID: GUID to object key, with 0 when the scalar is null.
		/// </summary>
		public Int64 FetchMetadataObjectKey(string GUID)
		{	
			string szSQLString = "SELECT Serogate FROM MetadataOrganicObjects WHERE GUID = '" +EscapeSqlValue(GUID)+"'";
			
			return Convert.ToInt32(SqlOLEDBHelper.ExecuteScalar(ConfigurationRunningValues.RepositoryConnectionString,CommandType.Text,szSQLString));
		}

		/// <summary>
		/// Returns the Parent name column of one object as text.
		/// </summary>
		public string FetchMetadataObjectParentName(Int64 Id)
		{	
			string szSQLString = "SELECT Parent FROM MetadataOrganicObjects WHERE Serogate = " +Id;
			return SqlOLEDBHelper.ExecuteScalar(ConfigurationRunningValues.RepositoryConnectionString,CommandType.Text,szSQLString).ToString();
		}
		/// <summary>
		/// Finds an existing property row and returns its key, copying its stored value into
		/// pValue; with no match it returns 0 and leaves pValue as it was.
		/// </summary>
		public int FetchPropertyKeyValue(Property oProperty, ref string pValue)
		{	
			string szSelectString;
			// Body and long-text properties are matched by name and type only, like the default
			// branch below.
			if(oProperty.PropertyType == PropertyTypes.MetadataBody || oProperty.PropertyType == PropertyTypes.MetadataLongText)
			{
				szSelectString = "select Serogate,PropertyValue from MetadataProperties Where ParentObject = "+oProperty.ParentObject+" AND PropertyName = '"+EscapeSqlValue(Convert.ToString(oProperty.Name))+"' AND PropertyType = '"+(int)oProperty.PropertyType+"'";
			}
			else if(oProperty.PropertyType == PropertyTypes.SourceMapping || oProperty.PropertyType == PropertyTypes.TargetMapping)
			{	
				//We will have a situation in which there are multiple source mappings
				//with the same property name	
				szSelectString = "select Serogate,PropertyValue from MetadataProperties Where ParentObject = "+oProperty.ParentObject+" AND PropertyName = '"+EscapeSqlValue(Convert.ToString(oProperty.Name))+"' AND PropertyType = '"+(int)oProperty.PropertyType+"' AND PropertyValue = '"+EscapeSqlValue(Convert.ToString(oProperty.Value))+"'";
			}
			else
			{
				// PropertyType is compared as a quoted string of its integer value.
				szSelectString = "select Serogate,PropertyValue from MetadataProperties Where ParentObject = "+oProperty.ParentObject+" AND PropertyName = '"+EscapeSqlValue(Convert.ToString(oProperty.Name))+"' AND PropertyType = '"+(int)oProperty.PropertyType+"'";
			}
	
			DataSet ds = SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString,CommandType.Text,szSelectString);
			// Only the first matching row is used when several match.
			if(ds.Tables[0].Rows.Count>0)
			{
				pValue = ds.Tables[0].Rows[0]["PropertyValue"].ToString();;
				return Convert.ToInt32(ds.Tables[0].Rows[0]["Serogate"]);
				
			}
			else
			{
				return 0;
			}
		}

		/// <summary>
		/// Finds one stored part of a long property by its sequence number; returns the part key
		/// and sets pValue, or returns 0 and leaves pValue unchanged.
		/// </summary>
		public int FetchPropertyPartKeyValue(Int64 ParentPropertyKey,int Sequence, ref string pValue)
		{	
			string szSelectString;
			szSelectString = "select Serogate,MetadataPart from MetadataParts Where ParentProperty = "+ParentPropertyKey+" AND PartSequence = '"+Sequence+"'";
	
			DataSet ds = SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString,CommandType.Text,szSelectString);
			if(ds.Tables[0].Rows.Count>0)
			{
				pValue = ds.Tables[0].Rows[0]["MetadataPart"].ToString();;
				return Convert.ToInt32(ds.Tables[0].Rows[0]["Serogate"]);
				
			}
			else
			{
				return 0;
			}
		}

		/// <summary>
		/// Runs a new query on every get, returning each scan profile name once.
		/// </summary>
		public DataSet FetchScanProfileNames
		{
			get
			{
				string szSQLString = "select distinct ProfileName from OrganicFileTypesProfile";
				return SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString,CommandType.Text,szSQLString);
				
			}
		}

		/// <summary>
		/// Returns all file-type rows of one scan profile.
		/// </summary>
		public DataSet FetchScanProfileDetail(string profilename)
		{	
			string szSQLString = "select * from OrganicFileTypesProfile Where ProfileName = '" + EscapeSqlValue(profilename)+"'";
			return SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString,CommandType.Text,szSQLString);
		}
		
		/// <summary>
		/// Scan history of a catalog, matched on its catalog and source names; null rather than an
		/// empty DataSet when there is none.
		/// </summary>
		public DataSet FetchScanHistory(Catalog oCatalog)
		{	
			string szSQLString = "select * from ScanningHistory where metadatacatalog='" + EscapeSqlValue(Convert.ToString(oCatalog.MetadataCatalogName))+"' AND metadatasource='"+EscapeSqlValue(Convert.ToString(oCatalog.MetadataSourceName))+"'";
			
			DataSet tmp = SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString,CommandType.Text,szSQLString);
			
			if(tmp.Tables[0].Rows.Count>0)
			{
				return tmp;
			}
			return null;
						
		}

		/// <summary>
		/// Scan history rows created by one parent scan job, or null when there are none.
		/// </summary>
		public DataSet FetchScanHistory(Int64 ParentScanJobId)
		{	
			string szSQLString = "select * from ScanningHistory where ParentAutoScanJob=" + ParentScanJobId;
			
			DataSet tmp = SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString,CommandType.Text,szSQLString);
			
			if(tmp.Tables[0].Rows.Count>0)
			{
				return tmp;
			}
			return null;
						
		}

		/// <summary>
		/// Version of the configured repository; the overload below already returns null for no
		/// rows, and this check also covers that null.
		/// </summary>
		public DataSet FetchRepositoryVersion()
		{	
			DataSet results = FetchRepositoryVersion(ConfigurationRunningValues.RepositoryConnectionString);
            if (results != null && results.Tables[0].Rows.Count > 0)
			{
                return results;
			}
			return null;						
		}
		
		/// <summary>
		/// Reads version and build from the Serogates table of any repository given by connection
		/// string, so a repository other than the configured one can be checked.
		/// </summary>
		public DataSet FetchRepositoryVersion(string ConnectionString)
		{	
			string szSQLString = "select ReposVersion,ReposBuild from Serogates";
			
			DataSet tmp = SqlOLEDBHelper.ExecuteDataset(ConnectionString,CommandType.Text,szSQLString);
			
			if(tmp.Tables[0].Rows.Count>0)
			{
				return tmp;
			}
			return null;						
		}

		/// <summary>
		/// Fills PathArray with the catalog's URLs and FileTypesArray with its file types,
		/// returning 1 on success; either array is empty, not null, when nothing matches.
		/// </summary>
		public int FetchURLS(ref string[] PathArray,ref string[] FileTypesArray,Catalog oCatalog)
		{	
			try
			{
				string szSQLString = "Select * from OrganicUrls where MetadataCatalog = '"+EscapeSqlValue(Convert.ToString(oCatalog.MetadataCatalogName))+"'  AND MetadataSource = '"+EscapeSqlValue(Convert.ToString(oCatalog.MetadataSourceName))+"'";
				DataSet tmp = SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString,CommandType.Text,szSQLString);
				List<string> paths = new List<string>();
				if(tmp.Tables[0].Rows.Count>0)
				{
					foreach(DataRow TempRow in tmp.Tables[0].Rows)
					{	
						paths.Add(TempRow["URL"].ToString());
					}
				}
				
				// PathArray is assigned before the second query, so if that query fails PathArray
				// is already replaced while FileTypesArray keeps its old value.
				PathArray = paths.ToArray();
			

				szSQLString = "Select * from OrganicFileTypes where MetadataCatalog = '"+EscapeSqlValue(Convert.ToString(oCatalog.MetadataCatalogName))+"'  AND MetadataSource = '"+EscapeSqlValue(Convert.ToString(oCatalog.MetadataSourceName))+"'";
				tmp = SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString,CommandType.Text,szSQLString);
				List<string> filetypes = new List<string>();
				if(tmp.Tables[0].Rows.Count>0)
				{
					foreach(DataRow TempRow in tmp.Tables[0].Rows)
					{				
						filetypes.Add(TempRow["FileType"].ToString());
					}
				}
				
				FileTypesArray = filetypes.ToArray();

				return 1;
			}
			catch(Exception err)
			{
				CriticalErrorHandler(err,err.TargetSite.ToString());
				return 0;
			}		
			
		}


		/// <summary>
		/// Lists all lineage categories; the "1=1" gives BuildQueryResultsArgsSQL a WHERE clause it
		/// can extend with AND.
		/// </summary>
		public DataSet FetchLineageCategories(RepositoryQueryResultArgs QueryResultArgsArgs)
		{
			string SQLString = "select * from LineageCategory Where 1=1";
			
			BuildQueryResultsArgsSQL(QueryResultArgsArgs,ref SQLString);
			return dbManager.ExecuteDataSet(CommandType.Text,SQLString);
		}
		/// <summary>
		/// Lineage categories belonging to one lineage map, with the deleted-row filter appended.
		/// </summary>
		public DataSet FetchLineageCategory(long ParentLineageMapId,RepositoryQueryResultArgs QueryResultArgsArgs)
		{
			string SQLString = "select * from LineageCategory Where ParentLineageMapId=" + ParentLineageMapId;
			
			BuildQueryResultsArgsSQL(QueryResultArgsArgs,ref SQLString);
			return dbManager.ExecuteDataSet(CommandType.Text,SQLString);
		}
		/// <summary>
		/// Lineage category looked up by its escaped name, with the deleted-row filter appended.
		/// </summary>
		public DataSet FetchLineageCategory(string LineageCategoryName,RepositoryQueryResultArgs QueryResultArgsArgs)
		{
			string SQLString = "select * from LineageCategory Where LineageCategory='" + EscapeSqlValue(LineageCategoryName) + "'";
			
			BuildQueryResultsArgsSQL(QueryResultArgsArgs,ref SQLString);
			return dbManager.ExecuteDataSet(CommandType.Text,SQLString);
			
		}

		/// <summary>
		/// Vocabulary terms for one domain mapping type, sorted by term, run through the
		/// constructor-opened DBManager.
		/// </summary>
		public DataSet FetchMetadataVerbs(SydeVel.MetaModel.DomainMappingTypes domainMappingTypes)
		{			
			return (dbManager.ExecuteDataSet(CommandType.Text,String.Format("Select * from MetadataVocabulary Where DomainMappingType={0} ORDER BY VocabularyTerm",Convert.ToInt32(domainMappingTypes))));
		}
		
		/// <summary>
		/// Terms assigned to one item: assignment rows are joined to vocabulary rows where the
		/// assignment's VocabularyId equals the term's key.
		/// </summary>
		public DataSet FetchMetadataVerbs(SydeVel.MetaModel.DomainMappingTypes domainMappingTypes,Int64 ItemId)
		{
			DataSet ds = (dbManager.ExecuteDataSet(CommandType.Text,String.Format(@"Select * from VocabularyAssign a,MetadataVocabulary b Where a.DomainMappingType={0} AND a.ItemId={1} 
                        AND b.Serogate =a.VocabularyId",Convert.ToInt32(domainMappingTypes),ItemId)));
			
			return ds;
		}

		/// <summary>
		/// Appends the Deleted condition chosen by the mode; the string must already end in a WHERE
		/// clause because only "AND ..." is added.
		/// </summary>
		private void BuildQueryResultsArgsSQL(RepositoryQueryResultArgs QueryResultArgsArgs,ref string SQLString)
		{
			if(QueryResultArgsArgs.DeletedResultsBehavior==RepositoryQueryResultArgs.DeletedMode.GetDeletedOnly)
			{
				SQLString += " AND Deleted ='1'";
			}
				
			if(QueryResultArgsArgs.DeletedResultsBehavior==RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted)
			{
				SQLString += " AND Deleted ='0'";
			}
		}

		/// <summary>
		/// Doubles each single quote so the value stays inside a SQL string literal, e.g. O'Neil
		/// becomes O''Neil; null stays null, and concatenating null yields an empty literal ''.
		/// </summary>
		private static string EscapeSqlValue(string value)
		{
			if(value == null)
			{
				return null;
			}
			return value.Replace("'","''");
		}

		/// <summary>
		/// Writes only the exception to the error log; the Source argument is not included in what
		/// is written.
		/// </summary>
		private void CriticalErrorHandler(Exception e, string Source)
		{
			ErrorLogger.WriteError(e);
		}
	}
}
