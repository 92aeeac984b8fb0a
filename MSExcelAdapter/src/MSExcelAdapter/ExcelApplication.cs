using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.Excel;
using SydeVel.Adapter.DataModel;

namespace MSExcelAdapter
{
    /// <summary>
    /// Wraps one Excel instance and at most one open workbook. It must be disposed, or the Excel
    /// process keeps running.
    /// </summary>
    public class ExcelApplication : IDisposable
    {
        #region Members

        /// <summary>
        /// Starts Excel as soon as the object is built. The COMException that ScanMetadata catches
        /// comes from here.
        /// </summary>
        private Microsoft.Office.Interop.Excel.Application mExcelApp = new Microsoft.Office.Interop.Excel.Application();
        private Microsoft.Office.Interop.Excel.Workbooks mExcelWorkbooks;
        private Microsoft.Office.Interop.Excel.Workbook mExcelWorkbook;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="ExcelApplication"/> class.
        /// </summary>
        public ExcelApplication()
        {
            mExcelWorkbooks = mExcelApp.Workbooks;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets a value indicating whether this instance has open file.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance has open file; otherwise, <c>false</c>.
        /// </value>
        public bool HasOpenFile
        {
            get
            {
                if (mExcelWorkbook == null)
                {
                    return false;
                }

                return true;
            }
        }

        #endregion

        #region Methods

        #region Public

        /// <summary>
        /// Opens the workbook.
        /// </summary>
        /// <param name="excelFile">The excel file.</param>
        public void OpenWorkbook(string excelFile)
        {
            // open file
            mExcelWorkbook = mExcelWorkbooks.Open(excelFile,
                                                                Missing.Value,
                                                                Missing.Value,
                                                                Missing.Value,
                                                                Missing.Value,
                                                                Missing.Value,
                                                                Missing.Value,
                                                                Missing.Value,
                                                                Missing.Value,
                                                                Missing.Value,
                                                                Missing.Value,
                                                                Missing.Value,
                                                                Missing.Value,
                                                                Missing.Value,
                                                                Missing.Value);
        } //end OpenWookbook()

        /// <summary>
        /// Gets the excel data.
        /// </summary>
        /// <param name="worksheetName">Name of the worksheet.</param>
        /// <param name="sampleSize">Size of the sample.</param>
        /// <param name="hasHeaderRow">if set to <c>true</c> [has header row].</param>
        /// <returns></returns>
        public MetaObjectData GetExcelData(string worksheetName, int sampleSize, bool hasHeaderRow)
        {
            // Returns an empty set, not null, when no workbook is open or the worksheet name
            // matches no sheet.
            MetaObjectData OutMetaObjData = new MetaObjectData();
            
            if (mExcelWorkbook == null)
            {
                return OutMetaObjData;
            }

            // Example: a sample size of 2 with a header row reads 3 rows. The header then takes
            // one slot and is removed at the end, leaving 2 data rows.
            int RowsLeft = sampleSize;
            bool HeaderDone = false;

            // get columns
            List<string> columnNames = GetColumnNames(worksheetName, hasHeaderRow);

            // get worksheet
            Sheets xlSheets = mExcelWorkbook.Worksheets;
            foreach (Worksheet xlSheet in xlSheets)
            {
                // see if this is the worksheet we want
                if (worksheetName != xlSheet.Name)
                {
                    continue;
                }

                // get rows
                Range xlRange = xlSheet.UsedRange;
                foreach (Range xlRow in xlRange.Rows)
                {
                    MetaObjectDataRow metaObjRow = new MetaObjectDataRow();

                    // get cells within this row
                    int columnIndex = 0;
                    foreach (Range xlColumn in xlRow.Cells)
                    {
                        // Each value is the cell's displayed text, so it follows the cell's number
                        // and date formatting.
                        metaObjRow.Add(new MetaObjectDataField()
                        {
                            Column = columnNames[columnIndex++],
                            Value = xlColumn.Text
                        });
                    }

                    // add row to data set
                    OutMetaObjData.Add(metaObjRow);

                    // see if we are done
                    if (sampleSize != 0)
                    {
                        RowsLeft--;
                        if (RowsLeft == 0)
                        {
                            // check for header and then find more rows
                            if(hasHeaderRow == true && HeaderDone == false)
                            {
                                RowsLeft = 1;
                                HeaderDone = true;
                            }
                            else
                            {
                                break;
                            }
                        }
                    }
                } // end row loop

                // remove header row (if we asked for it)
                if (hasHeaderRow == true)
                {
                    // Assumes the first row read is the header. If the range is empty, RemoveAt(0)
                    // throws.
                    OutMetaObjData.RemoveAt(0);
                }

                // get out of sheet loop
                if (Marshal.IsComObject(xlRange)) Marshal.FinalReleaseComObject(xlRange);
                break;
            }

            return OutMetaObjData;
        } //end GetExcelData()

        /// <summary>
        /// Gets the worksheets.
        /// </summary>
        /// <returns></returns>
        public List<string> GetWorksheets()
        {
            List<string> workSheetNames = new List<string>();

            if (mExcelWorkbook == null)
            {
                return workSheetNames;
            }

            Sheets sheets = mExcelWorkbook.Worksheets;
            foreach (Worksheet worksheet in sheets)
            {
                workSheetNames.Add(worksheet.Name);
            }

            // Only the Sheets collection is released here. The Worksheet objects from the loop are
            // left to the GC calls in Dispose.
            if (Marshal.IsComObject(sheets)) Marshal.FinalReleaseComObject(sheets);

            return workSheetNames;
        } //end GetWorkSheets()

        /// <summary>
        /// Gets the column names.
        /// </summary>
        /// <param name="worksheetName">Name of the worksheet.</param>
        /// <param name="useHeaderRow">if set to <c>true</c> [use header row].</param>
        /// <returns></returns>
        public List<string> GetColumnNames(string worksheetName, bool useHeaderRow)
        {
            List<string> columnNames = new List<string>();

            if (mExcelWorkbook == null)
            {
                return columnNames;
            }

            // get worksheet
            Sheets xlSheets = mExcelWorkbook.Worksheets;
            foreach (Worksheet xlSheet in xlSheets)
            {
                // see if this is the worksheet we want
                if (worksheetName != xlSheet.Name)
                {
                    continue;
                }

                IterateColumns(useHeaderRow, columnNames, xlSheet);
                break;
            }

            if (Marshal.IsComObject(xlSheets)) Marshal.FinalReleaseComObject(xlSheets);

            return columnNames;
        } //end GetColumnNames()

        #endregion

        #region Private

        /// <summary>
        /// Iterates the columns.
        /// </summary>
        /// <param name="useHeaderRow">if set to <c>true</c> [use header row].</param>
        /// <param name="columnNames">The column names.</param>
        /// <param name="xlSheet">The xl sheet.</param>
        private void IterateColumns(bool useHeaderRow, List<string> columnNames, Worksheet xlSheet)
        {
            // get columns
            Range xlRange = xlSheet.UsedRange;
            foreach (Range xlColumn in xlRange.Columns)
            {
                // cell for column names
                if(useHeaderRow)
                {
                    // header column
                    ParseColumnNameFromHeaderRow(columnNames, xlColumn);
                }
                else
                {
                    // default column
                    columnNames.Add(ParseColumnNameFromAddress(xlColumn.Address));
                }
            }

            if (Marshal.IsComObject(xlRange)) Marshal.FinalReleaseComObject(xlRange);
        }

        private void ParseColumnNameFromHeaderRow(List<string> columnNames, Range column)
        {
            // get rows
            Range xlRange = column.Cells;
            foreach (Range xlRow in xlRange)
            {
                // Only the first cell of each column is read, which is the top row of the
                // UsedRange.
                object cellText = xlRow.Text;
                columnNames.Add((string)cellText);
                break;
            }

            if (Marshal.IsComObject(xlRange)) Marshal.FinalReleaseComObject(xlRange);
        }

        /// <summary>
        /// Example: "$B$1:$B$20" splits on ":" to "$B$1", then on "$" to "B" and "1", and returns
        /// "B".
        /// </summary>
        private string ParseColumnNameFromAddress(string columnAddress)
        {
            string[] addressParts = columnAddress.Split(new string[] {":"}, StringSplitOptions.RemoveEmptyEntries);
            string[] addressSubParts = addressParts[0].Split(new string[] {"$"}, StringSplitOptions.RemoveEmptyEntries);
            return addressSubParts[0];
        }

        #endregion

        #endregion

        #region Implements IDisposable

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        public void Dispose()
        {
            // clean up excel
            mExcelApp.DisplayAlerts = false;
            // DisplayAlerts is off before Quit so Excel does not stop to ask about saving.
            mExcelApp.Quit();
            if (Marshal.IsComObject(mExcelApp)) Marshal.FinalReleaseComObject(mExcelApp);
            if (mExcelWorkbooks != null)
            {
                if (Marshal.IsComObject(mExcelWorkbooks)) Marshal.FinalReleaseComObject(mExcelWorkbooks);
            }
            if (mExcelWorkbook != null)
            {
                if (Marshal.IsComObject(mExcelWorkbook)) Marshal.FinalReleaseComObject(mExcelWorkbook);
            }
            // Collecting twice with a wait for finalizers runs the finalizers of the remaining COM
            // wrappers, so the Excel process can exit.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        #endregion
    }
}
