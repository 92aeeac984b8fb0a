/*
 * Runs OLE DB commands and converts database values to .NET types. Public overloads take a
 * connection string, connection, transaction or ready command, build the command through
 * PrepareCommand and pass it to the command-level ExecuteNonQ, ExecuteDataset, UpdateDS,
 * ExecuteScalar or ExecuteReader. Those methods open the connection only if it is closed, and
 * close it afterwards only when they opened it. On failure they log the command through
 * ThrowException and rethrow. The ExecuteReader overloads without a connection use the static
 * _connection, so SetOpenConnection must run first.
 */
namespace SydeVel.DataAccess
{
    using SydeVel.Logging;
    using System;
    using System.Collections;
    using System.Data.OleDb;
    using System.Runtime.InteropServices;
    using System.Text;

    [ComVisible(false)]
    public sealed class SqlOLEDBHelper
    {
        /// <summary>
        /// Receives connection-string errors from GetConnection and each failure reported through
        /// ThrowException.
        /// </summary>
        private static Logger ErrorLogger = new Logger(typeof(SqlOLEDBHelper).ToString());
        public OleDbConnectionOwnership connectionOwnership;
        /// <summary>
        /// Process-wide connection shared by SetOpenConnection, CloseConnection and the
        /// ExecuteReader overloads that take no connection.
        /// </summary>
        private static OleDbConnection _connection;
        /// <summary>
        /// Maps a connection string to a failure count; GetPaddedConnectionString steers away from
        /// any string present as a key.
        /// </summary>
        private static Hashtable _badConnectionPools = new Hashtable();

        /// <summary>
        /// Creates the shared connection on first use. A closed connection is reopened with its
        /// existing string, not with connectString; an open one is closed and replaced by a fresh
        /// one built from connectString. Either way the call leaves an open connection.
        /// </summary>
        public static void SetOpenConnection(string connectString)
        {
            if (_connection == null)
            {
                _connection = GetConnection(connectString);
            }
            if (_connection.State != System.Data.ConnectionState.Open)
            {
                _connection.Open();
            }
            else
            {
                _connection.Close();
                _connection = GetConnection(connectString);
                _connection.Open();
            }
        }

        /// <summary>
        /// connectString is not read. _connection is dereferenced directly, so SetOpenConnection
        /// must have set it first.
        /// </summary>
        public static void CloseConnection(string connectString)
        {
            if (_connection.State != System.Data.ConnectionState.Closed)
            {
                _connection.Close();
            }
        }

        /// <summary>
        /// True for null and DBNull; Convert.DBNull is the same instance as DBNull.Value, so the
        /// first two tests match the same values.
        /// </summary>
        public static bool DBIsNull(object source)
        {
            return ((((source == DBNull.Value) || (source == Convert.DBNull)) || (source == null)) ? true : false);
        }

        public static string DBToString(object source)
        {
            return DBToString(source, true);
        }

        /// <summary>
        /// Null or DBNull gives DBNulls.String; otherwise ToString, trimmed when trim is true, so '
        /// ab ' becomes 'ab'. Any exception thrown by ToString yields a single space.
        /// </summary>
        public static string DBToString(object source, bool trim)
        {
            try
            {
                return (DBIsNull(source) ? DBNulls.String : (trim ? source.ToString().Trim() : source.ToString()));
            }
            catch
            {
                return " ";
            }
        }

        public static int DBToInt32(object source)
        {
            return (DBIsNull(source) ? DBNulls.Int : Convert.ToInt32(source));
        }

        /// <summary>
        /// Null maps to DBNulls.Int widened to long.
        /// </summary>
        public static long DBToLong(object source)
        {
            return (DBIsNull(source) ? DBNulls.Int : Convert.ToInt64(source));
        }

        public static double DBToDouble(object source)
        {
            return (DBIsNull(source) ? DBNulls.Double : Convert.ToDouble(source));
        }

