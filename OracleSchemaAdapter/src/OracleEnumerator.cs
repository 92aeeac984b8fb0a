/*
 * Reads an Oracle schema's metadata from the data dictionary and dynamic performance views and
 * stores it in the repository as a tree of objects, built one at a time on the shared working
 * object of a MetadataMapper. Initialize stores the connection string and the upper-cased schema
 * name and creates the type-id source. The caller sets the public Mapper and ScanArgs fields.
 * EnumerateOracleDatabase then opens one DBManager and walks the object kinds in a fixed order,
 * reporting progress and counts through the caller's events. The instance object's saved id
 * becomes the schema's parent id, the schema id parents every schema-level object, and each table
 * id parents that table's columns, indexes and constraints. Every value placed into a formatted
 * SQL text passes through EscapeSqlLiteral first.
 */
#region Directives

using System;
using System.Data;
using SydeVel.DataAccess;
using SydeVel.API;
using SydeVel.MetaModel;
using SydeVel.ScanEngine;
using SydeVel.Notifications;
using SydeVel.ApplicationFramework;


#endregion

namespace OracleSchemaAdapter
{
    /// <summary>
    /// Holds the state of one run between Initialize and EnumerateOracleDatabase. All mapping steps
    /// share the single working object inside Mapper, so they must run one at a time and in the
    /// order shown.
    /// </summary>
    class OracleEnumerator
    {

#region Fields

        /// <summary>
        /// The caller assigns this before enumeration. Each object is built by ResetWorkingObject,
        /// then MapBaseProperties and MapProperty calls, then UpdateObjectInRepository, whose
        /// return value is the saved object's id and is kept wherever children need a parent id.
        /// </summary>
        public MetadataMapper Mapper;
        /// <summary>
        /// Passed to every ResetWorkingObject call. Its Catalog value also becomes the parent name
        /// of the instance object.
        /// </summary>
        public ScannerArguments ScanArgs;
        /// <summary>
        /// Supplies the repository type ids written as ObjectType for each kind of Oracle object.
        /// It is created only in Initialize, so Initialize must run before EnumerateOracleDatabase
        /// or this field is null there.
        /// </summary>
        private OracleRelationalEnumerator ReposSQLTypes;

#endregion

#region Constructors


#endregion

#region Methods

        /// <summary>
        /// Kept from Initialize and handed to ReposSQLTypes.Initialize again at the start of each
        /// enumeration.
        /// </summary>
        private Repository repository;
        /// <summary>
        /// Connection string that opens the DBManager and from which the server name of the
        /// instance object is read.
        /// </summary>
        private string CurrentDbConnection;
        /// <summary>
        /// Owner filter for every dictionary query, stored upper-cased.
        /// </summary>
        private string CurrentSchema;
        /// <summary>
        /// Id returned when the instance object is saved. The schema object uses it as its parent
        /// id.
        /// </summary>
        private long mOracleListenerNodeId;
        /// <summary>
        /// The caller's callbacks, captured at the start of EnumerateOracleDatabase. Reset,
        /// percent, message and object-count events are all invoked on it directly, so each must be
        /// set.
        /// </summary>
        private IProcessingEvents CallerEvents;
        /// <summary>
        /// Running total sent through ObjectCountEvent. Nothing here resets it, so a second
        /// enumeration on the same instance continues from the previous total.
        /// </summary>
        private int mObjectCount;
		
		/// <summary>
		/// Prepares the enumerator for one schema and returns true unconditionally. A null
		/// schemaName throws at ToUpper before anything is stored past the connection string.
		/// </summary>
		public bool Initialize(Repository repository, string dbConnection, string schemaName)
        {

			// Repository variables
            this.repository = repository;
            this.CurrentDbConnection = dbConnection;
            // Upper-cased so the stored value lines up with the upper() comparisons used in every
            // query.
            this.CurrentSchema = schemaName.ToUpper();

            // initialize the repository object ids for the Oracle objects
            ReposSQLTypes = new OracleRelationalEnumerator();
            ReposSQLTypes.Initialize(repository);

            return true;
        }

