using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Text;
using System.Web;

using SydeVel.Logging;

namespace SydeVel.DataAccess
{
    /// <summary>
    /// The SqlOleDb helper class is a generic collection of
    /// fundamental data access methods that abstract the ADO.NET
    /// framework classes and methods.
    /// </summary>
    /// <remarks>
    /// This helper class is based on and extends Microsoft's
    /// 'Data Access Application Block' to incorporate tracing,
    /// transaction support and managed ConnectionPool
    /// handling.
    /// </remarks>
    [System.Runtime.InteropServices.ComVisible(false)]
    public sealed class SqlOLEDBHelper
    {
        /// <summary>
        /// One of three possible values; All, In, or Out.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]
        public enum ParamsToList { In, Out, All };

        /// <summary>
        /// For logging errors.
        /// </summary>
        private static Logger ErrorLogger = new Logger(typeof(SqlOLEDBHelper).ToString());

        /// <summary>
        /// Indicates whether or not the instance is maintaining an external connection.
        /// </summary>
        public OleDbConnectionOwnership connectionOwnership;

        /// <summary>
        /// The instances connection.
        /// </summary>
        private static OleDbConnection _connection;

        /// <summary>
        /// Maintains a list of bad connections.
        /// </summary>
        private static Hashtable _badConnectionPools = new Hashtable();

        /// <summary>
        /// Reuses one static connection shared by every caller and thread. If it is already open it
        /// is closed and replaced with a fresh one, so any reader or command still using the old
        /// object loses its connection.
        /// </summary>
        public static void SetOpenConnection(string connectString)
        {
            if (_connection == null)
                _connection = GetConnection(connectString);

            // A connection that is broken or still connecting is not Open, so it falls to the else
            // branch and Open is called on the existing object.
            if (_connection.State == ConnectionState.Open)
            {
                _connection.Close();
                _connection = GetConnection(connectString);
                _connection.Open();
            }
            else
                _connection.Open();
        }

        /// <summary>
        /// The argument is never read; this closes whatever static connection is held. It throws if
        /// SetOpenConnection has never run, because _connection is then null.
        /// </summary>
        public static void CloseConnection(string connectString)
        {
            if (_connection.State != ConnectionState.Closed)
                _connection.Close();
        }

        /// <summary>
        /// Checks to see if the parameter is contains DBNull data.
        /// </summary>
        /// <param name="source">The object to check</param>
        /// <returns>True if the object is NULL, otherwise false</returns>
        /// <remarks>System.DBNull is the main check, but it doesn't always appear (in SQLServer) but 'System.Convert.DBNull' does</remarks>
        public static bool DBIsNull(object source)
        {
            // Both DBNull.Value and Convert.DBNull are the same singleton, so either check catches
            // a database null; a C# null is treated as a database null too.
            if (source == System.DBNull.Value || source == System.Convert.DBNull || source == null)
                return true;

            return false;
        }

        /// <summary>
        /// Convert an object to a string, using DBNulls.String when NULL.
        /// </summary>
        /// <param name="source">The object to convert</param>
        /// <returns>The converted string</returns>
        /// <remarks>Uses the non-DB form of Trim</remarks>
        public static string DBToString(object source)
        {
            // Trimming is on by default, so " abc " comes back as "abc".
            return DBToString(source, true);
        }

        /// <summary>
        /// Convert an object to a string, converting NULL to `DBNulls.String`,
        ///	optionally trimming the result if it is not null.
        /// </summary>
        /// <param name="source">The object to convert</param>
        /// <param name="trim">whether or not to trim the result</param>
        /// <returns>The converted string</returns>
        /// <remarks>Uses the non-DB form of Trim</remarks>
        public static string DBToString(object source, bool trim)
        {
            // The catch also turns a ToString that throws into DBNulls.String, so callers cannot
            // tell a null from a failed conversion.
            try
            {
                // A database null becomes DBNulls.String, which is a single space and not empty.
                // Callers testing for null must compare with DBNulls.String, not
                // String.IsNullOrEmpty.
                if (DBIsNull(source))
                    return DBNulls.String;

                else
                    if (trim)
                        return source.ToString().Trim();
                    else
                        return source.ToString();
            }
            catch
            {
                // Any exception from ToString or Trim is swallowed here and returned as the null
                // marker.
                return DBNulls.String;
            }
        }

        /// <summary>
        /// Convert an object to an integer, converting NULL to `DBNulls.int`.
        /// </summary>
        /// <param name="source">The object to convert</param>
        /// <returns>The converted int</returns>
        public static int DBToInt32(object source)
        {
            // Null maps to -1, so a stored -1 and a null read back the same. Values that cannot be
            // converted or do not fit throw from Convert.
            if (DBIsNull(source))
                return DBNulls.Int; //-1;
            else
                return Convert.ToInt32(source);
        }

