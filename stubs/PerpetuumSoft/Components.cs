// Stand-in for PerpetuumSoft.Reporting.Components: a report manager holding named data sources and
// report slots; a slot loads its template, renders it with the manager's data and previews it.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using PerpetuumSoft.Reporting.DOM;
using PerpetuumSoft.Reporting.View;

namespace PerpetuumSoft.Reporting.Components
{
    /// <summary>Data sources (DataTable or DataView) by name.</summary>
    public class ObjectPointerCollection
    {
        private Dictionary<string, object> items = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public ObjectPointerCollection(string[] names, object[] values)
        {
            for (int i = 0; i < names.Length; i++) Add(names[i], values[i]);
        }

        public void Add(string name, object value)
        {
            items[name] = value;
        }

        public object this[string name]
        {
            get { object o; return items.TryGetValue(name ?? "", out o) ? o : null; }
        }
    }

    public class ReportManager : Component
    {
        public ObjectPointerCollection DataSources = new ObjectPointerCollection(new string[0], new object[0]);
        public ReportSlotCollection Reports;

        public ReportManager()
        {
            Reports = new ReportSlotCollection(this);
        }

        public ReportManager(IContainer container) : this()
        {
            container.Add(this);
        }
    }

    public class ReportSlotCollection : List<ReportSlot>
    {
        private ReportManager owner;

        public ReportSlotCollection(ReportManager owner)
        {
            this.owner = owner;
        }

        public new void AddRange(IEnumerable<ReportSlot> slots)
        {
            foreach (ReportSlot s in slots)
            {
                s.Manager = owner;
                Add(s);
            }
        }
    }

    public class ReportSlot : Component
    {
        public ReportManager Manager;
        public Document Document;
        public string ReportName = "";
        public object StyleSheet;

        public virtual void LoadReport() { }

        public RenderedReport RenderDocument()
        {
            return Document.Render(Manager == null ? null : Manager.DataSources);
        }

        /// <summary>Shows the rendered report in a preview window, from which it can be exported.</summary>
        public void Preview()
        {
            new PreviewForm(RenderDocument(), ReportName).Show();
        }
    }

    public class FileReportSlot : ReportSlot
    {
        public string FilePath = "";

        public FileReportSlot() { }

        public FileReportSlot(IContainer container)
        {
            container.Add(this);
        }

        public override void LoadReport()
        {
            Document = Document.Load(FilePath);
        }
    }
}
