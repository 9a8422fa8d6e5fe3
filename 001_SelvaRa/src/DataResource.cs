using System;
using System.IO;
using Mono.Data.Sqlite;

namespace SelvaRa
{
    /// <summary>
    /// The bundled sample database: an SQLite file made once from the schema and seed script
    /// embedded in the program (Data/schema.sql). DbConnect.CopySampleData writes these bytes as
    /// System.dat, as each new exam's Data.dat and as SAMPLE\Data.dat.
    /// </summary>
    public class DataResource
    {
        private static byte[] sampleData;

        public static byte[] SampleData
        {
            get
            {
                if (sampleData == null)
                {
                    string script;
                    using (Stream s = typeof(DataResource).Assembly.GetManifestResourceStream("SelvaRa.Data.schema.sql"))
                    using (StreamReader r = new StreamReader(s))
                    {
                        script = r.ReadToEnd();
                    }
                    string file = Path.GetTempFileName();
                    try
                    {
                        using (SqliteConnection cn = new SqliteConnection("Data Source=" + file))
                        {
                            cn.Open();
                            using (SqliteCommand cmd = new SqliteCommand(script, cn))
                            {
                                cmd.ExecuteNonQuery();
                            }
                        }
                        sampleData = File.ReadAllBytes(file);
                    }
                    finally
                    {
                        File.Delete(file);
                    }
                }
                return sampleData;
            }
        }
    }
}
