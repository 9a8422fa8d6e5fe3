/*
 * Creates or renumbers a swap paper record in the SwapPaper table. On load the form fills the
 * table through the adapter, adds a fresh row when PaperID is empty, and filters the binding
 * source down to the row with that PaperID so txtNbr edits its PaperNbr. Saving trims the number
 * and rejects it if it is empty or already used. It then writes the row back and either seeds
 * question rows and runs the proc_Hoanvi procedures for a new paper, or renames the matching dethi
 * and hoanvi rows for an edit. After a successful new-paper save, closing the form opens
 * ESwapEditor for that paper.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using PmtSoft.Windows.Forms;
using System.IO;

namespace SelvaRa.Exam
{
    public partial class ESwapPaper : FormBase
    {
        /// <summary>
        /// Empty on load means a new paper; a non-empty value selects the existing row to edit.
        /// </summary>
        public string PaperID = "";
        /// <summary>
        /// Copied into a new row and passed to CreateSwapPaper, which matches it against
        /// Question.SubjectID.
        /// </summary>
        public string StdPaperID = "";

        private DataTable tbSwapPaper = new DataTable();
        private bool isEdit = false;
        /// <summary>
        /// The number shown at load. It is empty for a new paper and is used to exclude the paper's
        /// own key from the duplicate check and to find the rows to rename.
        /// </summary>
        private string oldNbr = "";

        public ESwapPaper()
        {
            InitializeComponent();
        }

        private void ESwapPaper_Load(object sender, EventArgs e)
        {
            sqlSelectCommand1.Connection = oleDbConnection;
            sqlInsertCommand1.Connection = oleDbConnection;
            sqlUpdateCommand1.Connection = oleDbConnection;

            // This must run before PaperID is replaced with a new GUID below, or a new paper would
            // be treated as an edit.
            isEdit=PaperID!="";
            OleDbDataAdapter.Fill(tbSwapPaper);
            bindData = new BindingSource(tbSwapPaper, tbSwapPaper.TableName);
            if (PaperID == "")  
            {
                PaperID = PubFuncs.GetNewGUID();
                DataRow r = tbSwapPaper.NewRow();
                r["PaperID"] = PaperID;
                r["StdPaperID"] = StdPaperID;
                tbSwapPaper.Rows.Add(r);
            }
            // The string is converted to Guid so it compares against the Guid column, leaving just
            // this paper's row visible.
            bindData.Filter = "PaperID=Convert('" + PaperID + "','System.Guid')";
            // With OnValidation the typed text reaches the row when the control validates; EndEdit
            // in RunCmdDefault commits it before Update.
            txtNbr.DataBindings.Add("Text", bindData, "PaperNbr", false, DataSourceUpdateMode.OnValidation);
            
            oldNbr = txtNbr.Text;
        }


        private void bnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted SQL literal; for example a'b
        /// becomes a''b, and null becomes an empty string.
        /// </summary>
        private static string QuoteSql(object value)
        {
            return ("" + value).Replace("'", "''");
        }

        protected override void RunCmdDefault()
        {
            txtNbr.Text = txtNbr.Text.Trim();
            if (txtNbr.Text.Trim() == "")
            {
                MsgBox.Show("Chưa nhập mã đề thi!");
                txtNbr.Focus();
            }
            else
            {
                // An edit that keeps the same number skips the duplicate check.
                if (!isEdit || oldNbr != txtNbr.Text.Trim())
                {
                    // The key is the subject GUID text followed by the number. The second
                    // parameter excludes the record's old key, so its own row never counts as a
                    // clash.
                    DataTable temp = DbConnect.Select("Select * From SwapPaper Where CStr(SubjectID)+PaperNbr=? And CStr(SubjectID)+PaperNbr<>?",
                        new OleDbParameter[] {
                            new OleDbParameter("NewNbr", PubFuncs.ToGuid(PublicVars.CurPaperID) + txtNbr.Text),
                            new OleDbParameter("OldNbr", PubFuncs.ToGuid(PublicVars.CurPaperID) + oldNbr) });
                    if (temp.Rows.Count > 0)
                    {
                        MsgBox.Show("Mã đề thi có rồi!");
                        txtNbr.Focus();
                        return;
                    }
                }

                bindData.EndEdit();
                OleDbDataAdapter.Update(tbSwapPaper);

                if (!isEdit)
                {
                    ESwapPaper.CreateSwapPaper(PaperID, StdPaperID);
                    DbConnect.ExecSql("Exec proc_HoanviDel '" + QuoteSql(PublicVars.CurPaper) + "','" + QuoteSql(txtNbr.Text) + "'");
                    // Errors from this insert are discarded so that an existing dethi row does not
                    // stop the save.
                    try
                    {
                        DbConnect.ExecSql("Insert Into dethi values(?, ?)",
                            new OleDbParameter[] {
                                new OleDbParameter("mamon", PublicVars.CurPaper),
                                new OleDbParameter("made", txtNbr.Text) });
                    }
                    catch { }
                    DbConnect.ExecSql("Exec proc_HoanviAdd '" + QuoteSql(PublicVars.CurPaper) + "','" + QuoteSql(txtNbr.Text) + "'");
                }
                else
                {
                    if (txtNbr.Text != oldNbr)
                    {
                        DbConnect.ExecSql("Update dethi set made=? Where mamon=? And made=?",
                            new OleDbParameter[] {
                                new OleDbParameter("made", txtNbr.Text),
                                new OleDbParameter("mamon", PublicVars.CurPaper),
                                new OleDbParameter("oldmade", oldNbr) });
                        DbConnect.ExecSql("Update hoanvi set made=? Where mamon=? And made=?",
                            new OleDbParameter[] {
                                new OleDbParameter("made", txtNbr.Text),
                                new OleDbParameter("mamon", PublicVars.CurPaper),
                                new OleDbParameter("oldmade", oldNbr) });
                       // The old file is named ExamDir\CurExam_CurPaper_oldNbr.doc.
                       string strFile = PublicVars.ExamDir + "\\" + PublicVars.CurExam + "_" + PublicVars.CurPaper + "_" + oldNbr + ".doc";

                        if (File.Exists(strFile))
                        {
                            try { File.Delete(strFile); }
                            catch { }

                            MsgBox.Show("Mã đề thi thay đổi, file đề thi cũ đã hủy.\nCần in lại đề thi (với mã đề thi mới).");
                        }
                    }
                }

                // ESwapPaper_FormClosed reads this value to decide whether to open the editor.
                DialogResult = DialogResult.Yes;
                Close();
            }
        }//end RunCmdDefault()

        private void bnOK_Click(object sender, EventArgs e)
        {
            RunCmdDefault();
        }

        private void ESwapPaper_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (!isEdit && DialogResult == DialogResult.Yes)
            {//open editor.
                ESwapEditor frmE = new ESwapEditor();
                frmE.PaperID = PaperID;
                frmE.ShowDialog(Owner);
            }
        }

        #region static function
        /// <summary>
        /// Inserts one SwapPaperQuestion row for each Question of the subject, with TestOrderNo as
        /// OrderNo and answer slots 1 to 5 in order. A subject with no questions inserts nothing.
        /// </summary>
        public static void CreateSwapPaper(string PaperID,string subid)
        {
            DataTable tb = DbConnect.Select("Select QuestionID, TestOrderNo FROM Question Where SubjectID=" +
                PubFuncs.ToGuid(subid));
            
            foreach (DataRow r in tb.Rows)
            {
                DbConnect.ExecSql("INSERT INTO SwapPaperQuestion(PaperID,QuestionID,OrderNo,Answer1,Answer2,Answer3,Answer4,Answer5) "+
                    "VALUES(" + PubFuncs.ToGuid(PaperID) + "," + PubFuncs.ToGuid(r["QuestionID"]) + ","+ r["TestOrderNo"].ToString() +",1,2,3,4,5)");
            }
        }

        #endregion static function
    }
}