        /// <summary>
        /// Convert an object to an integer, converting NULL to `DBNulls.int`.
        /// </summary>
        /// <param name="source">The object to convert</param>
        /// <returns>The converted int</returns>
        public static long DBToLong(object source)
        {
            // Null maps to the int marker -1 widened to long, not to a separate long marker.
            if (DBIsNull(source))
                return DBNulls.Int; //-1;
            else
                return Convert.ToInt64(source);
        }

        /// <summary>
        /// Convert an object to a double, converting NULL to `DBNulls.Double`.
        /// </summary>
        /// <param name="source">The object to convert</param>
        /// <returns>The converted double</returns>
        public static double DBToDouble(object source)
        {
            // Null maps to -1.0, so it cannot be told apart from a real -1.0 value.
            if (DBIsNull(source))
                return DBNulls.Double; //-1;
            else
                return Convert.ToDouble(source);
        }

        /// <summary>
        /// Convert an object to a DateTime, converting NULL to `DBNulls.DateTime`.
        /// </summary>
        /// <param name="source">The object to convert</param>
        /// <returns>The converted DateTime</returns>
        public static DateTime DBToDate(object source)
        {
            // The time part is dropped, so 2 pm on a given day comes back as midnight of that day.
            // Null maps to DateTime.MinValue.
            if (DBIsNull(source))
                return DBNulls.DateTime; //DateTime.MinValue;
            else
                return Convert.ToDateTime(source).Date;
        }

        /// <summary>
        /// Convert an object to a DateTime, converting NULL to `DBNulls.DateTime`.
        /// </summary>
        /// <param name="source">The object to convert</param>
        /// <returns>The converted DateTime</returns>
        public static DateTime DBToDateTime(object source)
        {
            // Unlike DBToDate, this keeps the time of day.
            if (DBIsNull(source))
                return DBNulls.DateTime; //DateTime.MinValue;
            else
                return Convert.ToDateTime(source);
        }

        /// <summary>
        /// Convert an object to a bool, converting NULL to `DBNulls.Bool`.
        /// </summary>
        /// <param name="source">The object to convert</param>
        /// <returns>The converted bool</returns>
        public static bool DBToBool(object source)
        {
            // A string is first converted to an int so that "0" and "1" work, since
            // Convert.ToBoolean would reject them. "true" throws a FormatException. After this
            // step a non-null string is never a database null, so the null test below only catches
            // null and DBNull.
            if (source != null && source.GetType() == typeof(string)) source = DBIsNull(source) ? DBNulls.Int : Convert.ToInt32(source);
            // Null maps to false. The string path instead gives -1 for null, which is then
            // converted to true, so a null string does not come back as false.
            if (DBIsNull(source))
                return DBNulls.Bool; //false;
            else
                return Convert.ToBoolean(source);
        }

        #region Exec NonQ
        /// <summary>
        /// Execute a OleDbCommand (that returns no resultset and takes no parameters) against the database specified in
        /// the conection string.
        /// </summary>
        /// <example>
        /// SqlServerHelper.ExecuteNonQ(connString, CommandType.StoredProcedure, "PublishOrders");
        /// </example>
        /// <param name="connectionString">Connection string</param>
        /// <param name="commandText">Stored proc name or T-SQL command</param>
        public static void ExecuteNonQ(string commandText, string connectionString)
        {
            // The text runs as CommandType.Text, the OleDbCommand default; a bare procedure name
            // is not run as a stored procedure unless the text is written to call one.
            OleDbCommand cmd = new OleDbCommand(commandText);
            ExecuteNonQ(cmd, connectionString);
        }

        /// <summary>
        /// Execute an OleDbCommand (that returns no resultset and takes no parameters) against the provided OleDbConnection.
        /// </summary>
        /// <example>
        /// SqlHelper.ExecuteNonQuery(conn, CommandType.StoredProcedure, "PublishOrders");
        /// </example>
        /// <param name="cmd">OleDbCommand with parameters to execute</param>
        public static void ExecuteNonQ(OleDbCommand cmd, string connectionString)
        {
            // A new connection is made on every call; any connection the caller had already put on
            // cmd is replaced.
            OleDbConnection serverConnection = GetConnection(connectionString);
            cmd.Connection = serverConnection;
            // Try to open the connection - external or internal connection?
            OleDbConnectionOwnership connOwnership = OleDbConnectionOwnership.External;
            // A freshly built connection is always closed, so this branch always runs and the
            // connection is always closed in finally.
            if (cmd.Connection.State != ConnectionState.Open)
            {
                cmd.Connection.Open();
                connOwnership = OleDbConnectionOwnership.Internal;
            }

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                // ThrowException only logs the failure; the rethrow that follows is what sends the
                // original exception, with its stack, to the caller.
                ThrowException(e, cmd);
                throw;
            }
            finally
            {
                if (connOwnership == OleDbConnectionOwnership.Internal)
                    serverConnection.Close();
            }
        }

