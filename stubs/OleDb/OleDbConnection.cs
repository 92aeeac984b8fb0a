// Stand-in for the Windows OLE DB providers (SQLOLEDB) and the SQL Server behind them, over SQLite
// (Mono.Data.Sqlite). Mono's System.Data.OleDb throws NotImplementedException on every call.
// "Data Source" is a folder standing for the server, "Initial Catalog" the database, kept as the
// file <Data Source>/<Initial Catalog>.db. Provider, User ID, Password and Integrated Security are
// kept in the string but not checked: SQLite has no logins. Initial Catalog "master", the
// database every SQL Server has, is an empty in-memory database; CREATE DATABASE and ALTER DATABASE
// (BrareRo) are served on any connection (ServeDatabaseStatement).
using System.Data.Common;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection : DbConnection
    {
        private string _connectionString = string.Empty;
        private DbConnectionStringBuilder _settings = new DbConnectionStringBuilder();
        private SqliteConnection _inner;

        public OleDbConnection()
        {
        }

        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        /// <summary>A malformed string throws ArgumentException here, as OLE DB does.</summary>
        public override string ConnectionString
        {
            get { return _connectionString; }
            set
            {
                if (State != ConnectionState.Closed)
                {
                    throw new InvalidOperationException("Not allowed to change the 'ConnectionString' property. The connection's current state is open.");
                }
                DbConnectionStringBuilder settings = new DbConnectionStringBuilder();
                settings.ConnectionString = value ?? string.Empty;
                _settings = settings;
                _connectionString = value ?? string.Empty;
            }
        }

        public string Provider
        {
            get { return Setting("Provider"); }
        }

        /// <summary>The server: here the folder that holds the database files.</summary>
        public override string DataSource
        {
            get { return Setting("Data Source"); }
        }

        /// <summary>The catalog: here the file name, without ".db", in the Data Source folder.</summary>
        public override string Database
        {
            get { return Setting("Initial Catalog"); }
        }

        public override string ServerVersion
        {
            get
            {
                if (_inner == null || _inner.State != ConnectionState.Open)
                {
                    throw new InvalidOperationException("Invalid operation. The connection is closed.");
                }
                return _inner.ServerVersion;
            }
        }

        public override ConnectionState State
        {
            get { return _inner == null ? ConnectionState.Closed : _inner.State; }
        }

        internal SqliteConnection Inner
        {
            get { return _inner; }
        }

        /// <summary>
        /// Opens &lt;Data Source&gt;/&lt;Initial Catalog&gt;.db. A missing folder fails as an unknown
        /// server, a missing (or non-SQLite) file as an unknown catalog; no file is created.
        /// </summary>
        public override void Open()
        {
            if (State != ConnectionState.Closed)
            {
                throw new InvalidOperationException("The connection was not closed. The connection's current state is open.");
            }
            if (string.IsNullOrEmpty(_connectionString))
            {
                throw new InvalidOperationException("The ConnectionString property has not been initialized.");
            }
            string server = DataSource;
            string catalog = Database;
            if (string.IsNullOrEmpty(server))
            {
                throw new OleDbException("[DBNETLIB][ConnectionOpen (Connect()).]SQL Server does not exist or access denied. (stand-in: the connection string names no Data Source folder)", null);
            }
            string folder = Path.GetFullPath(server.Replace('\\', Path.DirectorySeparatorChar));
            if (!Directory.Exists(folder))
            {
                throw new OleDbException("[DBNETLIB][ConnectionOpen (Connect()).]SQL Server does not exist or access denied. (stand-in: no folder '" + folder + "' for Data Source '" + server + "')", null);
            }
            if (string.IsNullOrEmpty(catalog))
            {
                throw new OleDbException("Cannot open database requested by the login. The login failed. (stand-in: the connection string names no Initial Catalog)", null);
            }
            bool master = string.Equals(catalog, "master", StringComparison.OrdinalIgnoreCase);
            string file = master ? ":memory:" : Path.Combine(folder, catalog + ".db");
            if (!master && !File.Exists(file))
            {
                throw new OleDbException("Cannot open database \"" + catalog + "\" requested by the login. The login failed. (stand-in: no file '" + file + "')", null);
            }

            DbConnectionStringBuilder sqlite = new DbConnectionStringBuilder();
            sqlite["Data Source"] = file;
            sqlite["Version"] = "3";
            sqlite["FailIfMissing"] = "True";
            SqliteConnection inner = new SqliteConnection(sqlite.ConnectionString);
            try
            {
                inner.Open();
                // Reading the schema fails at once on a file that is not a SQLite database.
                using (SqliteCommand probe = inner.CreateCommand())
                {
                    probe.CommandText = "SELECT count(*) FROM sqlite_master";
                    probe.ExecuteScalar();
                }
            }
            catch (SqliteException e)
            {
                inner.Dispose();
                throw new OleDbException("Cannot open database \"" + catalog + "\" requested by the login. The login failed. (stand-in: '" + file + "': " + e.Message + ")", e);
            }
            _inner = inner;
        }

        private static readonly Regex DatabaseStatement = new Regex(@"^\s*(CREATE|ALTER)\s+DATABASE\s+(?:\[((?:[^\]]|\]\])+)\]|([^\s\[;]+))", RegexOptions.IgnoreCase);

        /// <summary>
        /// CREATE DATABASE name ... makes the empty database file &lt;Data Source&gt;/&lt;name&gt;.db;
        /// ALTER DATABASE name ... needs that file. The rest of either statement (file placement
        /// and size, collation, recovery model, compatibility level) are SQL Server storage settings
        /// with no SQLite counterpart: accepted, not kept. False for any other statement.
        /// </summary>
        internal bool ServeDatabaseStatement(string sql, out int result)
        {
            result = -1;
            Match m = DatabaseStatement.Match(sql);
            if (!m.Success)
            {
                return false;
            }
            string name = m.Groups[2].Success ? m.Groups[2].Value.Replace("]]", "]") : m.Groups[3].Value;
            string file = Path.Combine(Path.GetFullPath(DataSource.Replace('\\', Path.DirectorySeparatorChar)), name + ".db");
            if (string.Equals(m.Groups[1].Value, "CREATE", StringComparison.OrdinalIgnoreCase))
            {
                if (File.Exists(file) || string.Equals(name, "master", StringComparison.OrdinalIgnoreCase))
                {
                    throw new OleDbException("Database '" + name + "' already exists. Choose a different database name. (stand-in: '" + file + "')", null);
                }
                File.WriteAllBytes(file, new byte[0]);
            }
            else if (!File.Exists(file))
            {
                throw new OleDbException("User does not have permission to alter database '" + name + "', the database does not exist, or the database is not in a state that allows access checks. (stand-in: no file '" + file + "')", null);
            }
            return true;
        }

        public override void Close()
        {
            if (_inner != null)
            {
                SqliteConnection inner = _inner;
                _inner = null;
                inner.Dispose();
            }
        }

        public override void ChangeDatabase(string databaseName)
        {
            bool reopen = State == ConnectionState.Open;
            Close();
            _settings["Initial Catalog"] = databaseName;
            _connectionString = _settings.ConnectionString;
            if (reopen)
            {
                Open();
            }
        }

        public new OleDbCommand CreateCommand()
        {
            return new OleDbCommand(string.Empty, this);
        }

        protected override DbCommand CreateDbCommand()
        {
            return CreateCommand();
        }

        public new OleDbTransaction BeginTransaction()
        {
            return BeginTransaction(IsolationLevel.Unspecified);
        }

        public new OleDbTransaction BeginTransaction(IsolationLevel isolationLevel)
        {
            if (State != ConnectionState.Open)
            {
                throw new InvalidOperationException("BeginTransaction requires an open and available Connection. The connection's current state is closed.");
            }
            // SQLite knows two levels: Serializable (BEGIN IMMEDIATE) and ReadCommitted (BEGIN).
            IsolationLevel level = isolationLevel == IsolationLevel.Serializable ? IsolationLevel.Serializable : IsolationLevel.ReadCommitted;
            try
            {
                return new OleDbTransaction(this, _inner.BeginTransaction(level), isolationLevel == IsolationLevel.Unspecified ? IsolationLevel.ReadCommitted : isolationLevel);
            }
            catch (SqliteException e)
            {
                throw OleDbException.FromSqlite(e, "BEGIN");
            }
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return BeginTransaction(isolationLevel);
        }

        /// <summary>
        /// The two OLE DB schema rowsets the OLE DB import adapter reads: "Tables" (restrictions:
        /// catalog, schema, table, type) and "Columns" (catalog, schema, table, column). The schema
        /// is SQLite's "main", so "main.Name" also works in SQL sent here.
        /// </summary>
        public override DataTable GetSchema(string collectionName)
        {
            // Mono's DbConnection.GetSchema(string) throws instead of calling the overload below.
            return GetSchema(collectionName, null);
        }

        public override DataTable GetSchema(string collectionName, string[] restrictionValues)
        {
            if (State != ConnectionState.Open)
            {
                throw new InvalidOperationException("Invalid operation. The connection is closed.");
            }
            string[] r = restrictionValues ?? new string[0];
            DataTable table;
            string sql;
            if (string.Equals(collectionName, OleDbMetaDataCollectionNames.Tables, StringComparison.OrdinalIgnoreCase))
            {
                table = new DataTable("Tables");
                table.Columns.Add("TABLE_CATALOG", typeof(string));
                table.Columns.Add("TABLE_SCHEMA", typeof(string));
                table.Columns.Add("TABLE_NAME", typeof(string));
                table.Columns.Add("TABLE_TYPE", typeof(string));
                sql = "SELECT name, CASE type WHEN 'view' THEN 'VIEW' ELSE 'TABLE' END FROM sqlite_master " +
                      "WHERE type IN ('table','view') AND name NOT LIKE 'sqlite!_%' ESCAPE '!' ORDER BY name";
            }
            else if (string.Equals(collectionName, OleDbMetaDataCollectionNames.Columns, StringComparison.OrdinalIgnoreCase))
            {
                table = new DataTable("Columns");
                table.Columns.Add("TABLE_CATALOG", typeof(string));
                table.Columns.Add("TABLE_SCHEMA", typeof(string));
                table.Columns.Add("TABLE_NAME", typeof(string));
                table.Columns.Add("COLUMN_NAME", typeof(string));
                table.Columns.Add("ORDINAL_POSITION", typeof(long));
                sql = "SELECT m.name, p.name, p.cid + 1 FROM sqlite_master m, pragma_table_info(m.name) p " +
                      "WHERE m.type IN ('table','view') AND m.name NOT LIKE 'sqlite!_%' ESCAPE '!' ORDER BY m.name, p.cid";
            }
            else
            {
                throw new ArgumentException("The requested collection (" + collectionName + ") is not defined.");
            }

            string catalog = Database;
            const string schema = "main";
            using (SqliteCommand cmd = _inner.CreateCommand())
            {
                cmd.CommandText = sql;
                using (SqliteDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        string name = reader.GetString(0);
                        string fourth = reader.GetString(1); // the table type, or the column name
                        if (!Restricts(r, 0, catalog) || !Restricts(r, 1, schema) || !Restricts(r, 2, name) || !Restricts(r, 3, fourth))
                        {
                            continue;
                        }
                        if (table.Columns.Count == 4)
                        {
                            table.Rows.Add(catalog, schema, name, fourth);
                        }
                        else
                        {
                            table.Rows.Add(catalog, schema, name, fourth, Convert.ToInt64(reader.GetValue(2)));
                        }
                    }
                }
            }
            return table;
        }

        private static bool Restricts(string[] restrictions, int index, string value)
        {
            return index >= restrictions.Length || restrictions[index] == null
                || string.Equals(restrictions[index], value, StringComparison.OrdinalIgnoreCase);
        }

        private string Setting(string key)
        {
            object value;
            return _settings.TryGetValue(key, out value) && value != null ? value.ToString() : string.Empty;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Close();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>The schema collection names the code passes to GetSchema.</summary>
    public static class OleDbMetaDataCollectionNames
    {
        public static readonly string Tables = "Tables";
        public static readonly string Columns = "Columns";
    }
}
