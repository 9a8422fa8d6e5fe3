// Stand-in for System.Data.OleDb.OleDbConnection: the three providers the program opens. Jet 4.0
// (an Access .dat, here an SQLite file opened through Mono.Data.Sqlite), Jet "Excel 8.0" (a user's
// .xls, read through NPOI) and vfpoledb (a folder of dBase .dbf tables). See JetSql.cs, FileTables.cs.
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection : IDisposable
    {
        internal enum Kinds { Jet, Excel, Dbf }

        // Open Jet connections, so that a compaction can close those on the file it replaces.
        internal static readonly List<OleDbConnection> Opened = new List<OleDbConnection>();
        private string connectionString = "";
        internal Kinds Kind;
        internal string FilePath = "";
        internal SqliteConnection Lite;

        public OleDbConnection()
        {
        }

        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public ConnectionState State { get; private set; }

        public string ConnectionString
        {
            get { return connectionString; }
            set
            {
                connectionString = value ?? "";
                DbConnectionStringBuilder b = new DbConnectionStringBuilder { ConnectionString = connectionString };
                FilePath = Get(b, "Data Source").Replace('\\', '/');
                Kind = Get(b, "Provider").IndexOf("vfpoledb", StringComparison.OrdinalIgnoreCase) >= 0 ? Kinds.Dbf
                    : Get(b, "Extended Properties").IndexOf("Excel", StringComparison.OrdinalIgnoreCase) >= 0 ? Kinds.Excel : Kinds.Jet;
            }
        }

        private static string Get(DbConnectionStringBuilder b, string key)
        {
            object v;
            return b.TryGetValue(key, out v) ? v.ToString() : "";
        }

        public void Open()
        {
            if (State == ConnectionState.Open) throw new InvalidOperationException("The connection is already open.");
            // A missing file or folder gives FileNotFoundException here, where the real providers
            // report the failure as an OleDbException.
            if (Kind == Kinds.Dbf ? !Directory.Exists(FilePath) : !File.Exists(FilePath))
                throw new FileNotFoundException("Could not find file '" + FilePath + "'.", FilePath);
            if (Kind == Kinds.Jet)
            {
                Lite = JetSql.Open(FilePath);
                lock (Opened) Opened.Add(this);
            }
            State = ConnectionState.Open;
        }

        public void Close()
        {
            if (Lite != null) Lite.Dispose();
            Lite = null;
            lock (Opened) Opened.Remove(this);
            State = ConnectionState.Closed;
        }

        public void Dispose()
        {
            Close();
        }

        /// <summary>The sheets of a workbook as Jet lists them ("Sheet1$"); restriction 4 is TABLE_TYPE.</summary>
        public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
        {
            // Only an open Excel connection is accepted here; OleDbConnection also returns schema
            // rows for Jet and the other providers.
            if (State != ConnectionState.Open || Kind != Kinds.Excel) throw new InvalidOperationException("No open workbook.");
            DataTable t = new DataTable("Tables");
            foreach (string c in new[] { "TABLE_CATALOG", "TABLE_SCHEMA", "TABLE_NAME", "TABLE_TYPE" }) t.Columns.Add(c);
            // Only the fourth restriction, TABLE_TYPE, is applied; OleDbConnection also filters on
            // the catalog, schema and table name given at indexes 0 to 2.
            string type = restrictions != null && restrictions.Length > 3 && restrictions[3] != null ? restrictions[3].ToString() : null;
            foreach (KeyValuePair<string, string> n in FileTables.Sheets(FilePath))
                if (type == null || string.Equals(type, n.Value, StringComparison.OrdinalIgnoreCase)) t.Rows.Add(null, null, n.Key, n.Value);
            return t;
        }
    }

    public static class OleDbSchemaGuid
    {
        public static readonly Guid Tables = new Guid("7ab1e5a0-0000-4000-8000-000000000001");
    }
}
