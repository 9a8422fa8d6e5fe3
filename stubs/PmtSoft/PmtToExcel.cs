// Replacement of the PmtSoft Excel export: writes a DataTable to an Excel 97-2003 (.xls) file through NPOI.
using System;
using System.Data;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace PmtSoft.Data
{
    public class PmtToExcel
    {
        /// <summary>FreeColumn: every column of the table, in its order, under a header row of the column captions.</summary>
        public enum ExportFormat { FreeColumn }

        public void ExportDetails(DataTable table, ExportFormat format, string fileName)
        {
            HSSFWorkbook book = new HSSFWorkbook();
            string name = string.IsNullOrEmpty(table.TableName) ? "Sheet1" : table.TableName;
            ISheet sheet = book.CreateSheet(NPOI.SS.Util.WorkbookUtil.CreateSafeSheetName(name));
            IFont bold = book.CreateFont();
            bold.IsBold = true;
            ICellStyle head = book.CreateCellStyle();
            head.SetFont(bold);
            ICellStyle date = book.CreateCellStyle();
            date.DataFormat = book.CreateDataFormat().GetFormat("dd/mm/yyyy");

            IRow row = sheet.CreateRow(0);
            for (int c = 0; c < table.Columns.Count; c++)
            {
                ICell cell = row.CreateCell(c);
                cell.SetCellValue(table.Columns[c].Caption);
                cell.CellStyle = head;
            }
            for (int r = 0; r < table.Rows.Count; r++)
            {
                if (table.Rows[r].RowState == DataRowState.Deleted) continue;
                row = sheet.CreateRow(sheet.LastRowNum + 1);
                for (int c = 0; c < table.Columns.Count; c++)
                {
                    object v = table.Rows[r][c];
                    if (v == null || v is DBNull) continue;
                    ICell cell = row.CreateCell(c);
                    if (v is DateTime) { cell.SetCellValue((DateTime)v); cell.CellStyle = date; }
                    else if (v is bool) cell.SetCellValue((bool)v);
                    else if (v is byte || v is short || v is int || v is long || v is float || v is double || v is decimal
                        || v is sbyte || v is ushort || v is uint || v is ulong) cell.SetCellValue(Convert.ToDouble(v));
                    else cell.SetCellValue(v.ToString());
                }
            }
            for (int c = 0; c < table.Columns.Count; c++) sheet.AutoSizeColumn(c);
            using (FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                book.Write(fs);
        }
    }
}
