// Stand-in for the Windows OLE DB providers (SQLOLEDB) and the SQL Server behind them, over SQLite
// (Mono.Data.Sqlite). Failures to open, and SQLite's errors while running a command, come out as
// OleDbException; a SQLite error keeps the SqliteException as InnerException and names the SQL
// text that SQLite was given (after OleDbTSql.Translate); a missing table gives SQL Server's own
// text, "Invalid object name 'X'.", which callers compare.
using System.Data.Common;
using System.Text.RegularExpressions;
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
            Match missing = Regex.Match(e.Message, "no such table: (\\S+)");
            if (missing.Success)
            {
                return new OleDbException("Invalid object name '" + missing.Groups[1].Value + "'.", e);
            }
            string message = e.Message;
            if (!string.IsNullOrEmpty(sql))
            {
                message += " (SQLite stand-in, running: " + (sql.Length > 400 ? sql.Substring(0, 400) + "..." : sql) + ")";
            }
            return new OleDbException(message, e);
        }
    }
}
