/*
 * Edits one row of the Subject table. On load it fills a DataTable through the designer's OleDb
 * adapter, picks or prepares the row for SubjectID, and binds the text and number controls to it
 * through a BindingSource filtered on that id. Saving goes through RunCmdDefault, which validates
 * the inputs (CheckOption covers the two option ranges) and then writes with its own SQL through
 * DbConnect.ExecSql, not through the adapter's commands. SubjectID, edited, oldNbr and subSource
 * are set in SubEditor_Load and read by RunCmdDefault, so the load handler must run before any
 * save. When FullFunction equals AppVersion.McMix, the parent-subject panel is hidden and the
 * parent checks and lookups are skipped.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.IO;
using PmtSoft.Windows.Forms;
using System.Data.OleDb;

namespace SelvaRa.Lists
{
    public partial class StdPaper : FormBase
    {
        PmtLabel pmtLabel1;
        PmtTextBox txtNbr;
        PmtLabel pmtLabel2;
        PmtTextBox txtDescr;
        OleDbCommand sqlSelectCommand1;
        OleDbCommand sqlInsertCommand1;
        OleDbCommand sqlUpdateCommand1;
        OleDbCommand sqlDeleteCommand1;
        OleDbDataAdapter OleDbDataAdapter;
        BindingSource bindData;
        PmtLabel pmtLabel3;
        NumericUpDown nNoOfAnswers;
        PmtLabel pmtLabel4;
        GroupBox groupBox1;
        RadioButton rad3;
        RadioButton rad2;
        RadioButton rad1;
        RadioButton rad0;
        NumericUpDown nNoOfQuestions;
        PmtLabel pmtLabel5;
        NumericUpDown nNo1;
        PmtLabel pmtLabel6;
        NumericUpDown nFrom1;
        PmtLabel pmtLabel7;
        NumericUpDown nNo2;
        PmtLabel pmtLabel8;
        NumericUpDown nFrom2;
        PmtLabel pmtLabel9;
        PmtLabel pmtLabel10;
        GroupBox groupBox2;
        RadioButton R4;
        RadioButton R3;
        RadioButton R2;
        RadioButton R1;
        RadioButton R5;
        GroupBox groupBox3;
        PmtLabel lblSub;
        ComboBox cboParentSubj;
        PmtMenuButton bnSubjectList;
        PmtTextBox txt1;
        PmtLabel pmtLabel11;
        PmtTextBox txt2;
        PmtLabel pmtLabel12;
        PmtTextBox txt3;
        PmtLabel pmtLabel13;
        PmtTextBox txt4;
        PmtLabel pmtLabel14;
        PmtTextBox txt5;
        PmtLabel pmtLabel15;
        Panel panel1;
        NumericUpDown nTime;
        PmtLabel lblTime;
        PmtLabel pmtLabel16;
        PmtGroupBox gpTime;

        /// <summary>
        /// Id of the Subject row being edited. Empty means add mode, and SubEditor_Load then
        /// replaces it with a new GUID string. It is spliced straight into SQL text and into the
        /// BindingSource filter.
        /// </summary>
        public string SubjectID = "";
        /// <summary>
        /// Holds every Subject row after the load-time Fill. The form only shows the one row that
        /// matches SubjectID.
        /// </summary>
        DataTable tbSubj = new DataTable();
        /// <summary>
        /// True when SubjectID was supplied before load. It picks Update over Insert in
        /// RunCmdDefault and turns on the code-rename handling.
        /// </summary>
        bool edited;
        /// <summary>
        /// Set only in add mode when rows already exist: it is the id of the last filled row before
        /// that row is reused for the new subject. proc_CopySubject receives it as the source;
        /// otherwise it stays the default empty Guid.
        /// </summary>
        Guid subSource;


        /// <summary>
        /// SubjectNbr of the bound row as loaded, which is empty for a new row. It is compared with
        /// the edited code to decide on the duplicate check and on the folder and file rename.
        /// </summary>
        string oldNbr = null;

        /// <summary>
        /// Maps the R1 to R5 radio buttons to 1 to 5 and back. The setter checks R5 for any value
        /// outside 1 to 4, and the getter returns 5 when none of R1 to R4 is checked.
        /// </summary>
        private int MarkOpt
        {
            get { if (R1.Checked) return 1; else if (R2.Checked) return 2; else if (R3.Checked) return 3; else if (R4.Checked) return 4; else return 5; }
            set 
            {
                switch (value)
                {
                    case 1: R1.Checked = true; break;
                    case 2: R2.Checked = true; break;
                    case 3: R3.Checked = true; break;
                    case 4: R4.Checked = true; break;
                    default: R5.Checked = true; break;
                }
            }
        }

        /// <summary>
        /// Loads each subject as its SubjectID plus a display text of the form "Descr
        /// (SubjectNbr)", sorted by that text, and rebinds the combo. It runs on load and again
        /// after the subject list form, so subjects added there show up.
        /// </summary>
        private void BindCombo()
        {
            DataTable tb = DbConnect.Select("Select SubjectID, Descr + ' (' + SubjectNbr + ')' as Descr From Subject Order By Descr", DbConnect.CnMain);
            cboParentSubj.DataSource = tb;
            cboParentSubj.ValueMember = "SubjectID";
            cboParentSubj.DisplayMember = "Descr";
        }

        private void Invisible()
        {

        }

        public StdPaper()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters here. Connections are attached before Fill, the combo is bound before its
        /// item count is checked, and the filter is set before bindData.Current is read, because
        /// Current is the first row that passes the filter.
        /// </summary>
        private void SubEditor_Load(object sender, EventArgs e)
        {
            // In McMix mode the form shrinks to 120 pixels high and hides the parent-subject
            // controls.
            if (FullFunction == AppVersion.McMix)
            {
                Height = 120;
                panel1.Visible = false;
                lblSub.Visible = false;
                cboParentSubj.Visible = false;
            }

            gpTime.Visible = true;

            // Fill below runs sqlSelectCommand1, so that command needs the form's connection
            // first.
            sqlSelectCommand1.Connection = oleDbConnection;
            sqlInsertCommand1.Connection = oleDbConnection;
            sqlUpdateCommand1.Connection = oleDbConnection;

            if (FullFunction != AppVersion.McMix)
            {
                BindCombo();
                // With no subject to pick as parent, the form opens the subject list and then
                // closes itself before any binding is made.
                if (cboParentSubj.Items.Count == 0)
                {
                    MsgBox.Show("Chưa có môn học!");
                    bnSubjectList_Click(null, null);
                    Close();
                    return;
                }
            }

            OleDbDataAdapter.Fill(tbSubj);
            edited = SubjectID != "";
            // A new BindingSource over tbSubj replaces the designer's bindData instance, and every
            // binding below attaches to this new one.
            bindData = new BindingSource(tbSubj, tbSubj.TableName);

            if (SubjectID == "")
            {
                SubjectID = PubFuncs.GetNewGUID();
                // An empty table gets a fresh row that holds only the new id.
                if (tbSubj.Rows.Count == 0)
                {
                    DataRow row = tbSubj.NewRow();
                    row["SubjectID"] = SubjectID;
                    tbSubj.Rows.Add(row);
                }
                else
                {
                    // Otherwise the last row serves as a template. Its id is kept in subSource,
                    // then it takes the new id and a blank code and name, so its other columns
                    // (question count, notes, time) prefill the form. These changes stay in the
                    // DataTable.
                    subSource = (Guid)tbSubj.Rows[tbSubj.Rows.Count - 1]["SubjectID"];
                    tbSubj.Rows[tbSubj.Rows.Count - 1]["SubjectID"] = SubjectID;
                    tbSubj.Rows[tbSubj.Rows.Count - 1]["SubjectNbr"] = "";
                    tbSubj.Rows[tbSubj.Rows.Count - 1]["Descr"] = "";

                }
            }
            else
            {
                // In edit mode the parent subject cannot be changed.
                lblSub.Enabled = false;
                cboParentSubj.Enabled = false;
                bnSubjectList.Enabled = false;
            }
            // The filter compares SubjectID as a Guid, for example
            // [SubjectID]=Convert('{id}','System.Guid'), so Current becomes the row for this id.
            bindData.Filter = "[SubjectID]=Convert('" + SubjectID + "','System.Guid')";
            oldNbr = ((DataRowView)bindData.Current)["SubjectNbr"].ToString();

            // OnValidation pushes a control's value into the row only when that control validates.
            // RunCmdDefault later calls bindData.EndEdit to commit the pending edit.
            txtNbr.DataBindings.Add("Text", bindData, "SubjectNbr",true, DataSourceUpdateMode.OnValidation);
            txtDescr.DataBindings.Add("Text", bindData, "Descr", true, DataSourceUpdateMode.OnValidation);

            txt1.DataBindings.Add("Text", bindData, "text1", true, DataSourceUpdateMode.OnValidation);
            txt2.DataBindings.Add("Text", bindData, "text2", true, DataSourceUpdateMode.OnValidation);
            txt3.DataBindings.Add("Text", bindData, "text3", true, DataSourceUpdateMode.OnValidation);
            txt4.DataBindings.Add("Text", bindData, "text4", true, DataSourceUpdateMode.OnValidation);
            txt5.DataBindings.Add("Text", bindData, "text5", true, DataSourceUpdateMode.OnValidation);
            nNoOfQuestions.DataBindings.Add("Value", bindData, "NoOfQuestions", true, DataSourceUpdateMode.OnValidation);
            nFrom1.DataBindings.Add("Value", bindData, "From1", true, DataSourceUpdateMode.OnValidation);
            nNo1.DataBindings.Add("Value", bindData, "NoQuest1", true, DataSourceUpdateMode.OnValidation);
            nFrom2.DataBindings.Add("Value", bindData, "From2", true, DataSourceUpdateMode.OnValidation);
            nNo2.DataBindings.Add("Value", bindData, "NoQuest2", true, DataSourceUpdateMode.OnValidation);
            nTime.DataBindings.Add("Value", bindData, "ExecutingTimeAmt", true, DataSourceUpdateMode.OnValidation);
            // Binding SelectedValue ties the combo's choice to the row's ParentID column.
            cboParentSubj.DataBindings.Add("SelectedValue", bindData, "ParentID", true, DataSourceUpdateMode.OnValidation);
         }

        /// <summary>
        /// Checks, in order, that the code is not empty, that the code is unique, that a parent is
        /// chosen, that the name is not empty and that the option ranges are valid. It stops at the
        /// first failure with a message and focus on that field. It then writes with Update or
        /// Insert, copies related data for a new subject, handles a changed code, sets CurPaper and
        /// SubParentID, and closes with DialogResult.Yes.
        /// </summary>
        protected override void RunCmdDefault()
        {
            txtNbr.Text = txtNbr.Text.Trim();
            if (txtNbr.Text.Trim() == "")
            {
                MsgBox.Show("Mã môn không rỗng!");
                txtNbr.Focus();
                return;
            }

            // The comparison ignores case, so an edit that only changes letter case skips the
            // check. txtNbr also forces upper case as the user types.
            if (!edited || !string.Equals(txtNbr.Text, oldNbr, StringComparison.OrdinalIgnoreCase))
            {
                // The duplicate-code check runs when adding and when an edit changes the code.
                if (PubFuncs.CheckNbrExist(txtNbr.Text, "Subject", "SubjectNbr"))
                {
                    MsgBox.Show("Mã môn đã có rồi!");
                    txtNbr.Focus();
                    return;
                }
            }

            if (cboParentSubj.SelectedIndex < 0 && FullFunction != AppVersion.McMix)
            {
                MsgBox.Show("Chưa chọn môn học!");
                cboParentSubj.Focus();
                return;
            }

            if (txtDescr.Text.Trim() == "")
            {
                MsgBox.Show("Tên môn không rỗng!");
                txtDescr.Focus();
                return;
            }

            if (!CheckOption()) return;

            int res = 2;
            if (rad0.Checked) res = 1;
            else if (rad1.Checked) res = 10;
            else if (rad2.Checked) res = 4;
            else res = 2;

            // The current row view is captured here because its SubjectID becomes the destination
            // for proc_CopySubject on a new subject.
            DataRowView i = (DataRowView)bindData.Current;
            bindData.EndEdit();

            // In McMix mode the parent is a freshly generated id; otherwise it is the combo's
            // selected SubjectID. Either way it goes through PubFuncs.ToGuid and is concatenated
            // into the SQL.
            string parent = PubFuncs.ToGuid(Guid.NewGuid()); 
            if (FullFunction != AppVersion.McMix)
                parent = PubFuncs.ToGuid(cboParentSubj.SelectedValue);

            if (edited)
            {
                // OleDb binds the ? marks by position, so the parameters must stay in this order:
                // code, name, text1 to text5. ParentID, time, question count and the id are
                // concatenated into the text instead.
                DbConnect.ExecSql("Update Subject Set SubjectNbr=?,Descr=?,ParentID="+parent
                        + ",text1=?,text2=?,text3=?,text4=?,text5=?"
                        +",ExecutingTimeAmt="+nTime.Value.ToString()
                        + ",NoOfQuestions=" + nNoOfQuestions.Value.ToString()
                        + " Where SubjectID=" + SubjectID, oleDbConnection,
                        new OleDbParameter("@SubjectNbr", txtNbr.Text.Trim()),
                        new OleDbParameter("@Descr", txtDescr.Text.Trim()),
                        new OleDbParameter("@text1", txt1.Text),
                        new OleDbParameter("@text2", txt2.Text),
                        new OleDbParameter("@text3", txt3.Text),
                        new OleDbParameter("@text4", txt4.Text),
                        new OleDbParameter("@text5", txt5.Text));
            }
            else
            {
                // In full mode this creates a folder named after the code under ExamDir. A failure
                // here is swallowed and the insert still runs.
                try {
                    if (FullFunction != AppVersion.McMix)
                    {
                        Directory.CreateDirectory(PublicVars.ExamDir + "\\" + txtNbr.Text.Trim());
                    }
                }
                catch {  }
                
                // Inserts only these eleven columns. The parameters follow the ? order: code,
                // name, then text1 to text5.
                DbConnect.ExecSql("Insert Into Subject(SubjectID,SubjectNbr,Descr,NoOfQuestions,text1,text2,text3,text4,text5,ParentID,ExecutingTimeAmt) " +
                    "Values(" + SubjectID + ",?,?," + nNoOfQuestions.Value.ToString()
                        + ",?,?,?,?,?," + parent
                        +","+nTime.Value.ToString()+")",
                        new OleDbParameter("@SubjectNbr", txtNbr.Text.Trim()),
                        new OleDbParameter("@Descr", txtDescr.Text.Trim()),
                        new OleDbParameter("@text1", txt1.Text),
                        new OleDbParameter("@text2", txt2.Text),
                        new OleDbParameter("@text3", txt3.Text),
                        new OleDbParameter("@text4", txt4.Text),
                        new OleDbParameter("@text5", txt5.Text));

                if (FullFunction != AppVersion.McMix)
                {
                    // Each QClass row of the chosen parent is inserted again under the new
                    // SubjectID, keeping its ClassID, number and name. A row whose insert throws
                    // is skipped.
                    DataTable t = DbConnect.Select("Select * From QClass Where SubjectID=" + PubFuncs.ToGuid(cboParentSubj.SelectedValue), DbConnect.CnMain);
                    foreach (DataRow r in t.Rows)
                    {
                        try
                        {
                            DbConnect.ExecSql(string.Format("Insert Into QClass(ClassID,ClassNbr,Descr,SubjectID) Values({0},?,?,{1})",
                                PubFuncs.ToGuid(r["ClassID"]), SubjectID),
                                new OleDbParameter("@ClassNbr", r["ClassNbr"].ToString()),
                                new OleDbParameter("@Descr", r["Descr"].ToString()));
                        }
                        catch { }
                    }
                }
                // Runs proc_CopySubject with the new id as destination and subSource as source. It
                // then looks up the saved row by the new code and fills TemplateID, HeaderID and
                // FooterID with the defaults where they are empty. Any exception, including a
                // lookup that finds no row, ends this block silently.
                try {
                    OleDbParameter parm1 = new OleDbParameter("@subDest", OleDbType.Guid);
                    parm1.Value = (Guid)i["SubjectID"];
                    OleDbParameter param2 = new OleDbParameter("@subSource", OleDbType.Guid);
                    param2.Value = subSource;

                    DbConnect.ExecSql("proc_CopySubject", CommandType.StoredProcedure, parm1, param2);

                    DataRow r1 = DbConnect.Select("Select * From Subject Where SubjectNbr=?", oleDbConnection,
                        new OleDbParameter("@SubjectNbr", txtNbr.Text)).Rows[0];
                    if (string.IsNullOrEmpty(r1["TemplateID"].ToString()))
                    {
                        DbConnect.ExecSql("Update Subject Set TemplateID=" + PublicVars.DefaultTemplate + " Where SubjectID=" + SubjectID, oleDbConnection);
                    }
                    if (string.IsNullOrEmpty(r1["HeaderID"].ToString()))
                    {
                        DbConnect.ExecSql("Update Subject Set HeaderID=" + PublicVars.DefaultHeader + " Where SubjectID=" + SubjectID, oleDbConnection);
                    }
                    if (string.IsNullOrEmpty(r1["FooterID"].ToString()))
                    {
                        DbConnect.ExecSql("Update Subject Set FooterID=" + PublicVars.DefaultFooter + " Where SubjectID=" + SubjectID, oleDbConnection);
                    }
                }
                catch
                { }
            }

            if (edited)
            {
                if (oldNbr == PublicVars.CurPaper.ToLower())
                {
                    PublicVars.CurPaper = txtNbr.Text;
                }
                // This comparison is case-sensitive, unlike the duplicate check. On a change, the
                // folder ExamDir\oldNbr is moved to the new code (failures are ignored), the two
                // printed papers for CurExam and the old code are deleted, and the message appears
                // only if at least one of them existed.
                if (oldNbr != txtNbr.Text)
                {
                    // Printed papers sit in the exam folder, named exam_code_DEGOC.doc and
                    // exam_code_DECHUAN.doc.
                    string p1 = PublicVars.ExamDir + "\\" + PublicVars.CurExam + "_" + oldNbr + "_";
                    try
                    {
                        DirectoryInfo di = new DirectoryInfo(PublicVars.ExamDir +"\\"+oldNbr);
                        di.MoveTo(PublicVars.ExamDir + "\\" + txtNbr.Text.Trim());
                    }
                    catch { }

                    if (File.Exists(p1 + "DEGOC.doc") || File.Exists(p1 + "DECHUAN.doc"))
                    {
                        try
                        {
                            File.Delete(p1 + "DEGOC.doc");
                        }
                        catch { }
                        try
                        {
                            File.Delete(p1 + "DECHUAN.doc");
                        }
                        catch { }
                        MsgBox.Show("Mã môn thi thay đổi, các file đề thi gốc và đề thi chuẩn đã hủy.\nCần in lại đề thi gốc và đề thi chuẩn (với mã đề thi mới).");
                    }
                }
            }
            // CurPaper always ends as the saved code. SubParentID gets the chosen parent, or
            // CurPaperID in McMix mode.
            PublicVars.CurPaper = txtNbr.Text;
            if(FullFunction!=AppVersion.McMix)  
                PublicVars.SubParentID = PubFuncs.ToGuid(cboParentSubj.SelectedValue);
            else
                PublicVars.SubParentID = PublicVars.CurPaperID;
            DialogResult = DialogResult.Yes;
            Close();
        }

        /// <summary>
        /// Applies only when either option count is above zero. Both start questions must then be
        /// positive, and each range end From+No may not exceed NoOfQuestions. The last test rejects
        /// ranges that touch or overlap, counting ends inclusively. With From1=1, No1=5, From2=6
        /// and No2=3, the range is rejected because 6 &lt;= 1+5. With From2=7 it passes, provided
        /// 7+3 stays within NoOfQuestions.
        /// </summary>
        private bool CheckOption()
        {
            if (nNo1.Value > 0 || nNo2.Value > 0)
            {
                if (nFrom1.Value == 0)
                {
                    MsgBox.Show("Tùy chọn 1 không đúng!\nPhải nhập số lớn hơn 0.");
                    nFrom1.Focus();
                    return false;
                }
                if (nFrom2.Value == 0)
                {
                    MsgBox.Show("Tùy chọn 2 không đúng!\nPhải nhập số lớn hơn 0.");
                    nFrom2.Focus();
                    return false;
                }

                if (nFrom1.Value + nNo1.Value > nNoOfQuestions.Value)
                {
                    MsgBox.Show("Tùy chọn 1 không đúng!\nPhải nhập 'từ câu'+'số câu'<" + nNoOfQuestions.Value.ToString());
                    nFrom1.Focus();
                    return false;
                }

                if (nFrom2.Value + nNo2.Value > nNoOfQuestions.Value)
                {
                    MsgBox.Show("Tùy chọn 2 không đúng!\nPhải nhập 'từ câu'+'số câu'<" + nNoOfQuestions.Value.ToString());
                    nFrom2.Focus();
                    return false;
                }

                if ((nFrom1.Value <= nFrom2.Value &&
                    nFrom2.Value <= nFrom1.Value + nNo1.Value) ||
                        (nFrom1.Value <= nFrom2.Value + nNo2.Value &&
                        nFrom2.Value + nNo2.Value <= nFrom1.Value + nNo1.Value) ||
                        (nFrom2.Value <= nFrom1.Value &&
                        nFrom1.Value <= nFrom2.Value + nNo2.Value) ||
                        (nFrom2.Value <= nFrom1.Value + nNo1.Value &&
                        nFrom1.Value + nNo1.Value <= nFrom2.Value + nNo2.Value))
                {
                    MsgBox.Show("Các khoảng tùy chọn không được chồng nhau!");
                    nFrom1.Focus();
                    return false;
                }
            }

            return true;
        }

        private void bnOK_Click(object sender, EventArgs e)
        {
            RunCmdDefault();
        }

        private void bnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Opens the subject list through ShowForm, then rebinds the combo so subjects added there
        /// can be chosen.
        /// </summary>
        private void bnSubjectList_Click(object sender, EventArgs e)
        {
            SubjectList p = new SubjectList();

            ShowForm(p);
            BindCombo();
        }

    }
}