        #endregion

        /// <summary>
        /// Processes the second part of a connection string.  It looks for a "bad connection pool" when attempting to 
        /// "Open" a given connection.
        /// </summary>
        /// <param name="connectString"></param>
        /// <returns></returns>
        private static string GetPaddedConnectionString(string connectString)
        {
            // Appending spaces makes a connection string different from any pool key marked bad,
            // which makes ADO.NET start a new pool. For example, with "X" and "X " both marked
            // bad, "X  " is used.
            while (_badConnectionPools.ContainsKey(connectString))
            {
                // Each loop adds one space, so the string grows once for every bad variant already
                // on record.
                connectString += " ";
            }
            return connectString;
        }

        /// <summary>
        /// Only builds the connection; it is never opened here. The callers open it and decide who
        /// closes it.
        /// </summary>
        public static OleDbConnection GetConnection(string connectionString)
        {

            OleDbConnection connection = new OleDbConnection();
            try
            {
                // A malformed connection string is logged and swallowed, so an unconfigured
                // connection is returned and the later Open fails instead.
                connection.ConnectionString = GetPaddedConnectionString(connectionString);
            }
            catch (Exception e)
            {
                ErrorLogger.WriteError(e);

            }
            finally
            {
            }

            return connection;
        }

        /// <summary>
        /// Execute an OleDbCommand (that returns a resultset) against the database specified in the connection string
        /// using the provided parameters.
        /// </summary>
        /// <example>
        /// DataSet ds = ExecuteDataset(connString, CommandType.StoredProcedure, "GetOrders");
        /// </example>
        /// <param name="connectionString">Connection string</param>
        /// <param name="commandType">CommandType (Stored Proc, Text, etc)</param>
        /// <param name="commandText">Stored proc name or T-SQL command</param>
        /// <param name="commandParameters">Parameters to use for the command</param>
        /// <returns>A DataSet instance containing the resultset</returns>
        public static DataSet ExecuteDataset(string connectionString, CommandType commandType, string commandText, params OleDbParameter[] commandParameters)
        {
            //M: Create & open a OleDbConnection, then call ExecuteDataset(OleDbConnection,CommandType,string,params OleDbParameter[]))
            using (OleDbConnection cn = GetConnection(connectionString))
            {
                // The using block disposes the connection once the DataSet is filled; the inner
                // call also closes it, because it opened it.
                return ExecuteDataset(cn, commandType, commandText, commandParameters);
            }
        }

        /// <summary>
        /// Execute an OleDbCommand (that returns a resultset and takes no parameters) against the database specified in
        /// the connection string.
        /// </summary>
        /// <example>
        /// DataSet ds = SqlHelper.ExecuteDataset(connString, CommandType.StoredProcedure, "GetOrders");
        /// </example>
        /// <param name="connectionString">Connection string</param>
        /// <param name="commandType">CommandType (Stored Proc, Text, etc)</param>
        /// <param name="commandText">Stored proc name or T-SQL command</param>
        /// <returns>A DataSet instance containing the resultset</returns>
        public static DataSet ExecuteDataset(string connectionString, CommandType commandType, string commandText)
        {
            // The null is passed as the params array, so PrepareCommand skips attaching
            // parameters.
            return ExecuteDataset(connectionString, commandType, commandText, null);
        }

        #region UpdateDS
        /// <summary>
        /// Updates the database with current changes in the DataSet instance.  This DataSet must have been originally
        /// populated by this DataBase instance, and all tables/rows must have been created using the built in objects
        /// (DataTable, DataRow).  Returns nothing.
        /// </summary>
        /// <param name="ds">The DataSet instance with changes to be saved</param>
        /// <param name="connectionString">The connection string for the source database</param>
        public static void UpdateDS(DataSet ds, string connectionString, CommandType commandType, string commandText)
        {
            //M: Create & open a OleDbConnection, then call UpdateDS(DataSet,OleDbConnection,CommandType,string,params OleDbParameter[]))
            using (OleDbConnection cn = GetConnection(connectionString))
            {
                // Disposal at the end of the using block releases the connection even if Update
                // throws.
                UpdateDS(ds, cn, commandType, commandText, null);
            }
        }

        /// <summary>
        /// Updates the database with current changes in the DataSet instance.  This DataSet must have been originally
        /// populated by this DataBase instance, and all tables/rows must have been created using the built in objects
        /// (DataTable, DataRow).  Returns nothing.
        /// </summary>
        /// <param name="ds">The DataSet instance with changes to be saved</param>
        /// <param name="connection">The connection to the source database</param>
        public static void UpdateDS(DataSet ds, OleDbConnection connection, CommandType commandType, string commandText, params OleDbParameter[] commandParameters)
        {
            //M: Create & populate command with stored procedure name, call overloaded UpdateDS
            OleDbCommand cmd = new OleDbCommand();
            // commandParameters is forwarded so a parameterised select can shape the commands.
            PrepareCommand(cmd, connection, (OleDbTransaction)null, commandType, commandText, commandParameters);
            // cmd must be the SELECT that shaped the DataSet, because the command builder derives
            // the update, insert and delete statements from it.
            UpdateDS(ds, cmd);
        }

