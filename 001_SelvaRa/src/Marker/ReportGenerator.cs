using System;
using PerpetuumSoft.Reporting.Components;
using PerpetuumSoft.Reporting.DOM;

namespace SelvaRa.Marker
{
    /// <summary>
    /// One report: the template read from a report file, whose named controls the caller edits, the
    /// data sources bound to it by name, and its rendering into a preview window.
    /// </summary>
    public class ReportGenerator
    {
        private ReportManager manager = new ReportManager();
        private FileReportSlot slot = new FileReportSlot();

        public ReportGenerator()
        {
            manager.Reports.AddRange(new ReportSlot[] { slot });
        }

        public Document Template
        {
            get { return slot.Document; }
        }

        public ObjectPointerCollection DataSources
        {
            get { return manager.DataSources; }
        }

        public void LoadTemplate(string path)
        {
            slot.FilePath = path;
            slot.LoadReport();
        }

        /// <summary>
        /// Renders the template with the data sources and shows it under the given name; the
        /// preview window exports it to PDF, Excel or RTF.
        /// </summary>
        public void Preview(string name)
        {
            slot.ReportName = name;
            slot.Preview();
        }
    }
}
