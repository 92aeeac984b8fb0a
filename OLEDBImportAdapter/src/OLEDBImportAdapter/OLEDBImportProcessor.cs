/*
 * Imports the rows of one OLE DB table as metadata objects into the repository, as a scanner
 * plug-in. The host wires its events through SetScanEvents and gathers settings through the
 * ScannerConn dialog in GetUserParams or SetUserParams. ScanMetadata then loads those settings
 * from the scanner arguments, validates them and calls GetMetaObjects, which has CreateSqlQuery
 * build a SELECT from the column mapping and GetObjectData run it as strings, then turns each row
 * into a MetaObjectLite. ScanMetadata maps each object onto the repository mapper and hands them
 * to the bulk engine in blocks.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using SydeVel.Adapter.DataModel;
using SydeVel.DataAccess;
using SydeVel.MetaModel;
using SydeVel.ScanEngine;

namespace OLEDBImportAdapter
{
    public class OLEDBImportProcessor : ScannerBaseNet, IScannerBaseNet
    {

        #region data fields
        /// <summary>
        /// Substrings searched in a connection string to pick a query dialect; CreateSqlQuery uses
        /// SQL_OLEDB, so any connection string containing "SQL" gets the SQL Server form.
        /// </summary>
        public const string ORACLE_OLEDB = "OraOLEDB";
        public const string SQL_OLEDB = "SQL";

        private const string SOURCE = "OleDb Adapter";

        #region object mapping fields
        /// <summary>
        /// Settings copied from the scanner arguments by LoadFromScanArgs; ScanMetadata aborts if
        /// any string is blank or the mapping is null.
        /// </summary>
        private string mMetadataSource;
        private string mMetadataCatalog;
        private string mConnectionString;
        private string mTableName;
        private MetaObjectMapping mMetaObjectMapping;
        #endregion

        /// <summary>
        /// Running total of objects added to blocks, reported through ObjectCountEvent after each
        /// block and again in the finally step.
        /// </summary>
        private int mObjectCount;

        #endregion

        #region  Interface Implementation 
        /// <summary>
        /// Subscribes the host's handlers to the base class events, so the progress and error calls
        /// made during a scan reach the host.
        /// </summary>
        public void SetScanEvents(ScanEvents scanEvents)
        {
            cRaiseError += scanEvents.RaiseError;
            ObjectCount += scanEvents.ObjectCount;
            ProgressMessage += scanEvents.ProgressMessage;
            ProgressPercent += scanEvents.ProgressPercent;
            ResetProgress += scanEvents.ResetProgress;
        }

        /// <summary>
        /// Shows the connection dialog; only on OK are the chosen settings written into userParams
        /// and true returned.
        /// </summary>
        public bool GetUserParams(ref ScannerArguments userParams)
        {
            // fetch the user properties...
            using (ScannerConn frm = new ScannerConn(this, Repository))
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    frm.Close();
                    FillUserParams(ref userParams);
                    return true;
                }
                else
                    return false;
            }

        }

        public bool SetUserParams(ref ScannerArguments userParams)
        {
            // Unlike GetUserParams, the current arguments are passed to InitializeScannerArguments
            // before the dialog opens.
            InitializeScannerArguments(userParams);
            // fetch the user properties...
            using (ScannerConn frm = new ScannerConn(this, Repository))
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    frm.Close();
                    FillUserParams(ref userParams);
                    return true;
                }
                else
                    return false;

            }

        }

        /// <summary>
        /// Returns 0 on success and -1 when settings fail to load or validate, or when reading the
        /// table or committing fails; errors on single objects are reported but leave the result at
        /// 0.
        /// </summary>
        public int ScanMetadata(ref ScannerArguments scanArgs)
        {
            this.ResetProgressEvent(100);
            this.ProgressPercentEvent(0);
            this.ProgressMessageEvent("OleDb Adapter initializing...");
            InitializeScannerArguments(scanArgs);
            
            // read scan args to get custom properties
            if (!LoadFromScanArgs(scanArgs))
            {
                cRaiseErrorEvent("Error loading scanner args, aborting", 1, SOURCE);
                return -1;
            }

            if (string.IsNullOrWhiteSpace(mMetadataSource)) {
                cRaiseErrorEvent("Metadata Source is empty, aborting", 1, SOURCE);
                return -1;
            }

            if (string.IsNullOrWhiteSpace(mMetadataCatalog))
            {
                cRaiseErrorEvent("Metadata Catalog is empty, aborting", 1, SOURCE);
                return -1;
            }
            if (string.IsNullOrWhiteSpace(mConnectionString))
            {
                cRaiseErrorEvent("Connection string is empty, aborting", 1, SOURCE);
                return -1;
            }
            if (string.IsNullOrWhiteSpace(mTableName))
            {
                cRaiseErrorEvent("Table name is empty, aborting", 1, SOURCE);
                return -1;
            }
            if (mMetaObjectMapping == null)
            {
                cRaiseErrorEvent("Object mapping is empty, aborting", 1, SOURCE);
                return -1;
            }

            ProgressMessageEvent(string.Format("OleDb Adapter loading table \"{0}\"", mTableName) );
            ProgressPercentEvent(10);


            // processCount is the block size: with 2,500 objects, blocks of 1,000 and 1,000 go out
            // inside the loop and the last 500 after it.
            int ret = 0;
            List<MetaObjectLite> objects = null;
            List<MetadataObject> workingObjects = new List<MetadataObject>();
            int processCount = 1000;

            try
            {
                // Reads the whole table with no preview limit, so every mapped row becomes one
                // object held in memory.
                objects = GetMetaObjects(mConnectionString, mTableName, mMetaObjectMapping);
                ProgressPercentEvent(30);

                // Every object shares the first object's type name, because GetMetaObjects sets
                // ObjectType on all of them from the same mapping; the token from CreateObjectType
                // is written into each object below.
                MetadataMapper mapper = RepositoryMapper;
                // create a runtime type for the objects
                long typetok = mapper.CreateObjectType(objects[0].ObjectType, "");

                // Blocks processed below belong to this runtime batch, which is committed only
                // after the loop and the final flush; if anything throws outside the per-object
                // catch, CommitRuntimeBatch is skipped.
                BulkProcessEngine.StartRuntimeBatch();
                foreach (var item in objects)
                {
                    try
                    {
                        // Each item starts with ResetWorkingObject before its properties are
                        // mapped, and the resulting CurrentWorkingObject is collected afterwards.
                        mapper.ResetWorkingObject(ScanArgs);
                        long id = Repository.GetNextKey;// next free key from the repository
                        RepositoryMapper.MapBaseProperties(id.ToString(), MetadataMapper.BaseProperties.ObjectID);
                        mapper.MapBaseProperties(item.Name, MetadataMapper.BaseProperties.ObjectName);
                        mapper.MapBaseProperties(item.ObjectType, MetadataMapper.BaseProperties.ObjectTypeName);
                        mapper.MapBaseProperties(typetok.ToString(), MetadataMapper.BaseProperties.ObjectType);
                        mapper.MapBaseProperties(this.mMetadataCatalog, MetadataMapper.BaseProperties.ObjectParent);
                        // Every object is placed under the catalog name and the mapper's root
                        // parent id.
                        mapper.MapBaseProperties(mapper.RootObjectParentId, MetadataMapper.BaseProperties.ObjectParentID);

                        // Body, comments and description are mapped only when non-blank, so blank
                        // mapped columns leave those base properties unset.
                        if (!string.IsNullOrWhiteSpace(item.Body))
                        {
                            mapper.MapBaseProperties(item.Body, MetadataMapper.BaseProperties.ObjectBody);
                        }

                        if (!string.IsNullOrWhiteSpace(item.Comments))
                        {
                            mapper.MapBaseProperties(item.Comments, MetadataMapper.BaseProperties.ObjectComments);
                        }

                        if (!string.IsNullOrWhiteSpace(item.Description))
                        {
                            mapper.MapBaseProperties(item.Description, MetadataMapper.BaseProperties.ObjectDescription);
                        }


                        // Each Property mapping becomes a source property keyed by its column
                        // name.
                        foreach (KeyValuePair<string, string> kv in item.Properties)
                        {
                            mapper.MapProperty(kv.Key, kv.Value, SydeVel.MetaModel.PropertyTypes.SourceProperty);
                        }


                        workingObjects.Add(mapper.CurrentWorkingObject);
                        mObjectCount++;

                        // Sends a full block and empties the list so the next 1,000 can
                        // accumulate.
                        if (processCount == workingObjects.Count)
                        {
                            ObjectCountEvent(mObjectCount);
                            BulkProcessEngine.ProcessBlock( workingObjects);
                            workingObjects.Clear();
                        }
                    }
                    catch (Exception exe)
                    {
                        // A failure on one object is reported and the loop moves on; that object
                        // is not added to the block.
                        cRaiseErrorEvent(exe.Message, 1, SOURCE);
                        continue;  // take the next object
                    }
                }

                // Flushes the remainder that is smaller than a full block.
                if (0 < workingObjects.Count)
                {
                    
                    ObjectCountEvent(mObjectCount);
                    BulkProcessEngine.ProcessBlock(workingObjects);
                    workingObjects.Clear();
                }

                BulkProcessEngine.CommitRuntimeBatch();
            }
            catch (Exception ex)
            {
                // Catches failures in reading the table, in creating the type, or in processing
                // and committing blocks, and turns them into -1.
                cRaiseErrorEvent(ex.Message, 1, SOURCE);
                ret = -1;

                
            }
            finally
            {
                
                // Runs on success and failure alike, so the host always sees 100% and the final
                // count.
                ProgressPercentEvent(100);
                ObjectCountEvent(mObjectCount);

                if (objects != null)
                {
                    objects.Clear();
                }
            }

            return ret;
        }
        #endregion
        #region private helpers
        /// <summary>
        /// Copies the settings out of scanArgs; any exception, such as a failing property lookup or
        /// JSON parse, is reported and turns into false.
        /// </summary>
        private bool LoadFromScanArgs(ScannerArguments scanArgs)
        {
            bool ret = true;

            try
            {
                mMetadataSource = scanArgs.DataSource;
                mMetadataCatalog = scanArgs.Catalog;

                string connstr =  scanArgs.CustomProperties[ScannerConn.OLEDB_CONNSTRING];
                if(!string.IsNullOrWhiteSpace(connstr)) {
                    // The connection string is stored with ":::" in place of each ";", so
                    // "Provider=X:::Data Source=Y" becomes "Provider=X;Data Source=Y".
                    connstr = connstr.Replace(":::", ";");
                }
                mConnectionString = connstr;

                mTableName = scanArgs.CustomProperties[ScannerConn.OLEDB_TABLE];
                mMetaObjectMapping = MetaObjectMapping.FromJSON(scanArgs.CustomProperties[ScannerConn.MAPPING_CONFIG]);
            }
            catch (Exception ex)
            {
                this.cRaiseErrorEvent(ex.Message, 1, SOURCE);
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Runs the query from CreateSqlQuery and returns every row as a list of column and string
        /// value pairs, in the order the columns were added to cols.
        /// </summary>
        private static MetaObjectData GetObjectData(string connectionString, string tableName, MetaObjectMapping objectMapping, int previewCount)
        {
            List<string> cols = new List<string>();

            // cols is filled by CreateSqlQuery as a side effect and names the columns read from
            // each row.
            string qry = CreateSqlQuery(connectionString, tableName, cols, objectMapping, previewCount);
            MetaObjectData dataResult = new MetaObjectData();

            using (OleDbConnection cn = new OleDbConnection(connectionString))
            {
                cn.Open();

                using (OleDbCommand cmd = cn.CreateCommand())
                {
                    cmd.CommandText = qry;
                    cmd.CommandType = System.Data.CommandType.Text;

                    using (var reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            MetaObjectDataRow row = new MetaObjectDataRow();

                            foreach (var col in cols)
                            {
                                // Each value is read by column name and converted to a string by
                                // SqlOLEDBHelper.DBToString.
                                MetaObjectDataField field = new MetaObjectDataField()
                                {
                                    Value = SqlOLEDBHelper.DBToString(reader[col]),
                                    Column = col,
                                };
                                
                                row.Add(field);
                            }
                            
                            dataResult.Add(row);
                        }
                    }
                }
            }

            cols.Clear();
            return dataResult;
        }

        /// <summary>
        /// Builds a SELECT of every mapped column except ObjectType mappings and those set to "Not
        /// Mapped", each listed once and recorded in colNames. For example, Name→TNAME,
        /// Description→TNAME and Property→COL1 give "SELECT TNAME, COL1 FROM T". A positive
        /// previewCount limits rows with TOP n when the connection string contains "SQL", where a
        /// trailing ";" is also added, and otherwise with WHERE ROWNUM &lt;= n.
        /// </summary>
        private static string CreateSqlQuery(string connectionString, string tableName, List<string> colNames, MetaObjectMapping objectMapping, int previewCount)
        {
            bool istSql = false;

            if (connectionString.Contains(SQL_OLEDB)) {
                istSql = true;
            }

            string query = "SELECT ";

            if (0 < previewCount)
            {
                if (istSql)
                { // only ms sql server support 'top'
                    query += string.Format("TOP {0} ", previewCount);
                }
            }

            foreach(var mapping in objectMapping) {
                if(mapping.MapType != MetaObjectMapType.ObjectType) {
                    if(mapping.Value != "Not Mapped") {
                        if(!colNames.Contains(mapping.Value)) {
                            query += mapping.Value + ", ";
                            colNames.Add(mapping.Value);
                        }
                    }
                }
            }

            // Drops the trailing ", " left after the last column.
            query = query.Substring(0, query.Length-2);
            query += " FROM ";

            query += tableName + (istSql ? ";" : "");

            if (0 < previewCount && !istSql) { // only ms sql server supports 'top'

                query += string.Format(" WHERE ROWNUM <= {0}", previewCount);
            }
            
            return query;
        }

        /// <summary>
        /// Turns each result row into one MetaObjectLite; previewCount 0 reads all rows. A column
        /// may feed several targets, since every mapping whose Value equals the column name is
        /// applied. Requires at least one ObjectType mapping, as First throws otherwise; its Value
        /// is a literal type name rather than a column, and it becomes every object's type.
        /// </summary>
        public static List<MetaObjectLite> GetMetaObjects(string connectionString, string tableName, MetaObjectMapping objectMapping, int previewCount = 0)
        {
            List<MetaObjectLite> result = new List<MetaObjectLite>();

            MetaObjectData data = GetObjectData(connectionString, tableName, objectMapping, previewCount);

            foreach (var row in data) {

                MetaObjectLite obj = new MetaObjectLite();

                foreach (var field in row) {

                    MetaObjectMap[] mapping = objectMapping.Where(mappings => mappings.Value == field.Column).ToArray();
                    
                    foreach (var map in mapping) {
                        switch (map.MapType) {
                            case MetaObjectMapType.Name:
                                obj.Name = field.Value;
                                break;
                            case MetaObjectMapType.Description:
                                obj.Description = field.Value;
                                break;
                            case MetaObjectMapType.Comment:
                                obj.Comments = field.Value;
                                break;
                            case MetaObjectMapType.Body:
                                obj.Body = field.Value;
                                break;
                            case MetaObjectMapType.ObjectType:
                                obj.ObjectType = map.Value;
                                break;
                            case MetaObjectMapType.Property:
                                // The property key is the column name, which is the mapping's
                                // Value.
                                obj.Properties.Add(new KeyValuePair<string, string>(map.Value, field.Value));
                                break;
                        }
                    }
                    
                }

                MetaObjectMap typeMap = objectMapping.Where(mapping => mapping.MapType == MetaObjectMapType.ObjectType).First();
                obj.ObjectType = typeMap.Value;

                result.Add(obj);
            }

            data.Clear();

            return result;
        }
        #endregion
    }
}
