using System;
using System.Data;
using SydeVel;
using SydeVel.MetaModel;
using SydeVel.DataAccess;
using SydeVel.Logging;
using SydeVel.ApplicationFramework;
namespace SydeVel.API { /// <summary>
	/// Provides methods for accessing important information about types 
	/// contained within the repository taxonomies. These methods are for 
	/// reading purposes only.
	/// </summary>
	/// <remarks>
	/// An object's type is far more than a simple class - types actually combine  
	/// with the concept of organic keys to form the repository's taxonomic hierarchy.
	/// The type itself is not meaningful unless it has a taxonomic parent wherein it gets its TaxonomyParentObjectId 
	/// which combines with organic key fields to define a taxonomy.
	/// <br></br><br></br>
	/// This class encapsulates functionality for accessing taxonomy information.
	/// <br></br><br></br>
	/// For instance:
	/// <code> 
	///		if(oObjectType.TaxonomyIsStronglyDefined) 
	///		{
	///			MessageBox.Show("Type Taxonomy is Strongly Defined!");
	///		}
	///		else
	///		{
	///			MessageBox.Show("Type Taxonomy is NOT Strongly Defined!");
	///		}
	///	</code>
	/// </remarks>
	public class TaxonomyManager
	{
		DataAccessLayer DAL = new DataAccessLayer();
		MetaModelORM ORMap = new MetaModelORM();
		Repository Repos = new Repository();
		Logger ErrorLogger = new Logger(typeof(TaxonomyManager).ToString());
		

		/// <summary>
		/// Returns all the unique object types used by metadata objects within the MetadataCatalog.
		/// </summary>
		/// <param name="MetadataSourceName"></param>
		/// <param name="CatalogName"></param>
		/// <param name="QueryResultArgs"></param>
		/// <returns>ObjectTypes collection</returns>
		/// 
		public ObjectTypes GetMetadataCatalogObjectTypes(string MetadataSourceName,string CatalogName,RepositoryQueryResultArgs QueryResultArgs)
		{
			try
			{
			
				// Only object types actually used by organic objects in this catalog are returned,
				// each once, because the outer query reads ObjectTypes rows by ID rather than
				// joining per object.
				string sqlTemp = "Select * from ObjectTypes WHERE ObjectTypeID IN(select distinct ObjectType from MetadataOrganicObjects";
				sqlTemp += " where MetadataCatalog='" + SqlText(CatalogName) + "' AND MetadataSource='" + SqlText(MetadataSourceName) + "'";
				// IncludeDeleted adds no clause, so both deleted and live objects count; the
				// Deleted filter applies to the objects in the subquery, not to the type rows.
				if(QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.GetDeletedOnly) sqlTemp += " AND Deleted ='1'";
				if(QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted) sqlTemp += " AND Deleted ='0'"; 
				sqlTemp += ") ORDER BY ObjectType";
				DataSet dsTemp = SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sqlTemp);

				// An empty result gives null, not an empty collection, so callers must test for
				// null before iterating.
				if(dsTemp.Tables[0].Rows.Count > 0)
					return ORMap.PopulateObjectTypes(dsTemp);
				else
					return null;

			}
			catch(Exception e)
			{
				CriticalErrorHandler(e, "Repository.Taxonomy_GetMetadataCatalogObjectTypes");
				return null;

			}

		}

