/*
 * Runs searches over the metadata repository by building SQL text, executing it with
 * SqlOLEDBHelper.ExecuteDataset on the configured repository connection string, and turning the
 * resulting DataSet into MetadataObjects or SnapshotObjects through ModelHydration.HydrateLite.
 * Keyword and catalog searches embed user text in LIKE patterns after doubling each single quote,
 * and their ImpactAnalysis mode also matches PropertyValue and MetadataPart. The structured
 * MetaMartSQLSearch overload assembles only the filters whose arguments are filled in. The methods
 * share no state apart from the logger, so they can be called in any order.
 */
using System;using System.Collections;using System.Data; using System.Data.OleDb; using System.Diagnostics;  using SydeVel.ApplicationFramework; using SydeVel.DataAccess; using SydeVel.MetaModel; using SydeVel.MetaModel.Data; using SydeVel.MetaModel.Generics; using SydeVel.Logging; 

namespace SydeVel.API
{
    public class SearchEngine
    {

        /// <summary>
        /// Named after the class's full type name; in this class only CriticalErrorHandler writes
        /// to it.
        /// </summary>
        private Logger ErrorLogger = new Logger(typeof(SearchEngine).ToString());
		
		/// <summary>
		/// WhereClause is appended after a single space, so it must carry its own WHERE keyword; an
		/// empty clause selects every row of the chosen table.
		/// </summary>
		public SydeVel.MetaModel.MetadataObjects SQLSearch(string WhereClause, ObjectsQueryMode QueryMode, params object[] Values)
		{
			string szSQL="";
			switch(QueryMode)
			{
				//query Organic object space
				case ObjectsQueryMode.CurrentView :
					szSQL = "SELECT * FROM MetadataOrganicObjects " + WhereClause;
					break;
				//query historical mart
				case ObjectsQueryMode.HistoricalView :
					szSQL = "SELECT * FROM MetadataObjectsMart " + WhereClause;
					break;
				//query history of Organic object space
				case ObjectsQueryMode.ChangeHistory :
					szSQL = "SELECT * FROM MetadataOrganicHistory " + WhereClause;
					break;
			}
			// The where clause's '?' markers take the values, in order.
			DataSet ds= SydeVel.DataAccess.SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString,System.Data.CommandType.Text ,szSQL, Array.ConvertAll(Values, v => new OleDbParameter { Value = v }) );

			SydeVel.MetaModel.MetadataObjects objs = new SydeVel.MetaModel.MetadataObjects();

			// HydrateLite fills the new, empty collection from the DataSet, and its return value
			// is what the caller receives.
			return ModelHydration.HydrateLite(objs,ds);
		}

		/// <summary>
		/// Doubling single quotes keeps the keyword inside its literal, so "O'Brien" becomes the
		/// pattern '%O''Brien%'. ObjectType goes in as a bare numeric literal. The selected columns
		/// exclude PropertyValue and MetadataPart, so Distinct folds rows that differ only in those
		/// columns into one object per match.
		/// </summary>
		public SydeVel.MetaModel.MetadataObjects KeywordSearch(string Keyword, long ObjectType, SearchMode mode )
		{	
			string szSQL = "";

			// ImpactAnalysis searches five columns; any other mode falls to the shallow branch,
			// which checks only ObjectName, Description and Comments.
			if (mode == SearchMode.ImpactAnalysis)
			{
				szSQL = "Select Distinct Serogate, MetadataCatalogName, MetadataSourceName, ObjectName, ObjectType, Parent, Description, Comments, Location, MetadataCatalog, MetadataSource, ObjectTypeName, ParentId, GUID, ParentGUID, LastUpdated, ChangedBy, ObjectDeleted AS Deleted " +
					" from MetadataMasterView " +
					" where " +
					" ObjectType = " + ObjectType.ToString() +
					" AND (ObjectName like '%" + Keyword.Replace("'", "''") + 
					"%'" +
					"  OR Description like '%" + Keyword.Replace("'", "''") + 
					"%'" +
					" OR Comments like '%" + Keyword.Replace("'", "''") + 
					"%'" +
					" OR PropertyValue like '%" + Keyword.Replace("'", "''") + 
					"%'" +
					" OR MetadataPart like '%" + Keyword.Replace("'", "''") + 
					"%')";
			}
			else	//Shallow Search
				szSQL = "Select Distinct Serogate, MetadataCatalogName, MetadataSourceName, ObjectName, ObjectType, Parent, Description, Comments, Location, MetadataCatalog, MetadataSource, ObjectTypeName, ParentId, GUID, ParentGUID, LastUpdated, ChangedBy, ObjectDeleted AS Deleted " +
					" from MetadataMasterView " +
					" where " +
					" ObjectType = " + ObjectType.ToString() +
					" AND (ObjectName like '%" + Keyword.Replace("'", "''") + 
					"%'" +
					"  OR Description like '%" + Keyword.Replace("'", "''") + 
					"%' " +
					" OR Comments like '%" + Keyword.Replace("'", "''") + 
					"%')";
			

			DataSet ds= SydeVel.DataAccess.SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString,System.Data.CommandType.Text ,szSQL  );

