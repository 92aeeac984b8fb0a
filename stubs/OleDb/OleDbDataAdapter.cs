// Stand-in for the Windows OLE DB providers (SQLOLEDB) and the SQL Server behind them, over SQLite
// (Mono.Data.Sqlite). Fill and Update are DbDataAdapter's own, running the OleDbCommands below;
// OleDbCommandBuilder hands the SELECT on to SqliteCommandBuilder and returns its INSERT, UPDATE
// and DELETE as OleDbCommands.
using System.ComponentModel;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbDataAdapter : DbDataAdapter, IDbDataAdapter
    {
        private OleDbCommand _selectCommand;
        private OleDbCommand _insertCommand;
        private OleDbCommand _updateCommand;
        private OleDbCommand _deleteCommand;

        public OleDbDataAdapter()
        {
        }

        public OleDbDataAdapter(OleDbCommand selectCommand)
        {
            _selectCommand = selectCommand;
        }

        public new OleDbCommand SelectCommand
        {
            get { return _selectCommand; }
            set { _selectCommand = value; }
        }

        public new OleDbCommand InsertCommand
        {
            get { return _insertCommand; }
            set { _insertCommand = value; }
        }

        public new OleDbCommand UpdateCommand
        {
            get { return _updateCommand; }
            set { _updateCommand = value; }
        }

        public new OleDbCommand DeleteCommand
        {
            get { return _deleteCommand; }
            set { _deleteCommand = value; }
        }

        // DbDataAdapter reads its commands through IDbDataAdapter, so Fill and Update see these.
        IDbCommand IDbDataAdapter.SelectCommand
        {
            get { return _selectCommand; }
            set { _selectCommand = (OleDbCommand)value; }
        }

        IDbCommand IDbDataAdapter.InsertCommand
        {
            get { return _insertCommand; }
            set { _insertCommand = (OleDbCommand)value; }
        }

        IDbCommand IDbDataAdapter.UpdateCommand
        {
            get { return _updateCommand; }
            set { _updateCommand = (OleDbCommand)value; }
        }

        IDbCommand IDbDataAdapter.DeleteCommand
        {
            get { return _deleteCommand; }
            set { _deleteCommand = (OleDbCommand)value; }
        }
    }

    public sealed class OleDbCommandBuilder : Component
    {
        public OleDbCommandBuilder()
        {
        }

        public OleDbCommandBuilder(OleDbDataAdapter adapter)
        {
            DataAdapter = adapter;
        }

        public OleDbDataAdapter DataAdapter { get; set; }

        public OleDbCommand GetInsertCommand()
        {
            return Build("GetInsertCommand");
        }

        public OleDbCommand GetUpdateCommand()
        {
            return Build("GetUpdateCommand");
        }

        public OleDbCommand GetDeleteCommand()
        {
            return Build("GetDeleteCommand");
        }

        /// <summary>
        /// Runs the adapter's SELECT for its schema (its first table must have a primary key or a
        /// unique column for UPDATE and DELETE) and copies SqliteCommandBuilder's command: text
        /// with @paramN names, and each parameter's source column and version.
        /// </summary>
        private OleDbCommand Build(string which)
        {
            OleDbCommand select = DataAdapter == null ? null : DataAdapter.SelectCommand;
            if (select == null)
            {
                throw new InvalidOperationException("The DataAdapter.SelectCommand property needs to be initialized.");
            }
            OleDbConnection connection = select.Connection;
            if (connection == null)
            {
                throw new InvalidOperationException("The DataAdapter.SelectCommand.Connection property needs to be initialized.");
            }
            bool opened = false;
            if (connection.State != ConnectionState.Open)
            {
                connection.Open();
                opened = true;
            }
            SqliteCommand innerSelect = select.CreateInner(which);
            try
            {
                using (SqliteDataAdapter innerAdapter = new SqliteDataAdapter(innerSelect))
                using (SqliteCommandBuilder innerBuilder = new SqliteCommandBuilder(innerAdapter))
                {
                    SqliteCommand made;
                    switch (which)
                    {
                        case "GetInsertCommand": made = innerBuilder.GetInsertCommand(); break;
                        case "GetUpdateCommand": made = innerBuilder.GetUpdateCommand(); break;
                        default: made = innerBuilder.GetDeleteCommand(); break;
                    }
                    OleDbCommand command = new OleDbCommand(made.CommandText, connection);
                    command.Transaction = select.Transaction;
                    command.CommandTimeout = select.CommandTimeout;
                    command.UpdatedRowSource = UpdateRowSource.None;
                    foreach (SqliteParameter sp in made.Parameters)
                    {
                        OleDbParameter p = new OleDbParameter();
                        p.ParameterName = sp.ParameterName;
                        p.DbType = sp.DbType;
                        p.Direction = sp.Direction;
                        p.SourceColumn = sp.SourceColumn;
                        p.SourceVersion = sp.SourceVersion;
                        p.SourceColumnNullMapping = sp.SourceColumnNullMapping;
                        p.Value = sp.Value;
                        command.Parameters.Add(p);
                    }
                    return command;
                }
            }
            catch (SqliteException e)
            {
                throw OleDbException.FromSqlite(e, innerSelect.CommandText);
            }
            finally
            {
                innerSelect.Dispose();
                if (opened)
                {
                    connection.Close();
                }
            }
        }
    }
}
