// Stand-in for a Word document: its text and formatting live in a RichTextBox, positions are
// character offsets into it (Word's "\r" paragraph mark is the box's "\n") plus Word's final
// paragraph mark after the last character. Saved as RTF (Word opens RTF named .doc); opened
// from RTF (RtfReader.cs) or plain text. Headers and footers are kept as text; tables as
// tab-separated lines.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Microsoft.Office.Interop.Word
{
    public class Document
    {
        internal readonly Application app;
        internal string path;
        internal readonly RichTextBox rtb = new RichTextBox();
        internal Form window;
        internal readonly List<Table> tables = new List<Table>();
        readonly List<WeakReference> ranges = new List<WeakReference>();
        int rangeLimit = 1000;
        string text;
        readonly List<KeyValuePair<Range, Color>> shades = new List<KeyValuePair<Range, Color>>();
        PageSettings page;
        Document header, footer;
        static string clip;

        internal Document(Application a, string file)
        {
            app = a;
            path = file;
            rtb.Font = new System.Drawing.Font("Times New Roman", 12f);
            rtb.TextChanged += (s, e) => text = null;
            if (a != null) a.Documents.list.Add(this);
            PageSetup = new PageSetup();
            // Fields and Shapes start empty and nothing here fills them, even when a file is
            // loaded, unlike Word, where they list the document's fields and shapes.
            Fields = new List<Field>();
            Shapes = new Shape[0];
        }

        public Application Application { get { return app; } }
        public Range Content { get { return new Range(this, 0, Length); } }
        public Paragraphs Paragraphs { get { return Content.Paragraphs; } }
        public Tables Tables { get { return Content.Tables; } }
        public PageSetup PageSetup { get; private set; }
        public List<Field> Fields { get; private set; }
        public Shape[] Shapes { get; private set; }

        public Section[] Sections
        {
            get
            {
                if (header == null) { header = new Document(null, null); footer = new Document(null, null); }
                // There is always exactly one section, with one header and one footer kept as
                // plain text, in arrays indexed from 0; Word has one per section and indexes
                // Headers and Footers by header kind, starting at 1.
                return new[] { new Section(header, footer) };
            }
        }

        public void Activate()
        {
            if (app.Documents.list.Contains(this)) app.Documents.active = this;
            Show(app.Visible);
            if (window != null) window.Activate();
        }

        public void Save()
        {
            // A document that was never saved has no path, so Save does nothing here, where Word
            // asks for a file name; the file is always written as RTF.
            if (path != null) File.WriteAllText(path, Rtf());
        }

        public void SaveAs(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password,
            ref object AddToRecentFiles, ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts,
            ref object SaveNativePictureFormat, ref object SaveFormsData, ref object SaveAsAOCELetter, ref object Encoding,
            ref object InsertLineBreaks, ref object AllowSubstitutions, ref object LineEnding, ref object AddBiDiMarks)
        {
            // FileFormat and every other argument are ignored: the file is written as RTF whatever
            // its name, unlike Word, which saves in the format asked for.
            path = FileName.ToString();
            Save();
        }

        public void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
            if (app.BeforeClose(this)) return;
            // Only true or -1 (wdSaveChanges) saves; wdPromptToSaveChanges or a missing argument
            // closes without saving or asking, where Word would prompt, and OriginalFormat and
            // RouteDocument are ignored.
            if (true.Equals(SaveChanges) || (-1).Equals(SaveChanges)) Save();
            Drop();
        }

        internal void Drop()
        {
            app.Documents.list.Remove(this);
            if (app.Documents.active == this) app.Documents.active = app.Documents.list.Count > 0 ? app.Documents.list[app.Documents.list.Count - 1] : null;
            if (window != null) window.Dispose();
            rtb.Dispose();
        }

        internal void Show(bool visible)
        {
            if (window == null)
            {
                if (!visible) return;
                window = new Form { Text = path == null ? "Document" : Path.GetFileName(path.Replace('\\', '/')), Width = 800, Height = 600 };
                rtb.Dock = DockStyle.Fill;
                window.Controls.Add(rtb);
                window.FormClosing += (s, e) =>
                {
                    if (e.CloseReason != CloseReason.UserClosing) return;
                    e.Cancel = true;
                    window.Hide();
                };
            }
            window.Visible = visible;
        }

        // ---- text ----

        internal int Length { get { return rtb.TextLength + 1; } }

        internal string Text
        {
            get { return text ?? (text = rtb.Text.Replace('\n', '\r') + "\r"); }
        }

        internal string GetText(int s, int e)
        {
            return Text.Substring(s, e - s);
        }

        internal void Track(Range r)
        {
            if (ranges.Count >= rangeLimit)
            {
                ranges.RemoveAll(w => !w.IsAlive);
                rangeLimit = Math.Max(1000, ranges.Count * 2);
            }
            ranges.Add(new WeakReference(r));
        }

        /// <summary>Puts t in place of [s, e) (the final mark stays) and moves every live range as Word does.</summary>
        internal int Replace(int s, int e, string t)
        {
            t = t.Replace("\r\n", "\n").Replace('\r', '\n').Replace("\a", "");
            e = Math.Min(e, rtb.TextLength);
            s = Math.Min(s, e);
            rtb.Select(s, e - s);
            rtb.SelectedText = t;
            text = null;
            int n = t.Length, d = n - (e - s);
            foreach (var w in ranges)
            {
                var r = w.Target as Range;
                if (r == null) continue;
                r.s = Move(r.s, s, e, n, d, true);
                r.e = Math.Max(r.s, Move(r.e, s, e, n, d, false));
            }
            return n;
        }

        static int Move(int p, int s, int e, int n, int d, bool start)
        {
            if (p > e || (p == e && (start || s < e))) return p + d;
            return p > s ? Math.Min(p, s + n) : p;
        }

        // ---- formatting ----

        internal System.Drawing.Font FontAt(int p)
        {
            rtb.Select(Math.Min(p, rtb.TextLength), p < rtb.TextLength ? 1 : 0);
            return rtb.SelectionFont ?? rtb.Font;
        }

        internal Color ColorAt(int p)
        {
            rtb.Select(Math.Min(p, rtb.TextLength), p < rtb.TextLength ? 1 : 0);
            return rtb.SelectionColor;
        }

        /// <summary>Changes the font of each character of r through map, and/or sets its colour.</summary>
        internal void Format(Range r, Func<System.Drawing.Font, System.Drawing.Font> map, Color? color)
        {
            int e = Math.Min(r.e, rtb.TextLength), s = Math.Min(r.s, e);
            if (color.HasValue)
            {
                rtb.Select(s, e - s);
                rtb.SelectionColor = color.Value;
            }
            if (map == null) return;
            for (int i = s; i < e; i++)
            {
                rtb.Select(i, 1);
                rtb.SelectionFont = map(rtb.SelectionFont ?? rtb.Font);
            }
        }

        // ---- RTF ----

        internal string Rtf()
        {
            string rtf = Fix(rtb.Rtf, rtb.Text);
            if (shades.Count > 0) rtf = Highlight(rtf);
            if (header == null) return rtf;
            string hf = Group("header", header) + Group("footer", footer);
            int i = rtf.IndexOf("\\pard");
            return i < 0 ? rtf : rtf.Insert(i, hf);
        }

        /// <summary>RTF of [s, e), as Word puts it on the clipboard.</summary>
        internal string Rtf(int s, int e)
        {
            rtb.Select(s, Math.Max(0, Math.Min(e, rtb.TextLength) - s));
            return Fix(rtb.SelectedRtf, rtb.SelectedText);
        }

        /// <summary>
        /// The box writes characters above 127 as \'hex of any length (above 255 as \\'hex): write
        /// them as \uN? instead; it leaves braces of the text unescaped: escape them.
        /// </summary>
        static string Fix(string rtf, string plain)
        {
            var wide = new Queue<char>();
            foreach (char c in plain) if (c > 127) wide.Enqueue(c);
            int body = rtf.IndexOf("\\pard"), last = rtf.LastIndexOf('}');
            var sb = new StringBuilder();
            for (int i = 0; i < rtf.Length; i++)
            {
                int q = rtf[i] == '\\' && i + 2 < rtf.Length && rtf[i + 1] == '\\' ? i + 1 : i;
                if (rtf[i] == '\\' && q + 1 < rtf.Length && rtf[q + 1] == '\'' && wide.Count > 0)
                {
                    char c = wide.Dequeue();
                    sb.Append("\\u").Append((short)c).Append('?');
                    i = q + 1 + ((int)c).ToString("X").Length;
                    continue;
                }
                if ((rtf[i] == '{' || rtf[i] == '}') && body >= 0 && i > body && i < last) sb.Append('\\');
                sb.Append(rtf[i]);
                if (rtf[i] == '\\' && i + 1 < rtf.Length) sb.Append(rtf[++i]);
            }
            return sb.ToString();
        }

        /// <summary>Cell shading: shown by the box, which neither reads it back nor writes it, so kept here.</summary>
        internal void Shade(int s, int e, Color c)
        {
            shades.Add(new KeyValuePair<Range, Color>(new Range(this, s, e), c));
            rtb.Select(s, e - s);
            try { rtb.SelectionBackColor = c; }
            catch (NullReferenceException) { }
        }

        internal Color BackAt(int p)
        {
            for (int i = shades.Count - 1; i >= 0; i--)
                if (shades[i].Key.s <= p && p < shades[i].Key.e) return shades[i].Value;
            return Color.Empty;
        }

        /// <summary>Writes the characters' background colours into the box's RTF as \highlight.</summary>
        string Highlight(string rtf)
        {
            var colors = new List<Color>();
            int[] back = new int[rtb.TextLength];
            for (int i = 0; i < back.Length; i++)
            {
                Color c = BackAt(i);
                if (c.A == 0) continue;
                int k = colors.FindIndex(x => x.ToArgb() == c.ToArgb());
                if (k < 0) { k = colors.Count; colors.Add(c); }
                back[i] = k + 1;
            }
            if (colors.Count == 0) return rtf;
            int tbl = rtf.IndexOf("{\\colortbl"), end = tbl < 0 ? -1 : rtf.IndexOf('}', tbl), first = 1;
            if (tbl >= 0) first = rtf.Substring(tbl, end - tbl).Split(';').Length - 1;
            var sb = new StringBuilder();
            int depth = 0, p = 0, cur = 0;
            for (int i = 0; i < rtf.Length; i++)
            {
                char c = rtf[i];
                int j = i, chars = 1;
                if (c == '{' || c == '}') { depth += c == '{' ? 1 : -1; chars = 0; }
                else if (c == '\r' || c == '\n') chars = 0;
                else if (c == '\\' && i + 1 < rtf.Length && char.IsLetter(rtf[i + 1]))
                {
                    while (j + 1 < rtf.Length && char.IsLetter(rtf[j + 1])) j++;
                    string word = rtf.Substring(i + 1, j - i);
                    while (j + 1 < rtf.Length && (char.IsDigit(rtf[j + 1]) || rtf[j + 1] == '-')) j++;
                    if (j + 1 < rtf.Length && rtf[j + 1] == ' ') j++;
                    if (word == "u" && j + 1 < rtf.Length) j++;
                    chars = word == "par" || word == "line" || word == "tab" || word == "u" ? 1 : 0;
                }
                else if (c == '\\') { j = i + 1; if (j < rtf.Length && rtf[j] == '\'') j += 2; else if (j < rtf.Length && rtf[j] == '*') chars = 0; }
                if (chars > 0 && depth == 1 && p < back.Length)
                {
                    int k = back[p++] == 0 ? 0 : back[p - 1] - 1 + first;
                    if (k != cur) sb.Append("\\highlight").Append(cur = k).Append(' ');
                }
                sb.Append(rtf, i, j - i + 1);
                i = j;
            }
            var table = new StringBuilder();
            foreach (Color c in colors) table.Append("\\red").Append(c.R).Append("\\green").Append(c.G).Append("\\blue").Append(c.B).Append(';');
            string body = sb.ToString();
            if (tbl >= 0) return body.Insert(body.IndexOf('}', body.IndexOf("{\\colortbl")), table.ToString());
            int at = body.IndexOf("{\\*\\generator");
            return body.Insert(at < 0 ? body.IndexOf("\\pard") : at, "{\\colortbl ;" + table + "}");
        }

        /// <summary>
        /// Prints the text, paragraphs wrapped to the margins and "\f" starting a page; or (setup)
        /// lets the user choose the page it is printed on. 0 when the user cancels.
        /// </summary>
        internal int Print(bool print)
        {
            using (var pd = new PrintDocument())
            {
                if (page != null) pd.DefaultPageSettings = page;
                if (!print)
                    using (var dlg = new PageSetupDialog { Document = pd })
                    {
                        if (dlg.ShowDialog() != DialogResult.OK) return 0;
                        page = pd.DefaultPageSettings;
                        return -1;
                    }
                string rest = rtb.Text;
                var fmt = new StringFormat();
                fmt.SetTabStops(0, new float[] { 36 });
                pd.PrintPage += (s, e) =>
                {
                    int cut = rest.IndexOf('\f'), n, lines;
                    string part = cut < 0 ? rest : rest.Substring(0, cut);
                    e.Graphics.MeasureString(part, rtb.Font, e.MarginBounds.Size, fmt, out n, out lines);
                    n = part.Length == 0 ? 0 : Math.Max(n, 1);
                    e.Graphics.DrawString(part.Substring(0, n), rtb.Font, Brushes.Black, e.MarginBounds, fmt);
                    rest = rest.Substring(n == part.Length && cut >= 0 ? n + 1 : n);
                    e.HasMorePages = rest.Length > 0;
                };
                using (var dlg = new PrintDialog { Document = pd, UseEXDialog = true })
                {
                    if (dlg.ShowDialog() != DialogResult.OK) return 0;
                    pd.Print();
                    return -1;
                }
            }
        }

        static string Group(string name, Document d)
        {
            if (d.rtb.TextLength == 0) return "";
            var sb = new StringBuilder("{\\" + name + "\\pard ");
            foreach (char c in d.rtb.Text)
            {
                if (c == '\\' || c == '{' || c == '}') sb.Append('\\').Append(c);
                else if (c == '\n') sb.Append("\\par ");
                else if (c > 127) sb.Append("\\u").Append((short)c).Append('?');
                else sb.Append(c);
            }
            return sb.Append("\\par}").ToString();
        }

        internal void Load(string file)
        {
            byte[] b = File.ReadAllBytes(file);
            string s = Encoding.GetEncoding("iso-8859-1").GetString(b);
            if (!s.StartsWith("{\\rtf"))
            {
                rtb.Text = new StreamReader(new MemoryStream(b), true).ReadToEnd().Replace("\r\n", "\n").Replace('\r', '\n');
                return;
            }
            var rd = new RtfReader(s);
            rtb.Text = RtfReader.Trim(rd.Text);
            rd.Apply(rtb, 0, rtb.TextLength, Shade);
            header = new Document(null, null);
            footer = new Document(null, null);
            header.rtb.Text = RtfReader.Trim(rd.Header);
            footer.rtb.Text = RtfReader.Trim(rd.Footer);
        }

        /// <summary>Puts RTF (or, when it is not RTF, text) in place of r; r then spans it.</summary>
        internal void Insert(Range r, string rtf)
        {
            var rd = rtf.StartsWith("{\\rtf") ? new RtfReader(rtf) : null;
            int s = Math.Min(r.s, rtb.TextLength), n = Replace(r.s, r.e, rd == null ? rtf : RtfReader.Trim(rd.Text));
            if (rd != null) rd.Apply(rtb, s, n, Shade);
            r.SetRange(s, s + n);
        }

        internal void Copy(int s, int e)
        {
            clip = Rtf(s, e);
            try { Clipboard.SetData(DataFormats.Rtf, clip); }
            catch { }
        }

        internal string Paste()
        {
            try { return Clipboard.GetData(DataFormats.Rtf) as string ?? Clipboard.GetText(); }
            catch { return clip ?? ""; }
        }
    }

    public class Section
    {
        internal Section(Document header, Document footer)
        {
            Headers = new[] { new HeaderFooter(header) };
            Footers = new[] { new HeaderFooter(footer) };
        }

        public HeaderFooter[] Headers { get; private set; }
        public HeaderFooter[] Footers { get; private set; }
    }

    public class HeaderFooter
    {
        readonly Document doc;

        internal HeaderFooter(Document d)
        {
            doc = d;
            PageNumbers = new PageNumbers();
        }

        public Range Range { get { return doc.Content; } }
        public PageNumbers PageNumbers { get; private set; }
    }

    public class PageNumbers
    {
        public int StartingNumber { get; set; }
    }

    public class PageSetup
    {
        /// <summary>
        /// Page width and margins are fixed (A4 width, one-inch margins) and cannot be set, unlike
        /// Word's PageSetup, which reads and writes the document's own values.
        /// </summary>
        public float PageWidth { get { return 595.3f; } }
        public float LeftMargin { get { return 72f; } }
        public float RightMargin { get { return 72f; } }
    }

    public class Field
    {
        public Range Result { get; internal set; }
    }

    public class Shape
    {
        public TextFrame TextFrame { get; internal set; }
    }

    public class TextFrame
    {
        public Range TextRange { get; internal set; }
    }
}