			SydeVel.MetaModel.MetadataObjects objs = new SydeVel.MetaModel.MetadataObjects();

			return ModelHydration.HydrateLite(objs,ds);
		}

		/// <summary>
		/// Works like KeywordSearch, but it also requires exact, case-as-stored equality on the
		/// source and catalog names. The keyword stays a substring match.
		/// </summary>
		public SydeVel.MetaModel.MetadataObjects CatalogSearch(string Keyword, long ObjectType, string szDataSourceName, string szCatalogName, SearchMode mode )
		{
			string szSQL;
				
			if ( mode == SearchMode.ImpactAnalysis )
			{
				szSQL = "Select Distinct Serogate, MetadataCatalogName, MetadataSourceName, ObjectName, ObjectTypeId, ObjectType, Parent, Description, Comments, Location, MetadataCatalog, MetadataSource, ObjectTypeName, ParentId, GUID, ParentGUID, LastUpdated, ChangedBy, ObjectDeleted AS Deleted " +
					" from MetadataMasterView " +
					" where " +
					" ObjectType = "+ ObjectType.ToString() +
					" AND MetadataSourceName = '" + szDataSourceName.Replace("'", "''") +
					"' AND MetadataCatalogName = '" + szCatalogName.Replace("'", "''") +
					"' AND (ObjectName like '%" + Keyword.Replace("'", "''") + 
					"%'" +
					"  OR Description like '%" + Keyword.Replace("'", "''") + 
					"%'" +
					" OR Comments like '%" + Keyword.Replace("'", "''") + 
					"%'" +
					" OR PropertyValue like '%" + Keyword.Replace("'", "''") + 
					"%'" +
					" OR MetadataPart like '%" + Keyword.Replace("'", "''") + 
					"%')";
			}
			else	//Shallow Search
				szSQL = "Select Distinct Serogate, MetadataCatalogName, MetadataSourceName, ObjectName, ObjectType, Parent, Description, Comments, Location, MetadataCatalog, MetadataSource, ObjectTypeName, ParentId, GUID, ParentGUID, LastUpdated, ChangedBy, ObjectDeleted AS Deleted " +
					" from MetadataMasterView " +
					" where " +
					" ObjectType = "+ ObjectType.ToString() +
					" AND MetadataSourceName = '" + szDataSourceName.Replace("'", "''") +
					"' AND MetadataCatalogName = '" + szCatalogName.Replace("'", "''") +
					"' AND (ObjectName like '%" + Keyword.Replace("'", "''") + 
					"%'" + 
					"  OR Description like '%" + Keyword.Replace("'", "''") + 
					"%' " + 
					" OR Comments like '%" + Keyword.Replace("'", "''") + 
					"%')";

			DataSet ds= SydeVel.DataAccess.SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString,System.Data.CommandType.Text ,szSQL  );

			SydeVel.MetaModel.MetadataObjects objs = new SydeVel.MetaModel.MetadataObjects();

			return ModelHydration.HydrateLite(objs,ds);
		}

		/// <summary>
		/// The caller supplies the whole WHERE clause, as in SQLSearch. The query runs against the
		/// mart view and adds snapshot columns (Changed, New, Snapshot and the two CRC fields), so
		/// the result is a SnapshotObjects collection.
		/// </summary>
		public SydeVel.MetaModel.SnapshotObjects MetaMartSQLSearch(string WhereClause)
		{			
			string szSQL = "select Distinct Serogate, MetadataCatalogName, MetadataSourceName, ObjectName, ObjectType, Parent, Description, Comments, Location ,Changed,New,Snapshot,szBCRC,szPCRC, MetadataCatalog, MetadataSource, ObjectTypeName, ParentId, GUID, CheckedOut, LastUpdated, ChangedBy, Deleted from MetadataMartMasterView " + WhereClause;
			
			DataSet ds= SydeVel.DataAccess.SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString,System.Data.CommandType.Text ,szSQL  );
	
			SydeVel.MetaModel.SnapshotObjects objs = new SydeVel.MetaModel.SnapshotObjects();

			return  ModelHydration.HydrateLite(objs,ds);
		}

		/// <summary>
		/// Each argument that is neither null nor empty adds one condition, and all conditions are
		/// ANDed. Snapshot must match exactly, while the other text arguments match as substrings.
		/// </summary>
		public SydeVel.MetaModel.SnapshotObjects MetaMartSQLSearch(string snapshot,string objecttype, string objname,string catalog,string propvalue,string description,string comments,string body,string location)
		{			
			string szSQL = "select Distinct Serogate, MetadataCatalogName, MetadataSourceName, ObjectName, ObjectType, Parent, Description, Comments, Location,Changed,New,Snapshot,szBCRC,szPCRC, MetadataCatalog, MetadataSource, ObjectTypeName, ParentId, GUID, CheckedOut, LastUpdated, ChangedBy, Deleted from MetadataMartMasterView ";

			// Every condition is appended with a leading " AND", so the first one must later have
			// that prefix removed.
			string szWhere="";

			if ((snapshot!=null)&&(snapshot!=""))
			{
				szWhere = szWhere + " AND Snapshot = '" + snapshot.Replace( "'", "''" ) + "' ";
			}
			
			if ((objname!=null)&&(objname!=""))
			{
				szWhere = szWhere + " AND ObjectName like '%" + objname.Replace( "'", "''" ) + "%' ";
			}

			if ((catalog!=null)&&(catalog!=""))
			{
				szWhere = szWhere + " AND MetadataCatalogName like '%" + catalog.Replace( "'", "''" ) + "%'";
			}

			if ((description!=null)&&(description!=""))
			{
				szWhere = szWhere + " AND Description like '%" + description.Replace( "'", "''" ) + "%'";
			}

			if ((comments!=null)&&(comments!=""))
			{
				szWhere = szWhere + " AND Comments like '%" + comments.Replace( "'", "''" ) + "%'";
			}

			if ((propvalue!=null)&&(propvalue!=""))
			{
				szWhere = szWhere + " AND PropertyValue like '%" + propvalue.Replace( "'", "''" ) + "%'";
			}

			if ((location!=null)&&(location!=""))
			{
				szWhere = szWhere + " AND Location like '%" + location.Replace( "'", "''" ) + "%'";
			}

			if ((body!=null)&&(body!=""))
			{
				szWhere = szWhere + " AND MetadataPart like '%" + body.Replace( "'", "''" ) + "%'";
			}
			// A non-numeric objecttype is ignored rather than rejected: "12" adds " AND ObjectType
			// = 12", while "abc" adds nothing.
			long objectTypeId;
			if ((objecttype!=null)&&(objecttype!="")&&long.TryParse(objecttype, out objectTypeId))
			{
				szWhere = szWhere + " AND ObjectType = " + objectTypeId;
			}

			SydeVel.MetaModel.SnapshotObjects objs = new SydeVel.MetaModel.SnapshotObjects();
			// With no filters the query is never run, and an empty collection is returned instead
			// of the whole view.
			if (szWhere!="")
			{
				// Substring(4) removes the four characters " AND" from the first condition, so "
				// AND Snapshot = 'S1' " becomes " Where  Snapshot = 'S1' ".
				szWhere= " Where " + szWhere.Substring(4);
						
				szSQL += szWhere;
						
				DataSet ds= SydeVel.DataAccess.SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString,System.Data.CommandType.Text ,szSQL  );

				
				objs = ModelHydration.HydrateLite(objs,ds);
			}
			return objs;
  		}


        /// <summary>
        /// Writes the exception to ErrorLogger.
        /// </summary>
        private void CriticalErrorHandler(Exception e, string Source)
        {
            ErrorLogger.WriteError(e);
        }
    }
}