        /// <summary>
        /// Drops the time of day through Date, so any result is at midnight.
        /// </summary>
        public static DateTime DBToDate(object source)
        {
            return (DBIsNull(source) ? DBNulls.DateTime : Convert.ToDateTime(source).Date);
        }

        public static DateTime DBToDateTime(object source)
        {
            return (DBIsNull(source) ? DBNulls.DateTime : Convert.ToDateTime(source));
        }

        /// <summary>
        /// Strings are first parsed as integers, so '1' becomes 1 and then true, and '0' becomes
        /// false; a non-numeric string such as 'yes' makes Convert.ToInt32 throw FormatException.
        /// DBNull gives DBNulls.Bool.
        /// </summary>
        public static bool DBToBool(object source)
        {
            if (source.GetType() == typeof(string))
            {
                source = DBIsNull(source) ? DBNulls.Int : Convert.ToInt32(source);
            }
            return (DBIsNull(source) ? DBNulls.Bool : Convert.ToBoolean(source));
        }

        public static void ExecuteNonQ(string commandText, string connectionString)
        {
            // A new command has CommandType Text and no parameters.
            OleDbCommand cmd = new OleDbCommand(commandText);
            ExecuteNonQ(cmd, connectionString);
        }

        public static void ExecuteNonQ(OleDbCommand cmd, string connectionString)
        {
            // cmd's own connection is replaced by a new, closed one, so the open below always runs
            // and the finally closes it. Open sits before the try, so an open failure propagates
            // without being logged.
            OleDbConnection connection = GetConnection(connectionString);
            cmd.Connection = connection;
            OleDbConnectionOwnership owner = OleDbConnectionOwnership.External;
            if (cmd.Connection.State != System.Data.ConnectionState.Open)
            {
                cmd.Connection.Open();
                owner = OleDbConnectionOwnership.Internal;
            }
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception exception)
            {
                ThrowException(exception, cmd);
                throw;
            }
            finally
            {
                if (owner == OleDbConnectionOwnership.Internal)
                {
                    connection.Close();
                }
            }
        }

        /// <summary>
        /// Appends spaces until the string is no key in _badConnectionPools: with 'S' and 'S ' both
        /// listed, 'S' becomes 'S  '.
        /// </summary>
        private static string GetPaddedConnectionString(string connectString)
        {
            while (_badConnectionPools.ContainsKey(connectString))
            {
                connectString = connectString + ' ';
            }
            return connectString;
        }

        /// <summary>
        /// Returns an unopened connection; if assigning the string throws, the error is logged and
        /// the connection is returned anyway.
        /// </summary>
        private static OleDbConnection GetConnection(string connectionString)
        {
            OleDbConnection conn = new OleDbConnection();
            try
            {
                conn.ConnectionString = GetPaddedConnectionString(connectionString);
            }
            catch (Exception exception)
            {
                SqlOLEDBHelper.ErrorLogger.WriteError(exception);
            }
            return conn;
        }

        public static System.Data.DataSet ExecuteDataset(string connectionString, System.Data.CommandType commandType, string commandText, params OleDbParameter[] commandParameters)
        {
            // The using block disposes the connection after the inner overload has filled the
            // DataSet and closed what it opened.
            using (OleDbConnection connection = GetConnection(connectionString))
            {
                return ExecuteDataset(connection, commandType, commandText, commandParameters);
            }
        }

        public static System.Data.DataSet ExecuteDataset(string connectionString, System.Data.CommandType commandType, string commandText)
        {
            // The null becomes a null parameter array, which PrepareCommand skips.
            return ExecuteDataset(connectionString, commandType, commandText, null);
        }

        public static void UpdateDS(System.Data.DataSet ds, string connectionString, System.Data.CommandType commandType, string commandText)
        {
            using (OleDbConnection connection = GetConnection(connectionString))
            {
                UpdateDS(ds, connection, commandType, commandText, null);
            }
        }

