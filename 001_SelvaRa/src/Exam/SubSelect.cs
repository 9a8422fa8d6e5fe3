/*
 * Lets the user choose the current subject from a drop-down bound to the Subject table, showing
 * Descr and keeping SubjectNbr as the value. On load the subject held in PublicVars.CurPaper is
 * preselected. When there is no subject at all, a notice is shown and the window closes at once.
 * OK stores the choice in PublicVars.CurPaper and writes it to the CurSubject setting.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

using Aga.Controls.Tree;

namespace SelvaRa.Exam
{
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
            // With nothing chosen (index -1), OK does nothing and the window stays open.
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
