/*
 * Checks, before an online exam, whether an exam's own data has printed swapped papers and whether
 * a subject has a scored answer key, showing a message and returning false when not. Both checks
 * read the exam number from the main database and then reach that exam's Data.dat through
 * GetConnect.
 */
using System;
using System.Data;
using System.Data.OleDb;
using PmtSoft.Windows.Forms;

namespace SelvaRa.Online
{
	using PmtSoft.Data;

	class CheckData
	{

		// kiểm tra kết nối
		private static OleDbConnection GetConnect(string exam)
		{
			// The exam number names a folder under the data directory, so exam "K1" maps to
			// DataDir\K1\Data.dat.
			string connectStr = "PROVIDER=Microsoft.Jet.OLEDB.4.0;Data Source=" + PublicVars.DataDir + "\\" + exam + "\\Data.dat";
			OleDbConnection cn = new OleDbConnection(connectStr);
			try
			{
				if (cn.State != ConnectionState.Open)
					cn.Open();

				return cn;
			}
			catch
			{}
			finally
			{
				cn.Close();
			}
			// Null tells callers that opening failed; any exception is swallowed.
			return null;
		}

		// kiểm tra đã in đề sau hoán vị
		public static bool SwapPaper(object examId)
		{
			DataTable lstData = DbConnect.Select("Select ExamNbr From Exam Where ExamID=?", DbConnect.CnMain, new OleDbParameter("1", new Guid(examId.ToString())));

			OleDbConnection cn = GetConnect(lstData.Rows[0][0].ToString());
			if (cn == null)
			{
				MsgBox.Show("Ko tìm thấy dữ liệu kỳ thi " + lstData.Rows[0][0] + "!");
				return false;
			}

			// A single row with a non-empty LockedBy is enough to pass.
			lstData = DbConnect.Select("Select 1 From SwapPaper a, Subject b Where a.SubjectID=b.SubjectID And (LockedBy is not null And LockedBy<>'')", cn);
			if (lstData.Rows.Count == 0)
			{
				MsgBox.Show("Chưa tạo đề hoán vị hoặc chưa in đề cho thi online!");
				return false;
			}
			return true;
		}

		// kiểm tra đã nhập thang điểm
		public static bool Subject(object examId, object subId, object subNbr)
		{
			DataTable lstFiles = DbConnect.Select("Select ExamNbr From Exam Where ExamID=?", DbConnect.CnMain, new OleDbParameter("1", new Guid(examId.ToString())));

			OleDbConnection cn = GetConnect(lstFiles.Rows[0][0].ToString());
			if (cn == null)
			{
				MsgBox.Show("Ko tìm thấy dữ liệu kỳ thi " + lstFiles.Rows[0][0] + "!");
				return false;
			}

			// IIF turns a null diem into 0, so only answer rows with a positive score for this
			// subject count.
			lstFiles = DbConnect.Select("Select 1 From dapan a, Subject b Where a.mamon=b.SubjectNbr And IIF(diem is null, 0, diem) > 0 And SubjectID=?", cn, new OleDbParameter("2", new Guid(subId.ToString())));
			if (lstFiles.Rows.Count == 0)
			{
				MsgBox.Show("Chưa nhập thang điểm cho môn thi " + subNbr);
				return false;
			}
			return true;
		}
	}
}
