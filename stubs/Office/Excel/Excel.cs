// Stand-in for Excel's object model: Workbooks.Open reads a workbook (.xls or .xlsx) through NPOI;
// a worksheet's Cells give the cells' shown text (1-based as in Excel, "" where there is none).
using System.IO;
using NPOI.SS.UserModel;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        public bool Visible { get; set; }
        public Workbooks Workbooks { get; } = new Workbooks();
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
        readonly DataFormatter fmt = new DataFormatter();

        internal Range(ISheet s, int columns)
        {
            sheet = s;
            Count = columns;
        }

        public int Count { get; private set; }

        public object this[object RowIndex, object ColumnIndex]
        {
            get
            {
                int r = System.Convert.ToInt32(RowIndex) - 1, c = System.Convert.ToInt32(ColumnIndex) - 1;
                if (r < 0 || c < 0) throw new System.ArgumentOutOfRangeException("RowIndex");
                var row = sheet.GetRow(r);
                return row == null ? "" : fmt.FormatCellValue(row.GetCell(c));
            }
        }
    }
}
