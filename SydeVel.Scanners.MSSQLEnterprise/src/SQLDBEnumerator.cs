/*
 * Reads one SQL Server instance and one of its databases through SMO and writes them into a
 * repository as a tree of objects, then records dependency mappings between them. Initialize must
 * run first: it connects, stores the instance and its linked servers, and keeps the id that
 * parents the database. EnumerateSQLServerDatabase stores the database and everything under it,
 * each child pointing at the id its parent was stored under. The two mapping methods find objects
 * again by type, schema-qualified name and parent, so they can only link objects the enumeration
 * already stored. Each object goes through the same Mapper cycle of reset, map and update.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Data;
using System.Windows;
using System.Resources;
using System.Timers;
using System.Diagnostics;
using System.Collections;


using SydeVel.MetaModel;
using SydeVel.ScanEngine;
using SydeVel.API;
using System.Data.Common;
using System.Data.SqlClient;

using Microsoft.SqlServer.Management.Smo;
using Microsoft.SqlServer.Management.Common;
using Property = Microsoft.SqlServer.Management.Smo.Property;
using Rule = Microsoft.SqlServer.Management.Smo.Rule;


namespace SydeVel.Scanners.MSSQLEnterprise
{
    /// <summary>
    /// Keeps the connection, the SMO server and database, and the repository between calls, so the
    /// public methods share state and depend on Initialize having set it. Mapper and ScanArgs are
    /// read by every method but assigned by no code here, so a caller has to set both before
    /// Initialize, which itself already calls Mapper.ResetWorkingObject(ScanArgs).
    /// </summary>
    class SQLDBEnumerator
    {
        /// <summary>
        /// Filled from the connection string in Initialize; its DataSource, IntegratedSecurity,
        /// UserID, Password and InitialCatalog decide which server is reached, how the login is
        /// made and which database is enumerated.
        /// </summary>
        private SqlConnectionStringBuilder connectionStringBuilder = new SqlConnectionStringBuilder(); 
        /// <summary>
        /// Used only in Initialize, where it is handed the parsed connection string builder once
        /// for the server and once for the database.
        /// </summary>
        private RepositoryWrapper repoWrapper = new RepositoryWrapper(); 
        /// <summary>
        /// Null until Initialize builds it over sqlConnection; the other public methods read its
        /// Name and its collections, so Initialize has to have run successfully first.
        /// </summary>
        private Microsoft.SqlServer.Management.Smo.Server sqlServer = null;
        /// <summary>
        /// Built in Initialize from the DataSource of the connection string and carries the login
        /// settings; the SMO Server is created over it.
        /// </summary>
        private ServerConnection sqlConnection=null;
        /// <summary>
        /// Starts as a detached SMO Database object and is replaced in Initialize by the entry for
        /// the connection string's Initial Catalog; every enumeration, dependency walk and lookup
        /// afterwards uses its Name and collections.
        /// </summary>
        private Microsoft.SqlServer.Management.Smo.Database sqlDatabase = new Microsoft.SqlServer.Management.Smo.Database(); 
        /// <summary>
        /// Supplies the repository type id for each kind of object. EnumerateSQLServerDatabase,
        /// EnumerateDatabaseDependancies and ApplyCrossDbAndServerObjectMappings each call its
        /// Initialize with the current repository before reading any id from it.
        /// </summary>
        private RelationalEnumerator ReposSQLTypes = new RelationalEnumerator();
        /// <summary>
        /// Replaced by the repository passed to Initialize; every lookup, including those in
        /// GetObjectId and MapSQLServerSourceRelationalObject, goes to that one repository.
        /// </summary>
        private Repository repository = new Repository();

        /// <summary>
        /// Holds one working object at a time: every stored object starts with ResetWorkingObject
        /// and ends with UpdateObjectInRepository, whose returned id the code keeps as the parent
        /// id of the objects beneath. CreateMapping links two ids that are already stored.
        /// </summary>
        public MetadataMapper Mapper;
        /// <summary>
        /// Passed to every ResetWorkingObject call; its DataSource and Catalog are also the first
        /// two keys of every repository lookup in the dependency and mapping methods.
        /// </summary>
        public ScannerArguments ScanArgs;

        /// <summary>
        /// Incremented once after every UpdateObjectInRepository call in Initialize and
        /// EnumerateSQLServerDatabase, so it counts stored objects, not SMO objects skipped by the
        /// filters. Nothing in this class resets it, so it keeps growing across calls.
        /// </summary>
        public int ObjectCount { get; set; }

        /// <summary>
        /// Id returned when the instance was stored in Initialize. It parents the linked servers
        /// and the database, and it is part of the key that EnumerateDatabaseDependancies and
        /// ApplyCrossDbAndServerObjectMappings use to find the database again. It stays 0 until
        /// Initialize reaches that store.
        /// </summary>
        long _SQLServerInstanceNodeId = 0;

        /// <summary>
        /// Raw connection string kept from Initialize; ApplyCrossDbAndServerObjectMappings opens a
        /// plain ADO.NET connection with it, so its query reads the same Initial Catalog that the
        /// SMO side picked as sqlDatabase.
        /// </summary>
        string CurrentDbConnection;

        /// <summary>
        /// Does no work; the object becomes usable only after Mapper and ScanArgs are assigned and
        /// Initialize returns true.
        /// </summary>
        public SQLDBEnumerator()
        {
        }

        /// <summary>
        /// Connects to the server named in dbConnection, selects the database named by its Initial
        /// Catalog, stores the instance and each of its linked servers, and returns true, or false
        /// after writing the exception message to the console. The repository argument becomes the
        /// one every later call uses. On failure, fields assigned before the exception keep their
        /// new values and objects already stored are not undone by this method.
        /// </summary>
        public bool Initialize(Repository repository , string dbConnection)
        {
            // Text stored for a property whose value is null; each loop sets it back before every
            // property, so a null value is written as (Null) instead of inheriting the previous
            // property's text.
            String objValue = "(Null)";
            CurrentDbConnection = dbConnection;
            bool result = false;

            try
            {
                this.repository = repository; 

                connectionStringBuilder.Clear(); 
                // The same string is parsed once here; the server part feeds the SMO connection,
                // the credentials feed the login, and the catalog picks the database.
                connectionStringBuilder.ConnectionString = dbConnection;

                //Open a connection to the target SQL Server Instance that need to be crawled
                sqlConnection = new ServerConnection(connectionStringBuilder.DataSource);


                sqlConnection.ApplicationName = "SydeVel SQL Server BI Stack Metadata Adapter";

                // With integrated security the SMO connection logs in with the current Windows
                // identity; otherwise the user id and password parsed from the connection string
                // are used as a SQL Server login.
                if (connectionStringBuilder.IntegratedSecurity)
                {
                    sqlConnection.LoginSecure = true;
                }
                else
                {
                    sqlConnection.LoginSecure = false;
                    sqlConnection.Login = connectionStringBuilder.UserID;
                    sqlConnection.Password = connectionStringBuilder.Password;
                }


                // All later SMO reads, including the database lookup, the property loops and the
                // DependencyWalker in EnumerateDatabaseDependancies, go through this one Server
                // object.
                sqlServer = new Microsoft.SqlServer.Management.Smo.Server(sqlConnection);

                //Make Sure the Target SQL Server is added to DefaultRepository Metadata Services 
                repoWrapper.GetServer(connectionStringBuilder);
                repoWrapper.GetDatabase(connectionStringBuilder);

                // The database name comes from the Initial Catalog key of the same connection
                // string that ApplyCrossDbAndServerObjectMappings reopens later, so the SMO
                // enumeration and the dependency query both read one database.
                sqlDatabase = sqlServer.Databases[connectionStringBuilder.InitialCatalog]; 


                // A local type table, separate from the ReposSQLTypes field, gives the instance
                // and linked-server type ids; it has to be initialized with the repository before
                // those ids are read.
                RelationalEnumerator SQLServerEnumerator = new RelationalEnumerator();
                SQLServerEnumerator.Initialize(repository); 

                //Reset the Mapper to prepair for enumeration
                Mapper.ResetWorkingObject(ScanArgs);

                //This maps the name of the SQL Server Instance 
                Mapper.MapBaseProperties(sqlServer.Name, MetadataMapper.BaseProperties.ObjectName);

                // The instance is stored with ScanArgs.Catalog as its parent name and the literal
                // parent id below; the linked-server lookup further down searches with these same
                // two values, so an instance stored this way by another scan of that catalog can
                // be matched.
                Mapper.MapBaseProperties(ScanArgs.Catalog, MetadataMapper.BaseProperties.ObjectParent);


                Mapper.MapBaseProperties("1", MetadataMapper.BaseProperties.ObjectParentID);
                Mapper.MapBaseProperties(SQLServerEnumerator.SQLServerInstanceTypeId.ToString(), MetadataMapper.BaseProperties.ObjectType);

                // Reading the server properties can throw; the inner catch then stores one
                // placeholder property, so the instance object is still saved and the linked
                // servers are still enumerated. Properties mapped before the throw stay on the
                // working object.
                try
                {
                    // Each SMO property is stored under its own name with its value as text; for
                    // example a property whose Value is null is stored with the text (Null), and
                    // any other value through its ToString.
                    foreach (Property prop in sqlServer.Properties)
                    {
                        objValue = "(Null)";
                        if (prop.Value != null)
                            objValue = prop.Value.ToString();
                        Mapper.MapProperty(prop.Name, objValue, PropertyTypes.SourceProperty); 
                    }
                }
                catch (Exception)
                {
                    Mapper.MapProperty("Server Properties", "Unable to Retrieve Server Properties", PropertyTypes.SourceProperty);
                }
      
                //Map the Return Value from this SQL Server Instance can be used to parent all top level DB Objects like 
                //All Databases and Object not assosiated with Databases
                _SQLServerInstanceNodeId = Mapper.UpdateObjectInRepository();

                //To populate the Progress Form
                ObjectCount += 1;


                // Holds the id of the linked server stored in the current iteration; it becomes
                // the target of the mapping made for that linked server.
                long LinkedServerObjectId=0;

                //Enumerate the xLinkedServer Elements of the Server Object
                foreach (LinkedServer db in sqlServer.LinkedServers)
                {
                    // Reset per linked server so no field of the instance, or of the previous
                    // linked server, carries over into this one.
                    Mapper.ResetWorkingObject(ScanArgs);

                    Mapper.MapBaseProperties(db.Name, MetadataMapper.BaseProperties.ObjectName);

                    Mapper.MapBaseProperties(sqlServer.Name, MetadataMapper.BaseProperties.ObjectParent);

                    // Linked servers hang under the instance by the id returned when the instance
                    // was stored, not by the literal parent id the instance itself was stored
                    // with.
                    Mapper.MapBaseProperties(_SQLServerInstanceNodeId.ToString(), MetadataMapper.BaseProperties.ObjectParentID);

                    Mapper.MapBaseProperties(SQLServerEnumerator.SQLServerLinkedServerTypeID.ToString(), MetadataMapper.BaseProperties.ObjectType);

                    // The linked server's connection details are stored as plain source
                    // properties; its Data Source value is also the name looked up as a scanned
                    // instance below.
                    Mapper.MapProperty("Catalog", db.Catalog, PropertyTypes.SourceProperty);

                    Mapper.MapProperty("Data Source", db.DataSource, PropertyTypes.SourceProperty);

                    Mapper.MapProperty("Location", db.Location, PropertyTypes.SourceProperty);

                    Mapper.MapProperty("Product Name", db.ProductName, PropertyTypes.SourceProperty);

                    Mapper.MapProperty("Provider Name", db.ProviderName, PropertyTypes.SourceProperty);

                    Mapper.MapProperty("Link Server Urn", db.Urn, PropertyTypes.SourceProperty);

                    Mapper.MapProperty("Provider String", db.ProviderString, PropertyTypes.SourceProperty);

                    LinkedServerObjectId= Mapper.UpdateObjectInRepository();

                    //To populate the Progress Form
                    ObjectCount += 1;


                    // Looks for a stored instance whose name equals the linked server's data
                    // source, under the same parent name and literal parent id the instance above
                    // was stored with. For example, a linked server whose data source is SRV2
                    // matches an instance stored as SRV2 by a scan of the same catalog; when
                    // nothing matches, GetObjectId yields 0.
                    long MappedServer = GetObjectId(SQLServerEnumerator.SQLServerInstanceTypeId, ScanArgs.DataSource, ScanArgs.Catalog, db.DataSource, ScanArgs.Catalog, 1);

                    // The found instance is passed as the first id and the linked server as the
                    // second; one mapping is made per linked server, inside the loop.
                    Mapper.CreateMapping(MappedServer, LinkedServerObjectId, MetadataMapper.MappingTypes.SourceToTarget, "Linked Server Data Source");
                }

                // Reached only when the connection, the instance store and every linked server
                // succeeded; any exception before this jumps to the catch with result still false.
                result = true;

            }
            catch (Exception initError)
            {
                // Any failure in this method ends here, including a failed connection or a
                // linked-server property that cannot be read; the message goes to the console and
                // the method returns false.
                Console.WriteLine(String.Format("Could not initialize the Database Enumerator: {0}", initError.Message));
                result = false;
            }
            return result;
        }


        /// <summary>
        /// Stores the current database under the instance and then every kind of child object with
        /// its SMO properties, its extended properties and, for code objects, its body text. The
        /// database has to be stored first, because its returned id parents procedures, views,
        /// tables, synonyms, functions, rules and extended procedures, and each table's id in turn
        /// parents its columns, triggers, foreign keys, indexes and checks. It reads sqlServer,
        /// sqlDatabase and the instance id, so Initialize has to have run.
        /// </summary>
        public void EnumerateSQLServerDatabase()
        {

            String objValue = "(Null)";


            // A SystemException anywhere below ends the whole enumeration without any message;
            // objects stored before it are not undone, and ObjectCount reflects only those.
            try
            {
                // Loads the type ids read below from the repository that Initialize stored.
                ReposSQLTypes.Initialize(repository);

                //Reset the Mapper to prepair for enumeration
                Mapper.ResetWorkingObject(ScanArgs);
                // The database is stored by its plain name with the server name as parent name and
                // the instance id as parent id; EnumerateDatabaseDependancies later looks it up
                // with exactly these three values.
                Mapper.MapBaseProperties(sqlDatabase.Name, MetadataMapper.BaseProperties.ObjectName);
                Mapper.MapBaseProperties(sqlServer.Name, MetadataMapper.BaseProperties.ObjectParent);
                Mapper.MapBaseProperties(_SQLServerInstanceNodeId.ToString(), MetadataMapper.BaseProperties.ObjectParentID);


                // The database type id set here is also the one EnumerateDatabaseDependancies and
                // ApplyCrossDbAndServerObjectMappings search under, so it has to stay the same in
                // all three places.
                Mapper.MapBaseProperties(ReposSQLTypes.SQLServerDatabaseTypeId.ToString(), MetadataMapper.BaseProperties.ObjectType); 

                // Every SMO property of the database is stored under its own name; a null value is
                // written as (Null).
                foreach (Property prop in sqlDatabase.Properties)
                {
                    objValue = "(Null)";
                    if (prop.Value != null)
                        objValue = prop.Value.ToString();
                    Mapper.MapProperty(prop.Name, objValue, PropertyTypes.SourceProperty); 
                }

                // Every extended property is recorded as a source property, and one named
                // MS_Description additionally becomes the object description. The same rule is
                // applied to every object kind below, down to the extended procedures.
                foreach (ExtendedProperty ep in sqlDatabase.ExtendedProperties)
                {
                    Mapper.MapProperty(ep.Name.ToString(), ep.Value.ToString(), PropertyTypes.SourceProperty);

                    if (ep.Name == "MS_Description")
                    {
                        Mapper.MapBaseProperties(ep.Value.ToString(), MetadataMapper.BaseProperties.ObjectDescription);
                    }
                    else
                    {
                        Mapper.MapProperty(ep.Name, ep.Value.ToString(), PropertyTypes.SourceProperty);


                    }
                }

                //Identify and Map The Object and its properties on Mapper
                long MappedDatabaseObjectID = Mapper.UpdateObjectInRepository();

                //To populate the Progress Form
                ObjectCount += 1;


                //=====================================================================================
                //Enumerate the StoredProcedures in this database and create all its properties in repository

                string CurrentDatabase = sqlDatabase.Name;
                // Set per procedure by the three name tests below and read by the store condition.
                bool bIsQueryObect = false; 

                foreach (StoredProcedure sp in sqlDatabase.StoredProcedures)
                {
                    // Reset for every procedure, so one skipped procedure does not cause the next
                    // one to be skipped as well.
                    bIsQueryObect = false;

                    //Quick Fix To Eliminate Excessive troublshotting metadate I dont need 
                    if (sp.Name.Contains("sp_MSupd_")) bIsQueryObect = true;
                    if (sp.Name.Contains("sp_MSins_")) bIsQueryObect = true;
                    if (sp.Name.Contains("sp_MSdel_")) bIsQueryObect = true;


                    // A procedure is stored only if it is not a system object and matched none of
                    // the three patterns. The tests use Contains, so a pattern anywhere in the
                    // name counts: sp_MSins_dboOrders is skipped, and so is a user procedure whose
                    // name carries one of the patterns in the middle.
                    if (!sp.IsSystemObject && !bIsQueryObect)
                    {

                        //Reset the Mapper to prepair for enumeration
                        Mapper.ResetWorkingObject(ScanArgs);

                        // An encrypted definition cannot be read, so a fixed marker goes into the
                        // comments field and no body is stored; otherwise the full text body
                        // becomes the object body.
                        if (sp.IsEncrypted)
                        {
                            Mapper.MapBaseProperties("THIS STORED PROCEDURE IS ENCRYPTED!", MetadataMapper.BaseProperties.ObjectComments);


                        }
                        else
                        {
                            Mapper.MapBaseProperties(sp.TextBody, MetadataMapper.BaseProperties.ObjectBody);
                        }


                        // Code and table objects are named schema.name, for example dbo.GetOrders;
                        // the dependency passes rebuild this same form from SMO URN attributes to
                        // find them again, so changing the format here would break those lookups.
                        Mapper.MapBaseProperties(sp.Schema + "." + sp.Name, MetadataMapper.BaseProperties.ObjectName);
                        Mapper.MapBaseProperties(CurrentDatabase, MetadataMapper.BaseProperties.ObjectParent);
                        // The database's stored id and name together key this object; the
                        // dependency passes search with the same pair, taken from the database
                        // object they look up first.
                        Mapper.MapBaseProperties(MappedDatabaseObjectID.ToString(), MetadataMapper.BaseProperties.ObjectParentID);


                        // The stored procedure type id set here is the one the dependency passes
                        // and ApplyCrossDbAndServerObjectMappings search under for procedures.
                        Mapper.MapBaseProperties(ReposSQLTypes.SQLServerStoredProcTypeId.ToString(), MetadataMapper.BaseProperties.ObjectType);


                        // All properties are read, but only those other than TextBody and Text are
                        // stored.
                        foreach (Property prop in sp.Properties)
                        {
                            objValue = "(Null)";

                            if (prop.Value != null)
                            { 
                                objValue = prop.Value.ToString(); 
                            } 

                            // TextBody and Text are left out because the definition is already
                            // held as the object body, or replaced by the marker for an encrypted
                            // procedure.
                            if (prop.Name != "TextBody" && prop.Name != "Text")
                            {
                                Mapper.MapProperty(prop.Name, objValue, PropertyTypes.SourceProperty); 
                            }

 
                        }

                        // Extended properties follow the same MS_Description rule as for the
                        // database.
                        foreach (ExtendedProperty ep in sp.ExtendedProperties)
                        {
                            Mapper.MapProperty(ep.Name.ToString(), ep.Value.ToString(), PropertyTypes.SourceProperty);

                            if (ep.Name == "MS_Description")
                            {
                                Mapper.MapBaseProperties(ep.Value.ToString(), MetadataMapper.BaseProperties.ObjectDescription);
                            }
                            else
                            {
                                Mapper.MapProperty(ep.Name, ep.Value.ToString(), PropertyTypes.SourceProperty);


                            }
                        }

                        // The procedure's own id is kept because it parents the procedure's
                        // parameters below.
                        long MappedStoreProcObjectID = Mapper.UpdateObjectInRepository();

                        //To populate the Progress Form
                        ObjectCount += 1;

                        //Res the Mapper for the parameter enumeration
                        foreach (StoredProcedureParameter spArg in sp.Parameters)
                        {
                            //Reset the Mapper to prepair for enumeration
                            Mapper.ResetWorkingObject(ScanArgs);

                            // Parameters keep their plain SMO name, for example @CustomerId, while
                            // their parent name is the procedure's schema-qualified name and their
                            // parent id the procedure's stored id.
                            Mapper.MapBaseProperties(spArg.Name, MetadataMapper.BaseProperties.ObjectName);
                            Mapper.MapBaseProperties(sp.Schema + "." + sp.Name, MetadataMapper.BaseProperties.ObjectParent);
                            Mapper.MapBaseProperties(MappedStoreProcObjectID.ToString(), MetadataMapper.BaseProperties.ObjectParentID);

                            // Parameters get their own type id, separate from the procedure type
                            // id, so the dependency passes never match a parameter when they look
                            // up a procedure.
                            Mapper.MapBaseProperties(ReposSQLTypes.SQLServerStoredProcParamTypeId.ToString(), MetadataMapper.BaseProperties.ObjectType);

                            // Parameters have no body, so every property is stored and none is
                            // filtered out.
                            foreach (Property prop in spArg.Properties)
                            {
                                objValue = "(Null)";
                                if (prop.Value != null)
                                {
                                    objValue = prop.Value.ToString();
                                }

                                Mapper.MapProperty(prop.Name, objValue, PropertyTypes.SourceProperty);
                            }

                            foreach (ExtendedProperty ep in spArg.ExtendedProperties)
                            {
                                Mapper.MapProperty(ep.Name.ToString(), ep.Value.ToString(), PropertyTypes.SourceProperty);

                                if (ep.Name == "MS_Description")
                                {
                                    Mapper.MapBaseProperties(ep.Value.ToString(), MetadataMapper.BaseProperties.ObjectDescription);
                                }
                                else
                                {
                                    Mapper.MapProperty(ep.Name, ep.Value.ToString(), PropertyTypes.SourceProperty);


                                }
                            }


                            // A parameter's id is not kept, since nothing is stored beneath a
                            // parameter.
                            Mapper.UpdateObjectInRepository();

                            //To populate the Progress Form
                            ObjectCount += 1;
                        }


                    }

                }


                // Views follow the same pattern as procedures but without name-pattern filtering;
                // only system views are skipped.
                foreach (View sqlView in sqlDatabase.Views)
                {
                    if (!sqlView.IsSystemObject)
                    {
                        //Reset the Mapper to prepair for Column enumeration
                        Mapper.ResetWorkingObject(ScanArgs);


                        // The same marker-or-body rule as for procedures applies: an encrypted
                        // view stores the marker as its comments and no body.
                        if (sqlView.IsEncrypted)
                        {
                            Mapper.MapBaseProperties("THIS VIEW IS ENCRYPTED!", MetadataMapper.BaseProperties.ObjectComments);


                        }
                        else
                        {
                            Mapper.MapBaseProperties(sqlView.TextBody, MetadataMapper.BaseProperties.ObjectBody);
                        }


                        // Stored as schema.name, for example dbo.OrderSummary, under the database;
                        // the view dependency pass finds the view again by this form.
                        Mapper.MapBaseProperties(sqlView.Schema + "." + sqlView.Name, MetadataMapper.BaseProperties.ObjectName);
                        Mapper.MapBaseProperties(CurrentDatabase, MetadataMapper.BaseProperties.ObjectParent);
                        Mapper.MapBaseProperties(MappedDatabaseObjectID.ToString(), MetadataMapper.BaseProperties.ObjectParentID);



                        Mapper.MapBaseProperties(ReposSQLTypes.SQLServerViewTypeId.ToString(), MetadataMapper.BaseProperties.ObjectType);

                        foreach (Property prop in sqlView.Properties)
                        {
                            objValue = "(Null)";

                            if (prop.Value != null)
                            {
                                objValue = prop.Value.ToString();
                            }

                            // As for procedures, TextBody and Text are withheld because the
                            // definition is already held as the body or replaced by the marker.
                            if (prop.Name != "TextBody" && prop.Name != "Text")
                            {
                                Mapper.MapProperty(prop.Name, objValue, PropertyTypes.SourceProperty);
                            }


                        }

                        foreach (ExtendedProperty ep in sqlView.ExtendedProperties)
                        {
                            Mapper.MapProperty(ep.Name.ToString(), ep.Value.ToString(), PropertyTypes.SourceProperty);

                            if (ep.Name == "MS_Description")
                            {
                                Mapper.MapBaseProperties(ep.Value.ToString(), MetadataMapper.BaseProperties.ObjectDescription);
                            }
                            else
                            {
                                Mapper.MapProperty(ep.Name, ep.Value.ToString(), PropertyTypes.SourceProperty);


                            }
                        }

                        // Kept because it parents the view's columns.
                        long MappedViewObjectID = Mapper.UpdateObjectInRepository();

                        //To populate the Progress Form
                        ObjectCount += 1;

                        // Each view column is stored under the view with the view-column type id,
                        // which is distinct from the table-column type id used for table columns
                        // below.
                        foreach (Column column in sqlView.Columns)
                        {
                            //Reset the Mapper to prepair for Column enumeration
                            Mapper.ResetWorkingObject(ScanArgs);

                            Mapper.MapBaseProperties(column.Name, MetadataMapper.BaseProperties.ObjectName);
                            Mapper.MapBaseProperties(sqlView.Schema + "." + sqlView.Name, MetadataMapper.BaseProperties.ObjectParent);
                            // View columns point at the view's stored id, so two views with the
                            // same column name still give separate children.
                            Mapper.MapBaseProperties(MappedViewObjectID.ToString(), MetadataMapper.BaseProperties.ObjectParentID); 

                            Mapper.MapBaseProperties(ReposSQLTypes.SQLServerViewColumnTypeId.ToString(), MetadataMapper.BaseProperties.ObjectType);

                            foreach (Property prop in column.Properties)
                            {
                                objValue = "(Null)";

                                if (prop.Value != null)
                                {
                                    objValue = prop.Value.ToString();
                                }

                                Mapper.MapProperty(prop.Name, objValue, PropertyTypes.SourceProperty);
                            }

                            foreach (ExtendedProperty ep in column.ExtendedProperties)
                            {
                                Mapper.MapProperty(ep.Name.ToString(), ep.Value.ToString(), PropertyTypes.SourceProperty);

                                if (ep.Name == "MS_Description")
                                {
                                    Mapper.MapBaseProperties(ep.Value.ToString(), MetadataMapper.BaseProperties.ObjectDescription);
                                }
                                else
                                {
                                    Mapper.MapProperty(ep.Name, ep.Value.ToString(), PropertyTypes.SourceProperty);


                                }
                            }


                            Mapper.UpdateObjectInRepository();


                            //To populate the Progress Form
                            ObjectCount += 1;

                        }

                    }
                }
                //=====================================================================================
                //Enumerate the Tables in this database and create all its properties in repository


                foreach (Table sqlTable in sqlDatabase.Tables)
                {

                  // Only non-system tables are stored. Tables have no body text, so nothing is
                  // written as body or comments and no property is filtered out.
                  if (!sqlTable.IsSystemObject)
                    {

                        //Reset the Mapper to prepair for Column enumeration
                        Mapper.ResetWorkingObject(ScanArgs);

                        // Stored as schema.name under the database, for example dbo.Orders; the
                        // table dependency pass finds it again as Schema plus a dot plus Name from
                        // the walker's URN.
                        Mapper.MapBaseProperties(sqlTable.Schema + "." + sqlTable.Name, MetadataMapper.BaseProperties.ObjectName);
                        Mapper.MapBaseProperties(CurrentDatabase, MetadataMapper.BaseProperties.ObjectParent);
                        Mapper.MapBaseProperties(MappedDatabaseObjectID.ToString(), MetadataMapper.BaseProperties.ObjectParentID);

                        // The table type id set here is also used by
                        // ApplyCrossDbAndServerObjectMappings for every reference its query labels
                        // TABLE.
                        Mapper.MapBaseProperties(ReposSQLTypes.SQLServerTableTypeId.ToString(), MetadataMapper.BaseProperties.ObjectType);

                        foreach (Property prop in sqlTable.Properties)
                        {
                            objValue = "(Null)";

                            if (prop.Value != null)
                            {
                                objValue = prop.Value.ToString();
                            }

                            Mapper.MapProperty(prop.Name , objValue, PropertyTypes.SourceProperty);
                        }

                        foreach (ExtendedProperty ep in sqlTable.ExtendedProperties)
                        {
                            Mapper.MapProperty(ep.Name.ToString(), ep.Value.ToString(), PropertyTypes.SourceProperty);

                            if (ep.Name == "MS_Description")
                            {
                                Mapper.MapBaseProperties(ep.Value.ToString(), MetadataMapper.BaseProperties.ObjectDescription);
                            }
                            else
                            {
                                Mapper.MapProperty(ep.Name, ep.Value.ToString(), PropertyTypes.SourceProperty);


                            }
                        }

                        // Kept because it parents the table's columns, triggers, foreign keys,
                        // indexes and check constraints.
                        long MappedTableObjectID = Mapper.UpdateObjectInRepository();

                        //To populate the Progress Form
                        ObjectCount += 1;

                        // Now enumerate the Columns properties and the Object to CrawlTable to CrawlMetadataTable.MetadataRepository.ObjectCrawlList
                        foreach (Column column in sqlTable.Columns)
                        {
                            //Reset the Mapper to prepair for Column enumeration
                            Mapper.ResetWorkingObject(ScanArgs);

                            // Columns keep plain names; their parent name is the table's
                            // schema-qualified name and their parent id the table's stored id.
                            Mapper.MapBaseProperties(column.Name, MetadataMapper.BaseProperties.ObjectName);
                            Mapper.MapBaseProperties(sqlTable.Schema + "." + sqlTable.Name, MetadataMapper.BaseProperties.ObjectParent);
                            Mapper.MapBaseProperties(MappedTableObjectID.ToString(), MetadataMapper.BaseProperties.ObjectParentID);
                            
                            Mapper.MapBaseProperties(ReposSQLTypes.SQLServerTableColumnTypeId.ToString(), MetadataMapper.BaseProperties.ObjectType);

                            // Every column property is stored, with a null value written as
                            // (Null).
                            foreach (Property prop in column.Properties)
                            {
                                objValue = "(Null)";

                                if (prop.Value != null)
                                {
                                    objValue = prop.Value.ToString();
                                }

                                Mapper.MapProperty(prop.Name, objValue, PropertyTypes.SourceProperty);
                            }

                            foreach (ExtendedProperty ep in column.ExtendedProperties)
                            {
                                Mapper.MapProperty(ep.Name.ToString(), ep.Value.ToString(), PropertyTypes.SourceProperty);

                                if (ep.Name == "MS_Description")
                                {
                                    Mapper.MapBaseProperties(ep.Value.ToString(), MetadataMapper.BaseProperties.ObjectDescription);
                                }
                                else
                                {
                                    Mapper.MapProperty(ep.Name, ep.Value.ToString(), PropertyTypes.SourceProperty);


                                }
                            }

                            // Column ids are not kept, since nothing is stored beneath a column.
                            Mapper.UpdateObjectInRepository();

                            //To populate the Progress Form
                            ObjectCount += 1;
                        }

                        //Enumerate the Table Triggers and Properties
                        foreach (Trigger sqlTrigger in sqlTable.Triggers)
                        {
                            // Reset per trigger so nothing from the last column or trigger carries
                            // over.
                            Mapper.ResetWorkingObject(ScanArgs);

                            // Triggers are stored by plain name under the table, not
                            // schema-qualified like the table itself.
                            Mapper.MapBaseProperties(sqlTrigger.Name, MetadataMapper.BaseProperties.ObjectName);
                            Mapper.MapBaseProperties(sqlTable.Schema + "." + sqlTable.Name, MetadataMapper.BaseProperties.ObjectParent);
                            Mapper.MapBaseProperties(MappedTableObjectID.ToString(), MetadataMapper.BaseProperties.ObjectParentID);

                            Mapper.MapBaseProperties(ReposSQLTypes.SQLServerTriggerTypeId.ToString(), MetadataMapper.BaseProperties.ObjectType);
                            // As for procedures and views, an encrypted body cannot be read, so
                            // a fixed marker is stored as the comment instead.
                            if (sqlTrigger.IsEncrypted)
                            {
                                Mapper.MapBaseProperties("THIS TRIGGER IS ENCRYPTED!", MetadataMapper.BaseProperties.ObjectComments);
                            }
                            else
                            {
                                Mapper.MapBaseProperties(sqlTrigger.TextBody, MetadataMapper.BaseProperties.ObjectBody);
                            }

                            foreach (Property prop in sqlTrigger.Properties)
                            {
                                objValue = "(Null)";

                                if (prop.Value != null)
                                {
                                    objValue = prop.Value.ToString();
                                }

                                // Only TextBody is withheld here; a property named Text, if the
                                // trigger exposes one, is stored as a source property, unlike in
                                // the procedure, view, function and rule loops.
                                if (prop.Name != "TextBody")
                                {
                                    Mapper.MapProperty(prop.Name, objValue, PropertyTypes.SourceProperty);
                                }
                            }

                            foreach (ExtendedProperty ep in sqlTrigger.ExtendedProperties)
                            {
                                Mapper.MapProperty(ep.Name.ToString(), ep.Value.ToString(), PropertyTypes.SourceProperty);

                                if (ep.Name == "MS_Description")
                                {
                                    Mapper.MapBaseProperties(ep.Value.ToString(), MetadataMapper.BaseProperties.ObjectDescription);
                                }
                                else
                                {
                                    Mapper.MapProperty(ep.Name, ep.Value.ToString(), PropertyTypes.SourceProperty);


                                }
                            }
                            // Trigger ids are not kept, since nothing is stored beneath a trigger.
                            Mapper.UpdateObjectInRepository();

                            //To populate the Progress Form
                            ObjectCount += 1;
                        }

                        //Enumerate the Table Constraints and Properties

                        foreach (ForeignKey sqlForeKey in sqlTable.ForeignKeys)
                        {
                            //Reset the Mapper to prepair for Column enumeration
                            Mapper.ResetWorkingObject(ScanArgs);

                            // Foreign keys are stored by constraint name under the table; no
                            // mapping to the referenced table is created here, so that link exists
                            // only as the key's SMO properties.
                            Mapper.MapBaseProperties(sqlForeKey.Name, MetadataMapper.BaseProperties.ObjectName);
                            Mapper.MapBaseProperties(sqlTable.Schema + "." + sqlTable.Name, MetadataMapper.BaseProperties.ObjectParent);
                            Mapper.MapBaseProperties(MappedTableObjectID.ToString(), MetadataMapper.BaseProperties.ObjectParentID);


                            // Foreign keys get their own type id, so a key and a table with the
                            // same name under one database stay separate objects.
                            Mapper.MapBaseProperties(ReposSQLTypes.SQLServerForeignKeyTypeId.ToString(), MetadataMapper.BaseProperties.ObjectType);

                            foreach (Property prop in sqlForeKey.Properties)
                            {
                                objValue = "(Null)";

                                if (prop.Value != null)
                                {
                                    objValue = prop.Value.ToString();
                                }

                                Mapper.MapProperty(prop.Name, objValue, PropertyTypes.SourceProperty);
                            }

                            foreach (ExtendedProperty ep in sqlForeKey.ExtendedProperties)
                            {
                                Mapper.MapProperty(ep.Name.ToString(), ep.Value.ToString(), PropertyTypes.SourceProperty);

                                if (ep.Name == "MS_Description")
                                {
                                    Mapper.MapBaseProperties(ep.Value.ToString(), MetadataMapper.BaseProperties.ObjectDescription);
                                }
                                else
                                {
                                    Mapper.MapProperty(ep.Name, ep.Value.ToString(), PropertyTypes.SourceProperty);


                                }
                            }
                            Mapper.UpdateObjectInRepository();

                            //To populate the Progress Form
                            ObjectCount += 1;
                        }

                        //Enumerate the Table Indexes and Properties
                        foreach (Index sqlIndex in sqlTable.Indexes)
                        {
                            //Reset the Mapper to prepair for Column enumeration
                            Mapper.ResetWorkingObject(ScanArgs);

                            // Indexes are stored by name under the table, each with the index type
                            // id and all its SMO properties.
                            Mapper.MapBaseProperties(sqlIndex.Name, MetadataMapper.BaseProperties.ObjectName);
                            Mapper.MapBaseProperties(sqlTable.Schema + "." + sqlTable.Name, MetadataMapper.BaseProperties.ObjectParent);
                            Mapper.MapBaseProperties(MappedTableObjectID.ToString(), MetadataMapper.BaseProperties.ObjectParentID);

                            Mapper.MapBaseProperties(ReposSQLTypes.SQLServerIndexTypeId.ToString(), MetadataMapper.BaseProperties.ObjectType);

                            foreach (Property prop in sqlIndex.Properties)
                            {
                                objValue = "(Null)";

                                if (prop.Value != null)
                                {
                                    objValue = prop.Value.ToString();
                                }

                                // Every index property is stored, with a null value written as
                                // (Null).
                                Mapper.MapProperty(prop.Name, objValue, PropertyTypes.SourceProperty);
                            }

                            foreach (ExtendedProperty ep in sqlIndex.ExtendedProperties)
                            {
                                Mapper.MapProperty(ep.Name.ToString(), ep.Value.ToString(), PropertyTypes.SourceProperty);

                                if (ep.Name == "MS_Description")
                                {
                                    Mapper.MapBaseProperties(ep.Value.ToString(), MetadataMapper.BaseProperties.ObjectDescription);
                                }
                                else
                                {
                                    Mapper.MapProperty(ep.Name, ep.Value.ToString(), PropertyTypes.SourceProperty);


                                }
                            }

                            // Index ids are not kept, since nothing is stored beneath an index.
                            Mapper.UpdateObjectInRepository();


                            //To populate the Progress Form
                            ObjectCount += 1;
                        }

                        //Enumerate the CheckConstraints

                        foreach (Check sqlCheck in sqlTable.Checks)
                        {
                            //Reset the Mapper to prepair for Column enumeration
                            Mapper.ResetWorkingObject(ScanArgs);


                            // Check constraints are stored by name under the table with the
                            // check-constraint type id, and their details arrive only through the
                            // properties loop.
                            Mapper.MapBaseProperties(sqlCheck.Name, MetadataMapper.BaseProperties.ObjectName);
                            Mapper.MapBaseProperties(sqlTable.Schema + "." + sqlTable.Name, MetadataMapper.BaseProperties.ObjectParent);
                            Mapper.MapBaseProperties(MappedTableObjectID.ToString(), MetadataMapper.BaseProperties.ObjectParentID);

                            Mapper.MapBaseProperties(ReposSQLTypes.SQLServerCheckConstraintTypeId.ToString(), MetadataMapper.BaseProperties.ObjectType);


                            foreach (Property prop in sqlCheck.Properties)
                            {
                                objValue = "(Null)";

                                if (prop.Value != null)
                                {
                                    objValue = prop.Value.ToString();
                                }

                                Mapper.MapProperty(prop.Name, objValue, PropertyTypes.SourceProperty);
                            }

                            foreach (ExtendedProperty ep in sqlCheck.ExtendedProperties)
                            {
                                Mapper.MapProperty(ep.Name.ToString(), ep.Value.ToString(), PropertyTypes.SourceProperty);

                                if (ep.Name == "MS_Description")
                                {
                                    Mapper.MapBaseProperties(ep.Value.ToString(), MetadataMapper.BaseProperties.ObjectDescription);
                                }
                                else
                                {
                                    Mapper.MapProperty(ep.Name, ep.Value.ToString(), PropertyTypes.SourceProperty);


                                }
                            }
                            // Check ids are not kept, since nothing is stored beneath a check
                            // constraint.
                            Mapper.UpdateObjectInRepository();

                            //To populate the Progress Form
                            ObjectCount += 1;
                        }



                    }
                }
                //=====================================================================================
                // Enumerate the Synonyms in this database and create all its properties in repository
                //========================================================


                foreach (Synonym sqlSynonym in sqlDatabase.Synonyms)
                {
                    //Reset the Mapper to prepair for Column enumeration
                    Mapper.ResetWorkingObject(ScanArgs);

                    // Synonyms are not filtered by IsSystemObject; every synonym in the database
                    // is stored as schema.name under it.
                    Mapper.MapBaseProperties(sqlSynonym.Schema + "." + sqlSynonym.Name, MetadataMapper.BaseProperties.ObjectName);
                    Mapper.MapBaseProperties(CurrentDatabase, MetadataMapper.BaseProperties.ObjectParent);
                    Mapper.MapBaseProperties(MappedDatabaseObjectID.ToString(), MetadataMapper.BaseProperties.ObjectParentID);


                    // The synonym type id set here is what the dependency passes search under when
                    // a walked node's URN type is Synonym.
                    Mapper.MapBaseProperties(ReposSQLTypes.SQLServerSynonymTypeId.ToString(), MetadataMapper.BaseProperties.ObjectType);

                    foreach (Property prop in sqlSynonym.Properties)
                    {
                        objValue = "(Null)";

                        if (prop.Value != null)
                        {
                            objValue = prop.Value.ToString();
                        }

                        // Every synonym property is stored, with a null value written as (Null).
                        Mapper.MapProperty(prop.Name, objValue, PropertyTypes.SourceProperty);
                    }

                    foreach (ExtendedProperty ep in sqlSynonym.ExtendedProperties)
                    {
                        Mapper.MapProperty(ep.Name.ToString(), ep.Value.ToString(), PropertyTypes.SourceProperty);

                        if (ep.Name == "MS_Description")
                        {
                            Mapper.MapBaseProperties(ep.Value.ToString(), MetadataMapper.BaseProperties.ObjectDescription);
                        }
                        else
                        {
                            Mapper.MapProperty(ep.Name, ep.Value.ToString(), PropertyTypes.SourceProperty);


                        }
                    }

                    // Synonym ids are not kept, since nothing is stored beneath a synonym.
                    Mapper.UpdateObjectInRepository();

                    //To populate the Progress Form
                    ObjectCount += 1;
                }



                //=====================================================================================
                //Enumerate the Scalar UserDefinedFunctions  in this database and create all its properties in repository
                //========================================================
                foreach (UserDefinedFunction udf in sqlDatabase.UserDefinedFunctions)
                {
                    // Only user functions are stored, all under one function type id whatever kind
                    // of function they are; the dependency passes look every function up with that
                    // same id.
                    if (!udf.IsSystemObject)
                    {
                        //Reset the Mapper to prepair for enumeration
                        Mapper.ResetWorkingObject(ScanArgs);

                        // As for procedures and views, an encrypted body cannot be read, so a
                        // fixed marker is stored as the comment instead.
                        if (udf.IsEncrypted)
                        {
                            Mapper.MapBaseProperties("THIS FUNCTION IS ENCRYPTED!", MetadataMapper.BaseProperties.ObjectComments);
                        }
                        else
                        {
                            Mapper.MapBaseProperties(udf.TextBody, MetadataMapper.BaseProperties.ObjectBody);
                        }
                        // Function names use schema.name like procedures; the default branch of
                        // each dependency pass checks this collection when the walker does not
                        // label a dependency as a function.
                        Mapper.MapBaseProperties(udf.Schema + "." + udf.Name, MetadataMapper.BaseProperties.ObjectName);
                        Mapper.MapBaseProperties(CurrentDatabase, MetadataMapper.BaseProperties.ObjectParent);
                        Mapper.MapBaseProperties(MappedDatabaseObjectID.ToString(), MetadataMapper.BaseProperties.ObjectParentID);

                        Mapper.MapBaseProperties(ReposSQLTypes.SQLServerUserDefinedFunctionTypeId.ToString(), MetadataMapper.BaseProperties.ObjectType);

                        foreach (Property prop in udf.Properties)
                        {
                            objValue = "(Null)";
                            if (prop.Value != null)
                                objValue = prop.Value.ToString();

                            // TextBody and Text are withheld because the definition is already
                            // held as the body or replaced by the encryption marker.
                            if ((prop.Name != "TextBody") && (prop.Name != "Text"))
                            {
                                Mapper.MapProperty(prop.Name, objValue, PropertyTypes.SourceProperty);
                            }

                        }

                        foreach (ExtendedProperty ep in udf.ExtendedProperties)
                        {
                            Mapper.MapProperty(ep.Name.ToString(), ep.Value.ToString(), PropertyTypes.SourceProperty);

                            if (ep.Name == "MS_Description")
                            {
                                Mapper.MapBaseProperties(ep.Value.ToString(), MetadataMapper.BaseProperties.ObjectDescription);
                            }
                            else
                            {
                                Mapper.MapProperty(ep.Name, ep.Value.ToString(), PropertyTypes.SourceProperty);


                            }
                        }

                        // Function ids are not kept, since nothing is stored beneath a function.
                        Mapper.UpdateObjectInRepository();

                        //To populate the Progress Form
                        ObjectCount += 1;

                    }


                }

                //=====================================================================================
                //Enumerate the Rules in this database and create all its properties in repository
                //========================================================
                foreach (Rule dr in sqlDatabase.Rules)
                {
                    //Reset the Mapper to prepair for enumeration
                    Mapper.ResetWorkingObject(ScanArgs);

                    // Rules get no encryption test and no system-object test here: every rule in
                    // the database is stored, always with its text body.
                    Mapper.MapBaseProperties(dr.TextBody, MetadataMapper.BaseProperties.ObjectBody);
                    // Rules are named schema.name like the other database-level objects.
                    Mapper.MapBaseProperties(dr.Schema + "." + dr.Name, MetadataMapper.BaseProperties.ObjectName);
                    Mapper.MapBaseProperties(CurrentDatabase, MetadataMapper.BaseProperties.ObjectParent);
                    Mapper.MapBaseProperties(MappedDatabaseObjectID.ToString(), MetadataMapper.BaseProperties.ObjectParentID);

                    Mapper.MapBaseProperties(ReposSQLTypes.SQLServerRuleTypeId.ToString(), MetadataMapper.BaseProperties.ObjectType);

                    foreach (Property prop in dr.Properties)
                    {
                        objValue = "(Null)";
                        if (prop.Value != null)
                            objValue = prop.Value.ToString();

                        // TextBody and Text are withheld because the text body is already stored
                        // as the object body.
                        if ((prop.Name != "TextBody") && (prop.Name != "Text"))
                        {
                            Mapper.MapProperty(prop.Name, objValue, PropertyTypes.SourceProperty);
                        }
                    }

                    foreach (ExtendedProperty ep in dr.ExtendedProperties)
                    {
                        Mapper.MapProperty(ep.Name.ToString(), ep.Value.ToString(), PropertyTypes.SourceProperty);

                        if (ep.Name == "MS_Description")
                        {
                            Mapper.MapBaseProperties(ep.Value.ToString(), MetadataMapper.BaseProperties.ObjectDescription);
                        }
                        else
                        {
                            Mapper.MapProperty(ep.Name, ep.Value.ToString(), PropertyTypes.SourceProperty);


                        }
                    }

                    // Rule ids are not kept, since nothing is stored beneath a rule.
                    Mapper.UpdateObjectInRepository();

                    //To populate the Progress Form
                    ObjectCount += 1;
                }


                //=====================================================================================
                //Enumerate the ExtendedStoredProcedures in this database and create all its properties in repository
                //========================================================

                foreach (ExtendedStoredProcedure edp in sqlDatabase.ExtendedStoredProcedures)
                {
                    // System extended procedures are skipped; the rest have no body, so only their
                    // name, parent, type and properties are stored.
                    if (!edp.IsSystemObject)
                    {
                        //Reset the Mapper to prepair for enumeration
                        Mapper.ResetWorkingObject(ScanArgs);

                        // Stored as schema.name under the database like procedures, but with their
                        // own type id, so the dependency passes never resolve them as ordinary
                        // procedures.
                        Mapper.MapBaseProperties(edp.Schema + "." + edp.Name, MetadataMapper.BaseProperties.ObjectName);
                        Mapper.MapBaseProperties(CurrentDatabase, MetadataMapper.BaseProperties.ObjectParent);
                        Mapper.MapBaseProperties(MappedDatabaseObjectID.ToString(), MetadataMapper.BaseProperties.ObjectParentID);

                        Mapper.MapBaseProperties(ReposSQLTypes.SQLServerExtendedProcTypeId.ToString(), MetadataMapper.BaseProperties.ObjectType);

                        foreach (Property prop in edp.Properties)
                        {
                            objValue = "(Null)";
                            if (prop.Value != null)
                                objValue = prop.Value.ToString();

                            // Every property is stored, with a null value written as (Null).
                            Mapper.MapProperty(prop.Name, objValue, PropertyTypes.SourceProperty);
                        }

                        foreach (ExtendedProperty ep in edp.ExtendedProperties)
                        {
                            Mapper.MapProperty(ep.Name.ToString(), ep.Value.ToString(), PropertyTypes.SourceProperty);

                            if (ep.Name == "MS_Description")
                            {
                                Mapper.MapBaseProperties(ep.Value.ToString(), MetadataMapper.BaseProperties.ObjectDescription);
                            }
                            else
                            {
                                Mapper.MapProperty(ep.Name, ep.Value.ToString(), PropertyTypes.SourceProperty);


                            }
                        }

                        // The last object kind stored; after this loop the method returns with
                        // every stored object counted in ObjectCount.
                        Mapper.UpdateObjectInRepository();

                        //To populate the Progress Form
                        ObjectCount += 1;

                    }

                }



            }
            catch (SystemException )
            {
                //Normally Access Errors When Secondary Database is a Remote Source   
            }
        }


        /// <summary>
        /// Links stored objects through SMO's DependencyWalker in four passes, over tables, views,
        /// procedures and functions. Each pass gathers the non-system objects of one kind, asks the
        /// walker for their Children, and for each direct child of each top node looks both ends up
        /// in the repository; only a child that resolves to an id above 0 is mapped. In the table
        /// pass the table is the first id given to CreateMapping; in the other three the related
        /// object comes first and the walked object second.
        /// </summary>
        public void EnumerateDatabaseDependancies()
        {
            try
            {
                // Loads the type ids, since every lookup below searches by type.
                ReposSQLTypes.Initialize(repository);


                //This code will discover all the dependances in the system
                DependencyWalker sqlDependance = new DependencyWalker(sqlServer);

                // Reused by all four passes; it is cleared before each later pass so objects of
                // the previous kind are not walked again.
                List<SqlSmoObject> DependancyList = new List<SqlSmoObject>();
                SqlSmoObject[] DependencUrns;
                // Write index into DependencUrns. It is set back to 0 before each pass, because a
                // count left over from the previous pass would write past the end of the new
                // array: after 5 tables, a 3-view array would be written at index 5.
                long cntr = 0;

                //First want to walk the database chain

                //Set up the scriptin options
                ScriptingOptions Options = new ScriptingOptions();
                // Options is configured here but not handed to the walker or any other call in
                // this method.
                Options.AllowSystemObjects = false;


                String TargetUrn;

                String DiscoveredUrn;

                // Repository ids of the walked object and of one related object; both are looked
                // up per node.
                long FromObjectId = 0;
                long ToObjectId = 0;

                long DatabaseInstanceId;
                String DatabaseInstanceName;

                // Finds the database object with the same type, name, parent name and parent id it
                // was stored with by EnumerateSQLServerDatabase; its ID and Name then serve as the
                // parent id and parent name of every lookup in all four passes.
                MetadataObject DatabaseInstanceObject = repository.GetMetadataObjectLite(ReposSQLTypes.SQLServerDatabaseTypeId, ScanArgs.DataSource, ScanArgs.Catalog, sqlDatabase.Name, sqlServer.Name, _SQLServerInstanceNodeId);
                DatabaseInstanceId = DatabaseInstanceObject.ID;
                DatabaseInstanceName = DatabaseInstanceObject.Name;

                //==============================================================================================================================
                //--     S  E  E   T  A  B  L  E  S    -------------------------------------------------------------------------
                //==============================================================================================================================
                Console.WriteLine("Enumerate the Tables and their Dependencies");

                // Starts the write index at the first slot for the table pass.
                cntr = 0;

                foreach (Table t in sqlDatabase.Tables)
                {
                    // Only non-system tables are walked, the same filter the enumeration used, so
                    // every walked table can exist in the repository.
                    if (!t.IsSystemObject)
                    {
                        DependancyList.Add(t);
                    }

                }
                // The walker takes an array, so the filtered list is copied into one of exactly
                // its length.
                DependencUrns = new SqlSmoObject[DependancyList.Count];

                foreach (SqlSmoObject o in DependancyList)
                {
                    DependencUrns[cntr++] = o;
                }


                // Dependencies are discovered only for what the filter kept; if every table is a
                // system object the array is empty, so, as in the procedure pass, nothing is
                // discovered, the walk is skipped and the view pass still runs.
                DependencyTree DependancyTree = (DependencUrns.Length > 0) ? sqlDependance.DiscoverDependencies(DependencUrns, DependencyType.Children) : null;

                // The code reads top nodes as the tree's first child and then its siblings, and
                // looks each one up with the table type id because this pass walks only tables.
                DependencyTreeNode Node = (DependancyTree != null) ? DependancyTree.FirstChild : null;

                if (Node != null)
                do
                {
                    // Builds schema.name from the URN attributes: Schema dbo and Name Orders give
                    // dbo.Orders, the same form under which the table was stored.
                    TargetUrn = Node.Urn.GetAttribute("Schema") + "." + Node.Urn.GetAttribute("Name");

                    // GetObjectId returns 0 when no stored table matches this name under the
                    // database.
                    FromObjectId = GetObjectId(ReposSQLTypes.SQLServerTableTypeId, ScanArgs.DataSource, ScanArgs.Catalog, TargetUrn, DatabaseInstanceName, DatabaseInstanceId);

                    //=====================================================================================
                    //Enumerate the Table Object Dependencies
                    //=====================================================================================
                    if (Node.HasChildNodes)
                    {
                        // HasChildNodes guards this do-while, which reads the node before testing
                        // it. Only the direct children of each top node are visited; their own
                        // children are not read.
                        DependencyTreeNode DependancyNode = Node.FirstChild;


                        do
                        {
                            // The related object's name is built the same way, schema.name from
                            // its URN attributes.
                            DiscoveredUrn = DependancyNode.Urn.GetAttribute("Schema") + "." + DependancyNode.Urn.GetAttribute("Name");

                            // ToObjectId is reset per child, so only a child that a case resolves
                            // is mapped; a "Table" child, an unresolved default case and the -1
                            // of the XmlSchemaCollection case map nothing.
                            ToObjectId = 0;
                            // The URN type chooses which repository type id to search under; the
                            // name passed is always schema.name.
                            switch (DependancyNode.Urn.Type)
                            {
                                case "View":
                                    ToObjectId = GetObjectId(ReposSQLTypes.SQLServerViewTypeId, ScanArgs.DataSource, ScanArgs.Catalog, DiscoveredUrn, DatabaseInstanceName, DatabaseInstanceId);
                                    break;

                                case "UserDefinedFunction":
                                    ToObjectId = GetObjectId(ReposSQLTypes.SQLServerUserDefinedFunctionTypeId, ScanArgs.DataSource, ScanArgs.Catalog, DiscoveredUrn, DatabaseInstanceName, DatabaseInstanceId);
                                    break;

                                case "StoredProcedure":
                                    ToObjectId = GetObjectId(ReposSQLTypes.SQLServerStoredProcTypeId, ScanArgs.DataSource, ScanArgs.Catalog, DiscoveredUrn, DatabaseInstanceName, DatabaseInstanceId);
                                    break;

                                case "PartitionScheme":
                                case "Synonym":
                                    ToObjectId = GetObjectId(ReposSQLTypes.SQLServerSynonymTypeId, ScanArgs.DataSource, ScanArgs.Catalog, DiscoveredUrn, DatabaseInstanceName, DatabaseInstanceId);
                                    break;

                                case "XmlSchemaCollection":
                                    ToObjectId = -1;
                                    break;
                                case "Table":
                                    //Do Nothing This will have been handled by the DDL. If I enable debug output it will become obvious anyway
                                    //Doing this to keep the code clean to maintain order
                                    break;


                                //Problems here . Sometimes the Node does not indicate its a StoredProcedure 
                                default:
                                    // When the URN type matches no case, the name is checked
                                    // against the database's procedures and then its functions,
                                    // and the first collection that contains it chooses the type
                                    // id; if neither does, only a warning is printed and
                                    // ToObjectId stays 0.
                                    if (sqlDatabase.StoredProcedures.Contains(DependancyNode.Urn.GetAttribute("Name"), DependancyNode.Urn.GetAttribute("Schema")))
                                    {
                                        ToObjectId = GetObjectId(ReposSQLTypes.SQLServerStoredProcTypeId, ScanArgs.DataSource, ScanArgs.Catalog, DiscoveredUrn, DatabaseInstanceName, DatabaseInstanceId);
                                    }
                                    else if (sqlDatabase.UserDefinedFunctions.Contains(DependancyNode.Urn.GetAttribute("Name"), DependancyNode.Urn.GetAttribute("Schema")))
                                    {
                                        ToObjectId = GetObjectId(ReposSQLTypes.SQLServerUserDefinedFunctionTypeId, ScanArgs.DataSource, ScanArgs.Catalog, DiscoveredUrn, DatabaseInstanceName, DatabaseInstanceId);
                                        //Not necesarily normal . Across databases this happens alot clr procs get geographic and geometry types wrong
                                    }
                                    else
                                    {
                                        Console.WriteLine("Warning: Unresolvable Dependency encountered in object {0} for object {1} of type {2}", TargetUrn, DiscoveredUrn, DependancyNode.Urn.Type);
                                        //These are the true undiscovered undocumented dependancies. Its catchable for the runtime fails
                                    }
                                    break;


                            }


                            //I am only mapping falled away graph types that I catch I go figure from here                        
                            if (ToObjectId > 0)
                            {
                                // The table is the first id and the related object the second, the
                                // reverse of the order used in the view, procedure and function
                                // passes.
                                Mapper.CreateMapping(FromObjectId, ToObjectId, MetadataMapper.MappingTypes.SourceToTarget, "Table Target Dependancy");
                            }

                            // Moves to the next child; the inner loop ends after the last sibling.
                            DependancyNode = DependancyNode.NextSibling;
                        }
                        while (DependancyNode != null);

                    }


                    // Moves to the next top node; the outer loop ends after the last sibling.
                    Node = Node.NextSibling;
                }
                while (Node != null);




                //--==============================================================================================================================
                //--     S  E  E   V  I  E  W  S    -------------------------------------------------------------------------
                //--==============================================================================================================================

                Console.WriteLine("Enumerate the Views and their Dependencies"); 

                // Drops the tables and sets the write index back before the views are gathered.
                DependancyList.Clear();
                cntr = 0;

                foreach (View t in sqlDatabase.Views)
                {
                    // Only non-system views are walked, matching the views the enumeration stored.
                    if (!t.IsSystemObject)
                    {
                        DependancyList.Add(t);
                    }

                }
                // Sized to this pass's list, not the previous one.
                DependencUrns = new SqlSmoObject[DependancyList.Count];

                foreach (SqlSmoObject o in DependancyList)
                {
                    DependencUrns[cntr++] = o;
                }


                // As in the table pass, an empty view list skips the walk.
                DependancyTree = (DependencUrns.Length > 0) ? sqlDependance.DiscoverDependencies(DependencUrns, DependencyType.Children) : null;

                Node = (DependancyTree != null) ? DependancyTree.FirstChild : null;

                if (Node != null)
                do
                {
                    // Builds schema.name for the view from its URN attributes.
                    TargetUrn = Node.Urn.GetAttribute("Schema") + "." + Node.Urn.GetAttribute("Name");

                    // Looked up with the view type id because every top node in this pass comes
                    // from the views array.
                    FromObjectId = GetObjectId(ReposSQLTypes.SQLServerViewTypeId, ScanArgs.DataSource, ScanArgs.Catalog, TargetUrn, DatabaseInstanceName, DatabaseInstanceId);

                    //=====================================================================================
                    //Enumerate the Table Object Dependencies
                    //=====================================================================================
                    if (Node.HasChildNodes)
                    {
                        // As in the table pass, only the direct children of each view are visited.
                        DependencyTreeNode DependancyNode = Node.FirstChild;


                        do
                        {
                            DiscoveredUrn = DependancyNode.Urn.GetAttribute("Schema") + "." + DependancyNode.Urn.GetAttribute("Name");

                            // Reset per child as in the table pass: a child that resolves nothing
                            // (0) and the -1 cases skip the mapping at the test below.
                            ToObjectId = 0;
                            switch (DependancyNode.Urn.Type)
                            {
                                // Unlike the table pass, tables are resolved here, synonyms have a
                                // case of their own and PartitionScheme maps nothing.
                                case "Table":
                                    ToObjectId = GetObjectId(ReposSQLTypes.SQLServerTableTypeId, ScanArgs.DataSource, ScanArgs.Catalog, DiscoveredUrn, DatabaseInstanceName, DatabaseInstanceId);
                                    break;

                                case "View":
                                    ToObjectId = GetObjectId(ReposSQLTypes.SQLServerViewTypeId, ScanArgs.DataSource, ScanArgs.Catalog, DiscoveredUrn, DatabaseInstanceName, DatabaseInstanceId);
                                    break;

                                case "UserDefinedFunction":
                                    ToObjectId = GetObjectId(ReposSQLTypes.SQLServerUserDefinedFunctionTypeId, ScanArgs.DataSource, ScanArgs.Catalog, DiscoveredUrn, DatabaseInstanceName, DatabaseInstanceId);
                                    break;

                                case "StoredProcedure":
                                    ToObjectId = GetObjectId(ReposSQLTypes.SQLServerStoredProcTypeId, ScanArgs.DataSource, ScanArgs.Catalog, DiscoveredUrn, DatabaseInstanceName, DatabaseInstanceId);
                                    break;

                                case "Synonym":
                                    ToObjectId = GetObjectId(ReposSQLTypes.SQLServerSynonymTypeId, ScanArgs.DataSource, ScanArgs.Catalog, DiscoveredUrn, DatabaseInstanceName, DatabaseInstanceId);
                                    break;
                                
                                case "PartitionScheme":
                                case "XmlSchemaCollection":
                                    ToObjectId = -1;
                                    break;

                                //Problems here . Sometimes the Node does not indicate its a StoredProcedure 
                                default:
                                    // Same fallback as the table pass: procedures first, then
                                    // functions, otherwise a console warning and no mapping.
                                    if (sqlDatabase.StoredProcedures.Contains(DependancyNode.Urn.GetAttribute("Name"), DependancyNode.Urn.GetAttribute("Schema")))
                                    {
                                        ToObjectId = GetObjectId(ReposSQLTypes.SQLServerStoredProcTypeId, ScanArgs.DataSource, ScanArgs.Catalog, DiscoveredUrn, DatabaseInstanceName, DatabaseInstanceId);
                                    }
                                    else if (sqlDatabase.UserDefinedFunctions.Contains(DependancyNode.Urn.GetAttribute("Name"), DependancyNode.Urn.GetAttribute("Schema")))
                                    {
                                        ToObjectId = GetObjectId(ReposSQLTypes.SQLServerUserDefinedFunctionTypeId, ScanArgs.DataSource, ScanArgs.Catalog, DiscoveredUrn, DatabaseInstanceName, DatabaseInstanceId);
                                        //Not necesarily normal . Across databases this happens alot clr procs get geographic and geometry types wrong
                                    }
                                    else
                                    {
                                        Console.WriteLine("Warning: Unresolvable Dependency encountered in object {0} for object {1} of type {2}", TargetUrn, DiscoveredUrn, DependancyNode.Urn.Type);
                                        //These are the true undiscovered undocumented dependancies. Its catchable for the runtime fails
                                    }
                                    break;


                            }

                            if (ToObjectId > 0)
                            {
                                // Here the related object is passed first and the view second.
                                Mapper.CreateMapping(ToObjectId, FromObjectId, MetadataMapper.MappingTypes.SourceToTarget, "View Source Dependancy");
                            }

                            DependancyNode = DependancyNode.NextSibling;
                        }
                        while (DependancyNode != null);

                    }


                    Node = Node.NextSibling;
                }
                while (Node != null);


                //--==============================================================================================================================
                //--     S  E  E   P  R  O  C  E  D  U  R  E  S    -------------------------------------------------------------------------
                //--==============================================================================================================================
                Console.WriteLine("Enumerate the StoredProcedures and their Dependencies");
                // Drops the views before the procedures are gathered.
                DependancyList.Clear();

                // Resets the write index for the procedure array.
                cntr = 0;

                foreach (StoredProcedure t in sqlDatabase.StoredProcedures)
                {
                    // Only IsSystemObject is tested here; procedures the enumeration skipped by
                    // name pattern are still walked, but their lookups return 0.
                    if (!t.IsSystemObject)
                    {
                        DependancyList.Add(t);
                    }
                }



                // Sized to this pass's list.
                DependencUrns = new SqlSmoObject[DependancyList.Count];

                foreach (SqlSmoObject o in DependancyList)
                {
                    DependencUrns[cntr++] = o;
                }
                try
                {

                    // An empty array skips the walk, and this pass has its own try so a failure
                    // here still lets the function pass run afterwards.
                    if (DependencUrns.Length > 0)
                    {

                        // Any exception from the walk or from the loops below lands in the catch
                        // after this block, which discards it and moves on to the function pass.
                        DependancyTree = sqlDependance.DiscoverDependencies(DependencUrns, DependencyType.Children);

                        Node = DependancyTree.FirstChild;

                        do
                        {
                            // Builds schema.name for the procedure from its URN attributes.
                            TargetUrn = Node.Urn.GetAttribute("Schema") + "." + Node.Urn.GetAttribute("Name");

                            // Looked up with the procedure type id because every top node here
                            // comes from the procedure array.
                            FromObjectId = GetObjectId(ReposSQLTypes.SQLServerStoredProcTypeId, ScanArgs.DataSource, ScanArgs.Catalog, TargetUrn, DatabaseInstanceName, DatabaseInstanceId);

                            //=====================================================================================
                            //Enumerate the StoredProcedure Dependencies
                            //=====================================================================================
                            if (Node.HasChildNodes)
                            {
                                // Only the direct children of each procedure are visited.
                                DependencyTreeNode DependancyNode = Node.FirstChild;


                                do
                                {
                                    DiscoveredUrn = DependancyNode.Urn.GetAttribute("Schema") + "." + DependancyNode.Urn.GetAttribute("Name");

                                    // Reset per child as in the table pass: only a child that a
                                    // case resolves is mapped.
                                    ToObjectId = 0;
                                    // The same type-to-type-id choice as the table pass, except
                                    // that tables are resolved here as well.
                                    switch (DependancyNode.Urn.Type)
                                    {

                                        case "Table":
                                            ToObjectId = GetObjectId(ReposSQLTypes.SQLServerTableTypeId, ScanArgs.DataSource, ScanArgs.Catalog, DiscoveredUrn, DatabaseInstanceName, DatabaseInstanceId);
                                            break;

                                        case "View":
                                            ToObjectId = GetObjectId(ReposSQLTypes.SQLServerViewTypeId, ScanArgs.DataSource, ScanArgs.Catalog, DiscoveredUrn, DatabaseInstanceName, DatabaseInstanceId);
                                            break;
                                    
                                        case "UserDefinedFunction":
                                            ToObjectId = GetObjectId(ReposSQLTypes.SQLServerUserDefinedFunctionTypeId, ScanArgs.DataSource, ScanArgs.Catalog, DiscoveredUrn, DatabaseInstanceName, DatabaseInstanceId);
                                            break;

                                        case "StoredProcedure":
                                            ToObjectId = GetObjectId(ReposSQLTypes.SQLServerStoredProcTypeId, ScanArgs.DataSource, ScanArgs.Catalog, DiscoveredUrn, DatabaseInstanceName, DatabaseInstanceId);
                                            break;

                                        case "PartitionScheme":
                                        case "Synonym":
                                            ToObjectId = GetObjectId(ReposSQLTypes.SQLServerSynonymTypeId, ScanArgs.DataSource, ScanArgs.Catalog, DiscoveredUrn, DatabaseInstanceName, DatabaseInstanceId);
                                            break;

                                        case "XmlSchemaCollection":
                                            ToObjectId = -1;
                                            break;

                                        //Problems here . Sometimes the Node does not indicate its a StoredProcedure 
                                        default:
                                            // Same fallback as the other passes: procedures first,
                                            // then functions, otherwise a console warning and no
                                            // mapping.
                                            if (sqlDatabase.StoredProcedures.Contains(DependancyNode.Urn.GetAttribute("Name"), DependancyNode.Urn.GetAttribute("Schema")))
                                            {
                                                ToObjectId = GetObjectId(ReposSQLTypes.SQLServerStoredProcTypeId, ScanArgs.DataSource, ScanArgs.Catalog, DiscoveredUrn, DatabaseInstanceName, DatabaseInstanceId);
                                            }
                                            else if (sqlDatabase.UserDefinedFunctions.Contains(DependancyNode.Urn.GetAttribute("Name"), DependancyNode.Urn.GetAttribute("Schema")))
                                            {
                                                ToObjectId = GetObjectId(ReposSQLTypes.SQLServerUserDefinedFunctionTypeId, ScanArgs.DataSource, ScanArgs.Catalog, DiscoveredUrn, DatabaseInstanceName, DatabaseInstanceId);
                                                //Not necesarily normal . Across databases this happens alot clr procs get geographic and geometry types wrong
                                            }
                                            else
                                            {
                                                Console.WriteLine("Warning: Unresolvable Dependency encountered in object {0} for object {1} of type {2}", TargetUrn, DiscoveredUrn, DependancyNode.Urn.Type);
                                                //These are the true undiscovered undocumented dependancies. Its catchable for the runtime fails
                                            }
                                            break;


                                    }

                                    if (ToObjectId > 0)
                                    {
                                        // The related object is passed first and the procedure
                                        // second.
                                        Mapper.CreateMapping(ToObjectId, FromObjectId, MetadataMapper.MappingTypes.SourceToTarget, "Procedure Source Dependancy");
                                    }

                                    // Moves to the next child of the current procedure.
                                    DependancyNode = DependancyNode.NextSibling;
                                }
                                while (DependancyNode != null);

                            }


                            // Moves to the next procedure node.
                            Node = Node.NextSibling;
                        }
                        while (Node != null);

                    }

                }
                catch (Exception)
                {
                    //This catch is here to handle the stuff that gets real wierrd like extended user defined functions and multiple object
                    //lower like xml encoded objects in the definition
                }


                //--==============================================================================================================================
                //--     S  E  E   F  U  N  C  T  I  O  N  S    -------------------------------------------------------------------------
                //--==============================================================================================================================
                Console.WriteLine("Enumerate the UserDefinedFunction and their Dependencies");

                // Drops the procedures and resets the write index before the functions are
                // gathered.
                DependancyList.Clear();
                cntr = 0;

                foreach (UserDefinedFunction t in sqlDatabase.UserDefinedFunctions)
                {
                    // Only non-system functions are walked, matching the functions the enumeration
                    // stored.
                    if (!t.IsSystemObject)
                    {
                        DependancyList.Add(t);
                    }

                }
                // Sized to this pass's list.
                DependencUrns = new SqlSmoObject[DependancyList.Count];

                foreach (SqlSmoObject o in DependancyList)
                {
                    DependencUrns[cntr++] = o;
                }


                // As in the other passes, a database with no user functions discovers nothing
                // and skips the walk.
                DependancyTree = (DependencUrns.Length > 0) ? sqlDependance.DiscoverDependencies(DependencUrns, DependencyType.Children) : null;

                Node = (DependancyTree != null) ? DependancyTree.FirstChild : null;

                if (Node != null)
                do
                {
                    // Builds schema.name for the function from its URN attributes.
                    TargetUrn = Node.Urn.GetAttribute("Schema") + "." + Node.Urn.GetAttribute("Name");

                    // All functions are looked up with the one user-defined function type id,
                    // matching how they were stored.
                    FromObjectId = GetObjectId(ReposSQLTypes.SQLServerUserDefinedFunctionTypeId, ScanArgs.DataSource, ScanArgs.Catalog, TargetUrn, DatabaseInstanceName, DatabaseInstanceId);

                    //=====================================================================================
                    //Enumerate the Table Object Dependencies
                    //=====================================================================================
                    if (Node.HasChildNodes)
                    {
                        // Only the direct children of each function are visited.
                        DependencyTreeNode DependancyNode = Node.FirstChild;


                        do
                        {
                            DiscoveredUrn = DependancyNode.Urn.GetAttribute("Schema") + "." + DependancyNode.Urn.GetAttribute("Name");

                            // Reset per child as in the table pass: only a child that a case
                            // resolves is mapped.
                            ToObjectId = 0;
                            // The same type-to-type-id choice as the view pass: tables, views,
                            // functions, synonyms and procedures resolve, while PartitionScheme
                            // and XmlSchemaCollection map nothing.
                            switch (DependancyNode.Urn.Type)
                            {
                                case "Table":
                                    ToObjectId = GetObjectId(ReposSQLTypes.SQLServerTableTypeId, ScanArgs.DataSource, ScanArgs.Catalog, DiscoveredUrn, DatabaseInstanceName, DatabaseInstanceId);
                                    break;

                                case "View":
                                    ToObjectId = GetObjectId(ReposSQLTypes.SQLServerViewTypeId, ScanArgs.DataSource, ScanArgs.Catalog, DiscoveredUrn, DatabaseInstanceName, DatabaseInstanceId);
                                    break;

                                case "UserDefinedFunction":
                                    ToObjectId = GetObjectId(ReposSQLTypes.SQLServerUserDefinedFunctionTypeId, ScanArgs.DataSource, ScanArgs.Catalog, DiscoveredUrn, DatabaseInstanceName, DatabaseInstanceId);
                                    break;
                                
                                case "Synonym":
                                    ToObjectId = GetObjectId(ReposSQLTypes.SQLServerSynonymTypeId, ScanArgs.DataSource, ScanArgs.Catalog, DiscoveredUrn, DatabaseInstanceName, DatabaseInstanceId);
                                    break;
                                
                                case "StoredProcedure":
                                    ToObjectId = GetObjectId(ReposSQLTypes.SQLServerStoredProcTypeId, ScanArgs.DataSource, ScanArgs.Catalog, DiscoveredUrn, DatabaseInstanceName, DatabaseInstanceId);
                                    break;

                                case "PartitionScheme":
                                case "XmlSchemaCollection":
                                    ToObjectId = -1;
                                    break;

                                //Problems here . Sometimes the Node does not indicate its a StoredProcedure 
                                default:
                                    // Same fallback as the other passes: procedures first, then
                                    // functions, otherwise a console warning and no mapping.
                                    if (sqlDatabase.StoredProcedures.Contains(DependancyNode.Urn.GetAttribute("Name"), DependancyNode.Urn.GetAttribute("Schema")))
                                    {
                                        ToObjectId = GetObjectId(ReposSQLTypes.SQLServerStoredProcTypeId, ScanArgs.DataSource, ScanArgs.Catalog, DiscoveredUrn, DatabaseInstanceName, DatabaseInstanceId);
                                    }
                                    else if (sqlDatabase.UserDefinedFunctions.Contains(DependancyNode.Urn.GetAttribute("Name"), DependancyNode.Urn.GetAttribute("Schema")))
                                    {
                                        ToObjectId = GetObjectId(ReposSQLTypes.SQLServerUserDefinedFunctionTypeId, ScanArgs.DataSource, ScanArgs.Catalog, DiscoveredUrn, DatabaseInstanceName, DatabaseInstanceId);
                                        //Not necesarily normal . Across databases this happens alot clr procs get geographic and geometry types wrong
                                    }
                                    else
                                    {
                                        Console.WriteLine("Warning: Unresolvable Dependency encountered in object {0} for object {1} of type {2}", TargetUrn, DiscoveredUrn, DependancyNode.Urn.Type);
                                        //These are the true undiscovered undocumented dependancies. Its catchable for the runtime fails
                                    }
                                    break;


                            }

                            if (ToObjectId > 0)
                            {
                                // The related object is passed first and the function second.
                                Mapper.CreateMapping(ToObjectId, FromObjectId, MetadataMapper.MappingTypes.SourceToTarget, "Function Source Dependancy");
                            }

                            // Moves to the next child of the current function.
                            DependancyNode = DependancyNode.NextSibling;
                        }
                        while (DependancyNode != null);

                    }


                    Node = Node.NextSibling;
                }
                while (Node != null);

            }
            catch (Exception dderror )
            {      
                // An exception outside the procedure pass's own try ends the method here with a
                // console message; the passes after the failing one do not run, and mappings
                // already created are not undone by this method.
                Console.WriteLine(String.Format("Could not enumerate the database: {0}", dderror.Message)); 
            }
        }


        /// <summary>
        /// Returns the repository id of the object with this type, name, parent name and parent id,
        /// or 0 when the lookup returns null; callers treat any value above 0 as found. For
        /// example, a view dbo.V1 that was never stored yields 0, so the dependency passes make no
        /// mapping for it.
        /// </summary>
        public long GetObjectId(Int64 ObjectTypeID, String szDataSourceName, String szCatalogName, String ObjectName, String parent, Int64 ParentId)
        {
            long Id = 0;

            // The lookup takes all six keys, so the same name stored under another parent or
            // another type does not match.
            MetadataObject Result = repository.GetMetadataObjectLite(ObjectTypeID, szDataSourceName, szCatalogName, ObjectName, parent, ParentId);

            Id = (Result == null) ? 0 : Result.ID;

            return Id;
        }


        /// <summary>
        /// Reads sys.sql_expression_dependencies of the current database through plain ADO.NET and,
        /// for each referencing procedure, view or table-valued function already stored, maps the
        /// referenced object, which may sit in another database or server, as its source. Returns
        /// true when the query and the loop finish, even with no rows, and false after writing any
        /// exception message to the debug output.
        /// </summary>
        public bool ApplyCrossDbAndServerObjectMappings()
        {


            /*
             * Script Purpose: Discover the Server \ Database \ Object Level Dependants 
             * for object discovered in this instance of SQL Server 
             */

            try
            {
                // Loads the type ids used for both the referencing and the referenced objects.
                ReposSQLTypes.Initialize(repository);


                // Each row pairs a referencing object, with its name, xtype and owner, with the
                // server, database, schema and name it references. The CASE turns the referenced
                // object's xtype into a word: a null referenced_id becomes TABLE, TF and FN become
                // FUNCTION, U becomes TABLE, SN SYNONYM, P PROCEDURE, V VIEW, and any other xtype
                // TABLE.
                String strSQLStmt = "select " +
                         " DEP.referenced_server_name as refServer, " +
                         " DEP.referenced_database_name as refDatabase, " +
                         " DEP.referenced_schema_name as refSchema, " +
                         " DEP.referenced_entity_name as refObject, DEP.referenced_id, 0, " +

                         " case " +
                            " when IsNull(DEP.referenced_id ,-1) = -1 then 'TABLE' " +
                            " when RO.xtype in ('TF', 'FN' ) then 'FUNCTION' " +
                            " when RO.xtype = 'U' then 'TABLE' " +
                            " when RO.xtype = 'SN' then 'SYNONYM' " +
                            " when RO.xtype = 'P' then 'PROCEDURE' " +
                            " when RO.xtype = 'V' then 'VIEW' " +
                            " else 'TABLE' end as SourceObjectType " + 
                 
                         " ,o.Name as ObjectName,o.xtype ,sysusers.name AS OwnerName " +
                         "from sys.sysobjects O " +
                         " join sys.sql_expression_dependencies DEP on DEP.referencing_id = O.id " +
                         " left join sys.sysobjects RO on RO.id = DEP.referenced_id " +
                         " INNER JOIN sysusers ON o.uid = sysusers.uid ";


                // Uses the raw connection string kept by Initialize, so the query runs against the
                // same catalog that sqlDatabase names.
                SqlConnection DataConn = new SqlConnection(CurrentDbConnection);
                SqlDataAdapter DataAdaptor = new SqlDataAdapter();
                SqlCommand DataCommand = DataConn.CreateCommand();

                DataCommand.CommandText = strSQLStmt;
                // The adapter runs this command when Fill is called below.
                DataAdaptor.SelectCommand = DataCommand;


                DataSet ResultsSet = new DataSet();

                // The connection is opened only around Fill; nothing else in this method talks to
                // the server.
                DataConn.Open();

                // Fill loads every row into ResultsSet.Tables[0] while the connection is open; the
                // connection is closed before the loop, so the processing below works on the
                // in-memory copy.
                DataAdaptor.Fill(ResultsSet);

                DataConn.Close();

                // With no rows the loop is skipped and the method still returns true.
                if (ResultsSet.Tables[0].Rows.Count > 0)
                {

                    foreach (System.Data.DataRow data_row in ResultsSet.Tables[0].Rows)
                    {

                        // Set by the lookups below when xtype is P, V or TF; for any other xtype
                        // it stays null and the row is skipped at the null test.
                        MetadataObject mObject = null;

                        // The xtype column is two characters wide, so a value such as P followed
                        // by a space is trimmed before the comparisons below.
                        String strObjectType = data_row["xtype"].ToString().Trim();
                        // Builds owner.name, so dbo and Orders give dbo.Orders, the same
                        // schema.name form the enumeration stored objects under.
                        String strObjectName = data_row["OwnerName"].ToString().Trim() + "." + data_row["ObjectName"].ToString().Trim();

                        // Finds the stored database by the values it was stored with; its id is
                        // the parent id of the referencing-object lookups below. The same lookup
                        // runs again for every row.
                        long lngDatabaseNodeId = repository.GetMetadataObject(ReposSQLTypes.SQLServerDatabaseTypeId, ScanArgs.DataSource, ScanArgs.Catalog, sqlDatabase.Name, sqlServer.Name, _SQLServerInstanceNodeId);

                        // Procedures, views and table-valued functions are each looked up under
                        // their own type id with the database name and id as parent.
                        if (strObjectType == "P")
                        {
                            mObject = repository.GetMetadataObjectLite(ReposSQLTypes.SQLServerStoredProcTypeId, ScanArgs.DataSource, ScanArgs.Catalog, strObjectName, sqlDatabase.Name, lngDatabaseNodeId);
                        }
                        else if (strObjectType == "V")
                        {
                            mObject = repository.GetMetadataObjectLite(ReposSQLTypes.SQLServerViewTypeId, ScanArgs.DataSource, ScanArgs.Catalog, strObjectName, sqlDatabase.Name, lngDatabaseNodeId);
                        }
                        else if (strObjectType == "TF")
                        {
                            mObject = repository.GetMetadataObjectLite(ReposSQLTypes.SQLServerUserDefinedFunctionTypeId, ScanArgs.DataSource, ScanArgs.Catalog, strObjectName, sqlDatabase.Name, lngDatabaseNodeId);
                        }



                        // mObject is also null for a P, V or TF object that was never stored; for
                        // example sp_MSins_dboOrders was skipped by the enumeration, so its rows
                        // add nothing.
                        if (mObject != null)
                        {
                            // A NULL column reads back as DBNull, whose ToString is empty, and
                            // that is what the empty tests below catch. For example, a reference
                            // to dbo.Customers in the same database has NULL server and database
                            // columns and becomes a reference to this server and this database.
                            String strSourceObject = data_row["refSchema"].ToString().Trim() + "." + data_row["refObject"].ToString().Trim();
                            String strSourceServer = data_row["refServer"].ToString().Trim();
                            String strSourceDb = data_row["refDatabase"].ToString().Trim();
                            String strSourceObjectType = data_row["SourceObjectType"].ToString().Trim();


                            // An empty server name means the reference stays on this instance, so
                            // the current server's name is used.
                            if (string.IsNullOrEmpty(strSourceServer))
                            {
                                strSourceServer = sqlServer.Name;
                            }

                            // An empty database name means the reference stays in this database,
                            // so the current database's name is used.
                            if (string.IsNullOrEmpty(strSourceDb))
                            {
                                strSourceDb = sqlDatabase.Name;
                            }


                            // The type word from the query picks the repository type id of the
                            // referenced object. The CASE can only produce these five words, so
                            // every row that reaches here attempts exactly one mapping.
                            if (strSourceObjectType == "TABLE")
                            {
                                MapSQLServerSourceRelationalObject(mObject, ReposSQLTypes.SQLServerTableTypeId, strSourceDb, strSourceServer, strSourceObject);
                            }
                            else if (strSourceObjectType == "SYNONYM")
                            {
                                MapSQLServerSourceRelationalObject(mObject, ReposSQLTypes.SQLServerSynonymTypeId, strSourceDb, strSourceServer, strSourceObject);
                            }
                            else if (strSourceObjectType == "PROCEDURE")
                            {
                                MapSQLServerSourceRelationalObject(mObject, ReposSQLTypes.SQLServerStoredProcTypeId, strSourceDb, strSourceServer, strSourceObject);
                            }
                            else if (strSourceObjectType == "FUNCTION")
                            {
                                MapSQLServerSourceRelationalObject(mObject, ReposSQLTypes.SQLServerUserDefinedFunctionTypeId, strSourceDb, strSourceServer, strSourceObject);
                            }
                            else if (strSourceObjectType == "VIEW")
                            {
                                MapSQLServerSourceRelationalObject(mObject, ReposSQLTypes.SQLServerViewTypeId, strSourceDb, strSourceServer, strSourceObject);
                            }



                        }

                    }

                }


                // Reached after all rows, whether or not any mapping was made.
                return true;

            }
            catch (Exception eError)
            {
                // Any exception, from the connection, the query or a lookup, ends the method here;
                // mappings made for earlier rows are not undone by this method.
                Debug.WriteLine(eError.Message);

                return false;
            }


        }
        /// <summary>
        /// Maps a referenced object as the source of oobject: it first finds the database node by
        /// database and server name, then the referenced object by type and schema.name under that
        /// database's id, and passes both ids to CreateMapping with a label built from the
        /// repository's name for the type.
        /// </summary>
        public void MapSQLServerSourceRelationalObject(MetadataObject oobject , Int64  SQLServerRelationalObjectTypeId , String Database , String Server , String ObjectName)
        {
            //All the SQLServerRelationalObjectTypeId's Reside in the Database node so get it first
            long mDatabase = repository.GetMetadataObject(ReposSQLTypes.SQLServerDatabaseTypeId, ScanArgs.DataSource, ScanArgs.Catalog, Database, Server, 0);

            // The object is searched with the database name as parent name and the id just found
            // as parent id, the same pair under which EnumerateSQLServerDatabase stores a
            // database's children.
            long mSourceObject = repository.GetMetadataObject(SQLServerRelationalObjectTypeId, ScanArgs.DataSource, ScanArgs.Catalog, ObjectName, Database, mDatabase);

            // The referenced object is passed first and oobject second; the label is the text
            // Source followed by the type name the repository returns for the type id.
            Mapper.CreateMapping(mSourceObject, oobject.ID, MetadataMapper.MappingTypes.SourceToTarget, "Source " + repository.GetObjectTypeNameFromObjectTypeID(SQLServerRelationalObjectTypeId)); 
        }
    }
}
