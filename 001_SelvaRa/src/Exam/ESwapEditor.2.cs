using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

using Aga.Controls.Tree;

namespace SelvaRa.Exam
{
    class SwapTools
    {
        /// <summary>
        /// Shared so calls in quick succession don't get clock-seeded generators with the same
        /// sequence.
        /// </summary>
        static readonly Random random = new Random();   // random from clock

        static void SwapAnswers(ref DataRow q)
        {
            // Group headers carry no answers of their own, so they are left untouched.
            if (q["GroupYN"].ToString()=="True") return;
            bool[] sw = new bool[5]
                {
                    q["Answer1SwapYN"].ToString()=="True"
                    , q["Answer2SwapYN"].ToString()=="True"
                    , q["Answer3SwapYN"].ToString()=="True"
                    , q["Answer4SwapYN"].ToString()=="True"
                    , q["Answer5SwapYN"].ToString()=="True"
                };
            string[] a = new string[5]
                {
                    q["Answer1"].ToString()
                    , q["Answer2"].ToString()
                    , q["Answer3"].ToString()
                    , q["Answer4"].ToString()
                    , q["Answer5"].ToString()
                };
            int rnd;
            // Only the first NoOfAnswers slots take part; with n = 4 the fifth answer stays where
            // it is.
            int n= (int)q["NoOfAnswers"];
            string t;
            Random r = random;
            for (int i = 0; i < n; i++)
            { 
                rnd = r.Next(n);
                // A swap happens only when both slots are marked swappable, so a fixed answer
                // never moves and never receives another; picking i itself is a no-op.
                if (i != rnd && sw[i] && sw[rnd])
                {
                    t=a[i];
                    a[i] = a[rnd];
                    a[rnd] = t;
                }
            }
            // update to q
            q["Answer1"] = a[0];
            q["Answer2"] = a[1];
            q["Answer3"] = a[2];
            q["Answer4"] = a[3];
            q["Answer5"] = a[4];
        }

        /// <summary>
        /// Shuffles the given rows in place by swapping OrderNo values between random pairs; rows
        /// stay in the table.
        /// </summary>
        static void SwapQuestions(DataRow[] drs)
        {
            int rnd, tmporder;
            Random r = random;
            for (int i = 0; i < drs.Length; i++)
            {
                // Answers are shuffled for every row before deciding whether the row itself moves.
                SwapAnswers(ref drs[i]);
                rnd = r.Next(drs.Length);
                // A child that may not move keeps its OrderNo, but answers were still shuffled
                // above.
                if (drs[i]["ChildYN"].ToString()=="True" && drs[i]["ChildSwapYN"].ToString()=="False") continue;
                // A movable row may trade places with a non-child, or with a child when that
                // child's ChildSwapYN allows it; only OrderNo values are exchanged, so the set of order
                // numbers is unchanged.
                if (i != rnd && (drs[rnd]["ChildYN"].ToString() == "False" || drs[rnd]["ChildSwapYN"].ToString() == "True"))
                {
                    tmporder = (int)drs[i]["OrderNo"];
                    drs[i]["OrderNo"] = drs[rnd]["OrderNo"];
                    drs[rnd]["OrderNo"] = tmporder;
                }
            }
        }

