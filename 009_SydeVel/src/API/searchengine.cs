/*
 * Runs read-only searches against the metadata repository and turns the returned rows into object
 * collections. Every method follows the same path. It builds a SQL text command, runs it through
 * SqlOLEDBHelper.ExecuteDataset on the repository connection string from
 * ConfigurationRunningValues, and then hands the DataSet to the shared MetaModelORM instance. That
 * instance fills a fresh collection passed by ref. Keyword and field values are embedded with
 * their single quotes doubled. The WHERE-clause overloads append the caller's text exactly as
 * given. Nothing is cached between calls, so each search is its own database round trip.
 */
using System.Data;
using SydeVel.ApplicationFramework;
using SydeVel.DataAccess;
using SydeVel.Logging;
using SydeVel.MetaModel;

namespace SydeVel.API
{
    public class SearchEngine
    {
        /// <summary>
        /// Logger whose category is this type's full name.
        /// </summary>
        private readonly Logger ErrorLogger = new Logger(typeof (SearchEngine).ToString());
        /// <summary>
        /// One mapper instance is reused by every search on this engine to convert DataSets into
        /// collections.
        /// </summary>
        private readonly MetaModelORM ORMap = new MetaModelORM();


        /// <summary>
        /// Chooses the source table or view by QueryMode and appends WhereClause unchanged, so the
        /// caller must write the WHERE keyword itself. An empty WhereClause returns every row of
        /// the chosen source. A mode outside the three cases leaves sQuery as an empty string, and
        /// that empty text is still sent to ExecuteDataset.
        /// </summary>
        public MetadataObjects SQLSearch(string WhereClause, ObjectsQueryMode QueryMode)
        {
            string sQuery = "";
            switch (QueryMode)
            {
                case ObjectsQueryMode.CurrentView:
                    sQuery =
                        "SELECT * FROM MetadataOrganicObjects " + WhereClause;
                    break;
                case ObjectsQueryMode.HistoricalView:
                    sQuery =
                        "SELECT * FROM MetadataObjectsMart " + WhereClause;
                    break;
                case ObjectsQueryMode.ChangeHistory:
                    sQuery =
                        "SELECT * FROM MetadataOrganicHistory " + WhereClause;
                    break;
            }
            var data = SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString,
                                                     CommandType.Text, sQuery);
            var results = new MetadataObjects();
            // results starts empty and is filled in place through the ref parameter, so zero
            // matching rows give an empty collection.
            ORMap.PopulateMetadataObjectsLite(data, ref results);
            return results;
        }