        /// <summary>
        /// Updates the database with current changes in the DataSet instance.  This DataSet must have been originally
        /// populated by this DataBase instance, and all tables/rows must have been created using the built in objects
        /// (DataTable, DataRow).  Returns nothing.
        /// </summary>
        /// <param name="ds">The DataSet instance with changes to be saved</param>
        /// <param name="cmd">The OleDbCommand with the connection and other properties set</param>
        public static void UpdateDS(DataSet ds, OleDbCommand cmd)
        {
            // Starts as External; it becomes Internal only when this method opens the connection
            // itself, so a caller's open connection is left open.
            OleDbConnectionOwnership connOwnership = OleDbConnectionOwnership.External;

            try
            {
                // Try to open the connection - external or internal connection?
                if (cmd.Connection.State != ConnectionState.Open)
                {
                    // The connection is opened before the builder runs, because the builder reads
                    // the schema from the SELECT through this connection.
                    cmd.Connection.Open();
                    connOwnership = OleDbConnectionOwnership.Internal;
                }

                // The command builder needs the SELECT to return a primary key or unique column,
                // otherwise the Get*Command calls throw.
                OleDbDataAdapter adapter = new OleDbDataAdapter(cmd);
                OleDbCommandBuilder cb = new OleDbCommandBuilder(adapter);

                // Builds the commands up front so that a missing key fails here, before any row is
                // written.
                adapter.UpdateCommand = cb.GetUpdateCommand();
                adapter.InsertCommand = cb.GetInsertCommand();
                adapter.DeleteCommand = cb.GetDeleteCommand();

                // Update writes the rows of every table in ds using these commands. Rows not
                // affected by a statement raise DBConcurrencyException.
                adapter.Update(ds);
            }
            catch (Exception e)
            {
                // Logs the SQL and its input parameters; throw then sends the original exception
                // on.
                ThrowException(e, cmd);
                throw;
            }
            finally
            {
                // Close the connection if this instance opened it
                if (connOwnership == OleDbConnectionOwnership.Internal)
                {
                    // Closing here returns the connection to the pool; the command and adapter are
                    // not disposed.
                    cmd.Connection.Close();
                }
            }
        }
        #endregion //UpdateDS

        /// <summary>
        /// Returns the string representation of the given OleDbCommand.
        /// </summary>
        /// <param name="cmd">The OleDbCommand to be converted to a string.</param>
        /// <returns>The SQL command's string representattion.</returns>
        public static string CommandToString(OleDbCommand cmd, ParamsToList paramsToList)
        {
            // The result is only for log messages; values are shown raw and not quoted, so it
            // cannot be run as SQL.
            OleDbParameterCollection Params = cmd.Parameters;
            StringBuilder sb = new StringBuilder();

            sb.Append(cmd.CommandText);
            // The parentheses are added whenever there are parameters, even if the filter selects
            // none of them, so the text may end in "()".
            if (Params.Count > 0)
                sb.Append("(");

            int itemCount = 0;
            for (int i = 0; i < Params.Count; i++)
            {
                ParameterDirection d = Params[i].Direction;
                // InputOutput counts as both In and Out. ReturnValue appears only when All is
                // asked for.
                if (paramsToList == ParamsToList.All || (paramsToList == ParamsToList.In && (d == ParameterDirection.Input || d == ParameterDirection.InputOutput))
                 || (paramsToList == ParamsToList.Out && (d == ParameterDirection.Output || d == ParameterDirection.InputOutput)))
                {
                    // Counts only listed parameters, so the separator goes between selected items
                    // and never first.
                    if (itemCount > 0)
                        sb.Append(", ");
                    // Each item looks like "Input:@id=24"; the parameter's ToString gives its
                    // name.
                    sb.Append(d.ToString().Trim() + ":" + Params[i].ToString().Trim() + "=");
                    // DBNull.Value is not null, so it is written as its empty string text instead
                    // of "[NULL]".
                    if (Params[i].Value != null)
                        sb.Append(Params[i].Value.ToString().Trim());
                    else
                        sb.Append("[NULL]");
                    itemCount++;
                }
            }
            if (Params.Count > 0)
                sb.Append(")");

            // Trimming removes the spaces that padding or values may leave at the ends.
            return sb.ToString().Trim();
        }

