// Stand-in for the Windows OLE DB providers (SQLOLEDB) and the SQL Server behind them, over SQLite
// (Mono.Data.Sqlite). Each execution builds one SqliteCommand on the connection's SQLite
// connection: the text goes through OleDbTSql.Translate, OLE DB's positional '?' parameters are
// bound in collection order, named ones (@x, :x) by name.
using System.ComponentModel;
using System.Data.Common;
using System.Globalization;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbCommand : DbCommand
    {
        private string _commandText = string.Empty;
        private CommandType _commandType = CommandType.Text;
        private int _commandTimeout = 30;
        private OleDbConnection _connection;
        private OleDbTransaction _transaction;
        private readonly OleDbParameterCollection _parameters = new OleDbParameterCollection();
        private UpdateRowSource _updatedRowSource = UpdateRowSource.Both;

        public OleDbCommand()
        {
        }

        public OleDbCommand(string cmdText)
        {
            CommandText = cmdText;
        }

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            CommandText = cmdText;
            Connection = connection;
        }

        public override string CommandText
        {
            get { return _commandText; }
            set { _commandText = value ?? string.Empty; }
        }

        /// <summary>Only CommandType.Text runs; the code sends nothing else.</summary>
        public override CommandType CommandType
        {
            get { return _commandType; }
            set { _commandType = value; }
        }

        public override int CommandTimeout
        {
            get { return _commandTimeout; }
            set
            {
                if (value < 0)
                {
                    throw new ArgumentException("Invalid CommandTimeout value " + value + "; the value must be >= 0.");
                }
                _commandTimeout = value;
            }
        }

        public new OleDbConnection Connection
        {
            get { return _connection; }
            set { _connection = value; }
        }

        protected override DbConnection DbConnection
        {
            get { return _connection; }
            set { _connection = (OleDbConnection)value; }
        }

        public new OleDbTransaction Transaction
        {
            get { return _transaction; }
            set { _transaction = value; }
        }

        protected override DbTransaction DbTransaction
        {
            get { return _transaction; }
            set { _transaction = (OleDbTransaction)value; }
        }

        public new OleDbParameterCollection Parameters
        {
            get { return _parameters; }
        }

        protected override DbParameterCollection DbParameterCollection
        {
            get { return _parameters; }
        }

        public override UpdateRowSource UpdatedRowSource
        {
            get { return _updatedRowSource; }
            set { _updatedRowSource = value; }
        }

        [Browsable(false)]
        public override bool DesignTimeVisible { get; set; }

        public new OleDbParameter CreateParameter()
        {
            return new OleDbParameter();
        }

        protected override DbParameter CreateDbParameter()
        {
            return CreateParameter();
        }

        public override void Cancel()
        {
        }

        public override void Prepare()
        {
        }

        public override int ExecuteNonQuery()
        {
            SqliteCommand inner = CreateInner("ExecuteNonQuery");
            try
            {
                int served;
                if (_connection.ServeDatabaseStatement(_commandText, out served))
                {
                    return served;
                }
                return inner.ExecuteNonQuery();
            }
            catch (SqliteException e)
            {
                throw OleDbException.FromSqlite(e, inner.CommandText);
            }
            finally
            {
                inner.Dispose();
            }
        }

        public override object ExecuteScalar()
        {
            SqliteCommand inner = CreateInner("ExecuteScalar");
            try
            {
                return inner.ExecuteScalar();
            }
            catch (SqliteException e)
            {
                throw OleDbException.FromSqlite(e, inner.CommandText);
            }
            finally
            {
                inner.Dispose();
            }
        }

        public new OleDbDataReader ExecuteReader()
        {
            return ExecuteReader(CommandBehavior.Default);
        }

        /// <summary>
        /// With several statements, the reader starts at the first one that yields rows; the
        /// statements before it have run.
        /// </summary>
        public new OleDbDataReader ExecuteReader(CommandBehavior behavior)
        {
            SqliteCommand inner = CreateInner("ExecuteReader");
            try
            {
                return new OleDbDataReader(inner.ExecuteReader(behavior), inner);
            }
            catch (SqliteException e)
            {
                inner.Dispose();
                throw OleDbException.FromSqlite(e, inner.CommandText);
            }
            catch
            {
                inner.Dispose();
                throw;
            }
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return ExecuteReader(behavior);
        }

        /// <summary>The SQLite command for one execution (also used by OleDbCommandBuilder).</summary>
        internal SqliteCommand CreateInner(string method)
        {
            if (_connection == null)
            {
                throw new InvalidOperationException(method + ": Connection property has not been initialized.");
            }
            if (_connection.State != ConnectionState.Open)
            {
                throw new InvalidOperationException(method + " requires an open and available Connection. The connection's current state is " + _connection.State.ToString().ToLowerInvariant() + ".");
            }
            if (_commandType != CommandType.Text)
            {
                throw new NotSupportedException("OLE DB stand-in: only CommandType.Text is supported, not " + _commandType + ".");
            }
            if (_commandText.Trim().Length == 0)
            {
                throw new InvalidOperationException(method + ": CommandText property has not been initialized");
            }

            int positional;
            string sql = OleDbTSql.Translate(_commandText, out positional);
            SqliteCommand inner = _connection.Inner.CreateCommand();
            inner.CommandText = sql;
            inner.CommandTimeout = _commandTimeout;
            if (_transaction != null && _transaction.Inner != null)
            {
                inner.Transaction = _transaction.Inner;
            }
            try
            {
                if (positional > 0)
                {
                    // OLE DB binds '?' markers by position; parameter names do not matter.
                    if (_parameters.Count < positional)
                    {
                        throw new OleDbException("No value given for one or more required parameters.", null);
                    }
                    for (int i = 0; i < positional; i++)
                    {
                        inner.Parameters.Add(Bind(OleDbTSql.PositionalPrefix + (i + 1).ToString(CultureInfo.InvariantCulture), _parameters[i]));
                    }
                }
                else
                {
                    foreach (OleDbParameter p in _parameters)
                    {
                        inner.Parameters.Add(Bind(p.ParameterName, p));
                    }
                }
            }
            catch
            {
                inner.Dispose();
                throw;
            }
            return inner;
        }

        private static SqliteParameter Bind(string name, OleDbParameter p)
        {
            SqliteParameter sp = new SqliteParameter();
            sp.ParameterName = name;
            sp.Value = SqliteValue(p);
            return sp;
        }

        /// <summary>
        /// The conversions the provider would make on the way to SQL Server that SQLite does not:
        /// a char is text ('0', not 48), a Guid is its text form, a Decimal parameter (keys are
        /// bound as OleDbType.Decimal, often from a string) is an integer or a real.
        /// </summary>
        private static object SqliteValue(OleDbParameter p)
        {
            object value = p.Value;
            if (value == null || value is DBNull)
            {
                return DBNull.Value;
            }
            if (value is char || value is Guid)
            {
                return value.ToString();
            }
            if (value is decimal || (p.OleDbTypeSet && p.OleDbType == OleDbType.Decimal && !(value is byte[])))
            {
                decimal d;
                try
                {
                    d = Convert.ToDecimal(value, CultureInfo.InvariantCulture);
                }
                catch (Exception e)
                {
                    throw new OleDbException("Invalid character value for cast specification. (parameter " + p.ParameterName + ": '" + value + "')", e);
                }
                if (d == decimal.Truncate(d) && d >= long.MinValue && d <= long.MaxValue)
                {
                    return (long)d;
                }
                return (double)d;
            }
            if (p.OleDbTypeSet && p.OleDbType == OleDbType.VarWChar && !(value is string) && !(value is byte[]))
            {
                return Convert.ToString(value, CultureInfo.CurrentCulture);
            }
            return value;
        }
    }
}