        public static void UpdateDS(System.Data.DataSet ds, OleDbConnection connection, System.Data.CommandType commandType, string commandText, params OleDbParameter[] commandParameters)
        {
            OleDbCommand cmd = new OleDbCommand();
            PrepareCommand(cmd, connection, null, commandType, commandText, commandParameters);
            UpdateDS(ds, cmd);
        }

        /// <summary>
        /// OleDbCommandBuilder derives UPDATE, INSERT and DELETE from cmd's SELECT, which must
        /// return a primary key or unique column for update and delete to be generated.
        /// adapter.Update then applies each added, changed or deleted row in ds. Open is inside the
        /// try here, so an open failure is logged too.
        /// </summary>
        public static void UpdateDS(System.Data.DataSet ds, OleDbCommand cmd)
        {
            OleDbConnectionOwnership owner = OleDbConnectionOwnership.External;
            try
            {
                if (cmd.Connection.State != System.Data.ConnectionState.Open)
                {
                    cmd.Connection.Open();
                    owner = OleDbConnectionOwnership.Internal;
                }
                OleDbDataAdapter adapter = new OleDbDataAdapter(cmd);
                OleDbCommandBuilder builder = new OleDbCommandBuilder(adapter);
                adapter.UpdateCommand = builder.GetUpdateCommand();
                adapter.InsertCommand = builder.GetInsertCommand();
                adapter.DeleteCommand = builder.GetDeleteCommand();
                adapter.Update(ds);
            }
            catch (Exception exception)
            {
                ThrowException(exception, cmd);
                throw;
            }
            finally
            {
                if (owner == OleDbConnectionOwnership.Internal)
                {
                    cmd.Connection.Close();
                }
            }
        }

        public static string CommandToString(OleDbCommand cmd, SqlOLEDBHelper.ParamsToList paramsToList)
        {
            OleDbParameterCollection coll = cmd.Parameters;
            StringBuilder builder = new StringBuilder();
            builder.Append(cmd.CommandText);
            if (coll.Count > 0)
            {
                builder.Append("(");
            }
            int count = 0;
            for (int i = 0; i < coll.Count; i++)
            {
                System.Data.ParameterDirection direction = coll[i].Direction;
                if (paramsToList != SqlOLEDBHelper.ParamsToList.All)
                {
                    // A parameter is skipped only when neither the In test nor the Out test
                    // accepts it.
                    if (!((paramsToList == SqlOLEDBHelper.ParamsToList.In) && ((direction == System.Data.ParameterDirection.Input) || (direction == System.Data.ParameterDirection.InputOutput))))
                    {
                        if (!((paramsToList == SqlOLEDBHelper.ParamsToList.Out) && ((direction == System.Data.ParameterDirection.Output) || (direction == System.Data.ParameterDirection.InputOutput))))
                        {
                            continue;
                        }
                    }
                }
                // count holds the number of parameters written, so separators go only between kept
                // ones.
                if (count > 0)
                {
                    builder.Append(", ");
                }
                builder.Append(direction.ToString().Trim() + ":" + coll[i].ToString().Trim() + "=");
                if (coll[i].Value != null)
                {
                    builder.Append(coll[i].Value.ToString().Trim());
                }
                else
                {
                    builder.Append("[NULL]");
                }
                count++;
            }
            if (coll.Count > 0)
            {
                builder.Append(")");
            }
            return builder.ToString().Trim();
        }

        /// <summary>
        /// Null InputOutput values become DBNull.Value, so the provider sends a database NULL; this
        /// changes the caller's parameter objects. A parameter already in another command's
        /// collection cannot be added again.
        /// </summary>
        private static void AttachParameters(OleDbCommand command, OleDbParameter[] commandParameters)
        {
            foreach (OleDbParameter parameter in commandParameters)
            {
                if ((parameter.Direction == System.Data.ParameterDirection.InputOutput) && (parameter.Value == null))
                {
                    parameter.Value = DBNull.Value;
                }
                command.Parameters.Add(parameter);
            }
        }