        /// <summary>
        /// Reshuffles one stored paper: top-level questions and each group's children separately,
        /// within each GroupNo when the subject has two or more groups, then renumbers and writes
        /// OrderNo back.
        /// </summary>
        public static void SwapQuestions(string paper)
        {
            int grp = 0;
            // A missing subject row or a null count leaves grp at 0, treated as ungrouped.
            try { grp = (int)DbConnect.Select("Select GroupCount From Subject Where SubjectID=" + PublicVars.CurPaperID).Rows[0][0]; }
            catch { }
            // A single group is handled the same as no grouping.
            if (grp < 2) grp = 0;

            DataTable tb = DbConnect.Select("Select swpq.*, GroupNo From " + PublicVars.ESwapPaperQuestionAll + ", Question q Where q.QuestionID=swpq.QuestionID And PaperID=" + PubFuncs.ToGuid(paper) + "And q.SubjectID=" + PublicVars.CurPaperID + " Order By swpq.OrderNo");
            DataRow[] drs,drs1;
            if (grp == 0)
            {
                drs = tb.Select("ChildYN=False");
                SwapQuestions(drs);
                drs = tb.Select("GroupYN=True");
                foreach (DataRow dr in drs)
                {
                    // Children are matched by ParentID; both sides are converted to Guid so text
                    // and Guid columns compare equal.
                    drs1 = tb.Select("Convert(ParentID,'System.Guid')=Convert('" + dr["QuestionID"].ToString() + "','System.Guid')");
                    SwapQuestions(drs1);
                }
            }
            else
            {
                for (int i = 1; i <= grp; i++)
                {
                    drs = tb.Select("GroupNo=" + i + " And ChildYN=False");
                    SwapQuestions(drs);

                    drs = tb.Select("GroupYN=True And GroupNo=" + i);
                    foreach (DataRow dr in drs)
                    {
                        drs1 = tb.Select("Convert(ParentID,'System.Guid')=Convert('" + dr["QuestionID"].ToString() + "','System.Guid')");
                        SwapQuestions(drs1);
                    }
                }
            }

            // updating to database
            tb.DefaultView.Sort = "GroupNo,OrderNo";
            int i2;
            i2 = 100;
            // Top-level rows get 100, 200, 300...; a group's children follow as header+1, +2...,
            // so up to 99 children keep the blocks apart. Example: header 200, children 201 and
            // 202, next top-level 300.
            foreach (DataRow dr in tb.Select("ChildYN=False", "GroupNo,OrderNo"))
            {
                if (dr["ChildYN"].ToString() == "False")
                {
                    dr["OrderNo"] = i2;
                    DbConnect.ExecSql("Update SwapPaperQuestion Set OrderNo=" + dr["OrderNo"].ToString() + " Where QuestionID=" + PubFuncs.ToGuid(dr["QuestionID"]) + " And PaperID=" + PubFuncs.ToGuid(paper));
                }
                if (dr["GroupYN"].ToString() == "True")
                {
                    drs = tb.Select("Convert(ParentID,'System.Guid')=Convert('" + dr["QuestionID"].ToString() + "','System.Guid')", "OrderNo");
                    foreach (DataRow dr1 in drs)
                    {
                        dr1["OrderNo"] = ++i2;
                        DbConnect.ExecSql("Update SwapPaperQuestion Set OrderNo=" + dr1["OrderNo"].ToString() + " Where QuestionID=" + PubFuncs.ToGuid(dr1["QuestionID"]) + " And PaperID=" + PubFuncs.ToGuid(paper));
                    }
                }
                i2 = i2 + 100;
            }
        }        
    }

    /// <summary>
    /// Dialog that picks the current subject and saves it as a setting.
    /// </summary>
    public class SubSelect : FormBase
    {
        private System.ComponentModel.IContainer components = null;
        private PmtSoft.Windows.Forms.PmtLabel pmtLabel1;
        private PmtSoft.Windows.Forms.PmtComboBox cboSubject;

        public SubSelect()
        {
            InitializeComponent();
        }

        private void SubSelect_Load(object sender, EventArgs e)
        {
            PubFuncs.BindCombo(ref cboSubject, "Subject", "SubjectNbr", "Descr", false);
            if (cboSubject.Items.Count > 0)
            {
                cboSubject.SelectedValue = PublicVars.CurPaper;
            }
            else { PmtSoft.Windows.Forms.MsgBox.Show("Chưa có môn thi!", PublicVars.msgTitle, PmtSoft.Windows.Forms.MsgBoxButton.OK, PmtSoft.Windows.Forms.MsgBoxIcon.Information); this.Close(); }
        }
                
