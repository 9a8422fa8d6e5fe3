/*
 * Reads a list file into a DataTable whose first row gives the column names. The file is read
 * either from the first sheet of a .xls workbook through NPOI or as delimited text. Both paths
 * first collect trimmed string rows. A single pass then builds the columns from the widest row and
 * copies the remaining rows in as data.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace SelvaRa.Online
{
    static class ExternalData
    {
        // Đọc danh sách từ file .xls (sheet đầu) hoặc file text (tab hoặc dấu phẩy).
        // Dòng đầu là tiêu đề cột; ô trống là DBNull; các giá trị là chuỗi như hiển thị.
        public static DataTable ReadData(string file)
        {
            List<string[]> rows = new List<string[]>();
            // The extension is compared in lower case, so ".XLS" also goes to NPOI; any other
            // extension is read as text.
            if (Path.GetExtension(file).ToLower() == ".xls")
            {
                ISheet sh;
                using (FileStream fs = File.OpenRead(file)) sh = new HSSFWorkbook(fs).GetSheetAt(0);
                DataFormatter fmt = new DataFormatter();
                for (int i = sh.FirstRowNum; i <= sh.LastRowNum; i++)
                {
                    IRow r = sh.GetRow(i);
                    // Missing or cell-less rows are skipped, so they never become empty data rows.
                    if (r == null || r.LastCellNum <= 0) continue;
                    string[] v = new string[r.LastCellNum];
                    for (int j = 0; j < v.Length; j++) v[j] = fmt.FormatCellValue(r.GetCell(j)).Trim();
                    rows.Add(v);
                }
            }
            else
            {
                char sep = ',';
                foreach (string line in File.ReadAllLines(file))
                {
                    if (line.Trim() == "") continue;
                    // The separator is fixed by the first non-blank line: a tab anywhere in the
                    // header makes every line split on tabs, otherwise commas.
                    if (rows.Count == 0 && line.IndexOf('\t') >= 0) sep = '\t';
                    string[] v = line.Split(sep);
                    for (int j = 0; j < v.Length; j++) v[j] = v[j].Trim();
                    rows.Add(v);
                }
            }
            DataTable tbl = new DataTable();
            // A file with no non-blank rows gives a table with no columns.
            if (rows.Count == 0) return tbl;
            int n = 0;
            // There is one column per cell of the widest row; with a 3-cell header and a 5-cell
            // data row, the columns are the three names plus F4 and F5.
            foreach (string[] v in rows) n = Math.Max(n, v.Length);
            for (int j = 0; j < n; j++)
            {
                string name = j < rows[0].Length ? rows[0][j] : "";
                // An empty or repeated header becomes F plus its 1-based position: headers
                // "Code,Code" give Code and F2.
                tbl.Columns.Add(name == "" || tbl.Columns.Contains(name) ? "F" + (j + 1) : name);
            }
            for (int i = 1; i < rows.Count; i++)
            {
                DataRow dr = tbl.NewRow();
                for (int j = 0; j < rows[i].Length; j++)
                    if (rows[i][j] != "") dr[j] = rows[i][j];
                tbl.Rows.Add(dr);
            }
            return tbl;
        }
    }
}
