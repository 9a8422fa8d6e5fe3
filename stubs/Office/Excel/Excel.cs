// Stand-in for Excel's object model: Workbooks.Open reads a workbook (.xls or .xlsx) through NPOI;
// a worksheet's Cells give one cell (1-based as in Excel) whose Value2 is its number or text, null
// where there is none. The workbook is read whole on Open, so Close and Quit have nothing to release.
using System.IO;
using NPOI.SS.UserModel;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        public bool Visible { get; set; }
        public Workbooks Workbooks { get; } = new Workbooks();

        /// <summary>
        /// Empty here; Excel's Quit closes the Excel application.
        /// </summary>
        public void Quit()
        {
        }
    }

    public class ApplicationClass : Application
    {
    }

    public class Workbooks
    {
        public Workbook Open(string Filename, params object[] Options)
        {
            using (var f = File.OpenRead(Filename)) return new Workbook(WorkbookFactory.Create(f));
        }

        public void Close()
        {
        }
    }

    public class Workbook
    {
        internal Workbook(IWorkbook book)
        {
            Worksheets = new Sheets(book);
        }

        public Sheets Worksheets { get; private set; }
    }

    public class Sheets
    {
        readonly IWorkbook book;

        internal Sheets(IWorkbook b)
        {
            book = b;
        }

        /// <summary>
        /// Only a 1-based number works as Index here; Excel also takes a sheet name.
        /// </summary>
        public object this[object Index] { get { return new Worksheet(book, book.GetSheetAt(System.Convert.ToInt32(Index) - 1)); } }
    }

    public class Worksheet
    {
        internal Worksheet(IWorkbook book, ISheet sheet)
        {
            Cells = new Range(sheet, book.SpreadsheetVersion.MaxColumns);
            Columns = Cells;
        }

        public Range Cells { get; private set; }
        public Range Columns { get; private set; }
    }

    public class Range
    {
        readonly ISheet sheet;
        readonly int row, col;

        internal Range(ISheet s, int columns)
        {
            sheet = s;
            Count = columns;
        }

        Range(ISheet s, int r, int c)
        {
            sheet = s;
            row = r;
            col = c;
            Count = 1;
        }

        public int Count { get; private set; }

        public object this[object RowIndex, object ColumnIndex]
        {
            get
            {
                int r = System.Convert.ToInt32(RowIndex) - 1, c = System.Convert.ToInt32(ColumnIndex) - 1;
                if (r < 0 || c < 0) throw new System.ArgumentOutOfRangeException("RowIndex");
                return new Range(sheet, r, c);
            }
        }

        public object Value2
        {
            get
            {
                ICell cell = sheet.GetRow(row) == null ? null : sheet.GetRow(row).GetCell(col);
                if (cell == null || cell.CellType == CellType.Blank) return null;
                // Boolean and formula cells give text here, where Excel's Value2 gives a bool or
                // the formula's result.
                if (cell.CellType == CellType.Numeric) return cell.NumericCellValue;
                return new DataFormatter().FormatCellValue(cell);
            }
        }
    }
}