        private void cboSubject_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }
       
        protected override void RunCmdDefault()
        {
            // Nothing is chosen while the list is empty or unselected.
            if (cboSubject.SelectedIndex < 0) return;
            PublicVars.CurPaper = cboSubject.SelectedValue.ToString();
            Config.WriteSetting("CurSubject", PublicVars.CurPaper);
            this.Close();
        }


        private void bnOK_Click(object sender, EventArgs e)
        {
            RunCmdDefault();
        }

        private void bnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubSelect));
            this.pmtLabel1 = new PmtSoft.Windows.Forms.PmtLabel();
            this.cboSubject = new PmtSoft.Windows.Forms.PmtComboBox();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
            this.lblTitle.SuspendLayout();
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
            this.shadow.Text = "Nhập Mới Câu Hỏi";
            // 
            // images
            // 
            this.images.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("images.ImageStream")));
            for (int k = 0; k <= 32; k++)
                this.images.Images.SetKeyName(k, "");
            // 
            // bnOK1
            // 
            this.bnOK1.FlatAppearance.BorderSize = 0;
            this.bnOK1.Location = new System.Drawing.Point(240, 246);
            this.bnOK1.Click += new System.EventHandler(this.bnOK_Click);
            // 
            // bnExit1
            // 
            this.bnExit1.FlatAppearance.BorderSize = 0;
            this.bnExit1.Location = new System.Drawing.Point(318, 246);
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
            this.lblTitle.Text = "Nhập Mới Câu Hỏi";
            // 
            // pmtLabel1
            // 
            this.pmtLabel1.AutoSize = true;
            this.pmtLabel1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.pmtLabel1.FontShadow = System.Drawing.Color.Transparent;
            this.pmtLabel1.ForeColor = System.Drawing.Color.Navy;
            this.pmtLabel1.Location = new System.Drawing.Point(19, 106);
            this.pmtLabel1.Name = "pmtLabel1";
            this.pmtLabel1.Size = new System.Drawing.Size(63, 13);
            this.pmtLabel1.TabIndex = 1;
            this.pmtLabel1.Text = "Chọn môn";
            // 
            // cboSubject
            // 
            this.cboSubject.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSubject.Font = new System.Drawing.Font("Tahoma", 8F);
            this.cboSubject.ForeColor = System.Drawing.Color.Navy;
            this.cboSubject.FormattingEnabled = true;
            this.cboSubject.LimitToList = true;
            this.cboSubject.Location = new System.Drawing.Point(93, 102);
            this.cboSubject.Name = "cboSubject";
            this.cboSubject.Size = new System.Drawing.Size(297, 21);
            this.cboSubject.TabIndex = 0;
            this.cboSubject.SelectedIndexChanged += new System.EventHandler(this.cboSubject_SelectedIndexChanged);
            // 
            // SubSelect
            // 
            this.AllowSizing = false;
            this.ClientSize = new System.Drawing.Size(418, 281);
            this.Controls.Add(this.pmtLabel1);
            this.Controls.Add(this.cboSubject);
            this.Name = "SubSelect";
            this.Text = "Chương Trình Trộn Đề Thi Trắc Nghiệm (McMIX)";
            this.Load += new System.EventHandler(this.SubSelect_Load);
            this.Controls.SetChildIndex(this.bnOK1, 0);
            this.Controls.SetChildIndex(this.bnExit1, 0);
            this.Controls.SetChildIndex(this.LineLabel, 0);
            this.Controls.SetChildIndex(this.panelHeader, 0);
            this.Controls.SetChildIndex(this.stInfo, 0);
            this.Controls.SetChildIndex(this.cboSubject, 0);
            this.Controls.SetChildIndex(this.pmtLabel1, 0);
            this.panelHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
            this.lblTitle.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
