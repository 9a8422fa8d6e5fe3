/*
 * Opens and queries the application's Jet (OLE DB) Access databases through static helpers. The
 * static constructor runs once, on first use of DbConnect: it makes sure the system database file
 * exists, opens CnMain on it, and points Connection at the current exam's database if that exam is
 * listed. It then loads the default print template, header and footer IDs into PublicVars. Select,
 * ExecSql, ReadImage, ReadField and SelectProc build commands on a connection; the overloads
 * without one use Connection, so they need a valid current exam.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using PmtSoft.Windows.Forms;

namespace SelvaRa
{
	public class DbConnect
	{
        /// <summary>
        /// Connection to the current exam's Data.dat, used by every overload that takes no
        /// connection; null when there is no current exam or its data file is absent.
        /// </summary>
        public static OleDbConnection Connection = null;
        /// <summary>
        /// Connection to System.dat in PublicVars.DataDir, which holds the Exam list and the print
        /// template and header/footer tables.
        /// </summary>
        public static OleDbConnection CnMain = null;

		public const string DatabaseName = "Data.dat";
        /// <summary>
        /// Provider prefix; a full file path is appended to form the connection string.
        /// </summary>
        public const string stConn = "PROVIDER=Microsoft.Jet.OLEDB.4.0;Data Source=";
            
        /// <summary>
        /// Writes the embedded sample database bytes to path and returns false on any exception
        /// instead of throwing.
        /// </summary>
        public static bool CopySampleData(string path)
        {
            try
            {
                byte[] bytes = DataResource.SampleData;
                FileStream fileStream = new FileStream(path, FileMode.OpenOrCreate);
                fileStream.Write(bytes, 0, bytes.Length);
                fileStream.Close();
            }
            catch
            {
                return false;
            }
            return true;
        }

       static DbConnect()
       {
           if (PublicVars.DataDir != "")
            {
                string stConn = "PROVIDER=Microsoft.Jet.OLEDB.4.0;Data Source=";
                if (!File.Exists(PublicVars.DataDir + "\\System.dat"))
                {
                    if (!Directory.Exists(PublicVars.DataDir))
                    {
                        Directory.CreateDirectory(PublicVars.DataDir);
                    }
                    // The file was just found missing, so OpenOrCreate creates it and the sample
                    // database becomes the starting system database.
                    CopySampleData(PublicVars.DataDir + "\\System.dat");
                }
                CnMain = new OleDbConnection(stConn + PublicVars.DataDir + "\\System.dat");

                if (PublicVars.CurExam != "" &&  File .Exists(PublicVars.ExamDir + "\\Data.dat"))
                {
                    try
                    {
                        // Connection is set only if the exam data file exists and System.dat has
                        // an Exam row whose ExamNbr equals CurExam.
                        if (Select("Select 0 From Exam Where ExamNbr=?", CnMain, new OleDbParameter("@ExamNbr", PublicVars.CurExam)).Rows.Count > 0)
                            Connection = new OleDbConnection(stConn + PublicVars.ExamDir + "\\Data.dat");
                        else Connection = null;
                    }
                    catch
                    {
                    }
                }
                else Connection = null;

                // The inner catch ignores failures while reading defaults; the outer one reports
                // the missing System.dat and exits the application.
                try
                {
                    DataTable dt;
                    dt = Select("Select TemplateID From PrintTemplate Where Descr='DefaultTemplate'", CnMain);
                    try
                    {
                        if (dt.Rows.Count > 0)
                        {
                            PublicVars.DefaultTemplate = PubFuncs.ToGuid(dt.Rows[0][0].ToString());
                        }
                        dt = Select("Select HFFTID From HFFT Where Descr='DefaultHeader'", CnMain);
                        if (dt.Rows.Count > 0)
                        {
                            PublicVars.DefaultHeader = PubFuncs.ToGuid(dt.Rows[0][0].ToString());
                        }
                        dt = Select("Select HFFTID From HFFT Where Descr='DefaultFooter'", CnMain);
                        if (dt.Rows.Count > 0)
                        {
                            PublicVars.DefaultFooter = PubFuncs.ToGuid(dt.Rows[0][0].ToString());
                        }
                    }
                    catch
                    {
                    }
                    FixData();
                }
                catch
                {
                    MsgBox.Show("Hệ thống có lỗi.\nKhông tìm thấy file: " + PublicVars.DataDir + "\\System.dat", PublicVars.msgTitle);
                    System.Windows.Forms.Application.Exit();

                }
            }
       }
       /// <summary>
       /// Rebuilds Connection from the current PublicVars.CurExam and ExamDir, so the
       /// default-connection overloads follow the current exam; unlike the constructor, it does not
       /// check the Exam table.
       /// </summary>
       public static void ResetConnecttion()
       {
           try
           {
               if (PublicVars.CurExam != "" && File.Exists(PublicVars.ExamDir + "\\Data.dat"))
               {
                   Connection = new OleDbConnection(stConn + PublicVars.ExamDir + "\\Data.dat");
               }
               else Connection = null ;
           }
           catch
           {
           }

       }
        /// <summary>
        /// Lấy mẩu tin hoặc danh sách mẩu tin
        /// </summary>
        /// <param name="sql">Câu lệnh select</param>
        /// <param name="Params">Tham số truyền vào (nếu là dạng Parameterized)</param>
        /// <returns>datatble chứa mẩu tin hoặc danh sách các mẩu tin</returns>
        public static DataTable Select(string sql, params OleDbParameter[] Params)
        {
            return Select(sql, Connection, Params);
        }
        /// <summary>
        /// Any error during Fill is swallowed, so a failed query returns an empty table rather than
        /// throwing.
        /// </summary>
        public static DataTable Select(string sql, OleDbConnection Connection, params OleDbParameter[] Params)
        {
            // Text with no "select" anywhere is taken as a table name, for example "Exam" becomes
            // "Select * From Exam".
            if (sql.ToLower().IndexOf("select") < 0)
            {
                sql = "Select * From " + sql;
            }
            OleDbDataAdapter Adpter = new OleDbDataAdapter(sql, Connection);
            if (Params.Length != 0)
            {
                // OLE DB binds parameters by position to each "?" in the SQL, so Params must be in
                // placeholder order; the names are not used for binding.
                Adpter.SelectCommand.Parameters.AddRange(Params);
            }
            DataTable tbl = new DataTable();
            // Blocks adding new rows through the table's default view, for example from a bound
            // grid.
            tbl.DefaultView.AllowNew = false;
            try
            {
                Adpter.Fill(tbl);
            }
            catch
            { }
            return tbl;
        }
        /// <summary>
        /// Thực hiện các lệnh Delete, Update, Delete
        /// </summary>
        /// <param name="Sql">Câu lệnh Sql</param>
        /// <param name="Params">Tham số truyền vào(nếu là dạng Paramaterized)</param>
        /// <returns>Số hàng bị ảnh huỏng do câu lệnh</returns>
        public static int ExecSql(string Sql, params OleDbParameter[] Params)
        {
            return ExecSql(Sql, Connection, CommandType.Text, Params);
        }
        public static int ExecSql(string Sql, OleDbConnection Connection, params OleDbParameter[] Params)
        {
            return ExecSql(Sql, Connection, CommandType.Text, Params);
        }
        public static int ExecSql(string Sql, CommandType type, params OleDbParameter[] Params)
        {
            return ExecSql(Sql, Connection, type, Params);
        }
        /// <summary>
        /// Opens the connection if needed but does not close it afterwards, and returns the count
        /// from ExecuteNonQuery; errors propagate to the caller.
        /// </summary>
        public static int ExecSql(string Sql, OleDbConnection Connection, CommandType type, params OleDbParameter[] Params)
        {
            OleDbCommand Cmd = new OleDbCommand(Sql, Connection);
            Cmd.CommandType = type;
            Cmd.Parameters.Clear();
            if (Params.Length != 0)
            {
                Cmd.Parameters.AddRange(Params);
            }
            int RowAffect = 0;
            try
            {
                if (Connection.State != System.Data.ConnectionState.Open)
                    Connection.Open();
                RowAffect = Cmd.ExecuteNonQuery();

            }
            finally
            {
            }
            return RowAffect;
        }

        /// <summary>
        /// Trả về giá trị kiểu byte lưu trong csdl kiểu Image
        /// </summary>
        /// <param name="Sql">Câu lệnh lấy Image</param>
        /// <param name="FieldName">Tên trường kiểu Image</param>
        /// <param name="Params">Tham số truyền vào(nếu là dạng Paramaterized)</param>
        /// <returns>Giá trị image dưới kiểu object</returns>
        public static object ReadImage(string Sql, string FieldName, params OleDbParameter[] Params)
        {
            return ReadImage(Sql, FieldName, Connection, Params);
        }
        /// <summary>
        /// Returns the named column of the first row, which may be DBNull, or an empty string when
        /// no row matches; cn is always closed on exit, even if it was open before the call.
        /// </summary>
        public static object ReadImage(string Sql, string FieldName, OleDbConnection cn, params OleDbParameter[] Params)
        {
            OleDbCommand Cmd = new OleDbCommand(Sql, cn);
            if (Params.Length != 0)
            {
                Cmd.Parameters.AddRange(Params);
            }
            object res = "";
            try
            {
                if (cn.State != System.Data.ConnectionState.Open)
                    cn.Open();
                OleDbDataReader reader = Cmd.ExecuteReader();
                if (reader.Read())
                {
                    res = reader[FieldName];
                    reader.Close();
                }
            }
            finally
            {
                cn.Close();
            }
            return res;
        }
        /// <summary>
        /// Table, key column and field are pasted into the SQL while only the key value is bound,
        /// for example ReadField("Exam","ExamNbr","E1","Descr") runs "Select Descr From Exam Where
        /// ExamNbr=?" with E1; returns an empty string when no row matches.
        /// </summary>
        public static object ReadField(string table, string idname, string idval, string field)
        {
            DataTable dt = Select("Select " + field + " From " + table + " Where " + idname + "=?", new OleDbParameter("@" + idname, idval));
            if (dt.Rows.Count == 0) return "";
            else return dt.Rows[0][0];

        }
        public static object ReadField(string table, string idname, string idval, string field, OleDbConnection cn)
        {
            DataTable dt = Select("Select " + field + " From " + table + " Where " + idname + "=?", cn, new OleDbParameter("@" + idname, idval));
            if(dt.Rows.Count ==0) return "";
            else return dt.Rows[0][0];

        }
       
        /// <summary>
        /// Fills a DataSet from Connection and returns its first table, or null when the command
        /// produced no table; Fill errors are not caught.
        /// </summary>
        public static DataTable SelectProc(string sql)
        {
            OleDbDataAdapter da = new OleDbDataAdapter(sql, Connection);
            DataSet ds = new DataSet();
            da.Fill(ds);
            try
            {
                return ds.Tables[0];
            }
            catch
            {
                return null;
            }
        }

        private static void FixData()
        {
        }
        
	}
}