		/// <summary>
        /// This function is called from the main caller to begin the process of enumerating 
		/// the database. 
		/// </summary>
        public bool EnumerateOracleDatabase(IProcessingEvents ICallerProcessingEvents)
        {
			// One connection serves every query in the run. It is opened once here, and all
			// datasets below are filled through it.
			DBManager mgr = new DBManager(DataProvider.Oracle, CurrentDbConnection);
            mgr.Open();
            DataSet foDataSet = new DataSet();

            // set return variables
            long lnProcCount = 0;
            // need for mapping objects
            DataSet loColumnDataSet = new DataSet();
            // These holders are reused for each per-object query. loColumnDataSet also carries the
            // source-text rows of procedures, functions and packages, not only table columns.
            DataSet loColumnSpecificsDataSet = new DataSet();
            DataSet loIndexDataSet = new DataSet();
            DataSet loIndexKeysDataSet = new DataSet();
            DataSet loConstraintsDataSet = new DataSet();
            DataSet loConstraintKeysDataSet = new DataSet();

            // call progress event back to console and clear
            CallerEvents = ICallerProcessingEvents;
            // Sets the caller's progress range to 100 and starts at 0. Later steps report 10, 20,
            // 30, 40 and then 50 to 100 as the object kinds finish.
            CallerEvents.ResetProgressEvent.Invoke(100);
            CallerEvents.ProgressPercentEvent.Invoke(0);

            // initialize the repository object ids for the Oracle objects
            ReposSQLTypes.Initialize(repository);
			
            /******************************************************************
             MAP THE ORACLE SERVER TO THE REPOSITORY
             ******************************************************************/
			 
            string loOracleServerName = Configuration.GetServerName(CurrentDbConnection);
            // Schema-level objects use this as their parent name.
            string loSchemaName = CurrentSchema;

            CallerEvents.ProgressMessageEvent.Invoke("Gathering listener metadata...");
            // The instance object is named after the server found in the connection string. Its
            // parent name is ScanArgs.Catalog and its parent id is the fixed string "1", which is
            // what Convert.ToInt64(1).ToString() yields.
            Mapper.ResetWorkingObject(ScanArgs);
            Mapper.MapBaseProperties(loOracleServerName, MetadataMapper.BaseProperties.ObjectName);
            Mapper.MapBaseProperties(ScanArgs.Catalog, MetadataMapper.BaseProperties.ObjectParent);
            Mapper.MapBaseProperties(Convert.ToInt64(1).ToString(), MetadataMapper.BaseProperties.ObjectParentID);
            Mapper.MapBaseProperties(ReposSQLTypes.OracleInstanceTypeId.ToString(), MetadataMapper.BaseProperties.ObjectType);

            // temporary gigantic functions for mapping Oracle instance properties
            MapInstanceProperties(mgr);
            // MapInstanceProperties must run before this save so that its properties land on the
            // instance object. The returned id becomes the schema's parent id.
            mOracleListenerNodeId = Mapper.UpdateObjectInRepository();

            CallerEvents.ProgressMessageEvent.Invoke("Gathering schema metadata...");
            Mapper.ResetWorkingObject(ScanArgs);
            // The schema object is a child of the instance: the server name is its parent name and
            // mOracleListenerNodeId is its parent id.
            Mapper.MapBaseProperties(loSchemaName, MetadataMapper.BaseProperties.ObjectName);
            Mapper.MapBaseProperties(loOracleServerName, MetadataMapper.BaseProperties.ObjectParent);
            Mapper.MapBaseProperties(mOracleListenerNodeId.ToString(), MetadataMapper.BaseProperties.ObjectParentID);
            Mapper.MapBaseProperties(ReposSQLTypes.OracleDatabaseTypeId.ToString(), MetadataMapper.BaseProperties.ObjectType);

            // temporary gigantic functions for mapping schema properties
            MapSchemaProperties(mgr);
            // Parent id for procedures, views, materialized views, tables, triggers, sequences,
            // synonyms, functions and packages.
            long lnSchemaId = Mapper.UpdateObjectInRepository();

            string loOwnerName = loSchemaName;
			
            // Progress moves to 10 once the instance and schema objects are saved.
            CallerEvents.ProgressPercentEvent.Invoke(10);

            /***********************************
             GET STORED PROCEDURES
             ***********************************/
            CallerEvents.ProgressMessageEvent.Invoke("Processing Stored Procedures...");

            lnProcCount = 0;

            string loProcName = string.Empty;
            // DBA_SOURCE holds one row per source line. DISTINCT over OWNER, NAME and TYPE reduces
            // it to one row per procedure, and a second query per procedure then fetches its
            // lines.
            foDataSet = mgr.ExecuteDataSet(CommandType.Text,string.Format(@"select distinct OWNER,NAME,TYPE From DBA_source
                where OWNER = upper('{0}') and type = 'PROCEDURE'",EscapeSqlLiteral(CurrentSchema)));
            if (foDataSet.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow loRow in foDataSet.Tables[0].Rows)
                {
                    // Cleared for each procedure so that one body does not run into the next.
                    // Despite its name, the variable gathers source text.
                    loProcName = string.Empty;
                    //Get the full create proc text
                    loColumnDataSet = mgr.ExecuteDataSet(CommandType.Text, string.Format(@"select TEXT From DBA_source where OWNER = upper('{0}') and type = 
                    'PROCEDURE' and NAME=upper('{1}') ",EscapeSqlLiteral(CurrentSchema),EscapeSqlLiteral(loRow["NAME"].ToString())));

                    // Lines are joined with no separator added, in the order the query returns
                    // them. A procedure with no text rows gets an empty body.
                    foreach (DataRow loInnerRow in loColumnDataSet.Tables[0].Rows)
                    {
                        loProcName = loProcName + loInnerRow["TEXT"];
                    }

                    // Each procedure becomes one object under the schema, and the joined source is
                    // mapped as its body.
                    Mapper.ResetWorkingObject(ScanArgs);
                    Mapper.MapBaseProperties(loRow["NAME"].ToString(), MetadataMapper.BaseProperties.ObjectName);
                    Mapper.MapBaseProperties(loOwnerName, MetadataMapper.BaseProperties.ObjectParent);
                    Mapper.MapBaseProperties(lnSchemaId.ToString(), MetadataMapper.BaseProperties.ObjectParentID);
                    Mapper.MapBaseProperties(loProcName, MetadataMapper.BaseProperties.ObjectBody);
                    Mapper.MapBaseProperties(ReposSQLTypes.OracleStoredProcTypeId.ToString(), MetadataMapper.BaseProperties.ObjectType);
                    Mapper.UpdateObjectInRepository();

                    lnProcCount = lnProcCount + 1;
                    mObjectCount++;
                }
                // Sent only when at least one procedure exists. An empty schema reports no count
                // for this kind.
                CallerEvents.ProgressMessageEvent.Invoke(lnProcCount + " Stored Procedures processed.");
            }

            CallerEvents.ProgressPercentEvent.Invoke(20);

            /***********************************
                   GET VIEWS
             ***********************************/
            CallerEvents.ProgressMessageEvent.Invoke("Processing Views...");

            lnProcCount = 0;

            // One object per view, with the TEXT column (the view's query) mapped as its body.
            foDataSet = mgr.ExecuteDataSet(CommandType.Text, string.Format(@"select OWNER,VIEW_NAME, TEXT_LENGTH, TEXT, TYPE_TEXT_LENGTH, TYPE_TEXT, OID_TEXT_LENGTH, OID_TEXT, VIEW_TYPE_OWNER, VIEW_TYPE, SUPERVIEW_NAME From DBA_views where OWNER = upper('{0}')",EscapeSqlLiteral(CurrentSchema)));
            if (foDataSet.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow loRow in foDataSet.Tables[0].Rows)
                {
                    Mapper.ResetWorkingObject(ScanArgs);
                    Mapper.MapBaseProperties(loRow["VIEW_NAME"].ToString(), MetadataMapper.BaseProperties.ObjectName);
                    Mapper.MapBaseProperties(loOwnerName, MetadataMapper.BaseProperties.ObjectParent);
                    Mapper.MapBaseProperties(lnSchemaId.ToString(), MetadataMapper.BaseProperties.ObjectParentID);
                    Mapper.MapBaseProperties(loRow["TEXT"].ToString(), MetadataMapper.BaseProperties.ObjectBody);
                    Mapper.MapBaseProperties(ReposSQLTypes.OracleViewTypeId.ToString(), MetadataMapper.BaseProperties.ObjectType);
                    Mapper.UpdateObjectInRepository();

                    lnProcCount = lnProcCount + 1;
                    mObjectCount++;
                }
                CallerEvents.ProgressMessageEvent.Invoke(lnProcCount + " Views processed.");
            }

            CallerEvents.ProgressPercentEvent.Invoke(30);

            /***********************************
                   GET MATERIALIZED VIEWS
             ***********************************/
            CallerEvents.ProgressMessageEvent.Invoke("Processing Materialized Views...");

            lnProcCount = 0;

            // Materialized views use QUERY as their body. No percent update follows this step, so
            // progress stays at 30 until the table-name pass ends.
            foDataSet = mgr.ExecuteDataSet(CommandType.Text, string.Format(@"select * From DBA_MVIEWS where OWNER = upper('{0}')",EscapeSqlLiteral(CurrentSchema)));
            if (foDataSet.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow loRow in foDataSet.Tables[0].Rows)
                {
                    Mapper.ResetWorkingObject(ScanArgs);
                    Mapper.MapBaseProperties(loRow["MVIEW_NAME"].ToString(), MetadataMapper.BaseProperties.ObjectName);
                    Mapper.MapBaseProperties(loOwnerName, MetadataMapper.BaseProperties.ObjectParent);
                    Mapper.MapBaseProperties(lnSchemaId.ToString(), MetadataMapper.BaseProperties.ObjectParentID);
                    Mapper.MapBaseProperties(loRow["QUERY"].ToString(), MetadataMapper.BaseProperties.ObjectBody);
                    Mapper.MapBaseProperties(ReposSQLTypes.OracleMaterializedViewTypeId.ToString(), MetadataMapper.BaseProperties.ObjectType);
                    Mapper.UpdateObjectInRepository();

                    lnProcCount = lnProcCount + 1;
                    mObjectCount++;
                }
                CallerEvents.ProgressMessageEvent.Invoke(lnProcCount + " Materialized Views processed.");
            }
            /***********************************
            GET TABLE NAMES
             ***********************************/
            CallerEvents.ProgressMessageEvent.Invoke("Processing Table names...");
            // First table pass: one object per table carrying its comment text. TABLE_TYPE =
            // 'TABLE' keeps view comments out, and the BIN$ prefix filter drops recycle-bin names;
            // in LIKE, $ is literal and % matches the rest.
            foDataSet = mgr.ExecuteDataSet(CommandType.Text, string.Format(@"select OWNER,TABLE_NAME,COMMENTS From DBA_tab_comments 
                where OWNER = upper('{0}') and TABLE_TYPE = 'TABLE' and TABLE_NAME not like 'BIN$%'",EscapeSqlLiteral(CurrentSchema)));
            if (foDataSet.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow loRow in foDataSet.Tables[0].Rows)
                {
                    Mapper.ResetWorkingObject(ScanArgs);
                    Mapper.MapBaseProperties(loRow["TABLE_NAME"].ToString(), MetadataMapper.BaseProperties.ObjectName);
                    Mapper.MapBaseProperties(loOwnerName, MetadataMapper.BaseProperties.ObjectParent);
                    Mapper.MapBaseProperties(lnSchemaId.ToString(), MetadataMapper.BaseProperties.ObjectParentID);
                    Mapper.MapBaseProperties(ReposSQLTypes.OracleTableTypeId.ToString(), MetadataMapper.BaseProperties.ObjectType);
                    Mapper.MapProperty("Table Comments", loRow["COMMENTS"].ToString(), PropertyTypes.SourceProperty);
                    // The id returned by this pass is not kept. Only the second pass's ids parent
                    // columns, indexes and constraints.
                    Mapper.UpdateObjectInRepository();
                }
            }

            CallerEvents.ProgressPercentEvent.Invoke(40);

            /***********************************
                   GET TABLES
             ***********************************/
            CallerEvents.ProgressMessageEvent.Invoke("Processing Tables...");

            int lnTableCount = 0;

            // Second table pass over DBA_TABLES. It maps an object with the same name, parent,
            // parent id and type as the first pass, adds storage statistics, saves it, and then
            // descends into that table's columns, indexes and constraints.
            foDataSet = mgr.ExecuteDataSet(CommandType.Text, string.Format(@"select TABLE_NAME,OWNER,PCT_FREE,NUM_ROWS,TABLESPACE_NAME,MAX_EXTENTS,BLOCKS,AVG_ROW_LEN 
                from DBA_tables where OWNER = upper('{0}') and TABLE_NAME not like 'BIN$%' ",EscapeSqlLiteral(CurrentSchema)));
            if (foDataSet.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow loRow in foDataSet.Tables[0].Rows)
                {
                    Mapper.ResetWorkingObject(ScanArgs);
                    Mapper.MapBaseProperties(loRow["TABLE_NAME"].ToString(), MetadataMapper.BaseProperties.ObjectName);
                    Mapper.MapBaseProperties(loOwnerName, MetadataMapper.BaseProperties.ObjectParent);
                    Mapper.MapBaseProperties(lnSchemaId.ToString(), MetadataMapper.BaseProperties.ObjectParentID);
                    Mapper.MapBaseProperties(ReposSQLTypes.OracleTableTypeId.ToString(), MetadataMapper.BaseProperties.ObjectType);
                    // A null statistic, such as NUM_ROWS on an unanalysed table, is mapped as an
                    // empty string, because DBNull.ToString returns empty.
                    Mapper.MapProperty("Number of Rows", loRow["NUM_ROWS"].ToString(), PropertyTypes.SourceProperty);
                    Mapper.MapProperty("Percent Free", loRow["PCT_FREE"].ToString(), PropertyTypes.SourceProperty);
                    Mapper.MapProperty("Average Row Length", loRow["AVG_ROW_LEN"].ToString(), PropertyTypes.SourceProperty);
                    Mapper.MapProperty("Table Space Name", loRow["TABLESPACE_NAME"].ToString(), PropertyTypes.SourceProperty);
                    Mapper.MapProperty("Max Extents", loRow["MAX_EXTENTS"].ToString(), PropertyTypes.SourceProperty);
                    Mapper.MapProperty("Blocks", loRow["BLOCKS"].ToString(), PropertyTypes.SourceProperty);
                    //Map the table structure
                    long lnTableId = Mapper.UpdateObjectInRepository();
                    // The table name is reused as the parent name of every column, index and
                    // constraint below.
                    string lsTableName = loRow["TABLE_NAME"].ToString();

                    CallerEvents.ProgressMessageEvent.Invoke("Processing Columns...");
                    int lnColCount = 0;
                    // Fetches the columns of the current table, comparing the table name
                    // upper-cased on both sides. This result also decides, through IndexOf, which
                    // column row triggers the index and constraint mapping.
                    loColumnDataSet = mgr.ExecuteDataSet(CommandType.Text, string.Format(@"select * From DBA_tab_columns where OWNER = upper('{0}') 
                    AND COLUMN_NAME not like 'BIN$%' and TABLE_NAME not like 'BIN$%' AND UPPER(TABLE_NAME)=UPPER('{1}')",EscapeSqlLiteral(CurrentSchema),EscapeSqlLiteral(lsTableName)));
                    foreach (DataRow loColumnRow in loColumnDataSet.Tables[0].Rows)
                    {
                        // Sent once for each column, so a table with many columns produces many
                        // identical messages.
                        CallerEvents.ProgressMessageEvent.Invoke("Processing Column");

                        Mapper.ResetWorkingObject(ScanArgs);
                        Mapper.MapBaseProperties(loColumnRow["COLUMN_NAME"].ToString(), MetadataMapper.BaseProperties.ObjectName);
                        Mapper.MapBaseProperties(lsTableName, MetadataMapper.BaseProperties.ObjectParent);
                        Mapper.MapBaseProperties(lnTableId.ToString(), MetadataMapper.BaseProperties.ObjectParentID);
                        Mapper.MapBaseProperties(ReposSQLTypes.OracleTableColumnTypeId.ToString(), MetadataMapper.BaseProperties.ObjectType);
                        Mapper.MapProperty("Data Type", loColumnRow["DATA_TYPE"].ToString(), PropertyTypes.SourceProperty);
                        Mapper.MapProperty("Data Length", loColumnRow["DATA_LENGTH"].ToString(), PropertyTypes.SourceProperty);
                        Mapper.MapProperty("Data Precision", loColumnRow["DATA_PRECISION"].ToString(), PropertyTypes.SourceProperty);
                        Mapper.MapProperty("Data Scale", loColumnRow["DATA_SCALE"].ToString(), PropertyTypes.SourceProperty);
                        Mapper.MapProperty("Default Length", loColumnRow["DEFAULT_LENGTH"].ToString(), PropertyTypes.SourceProperty);
                        Mapper.MapProperty("Character Set Name", loColumnRow["CHARACTER_SET_NAME"].ToString(), PropertyTypes.SourceProperty);
                        // COLUMN_ID is stored as the column's position within the table.
                        Mapper.MapProperty("Column Position", loColumnRow["COLUMN_ID"].ToString(), PropertyTypes.SourceProperty);
                        string loColumnName = loColumnRow["COLUMN_NAME"].ToString();
                        lnColCount = lnColCount + 1;
                        mObjectCount++;

                        //Get column comments
                        CallerEvents.ProgressMessageEvent.Invoke("Processing Column Specifics...");
                        // Column comments are mapped onto the column's still-open working object,
                        // so this query must run before the column is saved below.
                        loColumnSpecificsDataSet = mgr.ExecuteDataSet(CommandType.Text, string.Format(@"select * from DBA_COL_COMMENTS where OWNER = upper('{0}') AND COLUMN_NAME not like 'BIN$%'
                        and TABLE_NAME not like 'BIN$%' AND UPPER(TABLE_NAME)=UPPER('{1}') AND UPPER(COLUMN_NAME)=UPPER('{2}')",EscapeSqlLiteral(CurrentSchema),EscapeSqlLiteral(lsTableName),EscapeSqlLiteral(loColumnName)));
                        foreach (DataRow loColumnSpecificsRow in loColumnSpecificsDataSet.Tables[0].Rows)
                        {
                            Mapper.MapProperty("Column Comments", loColumnSpecificsRow["COMMENTS"].ToString(), PropertyTypes.SourceProperty);
                        }

                        // Saves the column. This must happen before the index and constraint
                        // steps, whose ResetWorkingObject calls begin new objects on the same
                        // mapper.
                        Mapper.UpdateObjectInRepository();
                        CallerEvents.ObjectCountEvent.Invoke(mObjectCount);

                        //Get column indexes
                        CallerEvents.ProgressMessageEvent.Invoke("Processing Column Indexes...");
                        int lnIndexCount = 0;
                        string lsIndexColumns = string.Empty;
                        // DBA_INDEXES is queried for every column, but its rows are used only
                        // while the first column row is being processed.
                        loIndexDataSet = mgr.ExecuteDataSet(CommandType.Text, string.Format(@"select * From DBA_indexes where OWNER = upper('{0}') AND INDEX_NAME not like 'BIN$%' AND 
                        UPPER(TABLE_NAME)=UPPER('{1}')",EscapeSqlLiteral(CurrentSchema),EscapeSqlLiteral(lsTableName)));
                        // IndexOf == 0 limits index mapping to the table's first column row, so
                        // each index is saved once per table rather than once per column. A table
                        // with no column rows maps no indexes at all.
                        if (loIndexDataSet.Tables[0].Rows.Count > 0 && loColumnDataSet.Tables[0].Rows.IndexOf(loColumnRow) == 0)
                        {
                            foreach (DataRow loIndexRow in loIndexDataSet.Tables[0].Rows)
                            {
                                // Fetches the key columns of one index and joins them with " | "
                                // into a single property value.
                                loIndexKeysDataSet = mgr.ExecuteDataSet(CommandType.Text, string.Format(@"select * From DBA_ind_columns where INDEX_NAME = 
                                upper('{0}') AND INDEX_OWNER = upper('{1}') 
                                AND INDEX_NAME not like 'BIN$%' ",EscapeSqlLiteral(loIndexRow["INDEX_NAME"].ToString()),EscapeSqlLiteral(CurrentSchema)));
                                lsIndexColumns = string.Empty;
                                foreach (DataRow loIndexKeysRow in loIndexKeysDataSet.Tables[0].Rows)
                                {
                                    lsIndexColumns = lsIndexColumns + loIndexKeysRow["COLUMN_NAME"].ToString() + " | ";
                                }
                                if (!string.IsNullOrEmpty(lsIndexColumns))
                                {
                                    // Drops the trailing separator. For example, "ID | NAME | "
                                    // has 12 characters, and its first 9 give "ID | NAME". An
                                    // index with no key rows keeps an empty string.
                                    lsIndexColumns = lsIndexColumns.Substring(0, lsIndexColumns.Length - 3);
                                }

                                Mapper.ResetWorkingObject(ScanArgs);
                                Mapper.MapBaseProperties(loIndexRow["INDEX_NAME"].ToString(), MetadataMapper.BaseProperties.ObjectName);
                                Mapper.MapBaseProperties(lsTableName, MetadataMapper.BaseProperties.ObjectParent);
                                // Indexes hang from the table id, not from the column being
                                // processed.
                                Mapper.MapBaseProperties(lnTableId.ToString(), MetadataMapper.BaseProperties.ObjectParentID);
                                Mapper.MapBaseProperties(ReposSQLTypes.OracleIndexTypeId.ToString(), MetadataMapper.BaseProperties.ObjectType);
                                Mapper.MapProperty("Index Columns", lsIndexColumns, PropertyTypes.SourceProperty);
                                Mapper.MapProperty("Index Type", loIndexRow["INDEX_TYPE"].ToString(), PropertyTypes.SourceProperty);
                                Mapper.MapProperty("Uniqueness", loIndexRow["UNIQUENESS"].ToString(), PropertyTypes.SourceProperty);
                                Mapper.MapProperty("Number of Rows", loIndexRow["NUM_ROWS"].ToString(), PropertyTypes.SourceProperty);
                                Mapper.MapProperty("TableSpace Name", loIndexRow["TABLESPACE_NAME"].ToString(), PropertyTypes.SourceProperty);
                                Mapper.UpdateObjectInRepository();

                                lnIndexCount = lnIndexCount + 1;
                                mObjectCount++;
                            }
                            CallerEvents.ProgressMessageEvent.Invoke(lnIndexCount + " Indexes processed.");
                        }

                        CallerEvents.ProgressMessageEvent.Invoke("Processing column constraints...");
                        int lnConstraintCount = 0;
                        string lsConstraintColumns = string.Empty;
                        // As with indexes, DBA_CONSTRAINTS is queried for every column, but the
                        // result is consumed only on the first column row.
                        loConstraintsDataSet = mgr.ExecuteDataSet(CommandType.Text, string.Format(@"select * From DBA_constraints where OWNER =
                            upper('{0}') AND CONSTRAINT_NAME not like 'BIN$%' AND 
                            UPPER(TABLE_NAME)=UPPER('{1}') ",EscapeSqlLiteral(CurrentSchema),EscapeSqlLiteral(lsTableName)));
                        // Uses the same first-column rule as indexes, so each constraint is saved
                        // once per table, under the table id.
                        if (loConstraintsDataSet.Tables[0].Rows.Count > 0 && loColumnDataSet.Tables[0].Rows.IndexOf(loColumnRow) == 0)
                        {
                            foreach (DataRow loConstraintRow in loConstraintsDataSet.Tables[0].Rows)
                            {
                                // Key columns of one constraint are joined with " | ", and the
                                // trailing separator is trimmed exactly as for index columns.
                                loConstraintKeysDataSet = mgr.ExecuteDataSet(CommandType.Text, string.Format(@"select * From DBA_cons_columns where CONSTRAINT_NAME = 
                                upper('{0}') and OWNER = upper('{1}') AND CONSTRAINT_NAME not like 'BIN$%' ",EscapeSqlLiteral(loConstraintRow["CONSTRAINT_NAME"].ToString()),EscapeSqlLiteral(CurrentSchema)));
                                lsConstraintColumns = string.Empty;
                                foreach (DataRow loConstraintKeysRow in loConstraintKeysDataSet.Tables[0].Rows)
                                {
                                    lsConstraintColumns = lsConstraintColumns + loConstraintKeysRow["COLUMN_NAME"].ToString() + " | ";
                                }
                                if (!string.IsNullOrEmpty(lsConstraintColumns))
                                {
                                    lsConstraintColumns = lsConstraintColumns.Substring(0, lsConstraintColumns.Length - 3);
                                }

                                Mapper.ResetWorkingObject(ScanArgs);
                                Mapper.MapBaseProperties(loConstraintRow["CONSTRAINT_NAME"].ToString(), MetadataMapper.BaseProperties.ObjectName);
                                Mapper.MapBaseProperties(lsTableName, MetadataMapper.BaseProperties.ObjectParent);
                                Mapper.MapBaseProperties(lnTableId.ToString(), MetadataMapper.BaseProperties.ObjectParentID);
                                Mapper.MapBaseProperties(ReposSQLTypes.OracleConstraintTypeID.ToString(), MetadataMapper.BaseProperties.ObjectType);
                                Mapper.MapProperty("Constraint Columns", lsConstraintColumns, PropertyTypes.SourceProperty);
                                Mapper.MapProperty("Constraint Type", loConstraintRow["CONSTRAINT_TYPE"].ToString(), PropertyTypes.SourceProperty);
                                Mapper.MapProperty("Remote Contraint Name", loConstraintRow["R_CONSTRAINT_NAME"].ToString(), PropertyTypes.SourceProperty);
                                Mapper.MapProperty("Delete Rule", loConstraintRow["DELETE_RULE"].ToString(), PropertyTypes.SourceProperty);
                                Mapper.MapProperty("Status", loConstraintRow["STATUS"].ToString(), PropertyTypes.SourceProperty);
                                Mapper.MapProperty("Search Condition", loConstraintRow["SEARCH_CONDITION"].ToString(), PropertyTypes.SourceProperty);
                                Mapper.UpdateObjectInRepository();

                                lnConstraintCount = lnConstraintCount + 1;
                                mObjectCount++;
                            }
                            CallerEvents.ProgressMessageEvent.Invoke(lnConstraintCount + " Constraints processed.");
                        }

                        // Lets the Windows Forms message loop handle pending messages once per
                        // column, so a UI caller stays responsive during this long nested loop.
                        System.Windows.Forms.Application.DoEvents();

                        lnColCount = lnColCount + 1;
                        mObjectCount++;
                        CallerEvents.ProgressMessageEvent.Invoke(lnColCount + " Columns processed.");
                    }

                    // Count Tables
                    lnTableCount = lnTableCount + 1;
                    // The table counts toward the totals after all of its columns have been
                    // handled.
                    mObjectCount++;
                } // end table names
            }

            // Sent even when the schema has no tables, reporting 0.
            CallerEvents.ProgressMessageEvent.Invoke(lnTableCount + " Tables processed.");

            CallerEvents.ProgressPercentEvent.Invoke(50);

            /***********************************
                  GET TRIGGERS
             ***********************************/
            lnProcCount = 0;

            CallerEvents.ProgressMessageEvent.Invoke("Processing triggers...");

            // Trigger rows are filtered by owner and exclude recycle-bin names.
            foDataSet = mgr.ExecuteDataSet(CommandType.Text, string.Format(@"select TRIGGER_NAME,OWNER,description,referencing_names,WHEN_CLAUSE , 
            trigger_body,triggering_event,trigger_type From dba_triggers where OWNER = 
            upper('{0}') AND TRIGGER_NAME not like 'BIN$%'",EscapeSqlLiteral(CurrentSchema)));
            // This loop has no row-count guard. An empty result simply skips it, and "0 Triggers
            // processed." is still reported.
            foreach (DataRow sqlrow in foDataSet.Tables[0].Rows)
            {
                Mapper.ResetWorkingObject(ScanArgs);
                Mapper.MapBaseProperties(sqlrow["TRIGGER_NAME"].ToString(), MetadataMapper.BaseProperties.ObjectName);
                Mapper.MapBaseProperties(loOwnerName, MetadataMapper.BaseProperties.ObjectParent);
                Mapper.MapBaseProperties(lnSchemaId.ToString(), MetadataMapper.BaseProperties.ObjectParentID);
                Mapper.MapBaseProperties(ReposSQLTypes.OracleTriggerTypeId.ToString(), MetadataMapper.BaseProperties.ObjectType);
                // DataRow column lookup by name ignores case when the name is unambiguous, so keys
                // such as When_clause and trigger_type match the upper-case columns Oracle
                // returns.
                Mapper.MapProperty("When Clause", sqlrow["When_clause"].ToString(), PropertyTypes.SourceProperty);
                Mapper.MapProperty("Referencing Names", sqlrow["Referencing_Names"].ToString(), PropertyTypes.SourceProperty);
                Mapper.MapProperty("Triggering Event", sqlrow["triggering_event"].ToString(), PropertyTypes.SourceProperty);
                Mapper.MapProperty("Trigger Type", sqlrow["trigger_type"].ToString(), PropertyTypes.SourceProperty);
                Mapper.UpdateObjectInRepository();
                lnProcCount = lnProcCount + 1;
                mObjectCount++;
            }

            CallerEvents.ProgressMessageEvent.Invoke(lnProcCount + " Triggers processed.");

            CallerEvents.ProgressPercentEvent.Invoke(60);

            lnProcCount = 0;

            CallerEvents.ProgressMessageEvent.Invoke("Processing sequences...");

            // DBA_SEQUENCES names its owner column SEQUENCE_OWNER, so the schema filter uses that
            // column instead of OWNER.
            foDataSet = mgr.ExecuteDataSet(CommandType.Text, string.Format(@"select SEQUENCE_NAME, MIN_VALUE, MAX_VALUE, INCREMENT_BY, CYCLE_FLAG, ORDER_FLAG, CACHE_SIZE
            From DBA_SEQUENCES WHERE SEQUENCE_OWNER = upper('{0}') AND SEQUENCE_NAME not like 'BIN$%' ",EscapeSqlLiteral(CurrentSchema)));
            foreach (DataRow loRow in foDataSet.Tables[0].Rows)
            {
                Mapper.ResetWorkingObject(ScanArgs);
                Mapper.MapBaseProperties(loRow["SEQUENCE_NAME"].ToString(), MetadataMapper.BaseProperties.ObjectName);
                Mapper.MapBaseProperties(loOwnerName, MetadataMapper.BaseProperties.ObjectParent);
                Mapper.MapBaseProperties(lnSchemaId.ToString(), MetadataMapper.BaseProperties.ObjectParentID);
                Mapper.MapBaseProperties(ReposSQLTypes.OracleSequenceTypeID.ToString(), MetadataMapper.BaseProperties.ObjectType);
                // The sequence limits, increment, flags and cache size are stored as their text
                // forms.
                Mapper.MapProperty("Minimum Value", loRow["MIN_VALUE"].ToString(), PropertyTypes.SourceProperty);
                Mapper.MapProperty("Maximum Value", loRow["MAX_VALUE"].ToString(), PropertyTypes.SourceProperty);
                Mapper.MapProperty("Increment By", loRow["INCREMENT_BY"].ToString(), PropertyTypes.SourceProperty);
                Mapper.MapProperty("Cycle Flag", loRow["CYCLE_FLAG"].ToString(), PropertyTypes.SourceProperty);
                Mapper.MapProperty("Order Flag", loRow["ORDER_FLAG"].ToString(), PropertyTypes.SourceProperty);
                Mapper.MapProperty("Cache Size", loRow["CACHE_SIZE"].ToString(), PropertyTypes.SourceProperty);
                Mapper.UpdateObjectInRepository();
                lnProcCount = lnProcCount + 1;
                mObjectCount++;
            }

            CallerEvents.ProgressMessageEvent.Invoke(lnProcCount + " Sequences processed.");

            CallerEvents.ProgressPercentEvent.Invoke(70);

            lnProcCount = 0;

            CallerEvents.ProgressMessageEvent.Invoke("Processing synonyms...");

            // Each synonym records its target table, the target's owner and its database link. A
            // null link is stored as an empty string.
            foDataSet = mgr.ExecuteDataSet(CommandType.Text, string.Format(@"select OWNER,SYNONYM_NAME,TABLE_OWNER,TABLE_NAME,DB_LINK FROM DBA_SYNONYMS
            where OWNER = upper('{0}') AND SYNONYM_NAME not like 'BIN$%' ",EscapeSqlLiteral(CurrentSchema)));
            foreach (DataRow sqlrow in foDataSet.Tables[0].Rows)
            {
                Mapper.ResetWorkingObject(ScanArgs);
                Mapper.MapBaseProperties(sqlrow["SYNONYM_NAME"].ToString(), MetadataMapper.BaseProperties.ObjectName);
                Mapper.MapBaseProperties(loOwnerName, MetadataMapper.BaseProperties.ObjectParent);
                Mapper.MapBaseProperties(lnSchemaId.ToString(), MetadataMapper.BaseProperties.ObjectParentID);
                Mapper.MapBaseProperties(ReposSQLTypes.OracleSynonymTypeId.ToString(), MetadataMapper.BaseProperties.ObjectType);
                Mapper.MapProperty("Table Name", sqlrow["TABLE_NAME"].ToString(), PropertyTypes.SourceProperty);
                Mapper.MapProperty("Table Owner", sqlrow["TABLE_OWNER"].ToString(), PropertyTypes.SourceProperty);
                Mapper.MapProperty("DB Link", sqlrow["DB_LINK"].ToString(), PropertyTypes.SourceProperty);
                Mapper.UpdateObjectInRepository();
                lnProcCount = lnProcCount + 1;
                mObjectCount++;
            }

            CallerEvents.ProgressMessageEvent.Invoke(lnProcCount + " Synonyms processed.");

            CallerEvents.ProgressPercentEvent.Invoke(80);

            /***********************************
                  GET USER DEFINED FUNCTIONS
             ***********************************/
            lnProcCount = 0;
            CallerEvents.ProgressMessageEvent.Invoke("Processing functions...");

            string loUDFName = string.Empty;
            // DISTINCT collapses the source lines to one row per function. Each row maps and
            // saves a function object.
            foDataSet = mgr.ExecuteDataSet(CommandType.Text,string.Format(@"select distinct OWNER,NAME,TYPE From DBA_source where OWNER =
            upper('{0}') and type = 'FUNCTION' AND NAME not like 'BIN$%'  ",EscapeSqlLiteral(CurrentSchema)));
            foreach (DataRow loRow in foDataSet.Tables[0].Rows)
            {
                loUDFName = string.Empty;
                // Fetches every source line of one function. The lines are joined with no
                // separator and mapped as its body.
                loColumnDataSet = mgr.ExecuteDataSet(CommandType.Text, string.Format(@"select TEXT From DBA_source where OWNER = upper('{0}') 
                                and type = 'FUNCTION' and NAME=upper('{1}')  AND NAME not like 'BIN$%'",EscapeSqlLiteral(CurrentSchema),EscapeSqlLiteral(loRow["NAME"].ToString())));
                foreach (DataRow loInnerRow in loColumnDataSet.Tables[0].Rows)
                {
                    loUDFName = loUDFName + loInnerRow["TEXT"].ToString();
                }

                Mapper.ResetWorkingObject(ScanArgs);
                Mapper.MapBaseProperties(loRow["NAME"].ToString(), MetadataMapper.BaseProperties.ObjectName);
                Mapper.MapBaseProperties(loOwnerName, MetadataMapper.BaseProperties.ObjectParent);
                Mapper.MapBaseProperties(lnSchemaId.ToString(), MetadataMapper.BaseProperties.ObjectParentID);
                Mapper.MapBaseProperties(ReposSQLTypes.OracleUserDefinedFunctionTypeId.ToString(), MetadataMapper.BaseProperties.ObjectType);
                Mapper.MapBaseProperties(loUDFName, MetadataMapper.BaseProperties.ObjectBody);
                Mapper.UpdateObjectInRepository();

                lnProcCount = lnProcCount + 1;
                mObjectCount++;
            }

            CallerEvents.ProgressMessageEvent.Invoke(lnProcCount + " Functions processed.");

            CallerEvents.ProgressPercentEvent.Invoke(90);

            /***********************************
                   GET PACKAGES
             ***********************************/
            lnProcCount = 0;

            CallerEvents.ProgressMessageEvent.Invoke("Processing Packages...");

            string loPackageName = string.Empty;
            // Package names come from the PACKAGE (specification) rows, but the text fetched for
            // each body comes from the PACKAGE BODY rows. A package without a body is therefore
            // saved with an empty body.
            foDataSet = mgr.ExecuteDataSet(CommandType.Text,string.Format(@"SELECT DISTINCT OWNER,NAME,TYPE From DBA_source WHERE OWNER =
            upper('{0}') and type = 'PACKAGE' AND NAME not like 'BIN$%'",EscapeSqlLiteral(CurrentSchema)));
            foreach (DataRow loRow in foDataSet.Tables[0].Rows)
            {
                loPackageName = string.Empty;
                loColumnDataSet = mgr.ExecuteDataSet(CommandType.Text, string.Format(@"SELECT TEXT From DBA_source WHERE OWNER = upper('{0}') and type = 'PACKAGE BODY' 
                                and NAME=upper('{1}') AND NAME not like 'BIN$%'",EscapeSqlLiteral(CurrentSchema),EscapeSqlLiteral(loRow["NAME"].ToString())));
                foreach (DataRow loInnerRow in loColumnDataSet.Tables[0].Rows)
                {
                    loPackageName = loPackageName + loInnerRow["TEXT"].ToString();
                }

                Mapper.ResetWorkingObject(ScanArgs);
                Mapper.MapBaseProperties(loRow["NAME"].ToString(), MetadataMapper.BaseProperties.ObjectName);
                Mapper.MapBaseProperties(loOwnerName, MetadataMapper.BaseProperties.ObjectParent);
                Mapper.MapBaseProperties(lnSchemaId.ToString(), MetadataMapper.BaseProperties.ObjectParentID);
                Mapper.MapBaseProperties(ReposSQLTypes.OraclePackageTypeID.ToString(), MetadataMapper.BaseProperties.ObjectType);
                Mapper.MapBaseProperties(loPackageName, MetadataMapper.BaseProperties.ObjectBody);
                Mapper.UpdateObjectInRepository();

                lnProcCount = lnProcCount + 1;
                mObjectCount++;
            }
            CallerEvents.ProgressMessageEvent.Invoke(lnProcCount + " Packages processed.");

            // Final progress and the final object count are sent only after every step has
            // finished.
            CallerEvents.ProgressPercentEvent.Invoke(100);
            CallerEvents.ObjectCountEvent.Invoke(mObjectCount);

            return true;
        }

        // Test for the different Oracle properties directly on Oracle v$ system views

        private void MapInstanceProperties(DBManager mgr)
        {
            // Any exception ends this step silently. Properties mapped before the failure remain
            // on the instance working object, which the caller saves right after this method
            // returns.
            try
            {
                // Each banner line is followed by a newline. Rows "A" and "B" give "A", newline,
                // "B", newline, and no rows give an empty string, which is still mapped.
                DataSet loDataSet = mgr.ExecuteDataSet(CommandType.Text, "select * from v$version order by banner");
                string lsVersion = string.Empty;
                if (loDataSet.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow lrRow in loDataSet.Tables[0].Rows)
                    {
                        lsVersion = lsVersion + lrRow[0].ToString() + Environment.NewLine;
                    }
                }
                Mapper.MapProperty("Version Information", lsVersion, PropertyTypes.SourceProperty);

                // Instance name, host name and startup time are read from each row of v$instance.
                loDataSet = mgr.ExecuteDataSet(CommandType.Text, "select * from v$instance");
                if (loDataSet.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow lrRow in loDataSet.Tables[0].Rows)
                    {
                        Mapper.MapProperty("Instance Name", lrRow["INSTANCE_NAME"].ToString(), PropertyTypes.SourceProperty);
                        Mapper.MapProperty("Host Name", lrRow["HOST_NAME"].ToString(), PropertyTypes.SourceProperty);
                        Mapper.MapProperty("Startup Time", lrRow["STARTUP_TIME"].ToString(), PropertyTypes.SourceProperty);
                    }
                }

                // Shared pool free memory compared with the shared_pool_size parameter. Adding 1
                // to the divisor prevents division by zero when the parameter is 0. For example,
                // 1024 free bytes against a value of 4095 gives 1024 / 4096 * 100 = 25.
                loDataSet = mgr.ExecuteDataSet(CommandType.Text, @"select pool,to_number(v$parameter.value) value, v$sgastat.bytes,
                    (v$sgastat.bytes/(v$parameter.value+1))*100 percentfree from v$sgastat,
                    v$parameter where v$sgastat.name = 'free memory' 
                    and pool='shared pool' and v$parameter.name = 'shared_pool_size'");
                if (loDataSet.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow lrRow in loDataSet.Tables[0].Rows)
                    {
                        Mapper.MapProperty("Memory Pool", lrRow["POOL"].ToString(), PropertyTypes.SourceProperty);
                        // Byte counts are divided by 1024.0 to give kilobytes, so a value of
                        // 4194304 is stored as 4096.
                        Mapper.MapProperty("Total kb", (Convert.ToDouble(lrRow["VALUE"]) / 1024.0).ToString(), PropertyTypes.SourceProperty);
                        Mapper.MapProperty("Used kb", (Convert.ToDouble(lrRow["BYTES"]) / 1024.0).ToString(), PropertyTypes.SourceProperty);
                        Mapper.MapProperty("Percent Free", lrRow["PERCENTFREE"].ToString(), PropertyTypes.SourceProperty);
                    }
                }
            }
            catch (Exception)
            {
                // do nothing, this is an extra information step
            }
        }

        // Test for the different Oracle properties directly on Oracle data dictionary views

        private void MapSchemaProperties(DBManager mgr)
        {
            // As with the instance step, any exception ends this step silently, and whatever was
            // already mapped stays on the schema working object.
            try
            {
                // These totals carry over between rows. A row for the INDX tablespace updates only
                // the index figure, so its other properties repeat the last non-INDX figures, or
                // zero if no such row came first.
                double lnTablespacetotal = 0;
                double lnTablespaceused = 0;
                double lnIndexTablespace = 0;
                string tbsname = string.Empty;

                DataSet loDataSet = mgr.ExecuteDataSet(CommandType.Text, "select * from v$version order by banner");

                // DBA_FREE_SPACE has one row per free extent, so joining it to DBA_DATA_FILES
                // repeats a file's size once per extent, and dividing by count(*) recovers that
                // size. For example, a 100-byte file with four 5-byte free extents gives 400 / 4 =
                // 100 bytes, 20 free, 80 used and 80 percent used.
                loDataSet = mgr.ExecuteDataSet(CommandType.Text, @"select  a.tablespace_name ts, a.file_id,sum(b.bytes)/count(*) bytes, 
                sum(b.bytes)/count(*) - sum(a.bytes) used, sum(a.bytes) free,
                nvl(100-(sum(nvl(a.bytes,0))/(sum(nvl(b.bytes,0))/count(*)))*100,0) pct_used from
                sys.dba_free_space a,sys.dba_data_files b where   a.tablespace_name = b.tablespace_name and 
                a.file_id = b.file_id group   by a.tablespace_name, a.file_id");
                if (loDataSet.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow foRow in loDataSet.Tables[0].Rows)
                    {
                        // Prefix that makes each property name unique per tablespace, for example
                        // "Table Space : USERS -> Space Used".
                        tbsname = "Table Space : " + foRow["TS"].ToString() + " -> ";
                        // The tablespace named exactly INDX sets the index-space figure. Every
                        // other tablespace sets the total and used figures.
                        if (foRow["TS"].ToString() == "INDX")
                        {
                            lnIndexTablespace = Convert.ToDouble(foRow["BYTES"]);
                            Convert.ToDouble(foRow["USED"]);
                        }
                        else
                        {
                            lnTablespacetotal = Convert.ToDouble(foRow["BYTES"]);
                            lnTablespaceused = Convert.ToDouble(foRow["USED"]);
                        }
                        Mapper.MapProperty(tbsname + "Space Used", lnTablespaceused.ToString(), PropertyTypes.SourceProperty);
                        // Each "MB" figure divides the byte value by 1024.0 once, so 2097152 used
                        // bytes is stored as 2048.
                        Mapper.MapProperty(tbsname + "Space Used MB", Convert.ToDouble(lnTablespaceused / 1024.0).ToString(), PropertyTypes.SourceProperty);
                        Mapper.MapProperty(tbsname + "Index Space Usage", Convert.ToDouble(lnIndexTablespace / 1024.0).ToString(), PropertyTypes.SourceProperty);
                        Mapper.MapProperty(tbsname + "Catalog Size", lnTablespacetotal.ToString(), PropertyTypes.SourceProperty);
                        Mapper.MapProperty(tbsname + "Catalog Size MB", Convert.ToDouble(lnTablespacetotal / 1024.0).ToString(), PropertyTypes.SourceProperty);
                        // Available space is the file size minus the used space from the same or a
                        // carried-over row, for example 100 - 80 = 20.
                        Mapper.MapProperty(tbsname + "Space Available", Convert.ToDouble(lnTablespacetotal - lnTablespaceused).ToString(), PropertyTypes.SourceProperty);
                        Mapper.MapProperty(tbsname + "Space Available MB", Convert.ToDouble((lnTablespacetotal - lnTablespaceused) / 1024.0).ToString(), PropertyTypes.SourceProperty);
                    }
                }
            }
            catch (Exception)
            {
                //do nothing, this is an extra information step
            }
        }

        // Doubles single quotes so a value can be placed inside a SQL string literal
        private static string EscapeSqlLiteral(string value)
        {
            // A null value is returned as null. Otherwise every single quote is doubled, so A'B
            // becomes A''B and stays inside the surrounding '...' literal.
            return value == null ? null : value.Replace("'", "''");
        }

#endregion

    }
}
