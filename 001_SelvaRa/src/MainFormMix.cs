/*
 * Main window that lists exams in the left tree and, for a single selected exam, that exam's
 * subjects in the right tree, with buttons and context menus that open editor forms. Selecting an
 * exam writes its Nbr to PublicVars.CurExam, resets the database connection and rebuilds the
 * subject tree. Selecting a subject writes PublicVars.CurPaper and the parent fields, and enables
 * buttons by selection count. Load checks the licence keys and hides features by FullFunction
 * before building the exam list. Add, edit and delete handlers reload the matching tree, and the
 * PublicVars values set here are what the opened forms work on.
 */
using Aga.Controls.Tree;
using Aga.Controls.Tree.NodeControls;
using BELVIVEL.Common;
using BELVIVEL.Common.Security;
using SelvaRa.Exam;
using SelvaRa.Lists;
using SelvaRa.Marker;
using SelvaRa.Scanner;
using SelvaRa.TreeHelper;
using PmtSoft.Utilities.FontConvert;
using PmtSoft.Windows.Forms;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace SelvaRa
{
    public partial class MainFormMix : FormBase
    {
        private PmtTree tvSubject;
        private ContextMenuStrip popupSubject;
        private ToolStripMenuItem mnuSubAdd;
        private ToolStripMenuItem mnuSubEdit;
        private ToolStripMenuItem mnuSubDelete;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem mnuSubPaper;
        private PmtTree tvExam;
        private Label label1;
        private Label label2;
        private ContextMenuStrip popupExam;
        private ToolStripMenuItem mnuExamAdd;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItem mnuExamDelete;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripMenuItem mnuExamEdit;
        private ToolStripSeparator mnuExamRestoreSep;
        private ToolStripMenuItem mnuExamRestore;
        private ToolStripSeparator toolStripSeparator2;
        private Label lblExam;
        private Label lblSubject;
        private Label label3;
        private SplitContainer splitContainer1;
        private NodeTextBox slthuc;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem mnuPack;
        private PmtMenuButton bnExamAdd;
        private PmtMenuButton bnExamDelete;
        private PmtMenuButton bnExamEdit;
        private PmtMenuButton bnSubDelete;
        private PmtMenuButton bnSubEdit;
        private PmtMenuButton bnSubAdd;
        private PmtMenuButton bnBank;
        private PmtMenuButton bnQuit;
        private PmtMenuButton bnSys;
        private ContextMenuStrip popupSys;
        private ToolStripMenuItem bnTemplate;
        private ToolStripMenuItem bnAbout;
        private ToolStripMenuItem bnHelp;
        private ToolStripMenuItem bnRestore;
        private PmtMenuButton bnScore;
        private PmtMenuButton bnEditTask;
        private PmtMenuButton bnScanner;
        private ToolStripSeparator mnuFull1;
        private ToolStripMenuItem mnuSubScanner;
        private ToolStripSeparator mnuFull2;
        private ToolStripMenuItem mnuSubTask;
        private ToolStripSeparator mnuFull3;
        private ToolStripMenuItem mnuSubMarker;
        private Label label4;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripMenuItem3;
        private ToolStripMenuItem mnuQSyn;
        private NodeTextBox tenmon;
        private PmtMenuButton bnSubjectList;
        /// <summary>
        /// Text box for column 1 of the subject tree, bound to Nbr; Load gives it a
        /// PaperToolTipProvider so hovering a code shows a tooltip.
        /// </summary>
        private NodeTextBox made;
        private ToolStripSeparator mnuSepOnline1;
        private ToolStripMenuItem mnuOnline;
        private ToolStripMenuItem mnuStudent;
        private ToolStripMenuItem mnuSetting;
        private ToolStripSeparator mnuSepOnline2;

        /// <summary>
        /// Only builds the controls; no data is read until MainFormMix_Load runs.
        /// </summary>
        public MainFormMix()
        {            
            InitializeComponent();            
        }

        /// <summary>
        /// Closes just this form, whereas bnQuit_Click ends the whole application.
        /// </summary>
        private void bnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Rebuilds the subject tree for the current exam and then restores the previous selection,
        /// or falls back to the first row. If the tree ends up empty, it clears
        /// PublicVars.CurPaper.
        /// </summary>
        private void InitSubList()
        {
            // Uses DbConnect's default connection, which tvExam_SelectionChanged resets for the
            // selected exam before calling here; rows are shown in SubjectNbr order.
            var subjectTable = DbConnect.Select("Select * From Subject Order by SubjectNbr");
            // Second table is read through CnMain and is used only to look up parent rows by
            // SubjectID.
            var subjTb = DbConnect.Select("Select * From Subject", DbConnect.CnMain);
            // Read before the tree is cleared so the same paper can be selected again after the
            // rebuild.
            var selPaper = PublicVars.CurPaperID;
            tvSubject.DataNodes.Clear();
            foreach (DataRow row in subjectTable.Rows)
            {
                var node = new SubjectNode();
                node.Id = PubFuncs.ToGuid(row["SubjectID"].ToString());
                node.Nbr = row["SubjectNbr"].ToString();
                node.Descr = row["Descr"].ToString();
                node.NoOfQuestion = row["NoOfQuestions"].ToString();
                // The real count comes from the question bank. When the stored planned count is
                // "0" the real count replaces it, so a subject with NoOfQuestions 0 and 35
                // questions shows 35 in both columns.
                node.RealNumOfQuests = PublicVars.CountQuestions(node.Id).ToString();
                if (node.NoOfQuestion == "0") node.NoOfQuestion = node.RealNumOfQuests;
                // Parent data is filled only when the ParentID column exists, the value is
                // non-empty, a match is found in the CnMain table and the version is not Basic;
                // otherwise ParentID and ParentDescr keep their defaults.
                if (subjectTable.Columns.Contains("ParentID") && !string.IsNullOrEmpty(row["ParentID"].ToString()))
                {
                    // The DataTable filter converts the quoted text to a Guid so it compares
                    // against the Guid-typed SubjectID column.
                    DataRow[] nds = subjTb.Select("SubjectID=Convert('" + PubFuncs.ToGuid(row["ParentID"])+ "','System.Guid')");
                    if (nds.Length > 0 && FullFunction != AppVersion.Basic)
                    {
                        node.ParentID = PubFuncs.ToGuid(nds[0]["SubjectID"]);
                        node.ParentDescr = nds[0]["Descr"].ToString();
                    }
                } 
                tvSubject.DataNodes.Add(node);
            }
            // SetCurrentNode ignores an id that is no longer in the tree, which leaves
            // SelectedNode null and sends control to the fallback below.
            if (selPaper != "") SetCurrentNode(tvSubject, selPaper);
            if (tvSubject.SelectedNode == null)
            {
                // Indexing Nodes[0] throws when the tree is empty; the catch treats that as "no
                // paper selected".
                try
                {
                    tvSubject.Root.Nodes[0].IsSelected = true;
                }
                catch
                {
                    PublicVars.CurPaper = "";
                }
            }

        }

        /// <summary>
        /// Same rebuild pattern as InitSubList, but reads the Exam table from CnMain. An empty list
        /// clears both CurExam and CurPaper, because no subject can be current without an exam.
        /// </summary>
        private void InitExamList()
        {
            var examTable = DbConnect.Select("Select * From Exam Order by ExamNbr", DbConnect.CnMain);

            var selExam = PublicVars.CurExamID;
            tvExam.DataNodes.Clear();
            foreach (DataRow row in examTable.Rows)
            {
                var node = new ExamNode();
                node.Id = PubFuncs.ToGuid(row["ExamID"].ToString());
                node.Nbr = row["ExamNbr"].ToString();
                node.Descr = row["Descr"].ToString();
                tvExam.DataNodes.Add(node);
            }
            if (selExam != "") SetCurrentNode(tvExam, selExam);
            if (tvExam.SelectedNode == null)
            {
                try
                {
                    tvExam.Root.Nodes[0].IsSelected = true;
                }
                catch
                {
                    PublicVars.CurExam = "";
                    PublicVars.CurPaper = "";
                }
            }            
        }
        
        /// <summary>
        /// The order matters. The licence check runs first, then InitExamList, which selects an
        /// exam. tvSubject_SelectionChanged is then called directly so the labels and buttons match
        /// whatever subject is now selected. Menu visibility is set after that.
        /// </summary>
        private void MainFormMix_Load(object sender, EventArgs e)
        {    
            // Kiểm tra bản quyền
            if (FullFunction != AppVersion.Basic) {                
                // A result above 0 means valid. A result of -1 shows a message and exits. A result
                // of 0 leads to a second check with a different product code. A result of 0 or
                // below also starts a recheck timer.
                var kVal = KeyManager.ValidateK(Properties.Resources.mctest, "MCBANKPACK");                
                if (kVal <= 0) 
                {
                    // System.Timers.Timer raises Elapsed on a thread-pool thread every 30000 ms
                    // (30 s). The handler only rewrites Scanner.PubVars.UseSD, and the line after
                    // the timer sets it once immediately.
                    var t = new System.Timers.Timer();
                    t.Enabled = true;
                    t.Interval = 30000;
                    t.Elapsed += (a, b) =>
                    {
                        Scanner.PubVars.UseSD = PSecure.ValidateK("MCBANKPACK", Properties.Resources.mctest) > 0;
                    };
                    t.Start();
                    Scanner.PubVars.UseSD = PSecure.ValidateK("MCBANKPACK", Properties.Resources.mctest) > 0;
                }
                // Application.Exit returns to this method, so the rest of Load still runs until
                // the message loop ends.
                if (kVal == -1)
                {
                    MsgBox.Show("Key đã bị xóa.");
                    Application.Exit();
                }
                // Only a plain 0 from the first code tries the second one. From here on, kVal
                // holds the second result.
                if (kVal == 0)
                {
                    kVal = KeyManager.ValidateK(Properties.Resources.mctest, "MCBANKPACKWEB");                    
                    if (kVal <= 0)
                    {
                        var t = new System.Timers.Timer();
                        t.Enabled = true;
                        t.Interval = 30000;
                        t.Elapsed += (a, b) =>
                        {
                            Scanner.PubVars.UseSD = PSecure.ValidateK("MCBANKPACKWEB", Properties.Resources.mctest) > 0;
                        };
                        t.Start();
                        Scanner.PubVars.UseSD = PSecure.ValidateK("MCBANKPACKWEB", Properties.Resources.mctest) > 0;
                    }
                    if (kVal == -1)
                    {
                        MsgBox.Show("Key đã bị xóa.");
                        Application.Exit();
                    }
                }
                // IsValid reflects whichever code was checked last. The title marker is added only
                // when neither that key nor the timer-driven UseSD flag is set.
                Scanner.PubVars.IsValid = kVal > 0;
                if (!Scanner.PubVars.IsValid && !Scanner.PubVars.UseSD)
                {
                    Text += "*****Bản Chạy Thử*****";
                }
            }
            made.ToolTipProvider = new PaperToolTipProvider();
            
            Program.StartWait(this);
            popupSys.Renderer = new PmtMenuRenderer();

            var selEx = PublicVars.CurExamID;
            var selPp = PublicVars.CurPaperID;

            InitExamList();

            // Called with null arguments because the handler reads only the trees, not sender or
            // e.
            tvSubject_SelectionChanged(null, null);

            // The separator appears in every version except Basic. The scanner, task and marker
            // entries, both in the menu and as buttons, appear only in McTestLite.
            mnuFull1.Visible = FullFunction != AppVersion.Basic;
            mnuSubScanner.Visible = FullFunction == AppVersion.McTestLite;
            mnuFull2.Visible = FullFunction == AppVersion.McTestLite;
            mnuSubTask.Visible = FullFunction == AppVersion.McTestLite;
            mnuFull3.Visible = FullFunction == AppVersion.McTestLite;
            mnuSubMarker.Visible = FullFunction == AppVersion.McTestLite;

            bnScanner.Visible = FullFunction == AppVersion.McTestLite;
            bnEditTask.Visible = FullFunction == AppVersion.McTestLite;
            bnScore.Visible = FullFunction == AppVersion.McTestLite;
            // The online configuration submenu and its two separators are hidden in every version.
            mnuOnline.Visible = false ;
            mnuSepOnline1.Visible = false ;
            mnuSepOnline2.Visible = false;
            
            bnSubjectList.Visible = FullFunction != AppVersion.Basic;

            // Column 3 is bound to ParentDescr through tenmon; a width of 0 hides it in every
            // version except Basic.
            if (FullFunction != AppVersion.Basic)
                tvSubject.Columns[3].Width = 0;
            // Common parameters must be loaded before PublicVars.msgTitle is copied into MsgBox.
            // StopWait closes the wait display started above.
            Common.LoadCommonParams();
            MsgBox.csTitle = PublicVars.msgTitle;
            Program.StopWait();            
        }

        #region Subject Functions
      
        /// <summary>
        /// Lock check for subject deletion; the column name is passed through so CheckDelete
        /// filters SwapPaper on SubjectID.
        /// </summary>
        private bool CheckSubjDel()
        {
            return CheckDelete("SubjectID");
        }
        
        #endregion

        /// <summary>
        /// Returns false only when a selected non-SAMPLE subject has a SwapPaper row marked as
        /// locked. A subject with no SwapPaper row is skipped, so every selected subject is checked.
        /// </summary>
        private bool CheckDelete(string idName)
        {          
            foreach (var node in tvSubject.SelectedNodes)
            {
                // Subjects numbered SAMPLE never block deletion.
                if ((node.Tag as SubjectNode).Nbr != "SAMPLE")
                {
                    // Only the first matching row is examined. Its LockedYN text is compared with
                    // true.ToString(), which is "True", so a locked value stored as a boolean
                    // reads "True" and stops the check.
                    var tb = DbConnect.Select("Select LockedYN From SwapPaper Where " + idName + "=" +
                        PubFuncs.ToGuid((node.Tag as Node).Id));

                    if (tb.Rows.Count == 0) continue;
                    else if (tb.Rows[0]["LockedYN"].ToString() == true.ToString()) return false;
                }
            }
            return true;            
        }        

        /// <summary>
        /// Ends the whole application, not just this form.
        /// </summary>
        private void bnQuit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// The about form is chosen by version: McTestLite gets the scanner's About and McMix gets
        /// AboutMix. Any other value leaves f null when it is handed to ShowForm.
        /// </summary>
        private void bnAbout_Click(object sender, EventArgs e)
        {
            Form f = null;
            if (FullFunction == AppVersion.McTestLite) 
            {
              f = new SelvaRa.Scanner.About();
            }
            else if (FullFunction == AppVersion.McMix) 
            {
                f = new AboutMix();
            }
            ShowForm(f);
        }

        private void bnHelp_Click(object sender, EventArgs e)
        {
            // The viewer executable and the manual are both expected in CurDir. FullFunction is
            // compared with 0 to pick between the two manuals.
            var path = PublicVars.CurDir+"\\SumatraPDF.exe";
            var arg = PublicVars.CurDir + "\\";
            arg += FullFunction != 0 ? "huongdan_McTestLite.pdf" : "HuongDan_mcMIX.pdf";
            // The executable is checked first, then the PDF. Only the first missing file is
            // reported.
            if (!File.Exists(path))
            {
                MsgBox.Show("Không tìm thấy file: " + path);
            }
            else if (!File.Exists(arg))
            {
                MsgBox.Show("Không tìm thấy file: " + arg);
            }
            else
            {
                System.Diagnostics.Process pdfview = new System.Diagnostics.Process();
                pdfview.StartInfo.FileName = path;
                // The document path is quoted so that a folder with spaces reaches the viewer as a
                // single argument.
                pdfview.StartInfo.Arguments = "\"" + arg + "\"";
                pdfview.Start();
            }
        }

        /// <summary>
        /// Turns the exam delete, edit and pack controls on or off together;
        /// tvExam_SelectionChanged then overrides the edit controls by selection count.
        /// </summary>
        private void EnableExam(bool val)
        {
            bnExamDelete.Enabled = val;
            bnExamEdit.Enabled = val;
            mnuExamDelete.Enabled = val;
            mnuExamEdit.Enabled = val;             
            mnuPack.Enabled = val;
        }

        /// <summary>
        /// Publishes the selected exam's Nbr, or "" when none is selected, then rebuilds the
        /// subject tree for it. This runs both from the tree event and when called directly by
        /// Load's flow and by RestoreSampleExam.
        /// </summary>
        private void tvExam_SelectionChanged(object sender, EventArgs e)
        {
            var val = "";
            if (tvExam.SelectedDataNode == null)
            {
                lblExam.Text = "(Chưa chọn)";
            }
            else
            {
                val = (tvExam.SelectedDataNode as ExamNode).Nbr;                
                lblExam.Text = (tvExam.SelectedDataNode as ExamNode).Descr;
            }
            PublicVars.CurExam = val;
            // Cleared first so a failed or multiple exam selection never shows subjects left over
            // from the previous exam.
            tvSubject.DataNodes.Clear();
            if (val != "")
            {
                // Reset after CurExam is updated so the connection follows the newly selected
                // exam.
                DbConnect.ResetConnecttion();
                if (DbConnect.Connection == null) // Không mở được data.dat
                {
                    // For a non-SAMPLE exam whose data cannot be opened, its Exam row is removed
                    // without asking and the handler stops.
                    if ((tvExam.SelectedDataNode as ExamNode).Nbr != "SAMPLE")
                    {
                        MsgBox.Show("Kỳ thi không có.", PublicVars.msgTitle);
                        DeleteExam(false);
                        return;
                    }
                    else 
                    {
                        // For SAMPLE, the user is asked to restore. RestoreSampleExam calls this
                        // handler again itself; if nothing is selected afterwards, the exam is
                        // deleted. Otherwise the connection is reset once more to pick up the
                        // copied data.
                        RestoreSampleExam(true);
                        if (tvExam.SelectedDataNode == null)
                        { 
                            DeleteExam(false); 
                        }
                        else
                        {
                            DbConnect.ResetConnecttion();
                        }
                    }
                }

                // Subjects are listed only for exactly one selected exam; a multi-selection leaves
                // the right tree empty.
                if (tvExam.SelectedNodes.Count == 1)
                    InitSubList();
                else tvSubject.DataNodes.Clear();

                // Makes sure a subject is selected whenever any exist, so CurPaper is never left
                // empty while rows are shown.
                if (tvSubject.DataNodes.Count > 0 &&
                    tvSubject.SelectedDataNode == null)
                {
                    tvSubject.Root.Nodes[0].IsSelected = true;
                }
                EnableExam(true);
            }
            else
            {
                EnableExam(false);
            }
            // Editing an exam and adding a subject both need exactly one exam, which overrides
            // what EnableExam(true) set.
            mnuExamEdit.Enabled = tvExam.SelectedNodes.Count == 1;
            bnExamEdit.Enabled = tvExam.SelectedNodes.Count == 1;
            bnSubAdd.Enabled = tvExam.SelectedNodes.Count == 1;
            mnuSubAdd.Enabled = tvExam.SelectedNodes.Count == 1;
        }

        /// <summary>
        /// Publishes CurPaper and the parent id and description used by the opened forms, then
        /// enables each action by selection size. Delete accepts one or more subjects; every other
        /// action needs exactly one.
        /// </summary>
        private void tvSubject_SelectionChanged(object sender, EventArgs e)
        {
            var val = "";
            if (tvSubject.SelectedDataNode == null)
            {
                lblSubject.Text = "(Chưa chọn)";
            }
            else
            {
                val = (tvSubject.SelectedDataNode as SubjectNode).Nbr;
                // The label shows the description upper-cased; CurPaper holds the Nbr, not the
                // description.
                lblSubject.Text = (tvSubject.SelectedDataNode as SubjectNode).Descr.ToUpper();
            }
            PublicVars.CurPaper = val;
            if (val != "")
            {
                // Parent fields are copied only when a subject is selected; otherwise both are
                // reset to "".
                PublicVars.SubParentID = (tvSubject.SelectedDataNode as SubjectNode).ParentID;
                PublicVars.SubParentDescr = (tvSubject.SelectedDataNode as SubjectNode).ParentDescr;
            }
            else
            {
                PublicVars.SubParentID = "";
                PublicVars.SubParentDescr = "";
            }
            mnuSubAdd.Enabled = tvExam.SelectedNodes.Count == 1;
            mnuQSyn.Enabled = tvSubject.SelectedNodes.Count == 1;
            bnSubAdd.Enabled = tvExam.SelectedNodes.Count == 1;
            mnuSubEdit.Enabled = tvSubject.SelectedNodes.Count == 1;
            bnSubEdit.Enabled = tvSubject.SelectedNodes.Count == 1;
            bnSubDelete.Enabled = tvSubject.SelectedNodes.Count >= 1;
            mnuSubDelete.Enabled = tvSubject.SelectedNodes.Count >= 1;
            mnuSubPaper.Enabled = tvSubject.SelectedNodes.Count == 1;
            bnBank.Enabled = tvSubject.SelectedNodes.Count == 1;
            mnuSubScanner.Enabled = tvSubject.SelectedNodes.Count == 1;
            bnScanner.Enabled = tvSubject.SelectedNodes.Count == 1;
            mnuSubTask.Enabled = tvSubject.SelectedNodes.Count == 1;
            bnEditTask.Enabled = tvSubject.SelectedNodes.Count == 1;
            mnuSubMarker.Enabled = tvSubject.SelectedNodes.Count == 1;
            bnScore.Enabled = tvSubject.SelectedNodes.Count == 1;
        }

        /// <summary>
        /// Selects the node whose id matches. A missing id makes FindNodeAdv return nothing, and
        /// the exception is swallowed, so callers detect failure by checking SelectedNode.
        /// </summary>
        private void SetCurrentNode(PmtTree tree, string id)
        {
            try
            {
                tree.FindNodeAdv(id).IsSelected = true;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens EExam with no ExamID as a new-record dialog; only a Yes result reloads the exam
        /// list.
        /// </summary>
        private void bnExamAdd_Click(object sender, EventArgs e)
        {
            var f = new EExam();
            var rs = ShowForm(f);
            if (rs == DialogResult.Yes)
            {
                InitExamList();
            }
        }

        /// <summary>
        /// Also reached by double-clicking an exam. It reads SelectedDataNode.Id, so a node must be
        /// selected.
        /// </summary>
        private void bnExamEdit_Click(object sender, EventArgs e)
        {
            var f = new EExam();
            f.ExamID = tvExam.SelectedDataNode.Id;
            var rs = ShowForm(f);
            if (rs == DialogResult.Yes)
            {
                InitExamList();
            }            
        }

        /// <summary>
        /// Deletes the Exam rows of every selected exam, then clears CurExam and CurPaper and
        /// reloads the list. If any selected exam is SAMPLE, the whole call stops before asking.
        /// ask is false when tvExam_SelectionChanged finds the exam's data missing.
        /// </summary>
        private void DeleteExam(bool ask)
        {
            if (tvExam.SelectedDataNode == null) return;
            foreach (var node in tvExam.SelectedNodes)
            {
                if ((node.Tag as ExamNode).Nbr == "SAMPLE")
                {
                    MsgBox.Show("Không được hủy kỳ thi SAMPLE!", PublicVars.msgTitle);
                    return;
                }
            }
            if (ask)
            {
                var rs = MsgBox.Show("Hủy " + (tvExam.SelectedNodes.Count > 1 ? "các " : "") + "kỳ thi được chọn?",
                    PublicVars.msgTitle, MsgBoxButton.YesNo, MsgBoxIcon.Question);
                if (rs != DialogResult.Yes) return;
            }
            foreach (var node in tvExam.SelectedNodes)
            {
                if ((node.Tag as ExamNode).Nbr != "SAMPLE")
                {
                    DbConnect.ExecSql("Delete From Exam Where ExamID=" + PubFuncs.ToGuid((node.Tag as ExamNode).Id),
                    DbConnect.CnMain);
                }
            }
            PublicVars.CurExam = "";
            PublicVars.CurPaper = "";
            InitExamList();            
        }

        private void bnExamDelete_Click(object sender, EventArgs e)
        {
            DeleteExam(true);   
        }

        #region Subject        

        /// <summary>
        /// StdPaper opened without a SubjectID; the subject tree is reloaded only on Yes.
        /// </summary>
        private void bnSubAdd_Click(object sender, EventArgs e)
        {
            var f = new StdPaper();
            var rs = ShowForm(f);            
            if (rs == DialogResult.Yes)
            {
                InitSubList();
            }
        }

        /// <summary>
        /// A SubjectNode opens StdPaper for that subject. Any other node type opens ClassEditor
        /// with its parent's id as SubjID and its own id as ClassID.
        /// </summary>
        private void bnSubEdit_Click(object sender, EventArgs e)
        {
            Form f;
            if (tvSubject.SelectedDataNode is SubjectNode)
            {
                f = new StdPaper();
                (f as StdPaper).SubjectID = tvSubject.SelectedDataNode.Id;
            }
            else
            {
                f = new ClassEditor();
                (f as ClassEditor).SubjID = tvSubject.SelectedDataNode.Parent.Id;
                (f as ClassEditor).ClassID = tvSubject.SelectedDataNode.Id;
            }
            var rs = ShowForm(f);
            if (rs == DialogResult.Yes)
            {
                InitSubList();
            }
        }

        /// <summary>
        /// Removes one subject and its dependent rows from the current exam's database, then
        /// deletes its files.
        /// </summary>
        private void DeleteSubject(SubjectNode node)
        {
            DbConnect.ExecSql("Delete From Subject Where SubjectID=" +
                    PubFuncs.ToGuid(node.Id));
            // SwapPaperQuestion must be cleared before Question, because the subquery reads
            // Question to find the ids to remove.
            DbConnect.ExecSql("Delete From SwapPaperQuestion Where QuestionID in "
                    + "(Select QuestionID From Question Where SubjectID=" + PubFuncs.ToGuid(node.Id) + ")");
            DbConnect.ExecSql("Delete From Question Where SubjectID=" + PubFuncs.ToGuid(node.Id));
            DbConnect.ExecSql("Delete From SwapPaper Where SubjectID=" + PubFuncs.ToGuid(node.Id));
            DbConnect.ExecSql("Delete From SamplePaperGroup Where PaperID=" + PubFuncs.ToGuid(node.Id));
            // dethi and hoanvi rows are keyed by the subject's Nbr, passed as an OleDb parameter,
            // rather than by its Guid.
            DbConnect.ExecSql("Delete From dethi Where mamon=?", new[] { new OleDbParameter("@mamon", node.Nbr) });
            DbConnect.ExecSql("Delete From hoanvi Where mamon=?", new[] { new OleDbParameter("@mamon", node.Nbr) });

            var path = PublicVars.CurDir + "\\data\\"
                 + PublicVars.CurExam;
            // Matches files named after the exam and subject; for exam E1 and subject M01 the
            // pattern is E1_M01_*.*, searched in data\E1.
            var patt = PublicVars.CurExam + "_"+ node.Nbr + "_*.*";
            
            // Directory.GetFiles throws if the exam folder does not exist. A file that cannot be
            // deleted is skipped silently.
            var files = Directory.GetFiles(path, patt);
            foreach (var f in files)
            {
                try
                {
                    File.Delete(f);
                }
                catch
                {
                }
            }
        }

        private void bnSubDelete_Click(object sender, EventArgs e)
        {
            if (tvSubject.SelectedDataNode == null) return;
            // Refuses the whole delete if any selected subject is locked, before asking for
            // confirmation.
            if (!CheckSubjDel())
            {
                MsgBox.Show("Môn thi đã bị khóa, cần mở khóa trước khi hủy!", PublicVars.msgTitle);
                return;
            }

            var s = tvSubject.SelectedNodes.Count > 1 ? "các " : "";
            var rs = MsgBox.Show("Hủy " + s + "môn thi đã chọn?",
                PublicVars.msgTitle, MsgBoxButton.YesNo);
            if (rs != DialogResult.Yes) return;

            foreach (var node in tvSubject.SelectedNodes)
            {
                DeleteSubject(node.Tag as SubjectNode);
            }
            // CurPaper is cleared so InitSubList falls back to selecting the first remaining
            // subject.
            PublicVars.CurPaper = "";
            InitSubList();            
        }

        /// <summary>
        /// After SBank closes, the selected row's real question count is refreshed from
        /// PublicVars.RealNumOfQuests. The catch covers the case where no subject is selected.
        /// </summary>
        private void bnBank_Click(object sender, EventArgs e)
        {
            var f = new SelvaRa.Question.SBank();
            ShowForm(f);
            try
            {
                (tvSubject.SelectedDataNode as SubjectNode).RealNumOfQuests = 
                    PublicVars.RealNumOfQuests.ToString();
            }
            catch
            {
            }
        }

        #endregion

        /// <summary>
        /// Edit is offered only for a single exam; with no selection the item keeps its previous
        /// state.
        /// </summary>
        private void popupExam_Opening(object sender, CancelEventArgs e)
        {
            if (tvExam.SelectedNode != null)
            {
                mnuExamEdit.Enabled = tvExam.SelectedNodes.Count == 1;
            }
        }

        private void popupSubject_Opening(object sender, CancelEventArgs e)
        {
            mnuSubEdit.Enabled = tvSubject.SelectedNodes.Count == 1;
        }

        /// <summary>
        /// Copies the demo data into DataDir\SAMPLE\Data.dat and selects the exam with the fixed id
        /// below. Only an explicit No cancels. Any copy failure shows a message and leaves the
        /// selection unchanged.
        /// </summary>
        private void RestoreSampleExam(bool ask)
        {
            if (ask)
            {
                var rs = MsgBox.Show("Phục hồi lại dữ liệu demo. Tiếp tục?", PublicVars.msgTitle,
                MsgBoxButton.YesNo, MsgBoxIcon.Question);
                if (rs == DialogResult.No) return;
            }
            if (!Directory.Exists(PublicVars.DataDir + "\\Sample"))
            {
                Directory.CreateDirectory(PublicVars.DataDir + "\\SAMPLE");
            }
            try
            {
                DbConnect.CopySampleData(PublicVars.DataDir + "\\SAMPLE\\Data.dat");
            }
            catch
            {
                MsgBox.Show("Không tạo được file " + PublicVars.DataDir + "\\SAMPLE\\Data.dat\nKiểm tra quền ghi trên thư mục!",
                   PublicVars.msgTitle);
                return;
            }

            tvExam.ClearSelection();
            // The id is lower-cased before being stored and passed to FindNodeAdv.
            PublicVars.CurExamID = "{606C050C-3891-4CE3-9DA9-AC6D3C4CC53C}".ToLower();
            SetCurrentNode(tvExam, PublicVars.CurExamID);

            // Called directly so the subject tree and the connection reload from the copied data.
            tvExam_SelectionChanged(null, null);

            Refresh();
            MsgBox.Show("Đã phục hồi xong!", PublicVars.msgTitle);
        }

        /// <summary>
        /// After a restore, the selection handler runs again when the single selected exam is
        /// SAMPLE, so its subject list reflects the restored data.
        /// </summary>
        private void mnuExamRestore_Click(object sender, EventArgs e)
        {
            RestoreSampleExam(true);
            if (tvExam.SelectedNodes.Count == 1)
            {
                if ((tvExam.SelectedDataNode as ExamNode).Nbr == "SAMPLE")
                    tvExam_SelectionChanged(null, null);
            }
        }

        private void bnTemplate_Click(object sender, EventArgs e)
        {
            var f = new THFFMain();
            ShowForm(f);
        }

        /// <summary>
        /// Shared by both trees; the sender decides whether exams or subjects are deleted, and each
        /// path keeps its own confirmation.
        /// </summary>
        private void tvExam_DeleteKeyDown(object sender, EventArgs e)
        {
            if (sender.Equals(tvExam)) bnExamDelete_Click(null, null);
            else bnSubDelete_Click(null, null);
        }

        /// <summary>
        /// Keeps each header label as wide as the tree under it after the splitter moves.
        /// </summary>
        private void splitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
        {
            lblExam.Width = tvExam.Width;
            lblSubject.Width=tvSubject.Width;
        }

        /// <summary>
        /// Double-click acts as the Edit button.
        /// </summary>
        private void tvExam_NodeMouseDoubleClick(object sender, TreeNodeAdvMouseEventArgs e)
        {
            bnExamEdit_Click(null, null);
        }

        /// <summary>
        /// Double-click acts as the subject Edit button, including the StdPaper or ClassEditor
        /// choice.
        /// </summary>
        private void tvSubject_NodeMouseDoubleClick(object sender, TreeNodeAdvMouseEventArgs e)
        {
            bnSubEdit_Click(null, null);
        }

        /// <summary>
        /// Runs EExam.Pack once per selected exam Nbr. The message reports the selection count, for
        /// example 3 for three selected exams, and appears only when at least one exam is selected.
        /// </summary>
        private void mnuPack_Click(object sender, EventArgs e)
        {
            foreach (var n in tvExam.SelectedNodes)
            {
                var node = n.Tag as ExamNode;
                EExam.Pack(node.Nbr);
            }
            if (tvExam.SelectedNodes.Count > 0)
            {
                MsgBox.Show(String.Format("Đã tối ưu xong {0} file dữ liệu.",
                    tvExam.SelectedNodes.Count), PublicVars.msgTitle);
            }
        }

        /// <summary>
        /// Places the menu above the button. With Height 26 the offset is 26 + 26 + 13 = 65 px
        /// above its top, measured from the form's Left and Top.
        /// </summary>
        private void bnSys_Click(object sender, EventArgs e)
        {
            popupSys.Show(Left + bnSys.Left,
                Top + bnSys.Top - bnSys.Height - bnSys.Height - bnSys.Height / 2);
        }

        /// <summary>
        /// Opened modally with ShowDialog(this) rather than ShowForm; it works on the exam and
        /// paper set in PublicVars.
        /// </summary>
        private void bnScanner_Click(object sender, EventArgs e)
        {
            var f = new SelvaRa.Scanner.MainForm();
            f.ShowDialog(this);
        }

        /// <summary>
        /// Also opened with ShowDialog(this); the subject list is not reloaded afterwards.
        /// </summary>
        private void bnEditTask_Click(object sender, EventArgs e)
        {
            var f = new TaskList();
            f.ShowDialog(this);            
        }

        /// <summary>
        /// ShowForm's result is ignored, so nothing on this form is refreshed after marking.
        /// </summary>
        private void bnScore_Click(object sender, EventArgs e)
        {
            var f = new MakeScore();
            ShowForm(f);
        }

        /// <summary>
        /// Opened from the subject menu, which enables it only for a single selected subject.
        /// </summary>
        private void mnuQBank_Click(object sender, EventArgs e)
        {
            var f = new SelvaRa.QBank.QSyn();
            ShowForm(f);
        }

        /// <summary>
        /// Shown only outside Basic; the exam and subject trees are not reloaded after it closes.
        /// </summary>
        private void bnSubjectList_Click(object sender, EventArgs e)
        {
            var f = new SubjectList();
            ShowForm(f);
        }

        /// <summary>
        /// Reached through the online submenu, which Load always hides.
        /// </summary>
        private void mnuStudent_Click(object sender, EventArgs e)
        {
            var f = new SelvaRa.Online.Students();
            ShowForm(f);
        }

        /// <summary>
        /// Also under the hidden online submenu; opened through ShowForm like the other editors.
        /// </summary>
        private void mnuSetting_Click(object sender, EventArgs e)
        {
            var f = new SelvaRa.Online.Settings();
            ShowForm(f);
        }
    }

}
