// Stand-in for the Windows OLE DB providers (SQLOLEDB) and the SQL Server behind them, over SQLite
// (Mono.Data.Sqlite). Failures to open, and SQLite's errors while running a command, come out as
// OleDbException; a SQLite error keeps the SqliteException as InnerException and names the SQL
// text that SQLite was given (after OleDbTSql.Translate).
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    [Serializable]
    public sealed class OleDbException : DbException
    {
        internal OleDbException(string message, Exception inner) : base(message, inner)
        {
        }

        internal static OleDbException FromSqlite(SqliteException e, string sql)
        {
            string message = e.Message;
            if (!string.IsNullOrEmpty(sql))
            {
                message += " (SQLite stand-in, running: " + (sql.Length > 400 ? sql.Substring(0, 400) + "..." : sql) + ")";
            }
            return new OleDbException(message, e);
        }
    }
}
