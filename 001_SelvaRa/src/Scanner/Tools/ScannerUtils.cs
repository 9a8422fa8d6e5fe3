using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using McScanner;
using SelvaRa.Scanner.Define.Objects;

namespace SelvaRa.Scanner.Tools
{
    /// <summary>
    /// Recognition with a template: reads the marked bubbles of a sheet's page images and makes
    /// the line of the result file that OpenFile reads back: Err (2), pages (2), STT (6), a space,
    /// the source file (30), a space, then each field from column 42, and "//" with the error.
    /// </summary>
    public class ScannerUtils
    {
        private McTemplate tpl;

        public ScannerUtils(McTemplate tpl)
        {
            this.tpl = tpl;
        }

        /// <summary>Err, Pages, STT, SourceFile, then Field0.. (captioned with the field names) and Diff.</summary>
        public DataTable CreateTableResult()
        {
            DataTable t = new DataTable("Result");
            t.Columns.Add("Err");
            t.Columns.Add("Pages", typeof(int));
            t.Columns.Add("STT");
            t.Columns.Add("SourceFile");
            int n = 0;
            foreach (McPage page in tpl.Pages)
                foreach (McControl c in page.Controls)
                    t.Columns.Add("Field" + (n++).ToString()).Caption = c.Name;
            t.Columns.Add("Diff");
            return t;
        }

        /// <summary>Index of the first field of a page among all the template's fields.</summary>
        public int GetStartFieldIdx(int page)
        {
            int n = 0;
            for (int i = 0; i < page; i++)
                n += tpl.Pages[i].Controls.Count;
            return n;
        }

        /// <summary>
        /// Reads one sheet, files[i] being the image of page i, into its result line. A page whose
        /// image is missing, unreadable or not of the page's proportions gives SizeError and blank
        /// fields. The image is loaded by native code, which takes only the system's separator.
        /// </summary>
        public string ScanSheet(string[] files, int stt)
        {
            ErrorCode err = ErrorCode.None;
            StringBuilder fields = new StringBuilder();
            for (int i = 0; i < tpl.Pages.Count; i++)
            {
                string text = null;
                try
                {
                    text = ReadPage(new LockBitmap(files[i].Replace('\\', Path.DirectorySeparatorChar)), tpl.Pages[i]);
                }
                catch
                {
                }
                if (text == null)
                {
                    err = ErrorCode.SizeError;
                    foreach (McField f in tpl.Pages[i].Controls)
                        text += new string(' ', f.Number + f.BlankNumber);
                }
                fields.Append(text);
            }
            string file = Path.GetFileName(files[0]).PadRight(30).Substring(0, 30);
            return (err == ErrorCode.None ? "" : ((int)err).ToString()).PadLeft(2) + tpl.Pages.Count.ToString().PadLeft(2)
                + stt.ToString().PadLeft(6) + " " + file + " " + fields + (err == ErrorCode.None ? "" : "//Ảnh không khớp với mẫu");
        }

        private string ReadPage(LockBitmap bmp, McPage page)
        {
            float sx = (float)bmp.Width / tpl.PageWidth, sy = (float)bmp.Height / tpl.PageHeight;
            if (Math.Abs(sx / sy - 1) > 0.05)
                return null;
            StringBuilder text = new StringBuilder();
            foreach (McField f in page.Controls)
            {
                for (int i = 0; i < f.Number; i++)
                {
                    char c = '-';
                    for (int k = 0; k < f.Choices; k++)
                    {
                        if (Darkness(bmp, f.GetBubble(i, k), sx, sy) > 0.4)
                            c = c == '-' ? f.Symbol(k) : '*';
                    }
                    text.Append(c);
                }
                text.Append(' ', f.BlankNumber);
            }
            return text.ToString();
        }

        /// <summary>Mean darkness of the middle half of a bubble.</summary>
        private static float Darkness(LockBitmap bmp, RectangleF r, float sx, float sy)
        {
            float sum = 0;
            int n = 0;
            for (int y = (int)((r.Top + r.Height / 4) * sy); y <= (int)((r.Bottom - r.Height / 4) * sy); y++)
                for (int x = (int)((r.Left + r.Width / 4) * sx); x <= (int)((r.Right - r.Width / 4) * sx); x++)
                {
                    if (x < 0 || y < 0 || x >= bmp.Width || y >= bmp.Height)
                        continue;
                    sum += bmp.DarknessAt(x, y);
                    n++;
                }
            return n == 0 ? 0 : sum / n;
        }
    }
}