        public static System.Data.DataSet ExecuteDataset(OleDbConnection connection, System.Data.CommandType commandType, string commandText, params OleDbParameter[] commandParameters)
        {
            OleDbCommand cmd = new OleDbCommand();
            PrepareCommand(cmd, connection, null, commandType, commandText, commandParameters);
            return ExecuteDataset(cmd);
        }

        /// <summary>
        /// Fill adds one table per result set to a new DataSet.
        /// </summary>
        public static System.Data.DataSet ExecuteDataset(OleDbCommand cmd)
        {
            System.Data.DataSet ds = null;
            OleDbConnectionOwnership owner = OleDbConnectionOwnership.External;
            try
            {
                if (cmd.Connection.State != System.Data.ConnectionState.Open)
                {
                    cmd.Connection.Open();
                    owner = OleDbConnectionOwnership.Internal;
                }
                OleDbDataAdapter da = new OleDbDataAdapter(cmd);
                ds = new System.Data.DataSet();
                da.Fill(ds);
            }
            catch (Exception exception)
            {
                ThrowException(exception, cmd);
                throw;
            }
            finally
            {
                if (owner == OleDbConnectionOwnership.Internal)
                {
                    cmd.Connection.Close();
                }
            }
            return ds;
        }

        /// <summary>
        /// A null transaction or parameter array leaves those parts of the command unset.
        /// </summary>
        private static void PrepareCommand(OleDbCommand command, OleDbConnection connection, OleDbTransaction transaction, System.Data.CommandType commandType, string commandText, OleDbParameter[] commandParameters)
        {
            command.Connection = connection;
            command.CommandText = commandText;
            if (transaction != null)
            {
                command.Transaction = transaction;
            }
            command.CommandType = commandType;
            if (commandParameters != null)
            {
                AttachParameters(command, commandParameters);
            }
        }

        /// <summary>
        /// Only logs: it writes a DataAccessException carrying the exception type, the command text
        /// and its In parameters, with e as the inner exception. Each caller then uses throw; so
        /// the original exception and stack reach its own caller. cmd.Connection must not be null.
        /// </summary>
        internal static void ThrowException(Exception e, OleDbCommand cmd)
        {
            bool badConnectionPool = false;
            string connectionString = cmd.Connection.ConnectionString;
            if (badConnectionPool)
            {
                if (!_badConnectionPools.ContainsKey(connectionString))
                {
                    _badConnectionPools[connectionString] = 0;
                }
                int failures = Convert.ToInt32(_badConnectionPools[connectionString]);
                _badConnectionPools[connectionString] = failures + 1;
            }
            if (!badConnectionPool)
            {
                SqlOLEDBHelper.ErrorLogger.WriteError(new DataAccessException("An exception of type " + e.GetType().ToString() + " was received when executing the sql statement '" + CommandToString(cmd, SqlOLEDBHelper.ParamsToList.In) + "'.", e));
            }
            else
            {
                SqlOLEDBHelper.ErrorLogger.WriteError(new ConnectionPoolException("An exception of type " + e.GetType().ToString() + " was received when executing the sql statement '" + CommandToString(cmd, SqlOLEDBHelper.ParamsToList.In) + "'.  This exception might be attributed to a bad connection being maintained in the connection pool.", e));
            }
        }

        public static object ExecuteScalar(string connectionString, System.Data.CommandType commandType, string commandText)
        {
            return ExecuteScalar(connectionString, commandType, commandText, null);
        }

        public static object ExecuteScalar(string connectionString, System.Data.CommandType commandType, string commandText, params OleDbParameter[] commandParameters)
        {
            using (OleDbConnection connection = GetConnection(connectionString))
            {
                return ExecuteScalar(connection, commandType, commandText, commandParameters);
            }
        }

        public static object ExecuteScalar(OleDbConnection connection, System.Data.CommandType commandType, string commandText)
        {
            return ExecuteScalar(connection, commandType, commandText, null);
        }

