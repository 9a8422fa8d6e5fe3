// Stand-in for PerpetuumSoft.Reporting.DOM: a report template and its rendering into lines of text.
// Template file (UTF-8, one page): "[kind name]" opens a section of the page (kind groupHeader,
// groupFooter or any other word for a plain band; "[detail name source]" is repeated once per row
// of the data source named source); "name=text" adds a text box to the section. Lines starting with
// ';' and empty lines are skipped. In a text, [field], [field,width] or [field,width:format] is
// replaced by the field's value (headers take the first row, footers the last); '|' splits a line
// into cells (dropped from the text, one cell per column in spreadsheets).
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using PerpetuumSoft.Reporting.Components;

namespace PerpetuumSoft.Reporting.DOM
{
    public class ReportControl
    {
        public string Name = "";
        public List<ReportControl> Controls = new List<ReportControl>();

        public ReportControl ControlByName(string name)
        {
            foreach (ReportControl c in Controls)
            {
                if (string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase)) return c;
                ReportControl r = c.ControlByName(name);
                if (r != null) return r;
            }
            return null;
        }
    }

    public class TextBox : ReportControl
    {
        public string Text = "";
    }

    public class Band : ReportControl { }
    public class GroupHeader : Band { }
    public class GroupFooter : Band { }

    public class DataBand : Band
    {
        public string DataSource = "";
    }

    public class Page : ReportControl { }

    public class Document
    {
        public List<Page> Pages = new List<Page>();
        static readonly Regex Field = new Regex(@"\[(\w+)(,-?\d+)?(:[^\]]*)?\]");

        public static Document Load(string path)
        {
            Document doc = new Document();
            Page page = new Page { Name = "page1" };
            doc.Pages.Add(page);
            Band band = null;
            foreach (string raw in File.ReadAllLines(path, Encoding.UTF8))
            {
                string line = raw.TrimEnd('\r');
                if (line.Trim() == "" || line.StartsWith(";")) continue;
                if (line.StartsWith("["))
                {
                    string[] w = line.Trim('[', ']', ' ').Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    string kind = w[0].ToLower();
                    band = kind == "groupheader" ? new GroupHeader() : kind == "groupfooter" ? new GroupFooter()
                        : kind == "detail" ? new DataBand { DataSource = w.Length > 2 ? w[2] : "" } : new Band();
                    band.Name = w.Length > 1 ? w[1] : kind;
                    page.Controls.Add(band);
                    continue;
                }
                int eq = line.IndexOf('=');
                if (band == null || eq < 0) throw new FormatException(path + ": " + line);
                band.Controls.Add(new TextBox { Name = line.Substring(0, eq).Trim(), Text = line.Substring(eq + 1) });
            }
            return doc;
        }

        public RenderedReport Render(ObjectPointerCollection sources)
        {
            RenderedReport rep = new RenderedReport();
            foreach (Page page in Pages)
            {
                DataView main = null;
                foreach (ReportControl c in page.Controls)
                    if (c is DataBand && main == null) main = View(sources, ((DataBand)c).DataSource);
                foreach (ReportControl c in page.Controls)
                {
                    DataBand d = c as DataBand;
                    if (d != null)
                    {
                        DataView v = View(sources, d.DataSource);
                        if (v != null)
                            foreach (DataRowView r in v) AddLines(rep, d, r);
                    }
                    else
                        AddLines(rep, c, main == null || main.Count == 0 ? null : main[c is GroupFooter ? main.Count - 1 : 0]);
                }
            }
            return rep;
        }

        static DataView View(ObjectPointerCollection sources, string name)
        {
            object o = sources == null ? null : sources[name];
            return o as DataView ?? (o is DataTable ? ((DataTable)o).DefaultView : null);
        }

        static void AddLines(RenderedReport rep, ReportControl band, DataRowView row)
        {
            foreach (ReportControl c in band.Controls)
            {
                TextBox t = c as TextBox;
                if (t == null) continue;
                string[] cells = (t.Text ?? "").Split('|');
                for (int i = 0; i < cells.Length; i++)
                    cells[i] = Field.Replace(cells[i], m =>
                    {
                        DataColumnCollection cols = row == null ? null : row.Row.Table.Columns;
                        if (cols != null && !cols.Contains(m.Groups[1].Value)) return m.Value;
                        object val = row == null ? null : row[m.Groups[1].Value];
                        return string.Format("{0" + m.Groups[2].Value + m.Groups[3].Value + "}", val is DBNull ? null : val);
                    });
                rep.Lines.Add(cells);
            }
        }
    }

    /// <summary>A rendered report: its lines, each made of one or more cells.</summary>
    public class RenderedReport
    {
        public List<string[]> Lines = new List<string[]>();

        public IEnumerable<string> TextLines()
        {
            foreach (string[] l in Lines) yield return string.Concat(l);
        }

        public override string ToString()
        {
            return string.Join(Environment.NewLine, TextLines());
        }
    }
}
