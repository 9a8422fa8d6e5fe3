// Stand-in for the report renderer's preview window: the rendered text, and a button that exports
// it through the PDF, Excel or RTF filter to a file the user picks.
using System;
using System.Drawing;
using System.Windows.Forms;
using PerpetuumSoft.Reporting.DOM;
using PerpetuumSoft.Reporting.Export;

namespace PerpetuumSoft.Reporting.View
{
    public class PreviewForm : Form
    {
        public static ExportFilter[] Filters = { new Export.Pdf.PdfExportFilter(), new Export.Excel.ExcelExportFilter(), new Export.Rtf.RtfExportFilter() };
        public RenderedReport Report;
        public System.Windows.Forms.TextBox Body = new System.Windows.Forms.TextBox();

        public PreviewForm(RenderedReport report, string title)
        {
            Report = report;
            Text = string.IsNullOrEmpty(title) ? "Report" : title;
            Size = new Size(800, 600);
            Body.Multiline = true;
            Body.ReadOnly = true;
            Body.WordWrap = false;
            Body.ScrollBars = ScrollBars.Both;
            Body.Font = new Font(FontFamily.GenericMonospace, 10f);
            Body.Dock = DockStyle.Fill;
            Body.Text = report.ToString();
            Button save = new Button { Text = "Xuất ra tệp...", Dock = DockStyle.Top };
            save.Click += delegate { Save(); };
            Controls.Add(Body);
            Controls.Add(save);
            ActiveControl = save;
        }

        private void Save()
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.FileName = Text;
                dlg.Filter = string.Join("|", Array.ConvertAll(Filters, f => f.FileFilter));
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    Filters[dlg.FilterIndex - 1].Export(Report, dlg.FileName);
            }
        }
    }
}