        public static object ExecuteScalar(OleDbConnection connection, System.Data.CommandType commandType, string commandText, params OleDbParameter[] commandParameters)
        {
            OleDbCommand cmd = new OleDbCommand();
            PrepareCommand(cmd, connection, null, commandType, commandText, commandParameters);
            return ExecuteScalar(cmd);
        }

        /// <summary>
        /// Returns the first column of the first row, or null for an empty result. Open sits
        /// outside the try, so an open failure is not logged.
        /// </summary>
        public static object ExecuteScalar(OleDbCommand cmd)
        {
            OleDbConnectionOwnership owner = OleDbConnectionOwnership.External;
            if (cmd.Connection.State != System.Data.ConnectionState.Open)
            {
                cmd.Connection.Open();
                owner = OleDbConnectionOwnership.Internal;
            }
            object result = null;
            try
            {
                result = cmd.ExecuteScalar();
            }
            catch (Exception exception)
            {
                ThrowException(exception, cmd);
                throw;
            }
            finally
            {
                if (owner == OleDbConnectionOwnership.Internal)
                {
                    cmd.Connection.Close();
                }
            }
            return result;
        }

        public static object ExecuteScalar(OleDbTransaction transaction, System.Data.CommandType commandType, string commandText)
        {
            return ExecuteScalar(transaction, commandType, commandText, null);
        }

        /// <summary>
        /// A transaction begins only on an open connection, so that connection is found open and
        /// left open for the caller to commit or roll back.
        /// </summary>
        public static object ExecuteScalar(OleDbTransaction transaction, System.Data.CommandType commandType, string commandText, params OleDbParameter[] commandParameters)
        {
            OleDbCommand cmd = new OleDbCommand();
            PrepareCommand(cmd, transaction.Connection, transaction, commandType, commandText, commandParameters);
            return ExecuteScalar(cmd);
        }

        /// <summary>
        /// Runs on the shared _connection, so SetOpenConnection must have been called first.
        /// </summary>
        public static OleDbDataReader ExecuteReader(System.Data.CommandType commandType, string commandText, params OleDbParameter[] commandParameters)
        {
            return ExecuteReader(null, commandType, commandText, commandParameters, OleDbConnectionOwnership.Internal);
        }

        private static OleDbDataReader ExecuteReader(OleDbTransaction transaction, System.Data.CommandType commandType, string commandText, OleDbParameter[] commandParameters, OleDbConnectionOwnership connectionOwnership)
        {
            OleDbCommand cmd = new OleDbCommand();
            PrepareCommand(cmd, _connection, transaction, commandType, commandText, commandParameters);
            return ExecuteReader(cmd);
        }

        public static OleDbDataReader ExecuteReader(System.Data.CommandType commandType, string commandText)
        {
            return ExecuteReader(commandType, commandText, null);
        }

        /// <summary>
        /// Opens the connection if needed and leaves it open so the returned reader can be read;
        /// the caller closes the reader and the connection. It is closed here only if execution
        /// throws.
        /// </summary>
        public static OleDbDataReader ExecuteReader(OleDbCommand cmd)
        {
            bool failed = false;
            OleDbConnectionOwnership owner = OleDbConnectionOwnership.External;
            OleDbDataReader reader = null;
            try
            {
                if (cmd.Connection.State != System.Data.ConnectionState.Open)
                {
                    cmd.Connection.Open();
                }
                if (owner == OleDbConnectionOwnership.External)
                {
                    reader = cmd.ExecuteReader();
                }
                else
                {
                    reader = cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
                }
            }
            catch (Exception exception)
            {
                failed = true;
                ThrowException(exception, cmd);
                throw;
            }
            finally
            {
                if ((owner == OleDbConnectionOwnership.Internal) || failed)
                {
                    cmd.Connection.Close();
                }
            }
            return reader;
        }

        /// <summary>
        /// Selects which parameters CommandToString lists, by direction.
        /// </summary>
        [ComVisible(false)]
        public enum ParamsToList
        {
            In,
            Out,
            All
        }
    }
}