        #region Attaching params
        /// <summary>
        /// This method is used to attach array of OleDbParameters to a OleDbCommand.
        /// 
        /// This method will assign a value of DbNull to any parameter with a direction of
        /// InputOutput and a value of null.  
        /// 
        /// This behavior will prevent default values from being used, but
        /// this will be the less common case than an intended pure output parameter (derived as InputOutput)
        /// where the user provided no input value.
        /// </summary>
        /// <param name="command">The command to which the parameters will be added</param>
        /// <param name="commandParameters">An array of OleDbParameters to be added to command</param>
        private static void AttachParameters(OleDbCommand command, OleDbParameter[] commandParameters)
        {
            // A null array throws here; PrepareCommand only calls this when the array is not null.
            // A null item in the array also throws.
            foreach (OleDbParameter p in commandParameters)
            {
                //check for derived output value with no value assigned
                if ((p.Direction == ParameterDirection.InputOutput) && (p.Value == null))
                {
                    // Sending DBNull stops the provider from leaving the parameter out, which
                    // would let the procedure use its default value instead of an explicit null.
                    p.Value = DBNull.Value;
                }

                // An OleDbParameter can belong to only one collection, so reusing the same
                // parameter objects on a second command throws.
                command.Parameters.Add(p);
            }
        }
        #endregion
        #region ExecDS

        /// <summary>
        /// Execute an OleDbCommand (that returns a resultset) against the database specified in the connection string
        /// using the provided parameters.
        /// </summary>
        /// <remarks>
        /// If the connection is closed it will be opened, and as soon as the call is complete it will 
        /// be closed.  If the connection is opened by the caller it will be left open.
        /// </remarks>
        /// <example>
        ///	DataSet dsOrders = ExecuteDataset(commandText, commandParameters);
        /// </example>
        /// <param name="connection">OleDbConnection object to use to communicate with the database</param>
        /// <param name="commandType">CommandType (Stored Proc, Text, etc)</param>
        /// <param name="commandText">Stored proc name or T-SQL command</param>
        /// <param name="commandParameters">Parameters to use for the command</param>
        /// <returns>A DataSet instance containing the resultset</returns>
        public static DataSet ExecuteDataset(OleDbConnection connection, CommandType commandType, string commandText, params OleDbParameter[] commandParameters)
        {
            //M: Create command,
            OleDbCommand cmd = new OleDbCommand();
            // No transaction is set, so the command runs in autocommit unless the caller's
            // connection has one pending.
            PrepareCommand(cmd, connection, (OleDbTransaction)null, commandType, commandText, commandParameters);

            // The connection's open state decides ownership in the overload below, so a caller's
            // open connection stays open afterwards.
            return ExecuteDataset(cmd);
        }

        /// <summary>
        /// This method is used when attempting to use existing connections, transactions, or commands.
        /// </summary>
        /// <param name="cmd"></param>
        /// <returns></returns>
        public static DataSet ExecuteDataset(OleDbCommand cmd)
        {
            // Stays null if Open throws, but the catch always rethrows, so null is never returned.
            DataSet ds = null;
            // External means the caller owns the connection and it is left as it was found.
            OleDbConnectionOwnership connOwnership = OleDbConnectionOwnership.External;

            try
            {
                // Try to open the connection - external or internal connection?
                if (cmd.Connection.State != ConnectionState.Open)
                {
                    // Fill would open and close the connection on its own; opening it here keeps
                    // one open span, so the finally block knows it has to close it.
                    cmd.Connection.Open();
                    connOwnership = OleDbConnectionOwnership.Internal;
                }

                //M: Create the DataAdapter & DataSet
                OleDbDataAdapter da = new OleDbDataAdapter(cmd);
                // Each result set becomes a table named Table, Table1 and so on, in the order
                // returned.
                ds = new DataSet();

                // Fill the DataSet using default values for DataTable names, etc
                da.Fill(ds);
            }
            catch (Exception e)
            {
                // Only logs; without the throw below, the failure would be hidden and null
                // returned.
                ThrowException(e, cmd);
                throw;
            }
            finally
            {
                // Close the connection if this instance opened it
                if (connOwnership == OleDbConnectionOwnership.Internal)
                {
                    // A connection the caller passed in already open is never closed here.
                    cmd.Connection.Close();
                }
            }

            // Return the dataset
            return ds;

        }

        #endregion
        #region Exec NonQ
        /// <summary>
        /// Prepare a command for execution
        /// </summary>
        /// <param name="command">OleDbCommand object to prepare</param>
        /// <param name="connection">OleDbConnection object to use</param>
        /// <param name="transaction">OleDbTransaction object to use</param>
        /// <param name="commandType">CommandType (Stored Proc, Text, etc)</param>
        /// <param name="commandText">Stored proc name or T-SQL command</param>
        /// <param name="commandParameters">Array of OleDbParameters to use with the command</param>
        static void PrepareCommand(OleDbCommand command, OleDbConnection connection, OleDbTransaction transaction, CommandType commandType, string commandText, OleDbParameter[] commandParameters)
        {
            //M: Associate the connection with the command
            command.Connection = connection;

            //M: Set the command text (stored procedure name or T-SQL statement)
            command.CommandText = commandText;

            //M: If we were provided a transaction, assign it.
            if (transaction != null)
            {
                // The transaction must belong to the same connection, otherwise OLE DB throws when
                // the command runs.
                command.Transaction = transaction;
            }

            //M: Set the command type
            command.CommandType = commandType;

            //M: Attach the command parameters if they are provided
            if (commandParameters != null)
            {
                //M: associate the OleDbParameters with the given OleDbCommand
                AttachParameters(command, commandParameters);
            }
        }

