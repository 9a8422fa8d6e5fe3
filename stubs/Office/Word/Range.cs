// Stand-in for Word's Range and what hangs off it (Font, Find, Characters, Words, Paragraphs,
// Tables): a range is a start and end offset into its document's text (Document.cs).
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Microsoft.Office.Interop.Word
{
    public class Range
    {
        internal Document doc;
        internal int s, e;
        Find find;

        internal Range(Document d, int start, int end)
        {
            doc = d;
            s = start;
            e = end;
            d.Track(this);
        }

        int Clamp(int p)
        {
            return Math.Max(0, Math.Min(p, doc.Length));
        }

        public int Start
        {
            get { return s; }
            set { s = Clamp(value); e = Math.Max(s, e); }
        }

        public int End
        {
            get { return e; }
            set { e = Clamp(value); s = Math.Min(s, e); }
        }

        public void SetRange(int Start, int End)
        {
            s = Clamp(Start);
            e = Math.Max(s, Clamp(End));
        }

        public string Text
        {
            get { return doc.GetText(s, e); }
            set
            {
                int start = Math.Min(s, doc.rtb.TextLength), n = doc.Replace(s, e, value ?? "");
                SetRange(start, start + n);
            }
        }

        public Document Document { get { return doc; } }
        public Application Application { get { return doc.app; } }
        public Font Font { get { return new Font(this); } }
        public Find Find { get { return find ?? (find = new Find(this)); } }
        public Characters Characters { get { return new Characters(this); } }
        public Words Words { get { return new Words(this); } }
        public Paragraphs Paragraphs { get { return new Paragraphs(this); } }
        public Tables Tables { get { return new Tables(this); } }
        public Shading Shading { get { return new Shading(this); } }

        public int Bold
        {
            get { return Font.Bold; }
            set { Font.Bold = value; }
        }

        // Only the horizontal position on the page is asked for: the left margin plus the width, in
        // points, of the paragraph's text before the range (the stand-in does not wrap lines).
        public object get_Information(WdInformation Type)
        {
            string before = doc.GetText(0, s);
            before = before.Substring(before.LastIndexOf('\r') + 1);
            return doc.PageSetup.LeftMargin + TextRenderer.MeasureText(before, doc.rtb.Font, Size.Empty, TextFormatFlags.NoPadding).Width * 72f / 96f;
        }

        public void Select()
        {
            doc.app.Documents.active = doc;
            doc.app.sel = new Selection(doc, s, e);
            doc.rtb.Select(s, Math.Min(e, doc.rtb.TextLength) - Math.Min(s, doc.rtb.TextLength));
        }

        public void Collapse(ref object Direction)
        {
            if (WdCollapseDirection.wdCollapseEnd.Equals(Direction) || 0.Equals(Direction)) s = Math.Min(e, doc.Length - 1);
            e = s;
        }

        public void Collapse(object Direction)
        {
            Collapse(ref Direction);
        }

        public void InsertBefore(string Text)
        {
            int start = s;
            doc.Replace(s, s, Text);
            s = start;
        }

        public void InsertAfter(string Text)
        {
            int p = Math.Min(e, doc.Length - 1), start = s, end = e;
            int n = doc.Replace(p, p, Text);
            SetRange(start, end + n);
        }

        public void InsertParagraphAfter()
        {
            InsertAfter("\r");
        }

        public void InsertBreak(ref object Type)
        {
            // Type is ignored, so every break kind becomes a page break (\f).
            Text = "\f";
        }

        public void InsertFile(string FileName, ref object Range, ref object ConfirmConversions, ref object Link, ref object Attachment)
        {
            // The file is read as text whatever its format: RTF is converted by Document.Insert,
            // and any other file goes in as raw characters; the other arguments are ignored,
            // unlike Word, which converts the file's format.
            doc.Insert(this, File.ReadAllText(FileName));
        }

        public void Copy()
        {
            doc.Copy(s, e);
        }

        public void Paste()
        {
            string clip = doc.Paste();
            if (clip != "") doc.Insert(this, clip);
        }
    }

    public class Selection : Range
    {
        internal Selection(Document d, int start, int end) : base(d, start, end)
        {
        }
    }

    public class Font
    {
        readonly Range r;

        internal Font(Range range)
        {
            r = range;
        }

        public float Size
        {
            get { return r.doc.FontAt(r.s).SizeInPoints; }
            set { r.doc.Format(r, f => new System.Drawing.Font(f.FontFamily, value, f.Style), null); }
        }

        public int Bold
        {
            get { return r.doc.FontAt(r.s).Bold ? -1 : 0; }
            set { Style(FontStyle.Bold, value != 0); }
        }

        public WdUnderline Underline
        {
            // Every underline kind other than none is applied, and read back, as single underline.
            get { return r.doc.FontAt(r.s).Underline ? WdUnderline.wdUnderlineSingle : WdUnderline.wdUnderlineNone; }
            set { Style(FontStyle.Underline, value != WdUnderline.wdUnderlineNone); }
        }

        /// <summary>Word's colours are 0x00BBGGRR.</summary>
        public WdColor Color
        {
            get { var c = r.doc.ColorAt(r.s); return (WdColor)(c.R | c.G << 8 | c.B << 16); }
            set { r.doc.Format(r, null, System.Drawing.Color.FromArgb((int)value & 255, (int)value >> 8 & 255, (int)value >> 16 & 255)); }
        }

        void Style(FontStyle style, bool on)
        {
            r.doc.Format(r, f => new System.Drawing.Font(f, on ? f.Style | style : f.Style & ~style), null);
        }
    }

    public class Shading
    {
        readonly Range r;

        internal Shading(Range range)
        {
            r = range;
        }

        /// <summary>An empty range (an empty table cell) shades the mark after it, as Word shades the cell.</summary>
        public WdColor BackgroundPatternColor
        {
            get { var c = r.doc.BackAt(r.s); return c.A == 0 ? WdColor.wdColorAutomatic : (WdColor)(c.R | c.G << 8 | c.B << 16); }
            set
            {
                int n = r.doc.rtb.TextLength, s = Math.Min(r.s, n);
                r.doc.Shade(s, Math.Max(Math.Min(r.e, n), Math.Min(s + 1, n)), Color.FromArgb((int)value & 255, (int)value >> 8 & 255, (int)value >> 16 & 255));
            }
        }
    }

    public class Find
    {
        readonly Range r;

        internal Find(Range range)
        {
            r = range;
        }

        public bool Found { get; private set; }

        public bool Execute(ref object FindText, ref object MatchCase, ref object MatchWholeWord, ref object MatchWildcards,
            ref object MatchSoundsLike, ref object MatchAllWordForms, ref object Forward, ref object Wrap, ref object Format,
            ref object ReplaceWith, ref object Replace, ref object MatchKashida, ref object MatchDiacritics,
            ref object MatchAlefHamza, ref object MatchControl)
        {
            // MatchWholeWord, MatchWildcards, MatchSoundsLike, MatchAllWordForms, Forward and
            // Format are ignored in every overload, whereas Word honours them.
            return Run(FindText, MatchCase, Wrap, ReplaceWith, Replace);
        }

        public bool Execute(object FindText, object MatchCase, object MatchWholeWord, object MatchWildcards,
            object MatchSoundsLike, object MatchAllWordForms, object Forward, object Wrap, object Format,
            object ReplaceWith, object Replace, object MatchKashida, object MatchDiacritics,
            object MatchAlefHamza, object MatchControl)
        {
            return Run(FindText, MatchCase, Wrap, ReplaceWith, Replace);
        }

        public bool ExecuteOld(ref object FindText, ref object MatchCase, ref object MatchWholeWord, ref object MatchWildcards,
            ref object MatchSoundsLike, ref object MatchAllWordForms, ref object Forward, ref object Wrap, ref object Format,
            ref object ReplaceWith, ref object Replace)
        {
            return Run(FindText, MatchCase, Wrap, ReplaceWith, Replace);
        }

        public bool ExecuteOld(object FindText, object MatchCase, object MatchWholeWord, object MatchWildcards,
            object MatchSoundsLike, object MatchAllWordForms, object Forward, object Wrap, object Format,
            object ReplaceWith, object Replace)
        {
            return Run(FindText, MatchCase, Wrap, ReplaceWith, Replace);
        }

        static string Special(object o)
        {
            return o is string ? ((string)o).Replace("^p", "\r").Replace("^t", "\t").Replace("^m", "\f").Replace("^^", "^") : null;
        }

        static int Num(object o)
        {
            return o is Enum || o is int ? Convert.ToInt32(o) : 0;
        }

        /// <summary>
        /// Searches forward in the range (from a Selection: to the document's end). A match becomes
        /// the range; with wdReplaceAll every match in the range is replaced.
        /// </summary>
        bool Run(object findText, object matchCase, object wrap, object replaceWith, object replace)
        {
            string what = Special(findText), with = Special(replaceWith) ?? "";
            var cmp = true.Equals(matchCase) ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            int end = r is Selection ? r.doc.Length : r.e, i = string.IsNullOrEmpty(what) ? -1 : r.doc.Text.IndexOf(what, r.s, end - r.s, cmp);
            if (i < 0 && r is Selection && Num(wrap) == (int)WdFindWrap.wdFindContinue && !string.IsNullOrEmpty(what))
                i = r.doc.Text.IndexOf(what, 0, Math.Min(r.s + what.Length, r.doc.Length), cmp);
            Found = i >= 0;
            if (!Found) return false;
            if (Num(replace) == (int)WdReplace.wdReplaceAll)
            {
                for (; i >= 0 && i + what.Length <= r.e; i = r.doc.Text.IndexOf(what, i, r.e - i, cmp))
                    i += r.doc.Replace(i, i + what.Length, with);
                return true;
            }
            r.SetRange(i, i + what.Length);
            if (Num(replace) != (int)WdReplace.wdReplaceNone) r.Text = with;
            return true;
        }
    }

    public class Characters
    {
        readonly Range r;

        internal Characters(Range range)
        {
            r = range;
        }

        public int Count { get { return r.e - r.s; } }
        public Range First { get { return new Range(r.doc, r.s, Math.Min(r.s + 1, r.doc.Length)); } }
        public Range Last { get { return new Range(r.doc, Math.Max(r.e - 1, 0), r.e); } }

        public Range this[int Index]
        {
            get
            {
                if (Index < 1 || Index > Count) throw new ArgumentOutOfRangeException("Index");
                return new Range(r.doc, r.s + Index - 1, r.s + Index);
            }
        }
    }

    /// <summary>A word is a run of letters or digits, or one other character, with the blanks after it.</summary>
    public class Words
    {
        readonly Range r;

        internal Words(Range range)
        {
            r = range;
        }

        static bool Letter(char c)
        {
            return char.IsLetterOrDigit(c);
        }

        public Range First
        {
            get
            {
                string t = r.doc.Text;
                int p = r.s;
                while (p < r.e && Letter(t[p])) p++;
                if (p == r.s && p < r.e) p++;
                while (p < r.e && t[p] == ' ') p++;
                return new Range(r.doc, r.s, p);
            }
        }

        public Range Last
        {
            get
            {
                string t = r.doc.Text;
                int p = r.e;
                while (p > r.s && t[p - 1] == ' ') p--;
                int q = p;
                while (p > r.s && Letter(t[p - 1])) p--;
                if (p == q && p > r.s) p--;
                return new Range(r.doc, p, r.e);
            }
        }
    }

    public class Paragraphs
    {
        readonly Range r;

        internal Paragraphs(Range range)
        {
            r = range;
        }

        /// <summary>The paragraph holding the range's last character, with its mark.</summary>
        public Paragraph Last
        {
            get
            {
                string t = r.doc.Text;
                int p = Math.Max(r.s, r.e - 1);
                int start = p == 0 ? 0 : t.LastIndexOf('\r', p - 1) + 1;
                return new Paragraph(new Range(r.doc, start, t.IndexOf('\r', p) + 1));
            }
        }

        public ParagraphFormat Format { get { return new ParagraphFormat(r); } }
    }

    public class Paragraph
    {
        internal Paragraph(Range range)
        {
            Range = range;
        }

        public Range Range { get; private set; }
    }

    public class ParagraphFormat
    {
        readonly Range r;

        internal ParagraphFormat(Range range)
        {
            r = range;
        }

        public WdParagraphAlignment Alignment
        {
            // This is always 0 (wdAlignParagraphLeft) whatever was set, unlike Word, which reads
            // back the paragraph's alignment.
            get { return 0; }
            set
            {
                r.doc.rtb.Select(r.s, Math.Min(r.e, r.doc.rtb.TextLength) - r.s);
                // Only centre (1) and right (2) are kept; justified and any other alignment become
                // left.
                r.doc.rtb.SelectionAlignment = value == WdParagraphAlignment.wdAlignParagraphCenter ? HorizontalAlignment.Center : (int)value == 2 ? HorizontalAlignment.Right : HorizontalAlignment.Left;
            }
        }
    }

    public class Tables
    {
        readonly Range r;

        internal Tables(Range range)
        {
            r = range;
        }

        /// <summary>
        /// Count and the indexer cover every table added to the document, whatever the range,
        /// unlike Word, where a range's Tables holds only the tables inside that range.
        /// </summary>
        public int Count { get { return r.doc.tables.Count; } }
        public Table this[int Index] { get { return r.doc.tables[Index - 1]; } }

        /// <summary>A table is kept as text: one line per row, cells separated by tabs.</summary>
        public Table Add(Range Range, int NumRows, int NumColumns, ref object DefaultTableBehavior, ref object AutoFitBehavior)
        {
            // DefaultTableBehavior and AutoFitBehavior are ignored.
            Range.Text = string.Concat(System.Linq.Enumerable.Repeat(new string('\t', NumColumns - 1) + "\r", NumRows));
            var t = new Table(new Range(r.doc, Range.s, Range.e), NumColumns);
            r.doc.tables.Add(t);
            r.doc.tables.Sort((a, b) => a.r.s.CompareTo(b.r.s));
            return t;
        }
    }

    public class Table
    {
        internal readonly Range r;
        internal int cols;

        internal Table(Range range, int columns)
        {
            r = range;
            cols = columns;
            Columns = new Columns(this);
        }

        public Columns Columns { get; private set; }

        public Cell Cell(int Row, int Column)
        {
            string t = r.doc.Text;
            int p = r.s;
            for (int i = 1; i < Row; i++) p = t.IndexOf('\r', p) + 1;
            for (int i = 1; i < Column; i++) p = t.IndexOf('\t', p) + 1;
            int q = p;
            while (t[q] != '\t' && t[q] != '\r') q++;
            return new Cell(new Range(r.doc, p, q));
        }

        public void Select()
        {
            r.Select();
        }
    }

    public class Cell
    {
        internal Cell(Range range)
        {
            Range = range;
        }

        public Range Range { get; private set; }
    }

    public class Columns
    {
        readonly Table t;

        internal Columns(Table table)
        {
            t = table;
        }

        public int Count { get { return t.cols; } }
        public Column this[int Index] { get { return new Column(t, Index); } }
    }

    public class Column
    {
        readonly Table t;
        readonly int n;

        internal Column(Table table, int index)
        {
            t = table;
            n = index;
        }

        /// <summary>
        /// Drops the column's cell with its end mark (its tab) from every row; for the last column the
        /// tab before it goes, and the row's mark takes over the shading of the cell now last.
        /// </summary>
        public void Delete()
        {
            int rows = t.r.Text.Split('\r').Length - 1;
            for (int i = rows; i >= 1; i--)
            {
                var c = t.Cell(i, n).Range;
                Color mark = Color.Empty;
                if (n < t.cols) c.End++;
                else if (n > 1) { c.Start--; mark = t.r.doc.BackAt(c.Start); }
                c.Text = "";
                if (mark.A != 0) t.r.doc.Shade(c.Start, c.Start + 1, mark);
            }
            t.cols--;
        }
    }
}
