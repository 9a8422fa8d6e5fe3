// Stand-in for System.Data.OleDb.OleDbDataAdapter: Fill types the columns as the provider gives them
// (also with no rows); Update sends Added/Modified/Deleted rows through the Insert/Update/Delete
// commands, taking parameter values from SourceColumn in the row version ADO.NET uses.
using System.Data.Common;

namespace System.Data.OleDb
{
    public sealed class OleDbDataAdapter
    {
        public OleDbDataAdapter()
        {
        }

        public OleDbDataAdapter(string selectCommandText, OleDbConnection connection)
        {
            SelectCommand = new OleDbCommand(selectCommandText, connection);
        }

        public OleDbCommand SelectCommand { get; set; }
        public OleDbCommand InsertCommand { get; set; }
        public OleDbCommand UpdateCommand { get; set; }
        public OleDbCommand DeleteCommand { get; set; }
        public DataTableMappingCollection TableMappings { get; } = new DataTableMappingCollection();

        public int Fill(DataSet dataSet)
        {
            // TableMappings is never consulted in this stub; OleDbDataAdapter maps source table
            // names through it when it fills a DataSet.
            return Fill(dataSet.Tables.Contains("Table") ? dataSet.Tables["Table"] : dataSet.Tables.Add("Table"));
        }

        public int Fill(DataTable table)
        {
            DataTable src = Run(SelectCommand, c => c.Query());
            foreach (DataColumn c in src.Columns)
                if (!table.Columns.Contains(c.ColumnName)) table.Columns.Add(c.ColumnName, c.DataType);
            table.BeginLoadData();
            foreach (DataRow r in src.Rows)
            {
                object[] v = new object[table.Columns.Count];
                foreach (DataColumn c in src.Columns) v[table.Columns.IndexOf(c.ColumnName)] = r[c];
                table.LoadDataRow(v, true);
            }
            table.EndLoadData();
            return src.Rows.Count;
        }

        public int Update(DataTable table)
        {
            int n = 0;
            foreach (DataRow row in table.Select(null, null, DataViewRowState.Added | DataViewRowState.ModifiedCurrent | DataViewRowState.Deleted))
            {
                DataRowState state = row.RowState;
                OleDbCommand cmd = state == DataRowState.Added ? InsertCommand : state == DataRowState.Modified ? UpdateCommand : DeleteCommand;
                string kind = state == DataRowState.Added ? "Insert" : state == DataRowState.Modified ? "Update" : "Delete";
                if (cmd == null) throw new InvalidOperationException("Update requires a valid " + kind + "Command when passed DataRow collection with " + state + " rows.");
                // Direction is not checked: every parameter with a SourceColumn is set from the
                // row, and none is read back, while OleDbDataAdapter copies Output parameter
                // values into the row.
                foreach (OleDbParameter p in cmd.Parameters)
                    if (!string.IsNullOrEmpty(p.SourceColumn))
                        p.Value = row[p.SourceColumn, state == DataRowState.Added ? DataRowVersion.Current : state == DataRowState.Deleted ? DataRowVersion.Original : p.SourceVersion];
                if (Run(cmd, c => c.ExecuteNonQuery()) == 0 && state != DataRowState.Added)
                    throw new DBConcurrencyException("Concurrency violation: the " + kind + "Command affected 0 of the expected 1 records.");
                row.AcceptChanges();
                n++;
            }
            return n;
        }

        // Opens a closed connection for the call and closes it again, as ADO.NET adapters do.
        private static T Run<T>(OleDbCommand cmd, Func<OleDbCommand, T> f)
        {
            OleDbConnection cn = cmd.Connection;
            if (cn == null) throw new InvalidOperationException("The command has no Connection.");
            bool open = cn.State != ConnectionState.Open;
            if (open) cn.Open();
            try
            {
                return f(cmd);
            }
            finally
            {
                if (open) cn.Close();
            }
        }
    }
}
