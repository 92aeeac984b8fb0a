/*
 * Lists the column names of one table by reading the provider's Columns schema collection through
 * an open OleDbConnection. GetColumnInfos first adjusts the requested name to the form the schema
 * rows are compared in, then walks every schema row and lets FillColumnInfo copy only COLUMN_NAME
 * into a ColumnInfo, keeping only rows whose table matches.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;


namespace OLEDBImportAdapter
{
    public class ColumnInfo
    {
        public string Name { get; set; }
    }

    public class ColumnInfos : List<ColumnInfo>
    {
        public static ColumnInfos GetColumnInfos(OleDbConnection connection, string tableName)
        {
            ColumnInfos columnInfos = new ColumnInfos();

            bool sql = false;

            // For a SQL provider with a dotted name, matching is done on "SCHEMA.TABLE", so each
            // row's TABLE_NAME is prefixed with its TABLE_SCHEMA below.
            if(tableName.Contains(".") && connection.Provider.Contains("SQL")) {
                sql = true;
            }

            // in ORACLE, the table name has been pre pended by schema name. need remove
            if(connection.Provider.Contains("OraOLEDB")) {
                // Keeps the second dot-separated part, so "HR.EMPLOYEES" is compared as
                // "EMPLOYEES".
                string[] tname = tableName.Split(new string[] { "." }, System.StringSplitOptions.RemoveEmptyEntries);
                tableName = tname[1];
            }

            DataTable schemasTable = connection.GetSchema(OleDbMetaDataCollectionNames.Columns);

            foreach (DataRow row in schemasTable.Rows)
            {

                ColumnInfo columnInfo = new ColumnInfo();
                bool cv = false;

                foreach (DataColumn column in schemasTable.Columns)
                {
                    string tname = (string)row["TABLE_NAME"];
                    if(sql) {
                        tname = (string)row["TABLE_SCHEMA"] + "." + tname;
                    }

                    if (tname == tableName) {
                        FillColumnInfo(row, columnInfo, column);
                        cv = true;
                    }
                    else {
                        // A mismatch on the first column ends the inner loop, so cv stays false
                        // and the row is dropped; a match sends every column through
                        // FillColumnInfo.
                        break;
                        
                    }
                }

                if (cv) {
                    columnInfos.Add(columnInfo);
                }
            }

            return columnInfos;
        }

        static void FillColumnInfo(DataRow row, ColumnInfo columnInfo, DataColumn column)
        {
            switch (column.ColumnName)
            {
                case "COLUMN_NAME":
                    // DBNull becomes an empty name instead of failing the string cast.
                    columnInfo.Name = (row[column] is System.DBNull) ? string.Empty : (string)row[column];
                    break;
            }
        }
    }
}