        #endregion

        /// <summary>
        /// Used to unify the exception handling in the DataAccess Library.
        /// </summary>
        /// <param name="e">The Exception object to be analyzed and wrapped in a DataAccessException</param>
        /// <remarks>
        /// Analyzes the Exception (e) received and logs it.
        /// </remarks>
        internal static void ThrowException(Exception e, OleDbCommand cmd)
        {
            // Always false, so the bad-pool bookkeeping below never runs and every failure is
            // logged as a DataAccessException.
            bool isConnectionPoolException = false;
            // The pool key is the padded string actually in use, so one original string can end up
            // with several entries.
            string connectionString = cmd.Connection.ConnectionString;

            if (isConnectionPoolException)
            {
                // Hashtable allows only one writer at a time with readers; concurrent failures may
                // race on this count.
                if (!_badConnectionPools.ContainsKey(connectionString))
                {
                    _badConnectionPools[connectionString] = 0;
                }

                // Tracks how many failures each connection string has had;
                // GetPaddedConnectionString only checks whether the key exists.
                int currentCount = Convert.ToInt32(_badConnectionPools[connectionString]);
                _badConnectionPools[connectionString] = currentCount + 1;
            }

            // Builds the exception only to log it; nothing is thrown here, so callers must rethrow
            // on their own.
            if (!isConnectionPoolException)
                ErrorLogger.WriteError(new DataAccessException(
                    "An exception of type " + e.GetType() +
                    " was received when executing the sql statement '" + CommandToString(cmd, ParamsToList.In) + "'.",
                    e));
            else
                ErrorLogger.WriteError(new ConnectionPoolException(
                    "An exception of type " + e.GetType() +
                    " was received when executing the sql statement '" + CommandToString(cmd, ParamsToList.In) +
                    "'.  This exception might be attributed to a bad connection being maintained in the connection pool.", e));
        }

        #region ExecuteScalar
        /// <summary>
        /// Execute an OleDbCommand (that returns a 1x1 resultset and takes no parameters) against the database specified in 
        /// the connection string. 
        /// </summary>
        /// <example>
        ///  Object obj = ExecuteScalar(connString, CommandType.StoredProcedure, "PublishOrders");
        /// </example>
        /// <param name="connectionString">Connection string</param>
        /// <param name="commandType">CommandType (Stored Proc, Text, etc)</param>
        /// <param name="commandText">Stored proc name or T-SQL command</param>
        /// <returns>An object that should be converted to the expected type using Convert.To{Type}</returns>
        public static object ExecuteScalar(string connectionString, CommandType commandType, string commandText)
        {
            // Casting null to the array type picks the params overload and keeps the argument from
            // becoming an array holding one null.
            return ExecuteScalar(connectionString, commandType, commandText, (OleDbParameter[])null);
        }

        /// <summary>
        /// Execute an OleDbCommand (that returns a 1x1 resultset) against the database specified in the connection string
        /// using the provided parameters.
        /// </summary>
        /// <example>
        ///	Object obj = ExecuteScalar(connString, CommandType.StoredProcedure, "PublishOrders", new OleDbParameter("@prodid", 24));
        /// </example>
        /// <param name="connectionString">Connection string</param>
        /// <param name="commandType">CommandType (Stored Proc, Text, etc)</param>
        /// <param name="commandText">Stored proc name or T-SQL command</param>
        /// <param name="commandParameters">Parameters to use for the command</param>
        /// <returns>An object that should be converted to the expected type using Convert.To{Type}</returns>
        public static object ExecuteScalar(string connectionString, CommandType commandType, string commandText, params OleDbParameter[] commandParameters)
        {

            // The connection is disposed when the method returns; the returned value is already
            // materialised, so it does not depend on the connection.
            using (OleDbConnection cn = GetConnection(connectionString))
            {
                // A fresh connection is closed, so the inner call opens it and closes it again.
                return ExecuteScalar(cn, commandType, commandText, commandParameters);
            }
        }