		/// <summary>
		/// Returns all the root unique object types used by metadata objects within the MetadataCatalog.
		/// </summary>
		/// <param name="MetadataSourceName"></param>
		/// <param name="CatalogName"></param>
		/// <param name="QueryResultArgs"></param>
		/// <returns>ObjectTypes collection</returns>
		public ObjectTypes GetMetadataCatalogRootObjectTypes(string MetadataSourceName,string CatalogName,RepositoryQueryResultArgs QueryResultArgs)
		{
			try
			{

				string sqlTemp = "Select * from ObjectTypes WHERE ObjectTypeID IN(select distinct ObjectType from MetadataOrganicObjects";
				// Root types are those whose objects have the catalog name itself as their Parent,
				// so top-level objects are recognised by name rather than by a ParentId.
				sqlTemp += " where MetadataCatalog='" + SqlText(CatalogName) + "' AND MetadataSource='" + SqlText(MetadataSourceName) + "' AND Parent='" + SqlText(CatalogName) + "'";
				if(QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.GetDeletedOnly) sqlTemp += " AND Deleted ='1'";
				if(QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted) sqlTemp += " AND Deleted ='0'"; 
				sqlTemp += ") ORDER BY ObjectType";
				DataSet dsTemp = SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sqlTemp);

				if(dsTemp.Tables[0].Rows.Count > 0)
					return ORMap.PopulateObjectTypes(dsTemp);
				else
					return null;

			}
			catch(Exception e)
			{
				CriticalErrorHandler(e, "Repository.Taxonomy_GetMetadataCatalogRootObjectTypes");
				return null;

			}
		}

		/// <summary>
		/// Retieves the types that are valid child types for an object in the taxonomy
		/// <remarks>
		///	If ParentID is greater than 0? 
		///	sqlTemp += " AND ParentID = " + ParentID;
		///	Else
		/// sqlTemp += " AND Parent = '" + Parent + "'";
		/// </remarks>
		/// </summary>
		/// <returns></returns>
		public DataSet RetrieveMetadataObjectLevelObjectTypes(string MetadataSource, string MetadataCatalog, string Parent, long ParentObjectObjectType, long ParentID, bool ReadOnlyMode, RepositoryQueryResultArgs QueryResultArgs)
		{
			string sqlTemp = "";
			Catalog tmpCatalog = Repos.GetMetadataCatalog(MetadataSource, MetadataCatalog);
			if(ReadOnlyMode)
			{
				sqlTemp = "Select * from ObjectTypes WHERE ObjectTypeID IN(select distinct ObjectType from MetadataOrganicObjects";
				sqlTemp += " where MetadataCatalog='" + SqlText(MetadataCatalog) + "' AND MetadataSource='" + SqlText(MetadataSource) + "'";
				// A positive ParentID selects children by numeric parent; zero or less falls back
				// to matching the Parent name, which can match objects under any parent sharing
				// that name.
				if(ParentID>0)
					sqlTemp += " AND ParentId =" + ParentID;
				else		
					sqlTemp += " AND Parent =  '" + SqlText(Parent) + "'";
			
				//if catalog does not allow same type parent->children in taxonomy, then filter it from results
				if(!tmpCatalog.AllowRepeatingTypesinTaxonomy)
					if(ParentObjectObjectType > 0) sqlTemp += " AND ObjectType !=" + ParentObjectObjectType;

				//FILTER OUT DELETED OR UNDELETED
				if(QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.GetDeletedOnly) sqlTemp += " AND MetadataOrganicObjects.Deleted ='1'";
				if(QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted) sqlTemp += " AND MetadataOrganicObjects.Deleted ='0'"; 

				// This parenthesis must close the IN subquery before the ObjectTypes.Deleted
				// filter is added, since that filter applies to the outer type rows.
				sqlTemp += ")"; //ENDS *SELECT* ABOVE

				//FILTER OUT DELETED OR UNDELETED
				if(QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.GetDeletedOnly) sqlTemp += " AND ObjectTypes.Deleted ='1'";
				if(QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted) sqlTemp += " AND ObjectTypes.Deleted ='0'"; 

				//SORT TYPES BY NAME
				sqlTemp += " ORDER BY ObjectTypes.ObjectType";
			}
			else	//WRITEABLE CONNECTION
			{
				// In writeable mode, types that are allowed by the type hierarchy but have no
				// objects yet are also offered, through the UNION on ObjectTypesHierarchy below.
				sqlTemp = "Select * from ObjectTypes WHERE ObjectTypeID IN(select distinct ObjectType from MetadataOrganicObjects A";
				sqlTemp += " where A.MetadataCatalog='" + SqlText(MetadataCatalog) + "' AND A.MetadataSource='" + SqlText(MetadataSource) + "'";

				if(ParentID>0)
					sqlTemp += " AND ParentId =" + ParentID;
				else		
					sqlTemp += " AND A.Parent =  '" + SqlText(Parent) + "'";

				//FILTER OUT DELETED OR UNDELETED
				if(QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.GetDeletedOnly) sqlTemp += " AND A.Deleted ='1'";
				if(QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted) sqlTemp += " AND A.Deleted ='0'"; 

				// UNION removes duplicates, so a type that appears both in use and in the
				// hierarchy is returned once.
				sqlTemp += " UNION select objectTypeId from ObjectTypesHierarchy B";
				sqlTemp += " where B.ParentId=" + ParentObjectObjectType;

				// Each deleted mode appends exactly one closing parenthesis for the IN subquery;
				// the three branches are exclusive, so adding a new DeletedMode value needs its
				// own branch here or the SQL is left unbalanced.
				if(QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.GetDeletedOnly) sqlTemp += " AND B.deleted ='1')";
				if(QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted) sqlTemp += " AND B.deleted ='0')";
				if(QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.IncludeDeleted) sqlTemp += ")"; //ENDS *SELECT* ABOVE

				//FILTER OUT DELETED OR UNDELETED
				if(QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.GetDeletedOnly) sqlTemp += " AND ObjectTypes.Deleted ='1'";
				if(QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted) sqlTemp += " AND ObjectTypes.Deleted ='0'"; 

				//SORT TYPES BY NAME
				sqlTemp += " ORDER BY ObjectType";
			}
			return SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sqlTemp);
		}

		/// <summary>
		/// Retrieves a list of the object types that are valid child types for 
		/// the metadataobject specified 
		/// </summary>
		/// <param name="oObject"></param>
		/// <param name="ReadOnlyMode"></param>
		/// <param name="QueryResultArgs"></param>
		/// <returns></returns>
		public ObjectTypes GetMetadataObjectLevelObjectTypes(MetadataObject oObject, bool ReadOnlyMode, RepositoryQueryResultArgs QueryResultArgs)
		{
			DataSet dsTemp;
			// When the object has a parent, its own ID is passed as ParentID so children are
			// matched by ID; otherwise 0 forces matching by its name.
			if(oObject.ParentId > 0)
				dsTemp = RetrieveMetadataObjectLevelObjectTypes(oObject.MetadataSource, oObject.MetadataCatalog, oObject.Name, oObject.ObjectTypeID, oObject.ID, ReadOnlyMode, QueryResultArgs);
			else
                dsTemp = RetrieveMetadataObjectLevelObjectTypes(oObject.MetadataSource, oObject.MetadataCatalog, oObject.Name, oObject.ObjectTypeID, 0, ReadOnlyMode, QueryResultArgs);

			// Returns null rather than an empty collection when no child types are found.
			if(dsTemp.Tables[0].Rows.Count > 0)
				return ORMap.PopulateObjectTypes(dsTemp);
			else
				return null;

		}

		/// <summary>
		/// Retrieves a list of metadataobjects that are valid child types designated by 
		/// ObjectTypeId.
		/// </summary>
		/// <param name="ObjectTypeID"></param>
		/// <param name="MetadataSource"></param>
		/// <param name="MetadataCatalog"></param>
		/// <param name="Parent"></param>
		/// <param name="ParentId"></param>
		/// <param name="QueryResultArgs"></param>
		/// <returns></returns>
		public MetadataObjects GetMetadataObjectTypeLevelObjects(long ObjectTypeID, string MetadataSource, string MetadataCatalog, string Parent, long ParentId, RepositoryQueryResultArgs QueryResultArgs)
		{
			DataSet ds =  DAL.FetchMetadataObjects(ObjectTypeID, MetadataSource,MetadataCatalog,Parent,ParentId, QueryResultArgs);
			MetadataObjects Results = new MetadataObjects();
			ORMap.PopulateMetadataObjectsLite(ds, ref Results);
			return Results;
		}


		/// <summary>
		/// Returns the types that are valid child types for the supplied base object type
		/// </summary>
		/// <param name="MetadataSource"></param>
		/// <param name="MetadataCatalog"></param>
		/// <param name="ParentObjectObjectType"></param>
		/// <param name="ReadOnlyMode"></param>
		/// <param name="QueryResultArgs"></param>
		/// <returns></returns>
		///
		public DataSet RetrieveMetadataObjectTypeLevelSubObjectTypes(string MetadataSource, string MetadataCatalog, long ParentObjectObjectType, bool ReadOnlyMode, RepositoryQueryResultArgs QueryResultArgs)
		{
			string sqlTemp = "";
			Catalog tmpCatalog = Repos.GetMetadataCatalog(MetadataSource,MetadataCatalog);
			if(ReadOnlyMode)
			{
				sqlTemp ="Select * from ObjectTypes WHERE ObjectTypeID IN(select distinct ObjectType from MetadataOrganicObjects";
				sqlTemp += " where MetadataCatalog='" + SqlText(MetadataCatalog) + "' AND MetadataSource='" + SqlText(MetadataSource) + "'";	

				// Children are found by name: any object whose Parent equals the name of some
				// object of the parent type in the same catalog and source. For example, a parent
				// type with objects "A" and "B" yields the types of all objects whose Parent is
				// "A" or "B".
				sqlTemp += " AND Parent IN ";
				sqlTemp += "(";
				sqlTemp += "select ObjectName from MetadataOrganicObjects W"; 
				sqlTemp += " Where W.ObjectType = " + ParentObjectObjectType;
				sqlTemp += " AND MetadataCatalog='" + SqlText(MetadataCatalog) + "'";
				sqlTemp += " AND MetadataSource='" + SqlText(MetadataSource) + "'";

				//FILTER OUT DELETED OR UNDELETED
				if(QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.GetDeletedOnly) sqlTemp += " AND W.Deleted ='1'";
				if(QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted) sqlTemp += " AND W.Deleted ='0'";
				sqlTemp += ")";

				//if catalog does not allow same type parent->children in taxonomy, then filter it from results
				if(!tmpCatalog.AllowRepeatingTypesinTaxonomy)
					if(ParentObjectObjectType > 0) sqlTemp += " AND ObjectType !=" + ParentObjectObjectType;


				//FILTER OUT DELETED OR UNDELETED
				if(QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.GetDeletedOnly) sqlTemp += " AND MetadataOrganicObjects.Deleted ='1'";
				if(QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted) sqlTemp += " AND MetadataOrganicObjects.Deleted ='0'"; 

				sqlTemp += ")"; //ENDS *SELECT* ABOVE

				//FILTER OUT DELETED OR UNDELETED
				if(QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.GetDeletedOnly) sqlTemp += " AND ObjectTypes.Deleted ='1'";
				if(QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted) sqlTemp += " AND ObjectTypes.Deleted ='0'"; 

				//SORT TYPES BY NAME
				sqlTemp += " ORDER BY ObjectTypes.ObjectType";
			}
			else
			{
				sqlTemp = "Select * from ObjectTypes WHERE ObjectTypeID IN(select distinct ObjectType from MetadataOrganicObjects A";
				sqlTemp += " where A.MetadataCatalog='" + SqlText(MetadataCatalog) + "' AND A.MetadataSource='" + SqlText(MetadataSource) + "'";	

				sqlTemp += " AND A.Parent IN ";
				sqlTemp += "(";
				sqlTemp += "select ObjectName from MetadataOrganicObjects W"; 
				sqlTemp += " Where W.ObjectType = " + ParentObjectObjectType;
				sqlTemp += " AND MetadataCatalog='" + SqlText(MetadataCatalog) + "'";
				sqlTemp += " AND MetadataSource='" + SqlText(MetadataSource) + "'";

				//FILTER OUT DELETED OR UNDELETED
				if(QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.GetDeletedOnly) sqlTemp += " AND W.Deleted ='1'";
				if(QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted) sqlTemp += " AND W.Deleted ='0'";
				sqlTemp += ")";

				//if catalog does not allow same type parent->children in taxonomy, then filter it from results
				if(!tmpCatalog.AllowRepeatingTypesinTaxonomy)
					if(ParentObjectObjectType > 0) sqlTemp += " AND A.ObjectType !=" + ParentObjectObjectType;

				//FILTER OUT DELETED OR UNDELETED
				if(QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.GetDeletedOnly) sqlTemp += " AND A.Deleted ='1'";
				if(QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted) sqlTemp += " AND A.Deleted ='0'"; 
				
				// Types registered under this type in ObjectTypesHierarchy are added even when no
				// objects of them exist yet.
				sqlTemp += " UNION select objectTypeId from ObjectTypesHierarchy B";
				sqlTemp += " where B.ParentId=" + ParentObjectObjectType;

				if(QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.GetDeletedOnly) sqlTemp += " AND B.deleted ='1')";
				if(QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted) sqlTemp += " AND B.deleted ='0')";
				if(QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.IncludeDeleted) sqlTemp += ")"; //ENDS *SELECT* ABOVE

				if(QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.GetDeletedOnly) sqlTemp += " AND ObjectTypes.Deleted ='1'";
				if(QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted) sqlTemp += " AND ObjectTypes.Deleted ='0'"; 

				//SORT TYPES BY NAME
				sqlTemp += " ORDER BY ObjectType";									  
			}


			return SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sqlTemp);
		
	
		}

		/// <summary>
		/// Returns the types that are valid child types for the supplied ObjectType
		/// </summary>
		/// <param name="oObjectType"></param>
		/// <param name="ReadOnlyMode"></param>
		/// <param name="QueryResultArgs"></param>
		/// <returns></returns>
		public ObjectTypes GetMetadataObjectTypeLevelSubObjectTypes(ObjectType oObjectType, bool ReadOnlyMode, RepositoryQueryResultArgs QueryResultArgs)
		{
			// The catalog and source come from the type's taxonomy parent fields, so these must be
			// set before calling, or the catalog lookup and filters use null values.
			DataSet dsTemp = RetrieveMetadataObjectTypeLevelSubObjectTypes(oObjectType.TaxonomyParentDataSource, oObjectType.TaxonomyParentCatalog, oObjectType.ID, ReadOnlyMode, QueryResultArgs);

			if(dsTemp.Tables[0].Rows.Count > 0)
				return ORMap.PopulateObjectTypes(dsTemp);
			else
				return null;
		}

		private void CriticalErrorHandler(Exception e, string Source)
		{
			ErrorLogger.WriteError(e);
		}

		/// <summary>
		/// Doubles single quotes so that a value can sit inside a quoted SQL literal; for example,
		/// O'Brien becomes O''Brien. Null stays null and concatenates as an empty string.
		/// </summary>
		private static string SqlText(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}
	}
}
