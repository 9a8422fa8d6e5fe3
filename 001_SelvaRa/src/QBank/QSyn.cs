/*
 * Synchronizes question rows between the current paper's database (DbConnect's default connection)
 * and the bank reached through DbConnect.CnMain, with radio buttons choosing the direction.
 * Clicking OK runs RunCmdDefault, which turns the choice into a direction code and calls SynAll.
 * SynAll walks the paper's top-level questions. For each one already in the bank it compares
 * QVersion and uses QCopy to overwrite the older side; for each missing one it calls AddToBank,
 * which copies the question and, for groups, its children. Every save goes through the data
 * adapter of one QEditor that SynAll creates, with the command's connection switched before each
 * Update.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using PmtSoft.Utilities;
using System.Data.OleDb;

namespace SelvaRa.QBank
{
    public class QSyn : FormBase
    {
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radSynOption2;
        public System.Windows.Forms.RadioButton radSynOption1;
        private System.Windows.Forms.RadioButton radSynOption3;
        private IContainer components = null;
        /// <summary>
        /// Created anew by SynAll and must exist before AddToBank or the update steps run; only its
        /// OleDbDataAdapter is used.
        /// </summary>
        private SelvaRa.Question.QEditor qEditor;

        public QSyn()
        {
            InitializeComponent();
        }

        private void QNew_Load(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Direction code: 0 syncs both ways, 1 never writes to CnMain, 2 never writes to the
        /// default connection. The radios share one group box, so at most one of the two checks
        /// matches. Setting DialogResult afterwards closes the form when it is shown modally.
        /// </summary>
        protected override void RunCmdDefault()
        {
            int direct = 0;

            if (radSynOption2.Checked)
            {
                direct = 1;
            }

            if (radSynOption3.Checked)
            {
                direct = 2;
            }

            SynAll(PublicVars.SubParentID, PublicVars.CurPaperID, direct);

            DialogResult = DialogResult.Yes;
        }
        private void bnOK_Click(object sender, EventArgs e)
        {
            RunCmdDefault();
        }

        private void bnExit_Click(object sender, EventArgs e)
        {
            this.Close();

        }

        private void SynAll(string subjectid, string paperid, int direct)
        {
            // Only top-level rows of the paper (ChildYN not true) are read; children follow their
            // parent through ParentID below.
            DataTable dt = DbConnect.Select("Select QuestionID, QVersion From Question Where ChildYN <> true And SubjectID=" + paperid);
            DataTable dt2, dt3, dt4;

            qEditor = new SelvaRa.Question.QEditor();

            foreach (DataRow dr in dt.Rows)
            {
                dt2 = DbConnect.Select("Select QuestionID, QVersion From Question Where OSubjectID=" + subjectid + " And QuestionID=" + PubFuncs.ToGuid(dr["QuestionID"]), DbConnect.CnMain);
                if (dt2.Rows.Count > 0)
                {
                    // dt3 holds the bank's question and its children, dt4 the paper's, both
                    // ordered by QuestionNbr so rows are paired by position; if the counts differ,
                    // nothing is synced for this question.
                    dt3 = DbConnect.Select("Select * From Question Where QuestionID="+ PubFuncs.ToGuid(dt2.Rows[0][0].ToString()) +" Or ParentID="+ PubFuncs.ToGuid(dt2.Rows[0][0].ToString()) +" Order by QuestionNbr", DbConnect.CnMain);
                    dt4 = DbConnect.Select("Select * From Question Where QuestionID="+ PubFuncs.ToGuid(dr[0].ToString()) +" Or ParentID="+ PubFuncs.ToGuid(dr[0].ToString()) +" Order by QuestionNbr");

                    if (dt3.Rows.Count == dt4.Rows.Count)
                    {

                        // QVersion is compared as text ignoring case, so "3" against "2" gives a
                        // positive result and the paper's rows overwrite the bank's in every
                        // column; equal versions copy nothing.
                        if ((string.Compare(dr[1].ToString(), dt2.Rows[0][1].ToString(), true) > 0) && direct!=1)
                        {
                            for (int i = 0; i < dt3.Rows.Count; i++)
                            {
                                QCopy(dt4.Rows[i], dt3.Rows[i], true);
                            }

                            qEditor.OleDbDataAdapter.UpdateCommand.Connection = DbConnect.CnMain;

                            qEditor.OleDbDataAdapter.Update(dt3);
                        }

                        // When the bank's version is newer, only the columns listed in QCopy go to
                        // the paper, so the paper keeps its other columns.
                        if ((string.Compare(dr[1].ToString(), dt2.Rows[0][1].ToString(), true) < 0) && direct != 2)
                        {
                            for (int i = 0; i < dt3.Rows.Count; i++)
                            {
                                QCopy(dt3.Rows[i], dt4.Rows[i], false);
                            }

                            qEditor.OleDbDataAdapter.UpdateCommand.Connection = DbConnect.Connection;
                            qEditor.OleDbDataAdapter.Update(dt4);
                        }
                    }                    
                }
                else
                {
                    // A question missing from the bank is added unless the direction is 1.
                    if (direct != 1)
                    AddToBank(dr["QuestionID"].ToString(), null);
                }
            }

        }

        private void AddToBank(string qid, string pNbr)
        {
            string strQuestionID = PubFuncs.ToGuid(qid);

            // The "Where false" query gives the bank's Question schema with no rows, so dtItem
            // receives only the new row.
            System.Data.DataTable dtItem = DbConnect.Select("Select * From Question Where false", DbConnect.CnMain);
            System.Data.DataTable dt = DbConnect.Select("Select * From Question Where QuestionID=" + strQuestionID);

            if (dt.Rows.Count > 0)
            {
                DataRow dr = dtItem.NewRow();

                // Columns the bank table lacks or refuses are skipped by the empty catch.
                foreach (System.Data.DataColumn col in dt.Columns)
                {
                    try
                    {
                        dr[col.ColumnName] = dt.Rows[0][col.ColumnName];
                    }
                    catch { }
                }

                // A top-level call takes the next number for the subject; a child gets its
                // parent's number plus its position, e.g. parent "12" gives "12_1", "12_2".
                if (string.IsNullOrEmpty(pNbr)) dr["QuestionNbr"] = PubFuncs.QGetNextNbr(PublicVars.SubParentID); else dr["QuestionNbr"] = pNbr;

                if (dr["GroupYN"].ToString() == "True")
                {
                    DataTable dt2 = DbConnect.Select("Select QuestionID, QuestionNbr From Question Where ParentID=" + PubFuncs.ToGuid(qid) + " Order By QuestionNbr");
                    int i = 1;

                    // Each child is copied and saved by its own recursive call before the parent
                    // row is added and saved below.
                    foreach (DataRow drChild in dt2.Rows)
                    {
                        AddToBank(drChild[0].ToString(), dr["QuestionNbr"].ToString() + "_" + i++);
                    }
                }

                dtItem.Rows.Add(dr);
                // Saved as the question editor saves into the bank, with its trial limit.
                if (SelvaRa.Scanner.PubVars.IsValid || SelvaRa.Scanner.PubVars.UseSD || (int)DbConnect.Select("Select count(*) From vQQuestionListBrief", DbConnect.CnMain).Rows[0][0] <= 100)
                {
                    qEditor.OleDbDataAdapter.InsertCommand.Connection = DbConnect.CnMain;
                    qEditor.OleDbDataAdapter.Update(dtItem);
                }
            }
        }
        
        /// <summary>
        /// Copies columns of s by name into d: only those in lst unless all is true; a column d
        /// lacks or cannot take is skipped silently.
        /// </summary>
        private void QCopy(DataRow s, DataRow d, bool all)
        {
            string[] lst = new string[] { "Content", "Question", "Answer1", "Answer2", "Answer3", "Answer4", 
                                          "Answer5", "NoOfAnswers", "TheAnswer", "CustomAnswer", "Answer1SwapYN", 
                                          "Answer2SwapYN", "Answer3SwapYN", "Answer4SwapYN", "Answer5SwapYN", 
                                          "SkipAnswersYN", "NoOfChildren", "QVersion", "DiffID", "ClassID", "MentalityTypeID"};

            foreach (DataColumn col in s.Table.Columns)
            {
                if (Array.IndexOf(lst, col.ColumnName)>=0 || all)
                {
                    try
                    {
                        d[col.ColumnName] = s[col.ColumnName];
                    }
                    catch { }
                }
            }

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: wires bnOK1 and bnExit1 to their handlers and checks radSynOption1, so
        /// direction 0 is the default.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QSyn));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radSynOption2 = new System.Windows.Forms.RadioButton();
            this.radSynOption1 = new System.Windows.Forms.RadioButton();
            this.radSynOption3 = new System.Windows.Forms.RadioButton();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
            this.lblTitle.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // LineLabel
            // 
            this.LineLabel.Location = new System.Drawing.Point(-8, 231);
            // 
            // shadow
            // 
            this.shadow.ForeColor = System.Drawing.Color.Blue;
            this.shadow.Size = new System.Drawing.Size(408, 20);
            this.shadow.Text = "Đồng Bộ Câu Hỏi";
            // 
            // images
            // 
            this.images.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("images.ImageStream")));
            this.images.Images.SetKeyName(0, "");
            this.images.Images.SetKeyName(1, "");
            this.images.Images.SetKeyName(2, "");
            this.images.Images.SetKeyName(3, "");
            this.images.Images.SetKeyName(4, "");
            this.images.Images.SetKeyName(5, "");
            this.images.Images.SetKeyName(6, "");
            this.images.Images.SetKeyName(7, "");
            this.images.Images.SetKeyName(8, "");
            this.images.Images.SetKeyName(9, "");
            this.images.Images.SetKeyName(10, "");
            this.images.Images.SetKeyName(11, "");
            this.images.Images.SetKeyName(12, "");
            this.images.Images.SetKeyName(13, "");
            this.images.Images.SetKeyName(14, "");
            this.images.Images.SetKeyName(15, "");
            this.images.Images.SetKeyName(16, "");
            this.images.Images.SetKeyName(17, "");
            this.images.Images.SetKeyName(18, "");
            this.images.Images.SetKeyName(19, "");
            this.images.Images.SetKeyName(20, "");
            this.images.Images.SetKeyName(21, "");
            this.images.Images.SetKeyName(22, "");
            this.images.Images.SetKeyName(23, "");
            this.images.Images.SetKeyName(24, "");
            this.images.Images.SetKeyName(25, "");
            this.images.Images.SetKeyName(26, "");
            this.images.Images.SetKeyName(27, "");
            this.images.Images.SetKeyName(28, "");
            this.images.Images.SetKeyName(29, "");
            this.images.Images.SetKeyName(30, "");
            this.images.Images.SetKeyName(31, "");
            this.images.Images.SetKeyName(32, "");
            // 
            // bnOK1
            // 
            this.bnOK1.FlatAppearance.BorderSize = 0;
            this.bnOK1.Location = new System.Drawing.Point(225, 243);
            this.bnOK1.Click += new System.EventHandler(this.bnOK_Click);
            // 
            // bnExit1
            // 
            this.bnExit1.FlatAppearance.BorderSize = 0;
            this.bnExit1.Location = new System.Drawing.Point(303, 243);
            this.bnExit1.Click += new System.EventHandler(this.bnExit_Click);
            // 
            // panelHeader
            // 
            this.panelHeader.Size = new System.Drawing.Size(418, 20);
            // 
            // stInfo
            // 
            this.stInfo.Location = new System.Drawing.Point(0, 257);
            this.stInfo.Size = new System.Drawing.Size(418, 24);
            // 
            // statusBarPanel2
            // 
            this.statusBarPanel2.Width = 298;
            // 
            // lblTitle
            // 
            this.lblTitle.Size = new System.Drawing.Size(408, 20);
            this.lblTitle.Text = "Đồng Bộ Câu Hỏi";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radSynOption3);
            this.groupBox1.Controls.Add(this.radSynOption2);
            this.groupBox1.Controls.Add(this.radSynOption1);
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.ForeColor = System.Drawing.Color.Navy;
            this.groupBox1.Location = new System.Drawing.Point(46, 42);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(329, 157);
            this.groupBox1.TabIndex = 85;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Phương thức đồng bộ";
            // 
            // radSynOption2
            // 
            this.radSynOption2.AutoSize = true;
            this.radSynOption2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radSynOption2.ForeColor = System.Drawing.Color.Navy;
            this.radSynOption2.Location = new System.Drawing.Point(15, 81);
            this.radSynOption2.Name = "radSynOption2";
            this.radSynOption2.Size = new System.Drawing.Size(201, 17);
            this.radSynOption2.TabIndex = 1;
            this.radSynOption2.Text = "Chỉ đồng bộ từ ngân hàng vào đề thi";
            this.radSynOption2.UseVisualStyleBackColor = true;
            // 
            // radSynOption1
            // 
            this.radSynOption1.AutoSize = true;
            this.radSynOption1.Checked = true;
            this.radSynOption1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radSynOption1.ForeColor = System.Drawing.Color.Navy;
            this.radSynOption1.Location = new System.Drawing.Point(15, 47);
            this.radSynOption1.Name = "radSynOption1";
            this.radSynOption1.Size = new System.Drawing.Size(154, 17);
            this.radSynOption1.TabIndex = 0;
            this.radSynOption1.TabStop = true;
            this.radSynOption1.Text = "Đồng bộ nội dung mới nhất";
            this.radSynOption1.UseVisualStyleBackColor = true;
            // 
            // radSynOption3
            // 
            this.radSynOption3.AutoSize = true;
            this.radSynOption3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radSynOption3.ForeColor = System.Drawing.Color.Navy;
            this.radSynOption3.Location = new System.Drawing.Point(15, 121);
            this.radSynOption3.Name = "radSynOption3";
            this.radSynOption3.Size = new System.Drawing.Size(201, 17);
            this.radSynOption3.TabIndex = 2;
            this.radSynOption3.Text = "Chỉ đồng bộ từ đề thi vào ngân hàng";
            this.radSynOption3.UseVisualStyleBackColor = true;
            // 
            // QSyn
            // 
            this.AllowSizing = false;
            this.ClientSize = new System.Drawing.Size(418, 281);
            this.Controls.Add(this.groupBox1);
            this.Name = "QSyn";
            this.Text = "McMIX v2008.09A - Chương Trình Trộn Đề Thi Trắc Nghiệm";
            this.Load += new System.EventHandler(this.QNew_Load);
            this.Controls.SetChildIndex(this.bnOK1, 0);
            this.Controls.SetChildIndex(this.bnExit1, 0);
            this.Controls.SetChildIndex(this.LineLabel, 0);
            this.Controls.SetChildIndex(this.panelHeader, 0);
            this.Controls.SetChildIndex(this.stInfo, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.panelHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
            this.lblTitle.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