        /// <summary>
        /// Execute an OleDbCommand (that returns a 1x1 resultset and takes no parameters) against the provided OleDbConnection. 
        /// </summary>
        /// <example>
        ///  Object obj = ExecuteScalar(connection, CommandType.StoredProcedure, "PublishOrders");
        /// </example>
        /// <param name="connection">OleDbConnection object to use for the command</param>
        /// <param name="commandType">CommandType (Stored Proc, Text, etc)</param>
        /// <param name="commandText">Stored proc name or T-SQL command</param>
        /// <returns>An object that should be converted to the expected type using Convert.To{Type}</returns>
        public static object ExecuteScalar(OleDbConnection connection, CommandType commandType, string commandText)
        {
            // Passes a typed null array so that no parameters are attached.
            return ExecuteScalar(connection, commandType, commandText, (OleDbParameter[])null);
        }

        /// <summary>
        /// Execute an OleDbCommand (that returns a 1x1 resultset) against the specified OleDbConnection 
        /// using the provided parameters.
        /// </summary>
        /// <example>
        /// 	Object obj = ExecuteScalar(connection, CommandType.StoredProcedure, "PublishOrders", new OleDbParameter("@prodid", 24));
        /// </example>
        /// <param name="connection">OleDbConnection object to use for the command</param>
        /// <param name="commandType">CommandType (Stored Proc, Text, etc)</param>
        /// <param name="commandText">Stored proc name or T-SQL command</param>
        /// <param name="commandParameters">Parameters to use for the command</param>
        /// <returns>An object that should be converted to the expected type using Convert.To{Type}</returns>
        public static object ExecuteScalar(OleDbConnection connection, CommandType commandType, string commandText, params OleDbParameter[] commandParameters)
        {
            //M: Create the command
            OleDbCommand cmd = new OleDbCommand();
            // No transaction, so this cannot be used on a connection with a pending transaction;
            // use the transaction overload instead.
            PrepareCommand(cmd, connection, null, commandType, commandText, commandParameters);

            // Ownership is decided from the connection's state at this point.
            return ExecuteScalar(cmd);
        }

        /// <summary>
        /// Execute an OleDbCommand (that returns a 1x1 resultset) using its own connection and parameters.
        /// </summary>
        /// <param name="cmd">OleDbCommand with the connection and parameters set</param>
        /// <returns>An object that should be converted to the expected type using Convert.To{Type}</returns>
        public static object ExecuteScalar(OleDbCommand cmd)
        {
            // Try to open the connection - external or internal connection?
            OleDbConnectionOwnership connOwnership = OleDbConnectionOwnership.External;
            // The connection is opened outside the try, so a failed Open is neither logged nor
            // recorded by ThrowException.
            if (cmd.Connection.State != ConnectionState.Open)
            {
                cmd.Connection.Open();
                connOwnership = OleDbConnectionOwnership.Internal;
            }

            // ExecuteScalar returns null when there are no rows and DBNull.Value when the first
            // column is null; DBIsNull treats both as null.
            object retval = null;

            try
            {
                // Execute the command & return the results
                retval = cmd.ExecuteScalar();
            }
            catch (Exception e)
            {
                // Logs the failure together with the SQL and its input parameters before
                // rethrowing.
                ThrowException(e, cmd);
                throw;
            }
            finally
            {
                // Close the connection if this instance opened it
                if (connOwnership == OleDbConnectionOwnership.Internal)
                {
                    // Ownership follows the open state, so a transaction's connection, which is
                    // already open, stays open for the commit.
                    cmd.Connection.Close();
                }
            }

            // Return the first column of the first row in the dataset
            return retval;
        }

        /// <summary>
        /// Execute an OleDbCommand (that returns a 1x1 resultset and takes no parameters) against the provided OleDbTransaction. 
        /// </summary>
        /// <example>
        /// 	Object obj = ExecuteScalar(transaction, CommandType.StoredProcedure, "PublishOrders");
        /// </example>
        /// <param name="transaction">OleDbTransaction object to use for the command</param>
        /// <param name="commandType">CommandType (Stored Proc, Text, etc)</param>
        /// <param name="commandText">Stored proc name or T-SQL command</param>
        /// <returns>An object that should be converted to the expected type using Convert.To{Type}</returns>
        public static object ExecuteScalar(OleDbTransaction transaction, CommandType commandType, string commandText)
        {
            // A null transaction throws a NullReferenceException inside the overload when
            // .Connection is read.
            return ExecuteScalar(transaction, commandType, commandText, (OleDbParameter[])null);
        }

        /// <summary>
        /// Execute an OleDbCommand (that returns a 1x1 resultset) against the specified OleDbTransaction
        /// using the provided parameters.
        /// </summary>
        /// <example>
        /// 	Object obj = ExecuteScalar(transaction, CommandType.StoredProcedure, "PublishOrders", new OleDbParameter("@prodid", 24));
        /// </example>
        /// <param name="transaction">OleDbTransaction object to use for the command</param>
        /// <param name="commandType">CommandType (Stored Proc, Text, etc)</param>
        /// <param name="commandText">Stored proc name or T-SQL command</param>
        /// <param name="commandParameters">Parameters to use for the command</param>
        /// <returns>An object that should be converted to the expected type using Convert.To{Type}</returns>
        public static object ExecuteScalar(OleDbTransaction transaction, CommandType commandType, string commandText, params OleDbParameter[] commandParameters)
        {
            //M: Create the command
            OleDbCommand cmd = new OleDbCommand();

