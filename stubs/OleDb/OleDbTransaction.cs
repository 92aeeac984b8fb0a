// Stand-in for the Windows OLE DB providers (SQLOLEDB) and the SQL Server behind them, over SQLite
// (Mono.Data.Sqlite). A local transaction is a SqliteTransaction on the connection's SQLite
// connection; commands given it as Transaction run inside it.
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbTransaction : DbTransaction
    {
        private OleDbConnection _connection;
        private SqliteTransaction _inner;
        private readonly IsolationLevel _isolationLevel;

        internal OleDbTransaction(OleDbConnection connection, SqliteTransaction inner, IsolationLevel isolationLevel)
        {
            _connection = connection;
            _inner = inner;
            _isolationLevel = isolationLevel;
        }

        internal SqliteTransaction Inner
        {
            get { return _inner; }
        }

        public new OleDbConnection Connection
        {
            get { return _connection; }
        }

        protected override DbConnection DbConnection
        {
            get { return _connection; }
        }

        public override IsolationLevel IsolationLevel
        {
            get { return _isolationLevel; }
        }

        public override void Commit()
        {
            Finish(true);
        }

        public override void Rollback()
        {
            Finish(false);
        }

        private void Finish(bool commit)
        {
            if (_inner == null)
            {
                throw new InvalidOperationException("This OleDbTransaction has completed; it is no longer usable.");
            }
            try
            {
                if (commit)
                {
                    _inner.Commit();
                }
                else
                {
                    _inner.Rollback();
                }
            }
            catch (SqliteException e)
            {
                throw OleDbException.FromSqlite(e, commit ? "COMMIT" : "ROLLBACK");
            }
            finally
            {
                _inner.Dispose();
                _inner = null;
                _connection = null;
            }
        }

        /// <summary>Disposing an open transaction rolls it back.</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && _inner != null)
            {
                _inner.Dispose();
                _inner = null;
                _connection = null;
            }
            base.Dispose(disposing);
        }
    }
}
