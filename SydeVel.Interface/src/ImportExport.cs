/*
 * Writes a DataGridView's contents to a file. It produces either an Excel workbook, built through
 * Office interop and saved where the user picks, or comma-separated text at a given path. Both
 * exporters read column names from the grid's Columns and cell values from Rows by index, and they
 * share no state.
 */
using System;
using Excel = Microsoft.Office.Interop.Excel;
using System.Windows.Forms;
using System.IO;

namespace SydeVel.Interface
{
    public static class ImportExport
    {
        public static void ExportToExcel(DataGridView dgView)
        {
            // Declared outside the try so the finally block can still quit Excel when a later step
            // throws.
            Excel.Application xlApp = null;
            try
            {
                object misValue = System.Reflection.Missing.Value;
                xlApp = new Excel.Application();
                Excel.Workbook xlWorkBook = xlApp.Workbooks.Add(misValue);
                Excel.Worksheet xlWorkSheet = (Excel.Worksheet)xlWorkBook.ActiveSheet;

                xlWorkSheet.Columns.ColumnWidth = 18;

                // An empty grid gives a sheet holding only a timestamp and a fixed message, with
                // no headers or rows.
                if (dgView.Rows.Count > 0)
                {
                    // A1 holds the export time, row 2 holds the headers and data starts at row 3,
                    // since Excel cells are 1-based.
                    xlWorkSheet.Cells[1, 1] = DateTime.Now.ToString("s");

                    //Header
                    int ColumnIndex = 1;
                    foreach (DataGridViewColumn item in dgView.Columns)
                    {
                        xlWorkSheet.Cells[2, ColumnIndex] = item.Name;
                        ColumnIndex++;
                    }

                    //Header Format
                    Excel.Range header = xlWorkSheet.get_Range("A2", "G2");
                    // Only the fixed range A2:G2 is styled, so headers past column G keep the
                    // default look.
                    header.Font.Bold =true;
                    header.Font.Color = 16711680;

                    //Rows
                    int rowIndex = 0;
                    for (rowIndex = 0; rowIndex < dgView.Rows.Count; rowIndex++)
                    {
                        DataGridViewRow dgvRow = dgView.Rows[rowIndex];
                        for (int column = 0; column < dgvRow.Cells.Count; column++)
                        {
                            // Grid row i, column j lands in sheet cell (i + 3, j + 1), so grid row
                            // 0, column 0 goes to A3.
                            xlWorkSheet.Cells[rowIndex + 3, column + 1] = dgvRow.Cells[column].Value;
                        }
                    }

                    //Rows Format
                    Excel.Range rows = xlWorkSheet.get_Range("A1", "G" + (rowIndex + 1).ToString());
                    // After the loop, rowIndex equals the row count, so with 4 rows the wrapped,
                    // left-aligned range is A1:G5.
                    rows.WrapText = true;
                    rows.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;

                }
                else
                {
                    string temp = DateTime.Now.ToString("s");
                    // Colons become dashes and the T separator becomes a double underscore.
                    temp = temp.Replace(':', '-');
                    temp = temp.Replace("T", "__");

                    xlWorkSheet.Cells[1, 1] = temp;
                    xlWorkSheet.Cells[1, 2] = "No error occured";
                }

                using (SaveFileDialog sfDialog = new SaveFileDialog())
                {
                    sfDialog.Title = "Select Excel File";
                    sfDialog.Filter = "Microsoft Office Excel Workbook(*.xlsx)|*.xlsx";
                    if (System.Windows.Forms.DialogResult.OK == sfDialog.ShowDialog())
                    {
                        string excelName = sfDialog.FileName;
                        xlWorkBook.SaveAs(excelName, Excel.XlFileFormat.xlOpenXMLWorkbook, misValue, misValue, false, false, Excel.XlSaveAsAccessMode.xlNoChange, Excel.XlSaveConflictResolution.xlUserResolution, true, misValue, misValue, misValue);
                        // Marking the workbook as saved keeps Excel from asking to save it again
                        // when it quits.
                        xlWorkBook.Saved = true;
                        MessageBox.Show("Exported successfully", "Exported to Excel", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            catch (Exception excep)
            {
                // Any failure is shown in a message box and is not rethrown to the caller.
                MessageBox.Show(excep.Message, "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (xlApp != null)
                {
                    xlApp.Quit();
                }
            }
        }

        //Export to CSV

        public static void ExportToCSV(DataGridView dgvView, string FilePath)
        {
            int cnt;
            // Creates or overwrites FilePath; the writer is closed only at the end.
            StreamWriter sw1 = new StreamWriter(FilePath);
            cnt = dgvView.Columns.Count;

            for (int i = 0; i < cnt; i++)
            {
                // Headers are upper-cased and each is followed by a comma, so every line ends with
                // a trailing comma.
                sw1.Write(dgvView.Columns[i].Name.ToString().ToUpper() + ",");
            }
            sw1.WriteLine();//go to next line, to read the rows
            // Stops at Rows.Count - 1, so the grid's last row is not written.
            for (int i = 0; i < dgvView.Rows.Count - 1; i++)
            {
                for (int j = 0; j < cnt; j++)
                {
                    if (dgvView.Rows[i].Cells[j].Value != null)
                    {
                        sw1.Write(dgvView.Rows[i].Cells[j].Value + ",");
                    }
                    else
                    {
                        // A null cell still writes its comma so that later fields stay in their
                        // columns.
                        sw1.Write(",");
                    }
                }
                sw1.WriteLine();//go to next line, to read the rows
            }
            sw1.Close();
        }
    }
}
