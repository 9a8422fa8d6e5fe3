// Replacement of the PmtSoft grid: a DataGridView that filters its bound rows and deletes the selected ones.
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace PmtSoft.Windows.Forms
{
    public class PmtDataGridView : DataGridView
    {
        public delegate void DeleteRowHandler(DataGridViewRowEventArgs e);

        /// <summary>Raised by DeleteSelected for each row, before the row is removed.</summary>
        public event DeleteRowHandler OnPmtGridDeleteRow;

        public PmtDataGridView() { }

        public PmtDataGridView(IContainer container)
        {
            if (container != null) container.Add(this);
        }

        /// <summary>Shows only the rows of the bound table that match a DataView row filter.</summary>
        public void Filter(string filter)
        {
            DataView v = BoundView();
            if (v != null) v.RowFilter = filter;
            else if (DataSource is BindingSource) ((BindingSource)DataSource).Filter = filter;
        }

        public void UnFilter()
        {
            Filter("");
        }

        /// <summary>Removes the selected rows (or the current one), raising OnPmtGridDeleteRow for each.</summary>
        public void DeleteSelected()
        {
            DataGridViewRow[] rows;
            if (SelectedRows.Count > 0)
            {
                rows = new DataGridViewRow[SelectedRows.Count];
                SelectedRows.CopyTo(rows, 0);
            }
            else if (CurrentRow != null) rows = new[] { CurrentRow };
            else return;
            foreach (DataGridViewRow r in rows)
            {
                if (r.IsNewRow) continue;
                if (OnPmtGridDeleteRow != null) OnPmtGridDeleteRow(new DataGridViewRowEventArgs(r));
                DataRowView drv = r.DataBoundItem as DataRowView;
                if (drv != null) drv.Delete();
                else Rows.Remove(r);
            }
        }

        private DataView BoundView()
        {
            if (DataSource is DataView) return (DataView)DataSource;
            if (DataSource is DataTable) return ((DataTable)DataSource).DefaultView;
            if (DataSource is DataSet && DataMember != "") return ((DataSet)DataSource).Tables[DataMember].DefaultView;
            return null;
        }
    }
}