        /// <summary>
        /// Matches Keyword as a substring (LIKE '%…%') inside a single ObjectType, which is
        /// inserted as a bare number. ImpactAnalysis also searches PropertyValue and MetadataPart;
        /// any other mode looks only at name, description and comments. DISTINCT collapses rows
        /// that repeat the same selected columns. Example: the keyword O'Brien becomes O''Brien
        /// inside every pattern. A null Keyword throws on the first Replace call.
        /// </summary>
        public MetadataObjects KeywordSearch(string Keyword, long ObjectType, SearchMode mode)
        {
            string sQuery = "";
            if (mode == SearchMode.ImpactAnalysis)
            {
                sQuery =
                    "Select Distinct Serogate, MetadataCatalogName, MetadataSourceName, ObjectName, ObjectType, Parent, Description, Comments, Location  from MetadataMasterView  where  ObjectType = " +
                    ObjectType + " AND (ObjectName like '%" + Keyword.Replace("'", "''") +
                    "%'  OR Description like '%" + Keyword.Replace("'", "''") + "%' OR Comments like '%" +
                    Keyword.Replace("'", "''") + "%' OR PropertyValue like '%" + Keyword.Replace("'", "''") +
                    "%' OR MetadataPart like '%" + Keyword.Replace("'", "''") + "%')";
            }
            else
            {
                sQuery =
                    "Select Distinct Serogate, MetadataCatalogName, MetadataSourceName, ObjectName, ObjectType, Parent, Description, Comments, Location  from MetadataMasterView  where  ObjectType = " +
                    ObjectType + " AND (ObjectName like '%" + Keyword.Replace("'", "''") + "%'  OR Description like '%" +
                    Keyword.Replace("'", "''") + "%'  OR Comments like '%" + Keyword.Replace("'", "''") + "%')";
            }
            var data = SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString,
                                                     CommandType.Text, sQuery);
            var results = new MetadataObjects();
            ORMap.PopulateMetadataObjectsLite(data, ref results);
            return results;
        }

        /// <summary>
        /// Works like KeywordSearch but also requires exact (=) matches on the data source name and
        /// the catalog name. In ImpactAnalysis mode the select list additionally includes
        /// ObjectTypeId. All three strings must be non-null, because Replace is called on each of
        /// them.
        /// </summary>
        public MetadataObjects CatalogSearch(string Keyword, long ObjectType, string szDataSourceName,
                                             string szCatalogName, SearchMode mode)
        {
            string sQuery = "";
            if (mode == SearchMode.ImpactAnalysis)
            {
                sQuery =
                    "Select Distinct Serogate, MetadataCatalogName, MetadataSourceName, ObjectName, ObjectTypeId, ObjectType, Parent, Description, Comments, Location  from MetadataMasterView  where  ObjectType = " +
                    ObjectType + " AND MetadataSourceName = '" + szDataSourceName.Replace("'", "''") +
                    "' AND MetadataCatalogName = '" + szCatalogName.Replace("'", "''") + "' AND (ObjectName like '%" +
                    Keyword.Replace("'", "''") + "%'  OR Description like '%" + Keyword.Replace("'", "''") +
                    "%' OR Comments like '%" + Keyword.Replace("'", "''") + "%' OR PropertyValue like '%" +
                    Keyword.Replace("'", "''") + "%' OR MetadataPart like '%" + Keyword.Replace("'", "''") + "%')";
            }
            else
            {
                sQuery =
                    "Select Distinct Serogate, MetadataCatalogName, MetadataSourceName, ObjectName, ObjectType, Parent, Description, Comments, Location  from MetadataMasterView  where  ObjectType = " +
                    ObjectType + " AND MetadataSourceName = '" + szDataSourceName.Replace("'", "''") +
                    "' AND MetadataCatalogName = '" + szCatalogName.Replace("'", "''") + "' AND (ObjectName like '%" +
                    Keyword.Replace("'", "''") + "%'  OR Description like '%" + Keyword.Replace("'", "''") +
                    "%' OR Comments like '%" + Keyword.Replace("'", "''") + "%')";
            }
            var data = SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString,
                                                     CommandType.Text, sQuery);
            var results = new MetadataObjects();
            ORMap.PopulateMetadataObjectsLite(data, ref results);
            return results;
        }

        /// <summary>
        /// Snapshot search over the metadata mart, with WhereClause appended unchanged as in
        /// SQLSearch. Besides the object columns it selects Changed, New, Snapshot and the two
        /// checksum columns. It maps the rows with PopulateMartSnapshotObjectsLite into
        /// SnapshotObjects.
        /// </summary>
        public SnapshotObjects MetaMartSQLSearch(string WhereClause)
        {
            // intializing
            string sQuery =
                "select Distinct Serogate, MetadataCatalogName, MetadataSourceName, ObjectName, ObjectType, Parent, Description, Comments, Location ,Changed,New,Snapshot,szBCRC,szPCRC  from MetadataMartMasterView " +
                WhereClause;
            // executing
            var rddDataReaderTable = SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString,
                                                                   CommandType.Text, sQuery);
            // passing
            var Objs = new SnapshotObjects();
            ORMap.PopulateMartSnapshotObjectsLite(rddDataReaderTable, ref Objs);
            // Return Result
            return Objs;
        }

        /// <summary>
        /// Builds a WHERE clause from whichever filters are non-null and non-empty, and ANDs them
        /// together. Snapshot and object type are exact matches; every other filter is a substring
        /// LIKE match. The body argument filters the MetadataPart column. If no filter applies, the
        /// query is never run and an empty collection is returned, so calling with all arguments
        /// null does not read the whole view.
        /// </summary>
        public SnapshotObjects MetaMartSQLSearch(string snapshot, string objecttype, string objname, string catalog,
                                                 string propvalue, string description, string comments, string body,
                                                 string location)
        {
            // intializing
            string sQuery =
                "select Distinct Serogate, MetadataCatalogName, MetadataSourceName, ObjectName, ObjectType, Parent, Description, Comments, Location,Changed,New,Snapshot,szBCRC,szPCRC from MetadataMartMasterView ";
            // Collects fragments that each begin with " AND", so the first one can be cut off
            // below.
            string szWhereClause = "";

            if (snapshot != null && snapshot != "")
                szWhereClause = szWhereClause + " AND Snapshot = '" + snapshot.Replace("'", "''") + "' ";
            if (objname != null && objname != "")
                szWhereClause = szWhereClause + " AND ObjectName like '%" + objname.Replace("'", "''") + "%' ";
            if (catalog != null && catalog != "")
                szWhereClause = szWhereClause + " AND MetadataCatalogName like '%" + catalog.Replace("'", "''") + "%'";
            if (description != null && description != "")
                szWhereClause = szWhereClause + " AND Description like '%" + description.Replace("'", "''") + "%'";
            if (comments != null && comments != "")
                szWhereClause = szWhereClause + " AND Comments like '%" + comments.Replace("'", "''") + "%'";
            if (propvalue != null && propvalue != "")
                szWhereClause = szWhereClause + " AND PropertyValue like '%" + propvalue.Replace("'", "''") + "%'";
            if (location != null && location != "")
                szWhereClause = szWhereClause + " AND Location like '%" + location.Replace("'", "''") + "%'";
            if (body != null && body != "")
                szWhereClause = szWhereClause + " AND MetadataPart like '%" + body.Replace("'", "''") + "%'";

            long objectTypeId;
            // The object type filter is applied only when the text parses as a long after
            // trimming. For example, " 12 " adds ObjectType = 12, while "Table" is skipped without
            // any error.
            if (objecttype != null && objecttype != "" && long.TryParse(objecttype.Trim(), out objectTypeId))
                szWhereClause = szWhereClause + " AND ObjectType = " + objectTypeId;

            // Building the query string...
            var Objs = new SnapshotObjects();
            // With no filters, Objs stays empty and no database call is made.
            if (szWhereClause != "")
            {
                //Replacing the leading "and" with "where"
                szWhereClause = " Where " + szWhereClause.Substring(4);
                sQuery = sQuery + szWhereClause;

                // executing
                var rddDataReaderTable =
                    SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString,
                                                  CommandType.Text, sQuery);
                // passing
                ORMap.PopulateMartSnapshotObjectsLite(rddDataReaderTable, ref Objs);
            }
            return Objs;
        }

        private void CriticalErrorHandler(System.Exception e, string Source)
        {
            ErrorLogger.WriteError(e);
        }
    }
}
