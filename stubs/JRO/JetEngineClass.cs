// Stand-in for JRO (Jet Replication Objects): CompactDatabase compacts the SQLite file of one Jet
// connection string into the file of the other (VACUUM INTO), as Jet's compaction writes a new file.
using System;
using System.Data;
using System.Data.OleDb;
using System.IO;

namespace JRO
{
    public class JetEngineClass
    {
        public void CompactDatabase(string SourceConnection, string Destconnection)
        {
            OleDbConnection src = new OleDbConnection(SourceConnection);
            string dest = new OleDbConnection(Destconnection).FilePath;
            if (File.Exists(dest)) throw new IOException("Database '" + dest + "' already exists.");
            // The caller replaces the source with the copy, so connections still open on it are
            // closed; they reopen on the new file when next used.
            lock (OleDbConnection.Opened)
                foreach (OleDbConnection cn in OleDbConnection.Opened.ToArray())
                    if (cn.FilePath == src.FilePath) cn.Close();
            src.Open();
            try
            {
                OleDbCommand cmd = new OleDbCommand("VACUUM INTO ?", src);
                cmd.Parameters.Add(new OleDbParameter("dest", dest));
                cmd.ExecuteNonQuery();
            }
            finally
            {
                src.Close();
            }
        }
    }
}
