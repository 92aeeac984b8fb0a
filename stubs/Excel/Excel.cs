// Stand-in for Microsoft.Office.Interop.Excel: Excel is a host program driven over COM and exists
// only on Windows. The members the suite calls hand on to NPOI, which reads and writes .xls and
// .xlsx files: a workbook is read from its file when opened and written when saved.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using NPOI.SS;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlHAlign
    {
        xlHAlignLeft = -4131
    }

    public enum XlFileFormat
    {
        xlOpenXMLWorkbook = 51
    }

    public enum XlSaveAsAccessMode
    {
        xlNoChange = 1
    }

    public enum XlSaveConflictResolution
    {
        xlUserResolution = 1
    }

    public class Application
    {
        private readonly Workbooks mWorkbooks = new Workbooks();

        public Workbooks Workbooks
        {
            get { return mWorkbooks; }
        }

        public bool DisplayAlerts { get; set; }

        /// <summary>Closes every workbook; unsaved changes are dropped.</summary>
        public void Quit()
        {
            mWorkbooks.Close();
        }
    }

    public class Workbooks : IEnumerable
    {
        private readonly List<Workbook> mItems = new List<Workbook>();

        /// <summary>Reads the workbook file (.xls or .xlsx); the optional arguments are not used.</summary>
        public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password,
            object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable,
            object Notify, object Converter, object AddToMru, object Local, object CorruptLoad)
        {
            IWorkbook book;
            using (FileStream stream = new FileStream(Filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                book = WorkbookFactory.Create(stream);
            }
            Workbook workbook = new Workbook(book);
            mItems.Add(workbook);
            return workbook;
        }

        /// <summary>A new workbook with one empty sheet, "Sheet1".</summary>
        public Workbook Add(object Template)
        {
            IWorkbook book = new XSSFWorkbook();
            book.CreateSheet("Sheet1");
            Workbook workbook = new Workbook(book);
            mItems.Add(workbook);
            return workbook;
        }

        internal void Close()
        {
            foreach (Workbook workbook in mItems)
            {
                workbook.Book.Close();
            }
            mItems.Clear();
        }

        public IEnumerator GetEnumerator()
        {
            return mItems.GetEnumerator();
        }
    }

    public class Workbook
    {
        internal readonly IWorkbook Book;
        internal readonly DataFormatter Formatter = new DataFormatter();
        internal readonly IFormulaEvaluator Evaluator;
        private readonly Sheets mWorksheets;

        internal Workbook(IWorkbook book)
        {
            Book = book;
            Evaluator = book.GetCreationHelper().CreateFormulaEvaluator();
            mWorksheets = new Sheets(this);
        }

        public Sheets Worksheets
        {
            get { return mWorksheets; }
        }

        public object ActiveSheet
        {
            get { return new Worksheet(this, Book.GetSheetAt(Book.ActiveSheetIndex)); }
        }

        public bool Saved { get; set; }

        /// <summary>Writes the workbook to Filename in its own format; the other arguments are not used.</summary>
        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword, object ReadOnlyRecommended,
            object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution, object AddToMru, object TextCodepage,
            object TextVisualLayout, object Local)
        {
            using (FileStream stream = new FileStream((string)Filename, FileMode.Create, FileAccess.Write))
            {
                Book.Write(stream, true);
            }
            Saved = true;
        }
    }

    /// <summary>The worksheets of a workbook, in their order.</summary>
    public class Sheets : IEnumerable
    {
        private readonly Workbook mWorkbook;

        internal Sheets(Workbook workbook)
        {
            mWorkbook = workbook;
        }

        public IEnumerator GetEnumerator()
        {
            for (int i = 0; i < mWorkbook.Book.NumberOfSheets; i++)
            {
                yield return new Worksheet(mWorkbook, mWorkbook.Book.GetSheetAt(i));
            }
        }
    }

    public class Worksheet
    {
        internal readonly Workbook Workbook;
        internal readonly ISheet Sheet;

        internal Worksheet(Workbook workbook, ISheet sheet)
        {
            Workbook = workbook;
            Sheet = sheet;
        }

        public string Name
        {
            get { return Sheet.SheetName; }
        }

        /// <summary>The smallest block that holds every cell in use; $A$1 on an empty sheet.</summary>
        public Range UsedRange
        {
            get
            {
                int firstRow = -1, lastRow = -1, firstColumn = -1, lastColumn = -1;
                foreach (IRow row in Sheet)
                {
                    if (row.FirstCellNum < 0)
                    {
                        continue;
                    }
                    if (firstRow < 0)
                    {
                        firstRow = row.RowNum;
                    }
                    lastRow = row.RowNum;
                    if (firstColumn < 0 || row.FirstCellNum < firstColumn)
                    {
                        firstColumn = row.FirstCellNum;
                    }
                    if (row.LastCellNum - 1 > lastColumn)
                    {
                        lastColumn = row.LastCellNum - 1;
                    }
                }
                if (firstRow < 0)
                {
                    return new Range(this, 0, 0, 0, 0, Range.Walk.Cells);
                }
                return new Range(this, firstRow, firstColumn, lastRow, lastColumn, Range.Walk.Cells);
            }
        }

        /// <summary>Every cell of the sheet.</summary>
        public Range Cells
        {
            get { return new Range(this, 0, 0, SpreadsheetVersion.EXCEL2007.LastRowIndex, SpreadsheetVersion.EXCEL2007.LastColumnIndex, Range.Walk.Cells); }
        }

        /// <summary>Every column of the sheet.</summary>
        public Range Columns
        {
            get { return new Range(this, 0, 0, SpreadsheetVersion.EXCEL2007.LastRowIndex, SpreadsheetVersion.EXCEL2007.LastColumnIndex, Range.Walk.Columns); }
        }

        /// <summary>The block between two A1-style references, e.g. "A2" and "G2".</summary>
        public Range get_Range(object Cell1, object Cell2)
        {
            CellReference first = new CellReference((string)Cell1);
            CellReference last = Cell2 == null || Cell2 == System.Reflection.Missing.Value ? first : new CellReference((string)Cell2);
            return new Range(this, first.Row, first.Col, last.Row, last.Col, Range.Walk.Cells);
        }
    }

    /// <summary>
    /// A block of cells. Enumerating it gives its cells (row by row), its rows or its columns, as
    /// reached through Cells, Rows or Columns.
    /// </summary>
    public class Range : IEnumerable
    {
        internal enum Walk { Cells, Rows, Columns }

        private readonly Worksheet mSheet;
        private readonly int mFirstRow, mFirstColumn, mLastRow, mLastColumn;
        private readonly Walk mWalk;
        private readonly Font mFont = new Font();

        internal Range(Worksheet sheet, int firstRow, int firstColumn, int lastRow, int lastColumn, Walk walk)
        {
            mSheet = sheet;
            mFirstRow = firstRow;
            mFirstColumn = firstColumn;
            mLastRow = lastRow;
            mLastColumn = lastColumn;
            mWalk = walk;
        }

        public Range Cells
        {
            get { return new Range(mSheet, mFirstRow, mFirstColumn, mLastRow, mLastColumn, Walk.Cells); }
        }

        public Range Rows
        {
            get { return new Range(mSheet, mFirstRow, mFirstColumn, mLastRow, mLastColumn, Walk.Rows); }
        }

        public Range Columns
        {
            get { return new Range(mSheet, mFirstRow, mFirstColumn, mLastRow, mLastColumn, Walk.Columns); }
        }

        /// <summary>The first cell's value as shown (its number or date format applied); "" when empty.</summary>
        public string Text
        {
            get
            {
                IRow row = mSheet.Sheet.GetRow(mFirstRow);
                ICell cell = row == null ? null : row.GetCell(mFirstColumn);
                return cell == null ? string.Empty : mSheet.Workbook.Formatter.FormatCellValue(cell, mSheet.Workbook.Evaluator);
            }
        }

        /// <summary>The absolute A1 reference, e.g. "$B$1:$B$20", or "$A$1" for one cell.</summary>
        public string Address
        {
            get
            {
                string first = new CellReference(mFirstRow, mFirstColumn, true, true).FormatAsString();
                if (mFirstRow == mLastRow && mFirstColumn == mLastColumn)
                {
                    return first;
                }
                return first + ":" + new CellReference(mLastRow, mLastColumn, true, true).FormatAsString();
            }
        }

        /// <summary>
        /// The cell at a 1-based row and column of this block. Setting it writes a value: a
        /// number, date, truth value or text (anything else as its text); null empties the cell.
        /// </summary>
        public object this[object RowIndex, object ColumnIndex]
        {
            get
            {
                int row = mFirstRow + System.Convert.ToInt32(RowIndex) - 1;
                int column = mFirstColumn + System.Convert.ToInt32(ColumnIndex) - 1;
                return new Range(mSheet, row, column, row, column, Walk.Cells);
            }
            set
            {
                int rowIndex = mFirstRow + System.Convert.ToInt32(RowIndex) - 1;
                int columnIndex = mFirstColumn + System.Convert.ToInt32(ColumnIndex) - 1;
                IRow row = mSheet.Sheet.GetRow(rowIndex) ?? mSheet.Sheet.CreateRow(rowIndex);
                ICell cell = row.GetCell(columnIndex) ?? row.CreateCell(columnIndex);
                if (value == null || value is System.DBNull)
                {
                    cell.SetBlank();
                }
                else if (value is bool)
                {
                    cell.SetCellValue((bool)value);
                }
                else if (value is System.DateTime)
                {
                    cell.SetCellValue((System.DateTime)value);
                }
                else if (value is sbyte || value is byte || value is short || value is ushort || value is int || value is uint
                    || value is long || value is ulong || value is float || value is double || value is decimal)
                {
                    cell.SetCellValue(System.Convert.ToDouble(value));
                }
                else
                {
                    cell.SetCellValue(value.ToString());
                }
            }
        }

        // Look and feel: kept as plain properties.
        public Font Font
        {
            get { return mFont; }
        }

        public object ColumnWidth { get; set; }
        public object WrapText { get; set; }
        public object HorizontalAlignment { get; set; }

        public IEnumerator GetEnumerator()
        {
            switch (mWalk)
            {
                case Walk.Rows:
                    for (int row = mFirstRow; row <= mLastRow; row++)
                    {
                        yield return new Range(mSheet, row, mFirstColumn, row, mLastColumn, Walk.Cells);
                    }
                    break;
                case Walk.Columns:
                    for (int column = mFirstColumn; column <= mLastColumn; column++)
                    {
                        yield return new Range(mSheet, mFirstRow, column, mLastRow, column, Walk.Cells);
                    }
                    break;
                default:
                    for (int row = mFirstRow; row <= mLastRow; row++)
                    {
                        for (int column = mFirstColumn; column <= mLastColumn; column++)
                        {
                            yield return new Range(mSheet, row, column, row, column, Walk.Cells);
                        }
                    }
                    break;
            }
        }
    }

    /// <summary>A range's font: kept as plain properties.</summary>
    public class Font
    {
        public object Bold { get; set; }
        public object Color { get; set; }
    }
}
