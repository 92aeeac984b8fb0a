/*
 * Lists the tables visible through an OleDbConnection as TableInfo records taken from the
 * provider's Tables schema collection. GetTableInfos narrows the query to the user's schema on
 * Oracle, copies each known schema column into a TableInfo through FillTableInfo, and on SQL
 * connections drops system schemas from the result.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;

namespace OLEDBImportAdapter
{
    /// <summary>
    /// Holds one row of the Tables schema collection; FillTableInfo sets each property from the
    /// schema column of the same meaning.
    /// </summary>
    public class TableInfo
    {
        public string Catalog { get; set; }


        public string Schema { get; set; }


        public string Name { get; set; }

        public string Type { get; set; }

        public Guid Guid { get; set; }

        public string Description { get; set; }

        public long PropId { get; set; }

        public DateTime Created { get; set; }
        
        public DateTime Modified { get; set; }
    }

    public class TableInfos : List<TableInfo>
    {
        private const string ORACLE_OLEDB = "OraOLEDB";
        private const string SQL_OLEDB = "SQL";

        public static TableInfos GetTableInfos(OleDbConnection connection)
        {
            TableInfos tableInfos = new TableInfos();

            string connstr = connection.ConnectionString;
            string userName = null;

            // The user id, upper-cased, becomes the schema restriction below, so only that
            // schema's tables are listed.
            if (connstr.Contains(ORACLE_OLEDB) && connstr.IndexOf("User ID=", StringComparison.OrdinalIgnoreCase) >= 0) {
                // Takes the value after "User ID=" up to the next ';' or to the end of the string,
                // for example "User ID=scott;..." gives "SCOTT". The lookup is case-insensitive.
                int start = connstr.IndexOf("User ID=", StringComparison.OrdinalIgnoreCase) + 8;
                int semicolon = connstr.Substring(start).IndexOf(";");
                // With no ';' after the value, end falls back to the string length, so for a
                // string ending in "User ID=scott" the rest of the string is taken.
                int end = (semicolon < 0 ? connstr.Length - start : semicolon) + start;
                int len = end - start;

                userName = connstr.Substring(start, len).ToUpper();
            }

            // Restrictions follow the Tables collection order of catalog, schema, table name and
            // table type; null leaves that one open, so on non-Oracle connections all tables are
            // returned.
            string[] restrictions = { null, userName, null, null };
            DataTable schemasTable = connection.GetSchema(OleDbMetaDataCollectionNames.Tables, restrictions);            

            foreach (DataRow row in schemasTable.Rows) {

                TableInfo tableInfo = new TableInfo();

                foreach(DataColumn column in schemasTable.Columns) {
                    FillTableInfo(row, tableInfo, column);
                }

                tableInfos.Add(tableInfo);
            }

            // On connections whose string contains "SQL", tables in the sys and INFORMATION_SCHEMA
            // schemas are removed; the comparison is case-sensitive.
            if(connstr.Contains(SQL_OLEDB)) {
                List<TableInfo> other = tableInfos.Where(table => table.Schema != "sys").Where(table => table.Schema != "INFORMATION_SCHEMA").ToList();

                tableInfos.Clear();
                tableInfos.AddRange(other.ToArray());
            }
            
            return tableInfos;
        }

        /// <summary>
        /// Copies one schema column into the matching property; DBNull gives an empty string,
        /// Guid.Empty, 0 or DateTime.MinValue, and columns not listed are ignored.
        /// </summary>
        static void FillTableInfo(DataRow row, TableInfo tableInfo, DataColumn column)
        {
            switch(column.ColumnName) {
                case "TABLE_CATALOG":
                    tableInfo.Catalog = (row[column] is DBNull) ? string.Empty : (string)row[column];
                    break;
                case "TABLE_SCHEMA":
                    tableInfo.Schema = (row[column] is DBNull) ? string.Empty : (string)row[column];
                    break;
                case "TABLE_NAME":
                    tableInfo.Name = (row[column] is DBNull) ? string.Empty : (string)row[column];
                    break;
                case "TABLE_TYPE":
                    tableInfo.Type = (row[column] is DBNull) ? string.Empty : (string)row[column];
                    break;
                case "TABLE_GUID":
                    tableInfo.Guid = (row[column] is DBNull) ? Guid.Empty : (Guid)row[column];
                    break;
                case "DESCRIPTION":
                    tableInfo.Description = (row[column] is DBNull) ? string.Empty : (string)row[column];
                    break;
                case "TABLE_PROPID":
                    // Unboxing needs the stored value to be exactly a long; a boxed int or other
                    // numeric type makes the cast throw.
                    tableInfo.PropId = (row[column] is DBNull) ? 0 : (long)row[column];
                    break;
                case "DATE_CREATED":
                    tableInfo.Created = (row[column] is DBNull) ? DateTime.MinValue : (DateTime)row[column];
                    break;
                case "DATE_MODIFIED":
                    tableInfo.Modified = (row[column] is DBNull) ? DateTime.MinValue : (DateTime)row[column];
                    break;
            }
        }
    }
}
