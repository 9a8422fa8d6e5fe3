/*
 * Generates a chosen number of shuffled exam papers for the current subject. For each paper it
 * inserts a SwapPaper row with a new GUID and a three-digit number, reshuffles a question tree
 * that is loaded once per run, and writes each question's order and answer mapping to
 * SwapPaperQuestion. It then copies the header, footer and template IDs from Subject. The id of
 * the first paper is kept in FirstPaper, and the dialog closes with DialogResult.Yes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;

using Aga.Controls.Tree;


namespace SelvaRa.Exam
{
    public class GenSwap : FormBase
    {
        private System.ComponentModel.IContainer components = null;
        private PmtSoft.Windows.Forms.PmtLabel pmtLabel2;
        private System.Windows.Forms.NumericUpDown nCount;

        public GenSwap()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Field initializers run before the constructor, so this captures CurPaperID when the form
        /// is created; a later change to CurPaperID does not reach this form.
        /// </summary>
        string subid = PublicVars.CurPaperID;
        public string FirstPaper = "";


        private void bnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void GenSwap_Load(object sender, EventArgs e)
        {
        }

        protected override void RunCmdDefault()
        {
            // Only counts above 10 ask for confirmation, and any answer other than Yes returns
            // before a row is written.
            if (nCount.Value > 10)
                if (PmtSoft.Windows.Forms.MsgBox.Show
                    ("Có chắn chắn cần trộn " + nCount.Value.ToString() + " đề?"
                    , PublicVars.msgTitle, PmtSoft.Windows.Forms.MsgBoxButton.YesNo,
                    PmtSoft.Windows.Forms.MsgBoxIcon.Question)
                    != DialogResult.Yes) return;

            Program.StartWait(this);
            int n=(int)nCount.Value;
            int nSub = 0;
            int aCount = PublicVars.NoOfAnswers;

            string PaperID;
            string PaperNbr;

            // The tree is filled once, and the same instance is passed to RandomSwap for every
            // paper; nSub is set by LoadSwapPaper and then handed to RandomSwap.
            Aga.Controls.Tree.PmtTree Tree = new Aga.Controls.Tree.PmtTree();
            ESwapEditor.LoadSwapPaper(Tree, "", ref nSub);

            for (int i = 1; i <= n; i++)
            {
                PaperID = PubFuncs.GetNewGUID();
                // PadLeft only adds leading zeros, so 7 becomes 007 while longer values stay as
                // they are.
                PaperNbr = SelvaRa.Sample.RandCode.getmade().ToString().PadLeft(3, '0');
                if (i == 1) FirstPaper = PaperID;
                DbConnect.ExecSql("Insert Into SwapPaper(PaperID,SubjectID,PaperNbr)"
                + "Values(" + PaperID + "," + subid + ",'" + PaperNbr + "')");
                
                ESwapEditor.RandomSwap(ref Tree, nSub);

                SaveQuestion(Tree.DataNodes, PaperID);
                
                DbConnect.ExecSql("Update SwapPaper Inner Join Subject On SwapPaper.SubjectID=Subject.SubjectID "
                    + "Set SwapPaper.HeaderID=Subject.HeaderID,SwapPaper.FooterID=Subject.FooterID,SwapPaper.TemplateID=Subject.TemplateID Where SwapPaper.PaperID=" + PubFuncs.ToGuid(PaperID));
            }
            Program.StopWait();
            this.DialogResult = DialogResult.Yes;
            this.Close();

        }
        
        /// <summary>
        /// Walks the tree depth first, writing one SwapPaperQuestion row per question node and then
        /// recursing into the children of every node, whether it is a question or not.
        /// </summary>
        void SaveQuestion(System.Collections.ObjectModel.Collection<Aga.Controls.Tree.Node> nodes,string PaperID)
        {
            foreach (Aga.Controls.Tree.Node n in nodes)
            {
                if (n is SelvaRa.TreeHelper.QuestionNode)
                {
                    SelvaRa.TreeHelper.QuestionNode q = n as SelvaRa.TreeHelper.QuestionNode;

                    string temps=" ";
                    // Each answer's first character minus 64 turns a letter into its position, so
                    // A becomes 1 and B becomes 2; combo questions always store the identity order
                    // 1 to 5.
                    if (q.QuestionType!=SelvaRa.TreeHelper.QuestionType.qtCombo)
                        temps= ","+(q.A1[0]-64) + ","+(q.A2[0]-64) + ","+(q.A3[0]-64)+ ","+ (q.A4[0]-64)+ ","+ (q.A5[0]-64);
                    else {temps = ",1,2,3,4,5";}
                    DbConnect.ExecSql("INSERT INTO SwapPaperQuestion(PaperID,QuestionID,OrderNo,Answer1,Answer2,Answer3,Answer4,Answer5) VALUES(" + PubFuncs.ToGuid(PaperID) + "," + PubFuncs.ToGuid(q.Id) + "," + q.IntOrder + temps+")");
                }

                SaveQuestion(n.Nodes,PaperID);
            }
        }

        private void bnOK_Click(object sender, EventArgs e)
        {
            RunCmdDefault();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GenSwap));
            this.pmtLabel2 = new PmtSoft.Windows.Forms.PmtLabel();
            this.nCount = new System.Windows.Forms.NumericUpDown();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
            this.lblTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nCount)).BeginInit();
            this.SuspendLayout();
            // 
            // LineLabel
            // 
            this.LineLabel.Location = new System.Drawing.Point(-8, 206);
            // 
            // shadow
            // 
            this.shadow.ForeColor = System.Drawing.Color.Blue;
            this.shadow.Size = new System.Drawing.Size(369, 20);
            this.shadow.Text = "Tạo Đề Thi Hoán Vị Tự Động";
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
            this.bnOK1.Location = new System.Drawing.Point(207, 225);
            this.bnOK1.Click += new System.EventHandler(this.bnOK_Click);
            // 
            // bnExit1
            // 
            this.bnExit1.FlatAppearance.BorderSize = 0;
            this.bnExit1.Location = new System.Drawing.Point(285, 225);
            this.bnExit1.Click += new System.EventHandler(this.bnExit_Click);
            // 
            // panelHeader
            // 
            this.panelHeader.Size = new System.Drawing.Size(379, 20);
            // 
            // stInfo
            // 
            this.stInfo.Location = new System.Drawing.Point(0, 239);
            this.stInfo.Size = new System.Drawing.Size(379, 24);
            // 
            // statusBarPanel2
            // 
            this.statusBarPanel2.Width = 259;
            // 
            // lblTitle
            // 
            this.lblTitle.Size = new System.Drawing.Size(369, 20);
            this.lblTitle.Text = "Tạo Đề Thi Hoán Vị Tự Động";
            // 
            // pmtLabel2
            // 
            this.pmtLabel2.AutoSize = true;
            this.pmtLabel2.Font = new System.Drawing.Font("Tahoma", 8F);
            this.pmtLabel2.FontShadow = System.Drawing.Color.Transparent;
            this.pmtLabel2.ForeColor = System.Drawing.Color.Navy;
            this.pmtLabel2.Location = new System.Drawing.Point(89, 103);
            this.pmtLabel2.Name = "pmtLabel2";
            this.pmtLabel2.Size = new System.Drawing.Size(64, 13);
            this.pmtLabel2.TabIndex = 70;
            this.pmtLabel2.Text = "Số lượng đề";
            // 
            // nCount
            // 
            this.nCount.Location = new System.Drawing.Point(187, 101);
            this.nCount.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this.nCount.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nCount.Name = "nCount";
            this.nCount.Size = new System.Drawing.Size(49, 20);
            this.nCount.TabIndex = 71;
            this.nCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nCount.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // GenSwap
            // 
            this.AllowSizing = false;
            this.ClientSize = new System.Drawing.Size(379, 263);
            this.Controls.Add(this.nCount);
            this.Controls.Add(this.pmtLabel2);
            this.Name = "GenSwap";
            this.ShowInTaskbar = true;
            this.Text = "Chương Trình Trộn Đề Thi Trắc Nghiệm (McMIX)";
            this.Load += new System.EventHandler(this.GenSwap_Load);
            this.Controls.SetChildIndex(this.bnOK1, 0);
            this.Controls.SetChildIndex(this.bnExit1, 0);
            this.Controls.SetChildIndex(this.LineLabel, 0);
            this.Controls.SetChildIndex(this.stInfo, 0);
            this.Controls.SetChildIndex(this.panelHeader, 0);
            this.Controls.SetChildIndex(this.pmtLabel2, 0);
            this.Controls.SetChildIndex(this.nCount, 0);
            this.panelHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
            this.lblTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nCount)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
     
    }
}
