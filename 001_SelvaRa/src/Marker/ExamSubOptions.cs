/*
 * Edits one subject's exam options: the question count, two question ranges each given as a start
 * and a count, and the SkipSwap flag. On load it fills a table from the Subject select, filters it
 * to the current paper's ID and binds the six controls to that row. OK runs RunCmdDefault, which
 * validates the ranges in CheckOption, writes the control values back with a direct UPDATE, copies
 * the flag to DbTools and closes with DialogResult.Yes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using PmtSoft.Windows.Forms;
 
using System.Data.SqlClient;
using System.Data.Common;
namespace SelvaRa.Marker
{
	public partial class ExamSubOptions : FormBase
	{
		public string SubjectID="";
   		DataTable tbSubj=new DataTable();
		protected System.Data.OleDb.OleDbCommand sqlSelectCommand1;
		protected System.Data.OleDb.OleDbCommand sqlInsertCommand1;
		protected System.Data.OleDb.OleDbCommand sqlUpdateCommand1;
		protected System.Data.OleDb.OleDbCommand sqlDeleteCommand1;
		protected System.Data.OleDb.OleDbDataAdapter OleDbDataAdapter;
		protected BindingSource bindData;
		public ExamSubOptions()
		{
			InitializeComponent();
		}
		void ExamSubOptions_Load(object sender, System.EventArgs e)
		{
		sqlSelectCommand1.Connection=oleDbConnection;
		sqlInsertCommand1.Connection=oleDbConnection;
		sqlUpdateCommand1.Connection=oleDbConnection;
			OleDbDataAdapter.Fill(tbSubj);
			bindData=new BindingSource(tbSubj, tbSubj.TableName);
			this.SubjectID=PublicVars.CurPaperID;
			// The string ID is converted to a Guid inside the expression so it compares against
			// the Guid column; every binding below goes through this filtered view.
			bindData.Filter = "[SubjectID]=Convert('" + this.SubjectID + "','System.Guid')";
			// OnValidation pushes a control's value into the row only when the control validates;
			// Save reads the controls directly, not the row.
			nFrom1.DataBindings.Add("Value", bindData, "From1", true, DataSourceUpdateMode.OnValidation);
			nNo1.DataBindings.Add("Value", bindData, "NoQuest1", true, DataSourceUpdateMode.OnValidation);
			nFrom2.DataBindings.Add("Value", bindData, "From2", true, DataSourceUpdateMode.OnValidation);
			nNo2.DataBindings.Add("Value", bindData, "NoQuest2", true, DataSourceUpdateMode.OnValidation);
			nNoQuests.DataBindings.Add("Value", bindData, "NoOfQuestions", true, DataSourceUpdateMode.OnValidation);
			this.chkSkipSwapCheck.DataBindings.Add("Checked", bindData, "SkipSwap", true, DataSourceUpdateMode.OnValidation);
		}
		void Save(string where, params System.Data.OleDb.OleDbParameter[] parameters)
		{
			// Control values are concatenated into the SQL text; only the where clause is
			// parameterised, so its placeholders must match the parameters passed.
			DbConnect.ExecSql("Update Subject Set "+
			"SkipSwap="+chkSkipSwapCheck.Checked.ToString()+","+
			"NoOfQuestions="+nNoQuests.Value.ToString()+","+
			"From1="+nFrom1.Value.ToString()+","+
			"NoQuest1="+nNo1.Value.ToString()+","+
			"From2="+nFrom2.Value.ToString()+","+
			"NoQuest2="+nNo2.Value.ToString()+" "+where, parameters);
		}
		protected override void RunCmdDefault()
		{
			if (!CheckOption()) return;
			// The update is keyed on SubjectNbr from PublicVars.CurPaper, while the load filtered
			// on SubjectID from CurPaperID.
			Save("Where SubjectNbr=?", new System.Data.OleDb.OleDbParameter("SubjectNbr", "" + PublicVars.CurPaper));
			DbTools.SkipSwapCheck=chkSkipSwapCheck.Checked;
			this.DialogResult = DialogResult.Yes;
			this.Close();

		}
		private bool CheckOption()
		{
			// Ranges are checked only when either count is above zero; if both counts are zero,
			// any start values pass.
			if (nNo1.Value>0 ||nNo2.Value>0)
			{
				if (nFrom1.Value==0)
				{
					MsgBox.Show("Tùy chọn 1 không đúng!\nPhải nhập số lớn hơn 0.");
					nFrom1.Focus();
					return false;
				}
				if (nFrom2.Value==0)
				{
					MsgBox.Show("Tùy chọn 2 không đúng!\nPhải nhập số lớn hơn 0.");
					nFrom2.Focus();
					return false;
				}

				// A range ends at From+No-1, so From 5 with No 10 ends at 14 and is rejected when
				// NumOfQuests is 13.
				if (nFrom1.Value+nNo1.Value-1>PublicVars.NumOfQuests)
				{
					MsgBox.Show("Tùy chọn 1 không đúng!\nPhải nhập 'từ câu'+'số câu'<"+PublicVars.NumOfQuests.ToString());
					nFrom1.Focus();
					return false;
				}
				if (nFrom2.Value+nNo2.Value-1>PublicVars.NumOfQuests)
				{
					MsgBox.Show("Tùy chọn 2 không đúng!\nPhải nhập 'từ câu'+'số câu'<"+PublicVars.NumOfQuests.ToString());
					nFrom2.Focus();
					return false;
				}
				// Four cases test whether either range's start or end lies inside the other; for
				// example, 1–10 and 8–12 overlap because 8 falls within 1..10.
				if ((nFrom1.Value<=nFrom2.Value && nFrom2.Value<=(nFrom1.Value+nNo1.Value-1)) ||
					(nFrom1.Value<=(nFrom2.Value+nNo2.Value-1) && (nFrom2.Value+nNo2.Value-1)<=(nFrom1.Value+nNo1.Value-1))||
					(nFrom2.Value<=nFrom1.Value && nFrom1.Value<=(nFrom2.Value+nNo2.Value-1))||
					(nFrom2.Value<=(nFrom1.Value+nNo1.Value-1) && (nFrom1.Value+nNo1.Value-1)<=(nFrom2.Value+nNo2.Value-1)))
				{
					MsgBox.Show("Các khoảng tùy chọn không được chồng nhau!");
					nFrom1.Focus();
					return false;
				}
			}
			return true;
		}
		private void bnOK_Click(object sender, System.EventArgs e)
		{
			RunCmdDefault();
		}

		private void bnExit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void nFrom1_Paint(object sender, PaintEventArgs e)
		{
		}
	}
}