            // The connection is taken from the transaction so the two always match.
            PrepareCommand(cmd, transaction.Connection, transaction, commandType, commandText, commandParameters);

            // Return the first column of the first row in the dataset
            return ExecuteScalar(cmd);
        }
        #endregion

        #region ExecReader
        /// <summary>
        /// Execute an OleDbCommand (that returns a resultset) against the shared connection 
        /// using the provided parameters. If the connection is closed it will be opened.
        /// </summary>
        /// <example>
        /// OleDbDataReader r = ExecuteReader(CommandType.StoredProcedure, "PublishOrders", new OleDbParameter("@prodid", 24));
        /// </example>
        /// <param name="commandType">CommandType (Stored Proc, Text, etc)</param>
        /// <param name="commandText">Stored proc name or T-SQL command</param>
        /// <param name="commandParameters">Parameters to use for the command</param>
        /// <returns>OleDbDataReader containing the results of the command</returns>
        public static OleDbDataReader ExecuteReader(CommandType commandType, string commandText, params OleDbParameter[] commandParameters)
        {
            //M: Pass through to private overload, indicating that the connection is owned internally
            return ExecuteReader((OleDbTransaction)null, commandType, commandText, commandParameters, OleDbConnectionOwnership.Internal);
        }

        /// <summary>
        /// The connectionOwnership argument is never read; the command always runs on the shared
        /// static connection, so SetOpenConnection must have run first or cmd.Connection is null.
        /// </summary>
        private static OleDbDataReader ExecuteReader(OleDbTransaction transaction, CommandType commandType, string commandText, OleDbParameter[] commandParameters, OleDbConnectionOwnership connectionOwnership)
        {
            //M: Create & prepare a command
            OleDbCommand cmd = new OleDbCommand();
            // Every reader made through these overloads shares one connection, so one reader must
            // be closed before the next starts or ExecuteReader throws.
            PrepareCommand(cmd, _connection, transaction, commandType, commandText, commandParameters);

            return ExecuteReader(cmd);
        }

        /// <summary>
        /// Execute an OleDbCommand (that returns a resultset and takes no parameters) against the shared connection. 
        /// If the connection is closed it will be opened.
        /// </summary>
        /// <example>
        /// OleDbDataReader r = ExecuteReader(CommandType.StoredProcedure, "PublishOrders");
        /// </example>
        /// <param name="commandType">CommandType (Stored Proc, Text, etc)</param>
        /// <param name="commandText">Stored proc name or T-SQL command</param>
        /// <returns>OleDbDataReader containing the results of the command</returns>
        public static OleDbDataReader ExecuteReader(CommandType commandType, string commandText)
        {
            // Goes through the params overload, so it also uses the shared static connection.
            return ExecuteReader(commandType, commandText, (OleDbParameter[])null);
        }


        /// <summary>
        /// connOwnership is never changed from External, so the reader is made without
        /// CloseConnection and the connection is not closed on success. Closing the reader leaves
        /// the connection open.
        /// </summary>
        public static OleDbDataReader ExecuteReader(OleDbCommand cmd)
        {
            // Set only on failure, so that finally closes the connection only when no reader was
            // returned.
            bool hasException = false;
            // Set up the connection ownership
            OleDbConnectionOwnership connOwnership = OleDbConnectionOwnership.External;
            OleDbDataReader dataReader = null;

            try
            {
                // Try to open the connection - external or internal connection?
                if (cmd.Connection.State != ConnectionState.Open)
                {
                    // Ownership is not switched to Internal here, unlike the other methods,
                    // because closing in finally would close the connection under the reader that
                    // is still in use.
                    cmd.Connection.Open();
                }

                // Setup the return behavior based on the connection ownership
                if (connOwnership == OleDbConnectionOwnership.External)
                {
                    // The reader needs the connection to stay open until it is read through, so
                    // nothing is closed on success.
                    dataReader = cmd.ExecuteReader();
                }
                else
                {
                    // Never reached while connOwnership stays External.
                    dataReader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                }
            }
            catch (Exception e)
            {
                // Set before logging so that finally closes the connection even though the caller
                // never gets a reader.
                hasException = true;
                ThrowException(e, cmd);
                throw;
            }
            finally
            {
                // Close the connection if this instance opened it
                if (connOwnership == OleDbConnectionOwnership.Internal || hasException)
                {
                    // On failure this also closes a connection the caller opened, including the
                    // shared static one.
                    cmd.Connection.Close();
                }
            }

            // The caller must close the reader; the connection stays open either way.
            return dataReader;
        }

        #endregion
    }
}
