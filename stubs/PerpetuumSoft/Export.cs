// Stand-in for PerpetuumSoft.Reporting.Export: filters writing a rendered report to a PDF, an .xls
// workbook (through NPOI) or an RTF file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using PerpetuumSoft.Reporting.DOM;

namespace PerpetuumSoft.Reporting.Export
{
    public abstract class ExportFilter
    {
        /// <summary>File dialog filter, e.g. "PDF (*.pdf)|*.pdf".</summary>
        public abstract string FileFilter { get; }
        public abstract void Export(RenderedReport report, string fileName);
    }
}

namespace PerpetuumSoft.Reporting.Export.Pdf
{
    /// <summary>A4 pages of Courier text, 64 lines a page; letters outside ASCII lose their marks.</summary>
    public class PdfExportFilter : ExportFilter
    {
        public override string FileFilter { get { return "PDF (*.pdf)|*.pdf"; } }

        public override void Export(RenderedReport report, string fileName)
        {
            List<string> lines = new List<string>(report.TextLines());
            List<string> objs = new List<string> { "<</Type/Catalog/Pages 2 0 R>>", null,
                "<</Type/Font/Subtype/Type1/BaseFont/Courier/Encoding/WinAnsiEncoding>>" };
            StringBuilder kids = new StringBuilder();
            for (int p = 0; p == 0 || p * 64 < lines.Count; p++)
            {
                StringBuilder s = new StringBuilder("BT /F1 9 Tf 12 TL 36 806 Td\n");
                for (int i = p * 64; i < lines.Count && i < p * 64 + 64; i++)
                    s.Append('(').Append(Ascii(lines[i])).Append(") Tj T*\n");
                s.Append("ET");
                objs.Add("<</Length " + s.Length + ">>\nstream\n" + s + "\nendstream");
                objs.Add("<</Type/Page/Parent 2 0 R/MediaBox[0 0 595 842]/Resources<</Font<</F1 3 0 R>>>>/Contents " + objs.Count + " 0 R>>");
                kids.Append(objs.Count).Append(" 0 R ");
            }
            objs[1] = "<</Type/Pages/Kids[" + kids + "]/Count " + (objs.Count - 3) / 2 + ">>";
            StringBuilder pdf = new StringBuilder("%PDF-1.4\n");
            List<int> offsets = new List<int>();
            for (int i = 0; i < objs.Count; i++)
            {
                offsets.Add(pdf.Length);
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objs[i]).Append("\nendobj\n");
            }
            int xref = pdf.Length;
            pdf.Append("xref\n0 ").Append(objs.Count + 1).Append("\n0000000000 65535 f \n");
            foreach (int o in offsets) pdf.Append(o.ToString("D10")).Append(" 00000 n \n");
            pdf.Append("trailer\n<</Size ").Append(objs.Count + 1).Append("/Root 1 0 R>>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            File.WriteAllText(fileName, pdf.ToString(), Encoding.ASCII);
        }

        static string Ascii(string s)
        {
            StringBuilder b = new StringBuilder();
            foreach (char c in s.Replace('đ', 'd').Replace('Đ', 'D').Normalize(NormalizationForm.FormD))
            {
                if (CharUnicodeInfo.GetUnicodeCategory(c) == UnicodeCategory.NonSpacingMark) continue;
                if (c == '(' || c == ')' || c == '\\') b.Append('\\');
                b.Append(c < 32 || c > 126 ? '?' : c);
            }
            return b.ToString();
        }
    }
}

namespace PerpetuumSoft.Reporting.Export.Excel
{
    /// <summary>One sheet, a row per line and a column per cell.</summary>
    public class ExcelExportFilter : ExportFilter
    {
        public override string FileFilter { get { return "Excel (*.xls)|*.xls"; } }

        public override void Export(RenderedReport report, string fileName)
        {
            NPOI.HSSF.UserModel.HSSFWorkbook book = new NPOI.HSSF.UserModel.HSSFWorkbook();
            NPOI.SS.UserModel.ISheet sheet = book.CreateSheet("Report");
            for (int r = 0; r < report.Lines.Count; r++)
            {
                NPOI.SS.UserModel.IRow row = sheet.CreateRow(r);
                for (int c = 0; c < report.Lines[r].Length; c++)
                    row.CreateCell(c).SetCellValue(report.Lines[r][c].Trim());
            }
            using (FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                book.Write(fs);
        }
    }
}

namespace PerpetuumSoft.Reporting.Export.Rtf
{
    /// <summary>A paragraph per line in Courier New.</summary>
    public class RtfExportFilter : ExportFilter
    {
        public override string FileFilter { get { return "RTF (*.rtf)|*.rtf"; } }

        public override void Export(RenderedReport report, string fileName)
        {
            StringBuilder b = new StringBuilder(@"{\rtf1\ansi\ansicpg1252\deff0{\fonttbl{\f0\fmodern Courier New;}}\f0\fs18" + "\n");
            foreach (string line in report.TextLines())
            {
                foreach (char c in line)
                {
                    if (c == '\\' || c == '{' || c == '}') b.Append('\\').Append(c);
                    else if (c > 127) b.Append(@"\u").Append((int)(short)c).Append('?');
                    else b.Append(c);
                }
                b.Append("\\par\n");
            }
            File.WriteAllText(fileName, b.Append('}').ToString(), Encoding.ASCII);
        }
    }
}
