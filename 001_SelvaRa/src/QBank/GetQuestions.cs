/*
 * Lets the user pick the questions of one exam paper: tvLeft lists candidate questions from the
 * bank for the parent subject, and tvMain holds the chosen ones, seeded at load from the tree
 * passed to the constructor. Questions move between the trees by double-click, context menu or
 * drag and drop, and every move reassigns ChoosedQuestion from PubFuncs.ReOrderQuest(tvMain),
 * which refreshes the count label, the auto-select button and HasModified. AutoSelect draws random
 * questions per matrix row until each quota is met. RunCmdDefault writes tvMain into the paper
 * through DbConnect.Connection, adjusts usage counts in the bank through DbConnect.CnMain, and
 * deletes questions that were on the paper at load but are no longer chosen. The Load handler must
 * run first, because it fills QuestionList, MasterFilterStr and tbNbr, which the other methods
 * read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;



using DocHelper;

using PmtSoft.Windows.Forms;
using System.Collections.ObjectModel;
using Aga.Controls.Tree;
using SelvaRa.Question;

namespace SelvaRa.QBank
{
    /// <summary>
    /// Form để chọn các câu hỏi trả lời cho bài thi.
    /// </summary>
    public class GetQuestions : FormBase
    {
        /// <summary>
        /// Base query for the candidate list; the "Where 1=1" lets any condition be appended with a
        /// leading " And". bnUnFilter_Click restores it as is.
        /// </summary>
        const string DfltStr = "Select * From vQQuestionListBrief Where 1=1";

        #region Khai Báo
        /// <summary>
        /// Suffix appended to MasterFilterStr by the filter and unfilter handlers, only when it is
        /// non-empty and the filter text has no "SubjectID=" clause yet.
        /// </summary>
        private string FilterSubjID = "";
        /// <summary>
        /// SQL of the current candidate list. InitList rebuilds it for the parent subject, the
        /// filter dialog or DfltStr replace it, LoadPageSql adds the ordering, and LoadPage and
        /// InitList wrap it as a subquery for counts and numbers.
        /// </summary>
        private string MasterFilterStr;

        

        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.NumericUpDown nPageSize;
        private System.Windows.Forms.NumericUpDown nPage;
        private System.Windows.Forms.Label label14;
        private PmtComboBox cboSubject;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Right-hand tree holding the questions chosen for the paper; its nodes are what
        /// SaveQuestions writes.
        /// </summary>
        public PmtTree tvMain;
        private Aga.Controls.Tree.NodeControls.NodeTextBox lNbrNode;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox3;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox4;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox6;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox7;
        /// <summary>
        /// Left-hand tree of candidate questions not yet chosen.
        /// </summary>
        public PmtTree tvLeft;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox1;
        private Aga.Controls.Tree.NodeControls.NodeTextBox rNbrNode;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox10;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox11;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox13;
        private PmtCheckBox chkShowAll;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblSeleted;
        private System.Windows.Forms.Label lblQuestions;
        protected PmtMenuButton bnUnFilter;
        protected PmtMenuButton bnFilter;
        protected PmtMenuButton bnMove;
        protected PmtMenuButton bnPageView;
        protected PmtMenuButton bnAutoSelect;
        private System.Windows.Forms.ContextMenuStrip popMain;
        private System.Windows.Forms.ToolStripMenuItem mnuRemove;
        private System.Windows.Forms.ContextMenuStrip popLeft;
        private System.Windows.Forms.ToolStripMenuItem mnuSelect;
        private System.Windows.Forms.Label lblSubject;

        /// <summary>
        /// Sorted QuestionNbr values of the current list, filled by InitList; FindQuestion searches
        /// it and turns a row's position into a page number.
        /// </summary>
        private DataTable tbNbr = null;
        /// <summary>
        /// Paper tree supplied by the caller; LoadPaper copies it into tvMain once at load and it
        /// is not changed here.
        /// </summary>
        private PmtTree qTree = null;
        /// <summary>
        /// IDs of the paper's non-child questions as they stood at load. SaveQuestions removes
        /// every ID it saves, so after a save the keys left are the questions dropped from the
        /// paper, which RunCmdDefault then deletes.
        /// </summary>
        private Hashtable QuestionList = null;

        /// <summary>
        /// Set by every assignment of ChoosedQuestion, including the one in the Load handler, so it
        /// is already true once the form has loaded.
        /// </summary>
        public bool HasModified = false;

        #endregion

        /// <summary>
        /// Only builds the controls and keeps the tree; nothing is read from it until the Load
        /// event.
        /// </summary>
        public GetQuestions(PmtTree tree)
        {
            InitializeComponent();
            qTree = tree;
        }

        /// <summary>
        /// Recursively copies a node collection into tvMain as new node objects, so tvMain can be
        /// reordered without touching qTree. Question nodes go under main when given, else at the
        /// root, and their children are copied under the new node. Every other node is read as a
        /// GroupNode, placed at tvMain's root with the current paper ID, and its children are
        /// copied under it.
        /// </summary>
        private void LoadPaper(Collection<Node> nodes, Node main)
        {
            if (qTree != null)
            {
                TreeHelper.QuestionNode qn;
                TreeHelper.GroupNode gn;
                foreach (Node n in nodes)
                {
                    if (n is TreeHelper.QuestionNode)
                    {
                        qn = new SelvaRa.TreeHelper.QuestionNode(n.Id);
                        qn.Nbr = (n as SelvaRa.TreeHelper.QuestionNode).Nbr;
                        qn.OrderNo = (n as SelvaRa.TreeHelper.QuestionNode).OrderNo;
                        qn.QuestionType = (n as SelvaRa.TreeHelper.QuestionNode).QuestionType;
                        qn.TheAnswer = (n as SelvaRa.TreeHelper.QuestionNode).TheAnswer;
                        qn.QClass = (n as SelvaRa.TreeHelper.QuestionNode).QClass;
                        qn.ClassID = (n as SelvaRa.TreeHelper.QuestionNode).ClassID;
                        qn.DiffID = (n as SelvaRa.TreeHelper.QuestionNode).DiffID;
                        qn.MentalID = (n as SelvaRa.TreeHelper.QuestionNode).MentalID;
                        qn.Diff = (n as SelvaRa.TreeHelper.QuestionNode).Diff;
                        // The Tag carries DbConnect.Connection, the connection that RunCmdDefault
                        // also uses for writing the paper.
                        qn.Tag = DbConnect.Connection;
                        if (main != null)
                            main.Nodes.Add(qn);
                        else
                            tvMain.DataNodes.Add(qn);

                        LoadPaper(n.Nodes, qn);
                    }
                    else
                    {
                        gn = new SelvaRa.TreeHelper.GroupNode();
                        gn.Id = n.Id;
                        gn.Nbr = (n as SelvaRa.TreeHelper.GroupNode).Nbr;
                        gn.PaperID = PublicVars.CurPaperID;
                        tvMain.DataNodes.Add(gn);

                        LoadPaper(n.Nodes, gn);
                    }
                }
            }
        }


        /// <summary>
        /// Records which tree last got a mouse press: 1 for tvLeft, 2 for tvMain. tvLeft_DragOver
        /// reads it to accept only drags that began in tvMain.
        /// </summary>
        int treeNumber = 1;        //1. Left, 2. Right

        #region ChooseQuestion_Load
        /// <summary>
        /// Switches tooltips to the bank connection, records the paper's current questions, copies
        /// the paper tree, shows the required count, fills the candidate list and sets the chosen
        /// count. A failure inside InitList is swallowed, so the form still opens with an empty
        /// left tree.
        /// </summary>
        private void ChooseQuestion_Load(object sender, System.EventArgs e)
        {
            SelvaRa.TreeHelper.ToolTipProvider.conn = DbConnect.CnMain;
            
            // ChildYN<>true leaves child questions out, so QuestionList holds only top-level and
            // group-level questions of the paper.
            DataTable tbl = DbConnect.Select("Select QuestionID From Question " +
                "Where SubjectID=" + PublicVars.CurPaperID + " And ChildYN<>true");
            QuestionList = PubFuncs.GetIdList(tbl, "QuestionID");

            LoadPaper(qTree.DataNodes, null);
            lblQuestions.Text = PublicVars.NumOfQuests.ToString();

            try
            {
                InitList(true, 1, PublicVars.MaxQuestion);
            }
            catch
            {
            }

            // First count of chosen questions; this also enables or disables bnAutoSelect against
            // the required number.
            ChoosedQuestion = PubFuncs.ReOrderQuest(tvMain);

            lNbrNode.ToolTipProvider = new SelvaRa.TreeHelper.ToolTipProvider();
            rNbrNode.ToolTipProvider = new SelvaRa.TreeHelper.ToolTipProvider();

            lblSubject.Text = PublicVars.SubParentDescr.ToUpper();
        }
        #endregion

        #region InitList
        /// <summary>
        /// Clears tvLeft and rebuilds MasterFilterStr for the parent subject, which replaces any
        /// condition set through the filter dialog. It reloads tbNbr for searching, then adds each
        /// row of the sorted list whose QuestionID is not already a node of tvMain, so after a
        /// reload a question never appears in both trees.
        /// </summary>
        private void InitList(bool ShowAll, int idx, int size)
        {
            tvLeft.DataNodes.Clear();
            string showAll = "";
            MasterFilterStr = "Select * From vQQuestionListBrief Where 1=1 And OSubjectID=" + PublicVars.SubParentID + showAll;

            
            tbNbr = DbConnect.Select("Select QuestionNbr From (" + MasterFilterStr + ") a Order By QuestionNbr");
            
            int no = tbNbr.Rows.Count;

            
            DataTable source;
            source = DbConnect.Select(LoadPageSql(1, PublicVars.MaxQuestion), DbConnect.CnMain);

            foreach ( DataRow row in source.Rows)
            {
                if (tvMain.FindNode(row["QuestionID"].ToString()) == null)
                    TreeHelper.QuestionHelper.AddQuestNodeFull(tvLeft, null, row, null);
            }
        }
        #endregion

        /// <summary>
        /// Appends the ordering by QuestionNbr to the current MasterFilterStr; InitList, LoadPage
        /// and the page lookup in FindQuestion all rely on this same order.
        /// </summary>
        private string LoadPageSql(int idx, int size)
        {
            string aa = MasterFilterStr
                +" Order By QuestionNbr";

            return aa;
        }

        #region mnuitmEdit_Click
        /// <summary>
        /// Opens the question editor in edit mode for tvMain's selected row. The row's Tag is cast
        /// directly to QuestionNode, so the selected row must hold a question.
        /// </summary>
        private void mnuitmEdit_Click(object sender, System.EventArgs e)
        {
            TreeHelper.QuestionNode node = null;

            if (tvMain.SelectedNode != null)
            {
                node = (TreeHelper.QuestionNode)tvMain.SelectedNode.Tag;
            }

            if (node != null)
            {
                QEditor ms = new QEditor();
                ms.IsEdited = true;
                ms.QuestionID = node.Id;
                ms.ShowDialog();
            }
        }
        #endregion

        #region bnPageView_Click
        /// <summary>
        /// Reloads the candidate list using the page controls' current values.
        /// </summary>
        private void bnPageView_Click(object sender, System.EventArgs e)
        {
            InitList(chkShowAll.Checked, (int)nPage.Value, (int)nPageSize.Value);
        }
        #endregion

        #region Drag and Drop
        #region QTreeItemDrag
        /// <summary>
        /// Starts a move-drag only when the focused data node is a question that is not a child
        /// question, so child questions travel only with their parent. The payload is every
        /// selected row; SelectionMode MultiSameParent keeps them all under one parent, which
        /// MoveToMain relies on when it checks nodes[0].
        /// </summary>
        private void QTreeItemDrag(PmtTree tree)
        {
            if (tree.SelectedDataNode is TreeHelper.QuestionNode)
            {
                if ((tree.SelectedDataNode as TreeHelper.QuestionNode).QuestionType
                    != TreeHelper.QuestionType.qtChild)
                {
                    TreeNodeAdv[] nodes = new TreeNodeAdv[tree.SelectedNodes.Count];
                    tree.SelectedNodes.CopyTo(nodes, 0);
                    tree.DoDragDrop(nodes, DragDropEffects.Move);
                }
            }
        }
        #endregion

        #region tvMain_ItemDrag
        private void tvMain_ItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e)
        {
            QTreeItemDrag(tvMain);
        }
        #endregion

        #region tvLeft_ItemDrag
        private void tvLeft_ItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e)
        {
            QTreeItemDrag(tvLeft);
        }
        #endregion

        #region tvLeft_DragOver
        /// <summary>
        /// Refuses drops unless the last mouse press was on tvMain, so tvLeft takes back only rows
        /// dragged out of the paper.
        /// </summary>
        private void tvLeft_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
        {
            e.Effect = DragDropEffects.None;
            if (treeNumber == 2) e.Effect = DragDropEffects.Move;
        }
        #endregion

        #region tvMain_DragOver
        /// <summary>
        /// When the bank uses groups (GroupCount &gt; 0) a drop on empty space is refused, because
        /// a chosen question then needs a group or question as its drop target.
        /// </summary>
        private void tvMain_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
            if (Question.SBank.GroupCount > 0)
            {
                if (tvMain.DropPosition.Node == null)
                    e.Effect = DragDropEffects.None;
            }
        }
        #endregion

        #region tvLeft_DragDrop
        /// <summary>
        /// Appends every dropped node at tvLeft's root and recounts tvMain.
        /// </summary>
        private void tvLeft_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            TreeNodeAdv[] nodes = (TreeNodeAdv[])e.Data.GetData(typeof(TreeNodeAdv[]));
            
            foreach (TreeNodeAdv node in nodes)
            {
                tvLeft.DataNodes.Add(node.Tag as Node);
            }
            
            ChoosedQuestion = PubFuncs.ReOrderQuest (tvMain);
            
        }
        #endregion

        /// <summary>
        /// DropPosition.Node is null when the drop lands below the last row; MoveToMain treats that
        /// as an append to tvMain's root.
        /// </summary>
        private void tvMain_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            MoveToMain(tvMain.DropPosition.Node, e);
        }

        #endregion

        #region TreeNodeMouseClick
        private void tvLeft_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            treeNumber = 1;
        }

        private void tvMain_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            treeNumber = 2;
        }
        #endregion

        /// <summary>
        /// Backing field for ChoosedQuestion; RunCmdDefault compares it with the required count.
        /// </summary>
        private int choosedQuestion;

        /// <summary>
        /// Every move path assigns this from PubFuncs.ReOrderQuest(tvMain). Example: with 40
        /// required, 38 enables bnAutoSelect and 40 disables it.
        /// </summary>
        int ChoosedQuestion
        {
            get { return choosedQuestion; }
            set
            {
                choosedQuestion = value;
                lblSeleted.Text = value.ToString();
                bnAutoSelect.Enabled = (value < PublicVars.NumOfQuests);
                HasModified = true;
            }
        }

        #region MoveToMain
        /// <summary>
        /// Places dropped nodes in tvMain. A null dest makes the Tag access throw, which is caught
        /// and leaves node null, so the nodes are appended at the root. A subject or group target
        /// takes them as children and is expanded. A question target, or the parent of a child
        /// question, gets them inserted before it in its own collection.
        /// </summary>
        private void MoveToMain(TreeNodeAdv dest, DragEventArgs e)
        {
            
            TreeHelper.BaseNode node = null;

            try
            {
                node = dest.Tag as TreeHelper.BaseNode;
            }
            catch
            {

            }
            
            int depthImd = 1;

            TreeNodeAdv[] nodes = (TreeNodeAdv[])e.Data.GetData(typeof(TreeNodeAdv[]));

            if (depthImd > 1 && node == null)
            {
                foreach (TreeNodeAdv n in nodes)
                {
                    Node parent = tvMain.FindNode((n.Tag as TreeHelper.QuestionNode).SubjectID);
                    parent.Nodes.Add(n.Tag as TreeHelper.BaseNode);
                }
            }
            else if (depthImd == 1 && node == null)
            {
                foreach (TreeNodeAdv n in nodes)
                {
                    tvMain.DataNodes.Add(n.Tag as TreeHelper.BaseNode);
                }
            }
            else
            {
                if (node is TreeHelper.SubjectNode || node is TreeHelper.GroupNode)
                {
                    Node parent;
                    
                        parent = node;
                    foreach (TreeNodeAdv tn in nodes)
                    {
                        parent.Nodes.Add(tn.Tag as TreeHelper.BaseNode);
                    }
                    dest.IsExpanded = true;
                }
                else
                {
                    if ((node as TreeHelper.QuestionNode).QuestionType == TreeHelper.QuestionType.qtChild)
                    {
                        node = node.Parent as TreeHelper.BaseNode;
                    }
                    Collection<Node> coll;
                        if (node.Parent == null)
                            coll = tvMain.DataNodes;
                        else
                            coll = node.Parent.Nodes;

                        // Reordering inside one list: the dragged nodes are taken out first so
                        // they can be reinserted. Nothing happens when every sibling is dragged or
                        // the target row is itself among the dragged ones.
                        if (node.Parent == (nodes[0].Tag as Node).Parent)
                        {
                            System.Collections.ArrayList ar = new System.Collections.ArrayList(nodes);
                            if (nodes.Length == coll.Count || ar.Contains(dest))
                                return;
                            foreach (TreeNodeAdv tn in nodes)
                            {
                                coll.Remove(tn.Tag as Node);
                            }
                            
                        }
                        tvMain.Invalidate(true);
                        int idx;
                        // Index is read after the removal. Example: [A,B,C,D], drag D onto B:
                        // remove D gives [A,B,C], B is at 1, insert gives [A,D,B,C]. Drag A onto
                        // C: [B,C,D], C at 1, result [B,A,C,D].
                        idx = node.Index < coll.Count ? node.Index : coll.Count - 1;
                        foreach (TreeNodeAdv n in nodes)
                        {
                            coll.Insert(idx++, n.Tag as Node);
                        }
                }
            }

            ChoosedQuestion = PubFuncs.ReOrderQuest(tvMain);
        }
        #endregion

        #region bnOK_Click
        /// <summary>
        /// Setting DialogResult on a form shown modally closes it with that result.
        /// </summary>
        private void bnOK_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Yes;
        }
        #endregion

        

        #region bnExit_Click
        private void bnExit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region FindQuestion
        /// <summary>
        /// Finds a question number in tbNbr by substring (LIKE '%nbr%'), opens the page that holds
        /// it and selects it in tvLeft. Repeated calls step through the matches through curIndex
        /// and wrap to the first match once past the last.
        /// </summary>
        private void FindQuestion(string nbr)
        {
            const string CriteriaSelect = @"QuestionNbr like '%{0}%'";
            
            DataRow[] rows;
            rows = tbNbr.Select(String.Format(CriteriaSelect, nbr));

            if (rows.Length == 0)
                return;

            
            if (curIndex >= rows.Length)
                curIndex = 0;

            
            tvLeft.ClearSelection();
            // pos is the 1-based row of the match; the page is pos divided by page size, rounded
            // up. Example: page size 100, pos 250 gives 2 remainder 50, so page 3; pos 200 gives
            // exactly page 2.
            int pos = tbNbr.Rows.IndexOf(rows[curIndex]) + 1;
            int page = pos / (int)nPageSize.Value;
			if ( pos % (int)nPageSize.Value > 0 ) page++;
			
            if (page != (int)nPage.Value)
            {
                InitList(chkShowAll.Checked, page, (int)nPageSize.Value);
                nPage.Value = page;
            }

            // Reads the match's number from column 0 and advances curIndex, so the next call goes
            // to the following match.
            TreeNodeAdv tn = FindQuestion(tvLeft.Root.Nodes, rows[curIndex++][0].ToString());
            if (tn != null)
            {
                tn.IsSelected = true;
                tvLeft.ScrollTo(tn);
            }
        }
        #endregion

        /// <summary>
        /// Position in the current match list of FindQuestion; it is kept between calls.
        /// </summary>
        int curIndex = 0;

        #region FindQuestion
        /// <summary>
        /// Depth-first, pre-order search of the rows for a node whose Nbr equals nbr, ignoring
        /// case; returns the first hit or null.
        /// </summary>
        private TreeNodeAdv FindQuestion(Collection<TreeNodeAdv> nodes, string nbr)
        {
            TreeNodeAdv tn = null;

            foreach (TreeNodeAdv ltn in nodes)
            {
                if ((ltn.Tag as TreeHelper.BaseNode).Nbr.ToLower().Equals(nbr.ToLower()))
                    return ltn;

                tn = FindQuestion(ltn.Nodes, nbr);
                if (tn != null)
                    return tn;
            }
            return null;
        }
        #endregion

        #region tvLeft_KeyUp
        /// <summary>
        /// Ctrl+F on the candidate tree opens the search dialog.
        /// </summary>
        private void tvLeft_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyData == (Keys.F | Keys.Control))
                mnFind_Click(null, null);
        }
        #endregion

        #region mnFind_Click
        /// <summary>
        /// Searches only when the dialog returns Yes, using the text the user entered.
        /// </summary>
        private void mnFind_Click(object sender, EventArgs e)
        {
            SelvaRa.QBank.QFind qf = new QFind();
            if (qf.ShowDialog(this) == DialogResult.Yes)
                FindQuestion(qf.txtQNbr.Text);
        }
        #endregion

        #region bnMove_Click
        private void bnMove_Click(object sender, System.EventArgs e)
        {
        }
        #endregion

        #region NodeExists
        /// <summary>
        /// Same depth-first search as FindQuestion, but nbr is trimmed and only rows whose Tag is a
        /// QuestionNode count as a match.
        /// </summary>
        public static TreeNodeAdv NodeExists(Collection<TreeNodeAdv> nodes, string nbr)
        {
            foreach (TreeNodeAdv ltn in nodes)
            {
                if ((ltn.Tag as TreeHelper.BaseNode).Nbr.ToLower().Equals(
                    nbr.Trim().ToLower()) && ltn.Tag is TreeHelper.QuestionNode)
                    return ltn as TreeNodeAdv;
                TreeNodeAdv tn = NodeExists(ltn.Nodes, nbr);

                if (tn != null)
                    return tn;
            }
            return null;
        }
        #endregion

        #region RemoveQuest
        /// <summary>
        /// Moves the question with the given number from tvMain back to tvLeft's root, ignoring
        /// non-question rows and child questions, then recounts tvMain.
        /// </summary>
        private void RemoveQuest(string nbr)
        {
            TreeNodeAdv tn;   
            if ((tn = NodeExists(tvMain.Root.Nodes, nbr)) != null)
            {
                if (!(tn.Tag is TreeHelper.QuestionNode))
                    return;
                if ((tn.Tag as TreeHelper.QuestionNode).QuestionType == TreeHelper.QuestionType.qtChild)
                    return;
                
                if ((tn.Tag as Node).Parent == null)
                    tvMain.DataNodes.Remove(tn.Tag as Node);
                else
                    (tn.Tag as Node).Parent.Nodes.Remove(tn.Tag as Node);

                tvLeft.DataNodes.Add(tn.Tag as Node);

                ChoosedQuestion = PubFuncs.ReOrderQuest(tvMain);
            }
        }
        #endregion

        private void ChooseQuest(string nbr)
        {
        }


        #region TreeNodeDoubleClick
        /// <summary>
        /// Moves the selected candidates to tvMain's root, but only when tvMain is empty or begins
        /// with a question node; when the paper is grouped, questions must be dragged onto a group
        /// instead. The sender and event arguments are not read, which lets mnuSelect_Click call it
        /// with nulls.
        /// </summary>
        private void tvLeft_NodeMouseDoubleClick(object sender, 
            TreeNodeAdvMouseEventArgs e)
        {
            if (tvLeft.SelectedDataNode != null)
                if ((tvLeft.SelectedDataNode as TreeHelper.QuestionNode).QuestionType
                    != TreeHelper.QuestionType.qtChild)
                {
                    if (tvMain.DataNodes.Count == 0 || tvMain.DataNodes[0] is TreeHelper.QuestionNode)
                    {

                        // Walks the selection from its last entry down to the first, taking each
                        // node off tvLeft's root and appending it to tvMain's root.
                        int pos = tvLeft.SelectedNodes.Count;
                        while (pos > 0)
                        {
                            Node el = tvLeft.SelectedNodes[--pos].Tag as TreeHelper.QuestionNode;
                            tvLeft.DataNodes.Remove(el);
                            tvMain.DataNodes.Add(el);
                        }

                        ChoosedQuestion = PubFuncs.ReOrderQuest(tvMain);
                    }
                }
        }

        /// <summary>
        /// Sends the selected non-child questions back to tvLeft, detaching each from its parent or
        /// from the root. The sender and event arguments are not read, which lets mnuRemove_Click
        /// call it with nulls.
        /// </summary>
        private void tvMain_NodeMouseDoubleClick(object sender, TreeNodeAdvMouseEventArgs e)
        {
            if (tvMain.SelectedDataNode != null)
                if (tvMain.SelectedDataNode is TreeHelper.QuestionNode)
                    if ((tvMain.SelectedDataNode as TreeHelper.QuestionNode).QuestionType
                        != TreeHelper.QuestionType.qtChild)
                    {
                        int pos = tvMain.SelectedNodes.Count;
                        while (pos > 0)
                        {
                            Node el = tvMain.SelectedNodes[--pos].Tag as TreeHelper.QuestionNode;
                            if (el.Parent == null)
                                tvMain.DataNodes.Remove(el);
                            else
                                el.Parent.Nodes.Remove(el);

                            tvLeft.DataNodes.Add(el);
                        }

                        ChoosedQuestion = PubFuncs.ReOrderQuest(tvMain);
                    }
        }

        #endregion

        #region bnFilter_Click
        /// <summary>
        /// Shows the filter dialog from a cleared state; on Yes, the dialog's filter string becomes
        /// MasterFilterStr, the unfilter button is enabled and the list is reloaded.
        /// </summary>
        private void bnFilter_Click(object sender, System.EventArgs e)
        {
            QFilter qf = new QFilter();
            qf.MasterReset();
            qf.MasterClear();

            if (qf.ShowDialog(this) == DialogResult.Yes)
            {
                bnUnFilter.Enabled = true;
                MasterFilterStr = qf.FilterString;
                
                if (FilterSubjID != "" && MasterFilterStr.IndexOf("SubjectID=") < 0)
                {
                    MasterFilterStr += FilterSubjID;
                }

                LoadPage();
            }
        }
        #endregion

        #region LoadPage
        /// <summary>
        /// Counts the rows of MasterFilterStr and resets the page controls before loading the list.
        /// Example: 250 rows at page size 100 give 2 full pages plus a remainder, so nPage.Maximum
        /// is 3; if that assignment throws, the maximum falls back to 1.
        /// </summary>
        private void LoadPage()
        {
            System.Data.DataTable tbl = DbConnect.Select("Select count(*) From (" + MasterFilterStr + ") a");
            int no = (int)tbl.Rows[0][0];
            nPage.Value = 1;
            try
            {
                nPage.Maximum = (int)(no / nPageSize.Value + (no % nPageSize.Value > 0 ? 1 : 0));
            }
            catch
            {
                nPage.Maximum = 1;
            }

            // The page size maximum grows to at least the row count; otherwise, with fewer than
            // 100 rows, the page size returns to 100.
            if (nPageSize.Maximum < no)
                nPageSize.Maximum = no;
            else if (no < 100)
                nPageSize.Value = 100;
            
            TreeHelper.QuestionHelper.AddQuestionNodesFull(tvLeft, LoadPageSql(1, PublicVars.MaxQuestion), true, null);
        }
        #endregion

        #region bnUnFilter_Click
        /// <summary>
        /// Returns the list to the base query, reloads it and disables the unfilter button again.
        /// </summary>
        private void bnUnFilter_Click(object sender, System.EventArgs e)
        {
            MasterFilterStr = DfltStr;
            if (FilterSubjID != "" && MasterFilterStr.IndexOf("SubjectID=") < 0)
            {
                MasterFilterStr += FilterSubjID;
            }
            LoadPage();
            
            bnUnFilter.Enabled = false;
        }
        #endregion

        #region nPageSize_ValueChanged
        /// <summary>
        /// Uses nPageSize.Maximum, which LoadPage raises to at least the row count, as the total
        /// when working out the page count. Example: maximum 250 and size 100 give 3 pages.
        /// </summary>
        private void nPageSize_ValueChanged(object sender, EventArgs e)
        {
            int no = (int)nPageSize.Maximum;
            try
            {
                nPage.Maximum = (int)(no / nPageSize.Value + (no % nPageSize.Value > 0 ? 1 : 0));
            }
            catch
            {
                nPage.Maximum = 1;
            }
        }
        #endregion

        /// <summary>
        /// Keeps the page number at 1 or above.
        /// </summary>
        private void nPage_ValueChanged(object sender, EventArgs e)
        {
            if (nPage.Value <= 0)
                nPage.Value = 1;
        }

        #region bnAutoSelect_Click
        /// <summary>
        /// Opens the matrix form in choose mode. On Yes, its matrix rows are kept in the
        /// MatrixDetail field just for the AutoSelect call, and the field is cleared afterwards. A
        /// checked chkFreeOnly passes all = false, so only unused questions are drawn.
        /// </summary>
        private void bnAutoSelect_Click(object sender, System.EventArgs e)
        {
            MatrixDetail tsForm = new MatrixDetail();
            tsForm.IsChosen = true;

            if (ShowForm(tsForm) == DialogResult.Yes)
            {
                MatrixDetail = tsForm.MatrixData;

                AutoSelect(
                    PubFuncs.ToGuid(tsForm.cboLoad.SelectedValue),
                    !tsForm.chkFreeOnly.Checked);

                MatrixDetail = null;
            }
        }
        #endregion

        #region FilterQuestion
        /// <summary>
        /// Builds the candidate query for one matrix cell: the class within the parent subject,
        /// plus an added skey column of 0. When all is false it keeps only questions whose Used is
        /// null or not above 0. An empty mentalId skips that condition, and an empty or "0" diffId
        /// means any difficulty.
        /// </summary>
        private DataTable FilterQuestion(string classId, string mentalId, string diffId, bool all)
        {
            string sql = "Select *, 0 as skey From vQQuestionListBrief Where ClassID=" + PubFuncs.ToGuid(classId) + " And OSubjectID=" + PublicVars.SubParentID;

            
            if (!all)
                sql += " And iif(Used is null,0,Used)<=0 ";

            if (!String.IsNullOrEmpty(mentalId))
                sql += "And MentalityTypeID=" + PubFuncs.ToGuid(mentalId) + " ";

            if (!String.IsNullOrEmpty(diffId) && diffId != "0")
            {
                sql += "And DiffID=" + diffId;
            }

            DataTable tbl;
            tbl = DbConnect.Select(sql, DbConnect.CnMain);
            
            return tbl;
        }
        #endregion

        #region CountQuestion
        /// <summary>
        /// Đếm xem có bao nhiêu câu hỏi thuộc loại đó
        /// </summary>
        private int CountQuestion(Collection<Node> nodes, string classId, string menId, string diffId)
        {
            // Counts the chosen questions that match one matrix cell, walking the tree
            // depth-first. A matching combo question adds its NoOfChildren and its children are
            // not visited; any other node's children are visited, so the questions inside groups
            // are counted. Example: a group holding one matching combo with 3 children and one
            // matching plain question counts 3 + 1 = 4.
            int tmpOut = 0;
            bool combo;
            string mental = "";
            foreach (Node node in nodes)
            {
                combo = false;
                if (node is TreeHelper.QuestionNode)
                {
                    if (classId.Equals((node as TreeHelper.QuestionNode).ClassID) &&
                        mental.Equals((node as TreeHelper.QuestionNode).MentalID))
                    {
                        if ((node as TreeHelper.QuestionNode).QuestionType == TreeHelper.QuestionType.qtCombo)
                            combo = true;
                        // With a difficulty given, only nodes whose DiffID equals it are counted;
                        // with none, every node that matches class and mentality is counted.
                        if (!String.IsNullOrEmpty(diffId))
                        {
                            if ((node as TreeHelper.QuestionNode).DiffID == diffId)
                            {
                                if (combo)
                                    tmpOut += (node as TreeHelper.QuestionNode).NoOfChildren;
                                else
                                    tmpOut++;
                            }
                        }
                        else
                        {
                            if (combo)
                                tmpOut += (node as TreeHelper.QuestionNode).NoOfChildren;
                            else
                                tmpOut++;
                        }
                    }
                }
                if (!combo)
                    tmpOut += CountQuestion(node.Nodes, classId, menId, diffId);
            }
            return tmpOut;
        }
        #endregion

        #region AutoSelect
        /// <summary>
        /// Hàm lọc câu hỏi chọn tự động theo ma trận.
        /// </summary>
        /// <param name="matrixID">Mã ma trận.</param>
        private void AutoSelect(string matrixID, bool all)
        {
            // Takes the rows handed over by bnAutoSelect_Click and reads the matrix from the
            // database only when that table has no rows; the MatrixDetail field must be non-null
            // here.
            DataTable dtbl = MatrixDetail;
            if (dtbl.Rows.Count == 0)
                dtbl = DbConnect.Select("Select * From MatrixDetail Where MatrixID=" + matrixID, DbConnect.CnMain);
            int i, no, num;
            DataTable source;
            Random rnd = new Random();

            TreeHelper.BaseNode main = null;
            // When tvMain begins with a group, the picks go into that first group; otherwise they
            // go to the root.
            if (tvMain.DataNodes.Count > 0)
                if (tvMain.DataNodes[0] is TreeHelper.GroupNode)
                    main = tvMain.DataNodes[0] as TreeHelper.BaseNode;

            // Each matrix row is one quota: num questions of a class, mentality and difficulty.
            // Rows with no candidates are skipped, and no starts from what tvMain already holds
            // for that row.
            foreach (DataRow dr in dtbl.Rows)
            {
                source = FilterQuestion(PubFuncs.ToGuid(dr["ClassID"]), PubFuncs.ToGuid(dr["MentalID"]),
                    dr["DiffID"].ToString(), all);
                if (source.Rows.Count == 0)
                    continue;
                num = (int)dr["Num"];

                no = CountQuestion(tvMain.DataNodes, PubFuncs.ToGuid(dr["ClassID"]), PubFuncs.ToGuid(dr["MentalID"]),
                    dr["DiffID"].ToString());

                // Every pass removes one candidate row, through a continue path or the removal at
                // the end, so the loop stops once the quota is met or the candidates run out.
                while (no < num && source.Rows.Count > 0)
                {
                    i = rnd.Next(source.Rows.Count);


                    // For rows that ask for groups, the random pick is limited to group candidates
                    // whenever any remain.
                    if (dr["GroupYN"].ToString() == "True")
                    {
                        DataRow[] rows = source.Select("GroupYN=true");
                        if (rows.Length != 0)
                        {
                            i = rnd.Next(rows.Length);
                            i = source.Rows.IndexOf(rows[i]);
                        }
                    }


                    // A question already in tvMain is not added again but is still removed from
                    // the candidates below.
                    if (tvMain.FindNode(source.Rows[i]["QuestionID"].ToString()) == null)
                    {
                        // A group question drawn for a row that does not ask for groups is
                        // discarded.
                        if (source.Rows[i]["GroupYN"].ToString() == "True" && dr["GroupYN"].ToString() != "True")
                        {
                            source.Rows.RemoveAt(i);
                            continue;
                        }

                        // A group counts for all its children and is taken only if it stays within
                        // the quota. Example: num 10, no 8: a group of 3 children gives 11 and is
                        // discarded; a group of 2 gives 10, is added, and ends the loop.
                        if (source.Rows[i]["GroupYN"].ToString() == "True")
                        {
                            if (no + (int)source.Rows[i]["NoOfChildren"] > num)
                            {
                                source.Rows.RemoveAt(i);
                                continue;
                            }
                            no += (int)source.Rows[i]["NoOfChildren"];
                        }
                        else
                            no++;
                        TreeHelper.QuestionHelper.AddQuestNodeFull(tvMain, main, source.Rows[i], null);
                    }
                    source.Rows.RemoveAt(i);
                }
            }

            // Recounts, then rebuilds the left list so that the newly picked questions leave it.
            ChoosedQuestion = PubFuncs.ReOrderQuest(tvMain);
            InitList(true, 1, PublicVars.MaxQuestion);
        }
        #endregion

        /// <summary>
        /// Restores the tooltip connection that the Load handler had switched to the bank
        /// connection.
        /// </summary>
        private void GetQuestions_FormClosed(object sender, FormClosedEventArgs e)
        {
            SelvaRa.TreeHelper.ToolTipProvider.conn = DbConnect.Connection;
        }

        /// <summary>
        /// Editor instance used only for its data adapter when saving; RunCmdDefault sets the
        /// adapter's command connections first.
        /// </summary>
        QEditor fq = new QEditor();
        /// <summary>
        /// Holds the matrix rows only while AutoSelect runs from bnAutoSelect_Click; null at all
        /// other times.
        /// </summary>
        DataTable MatrixDetail = null;
        /// <summary>
        /// Set by SaveQuestions when any question fails to save; reset at the start of each save.
        /// </summary>
        private bool saveFailed = false;

        #region CopyQuestion
        /// <summary>
        /// Returns a one-row table for the question on the paper (SubjectID = subid). If the paper
        /// has no such row, a new row is built in that table from the bank's row on CnMain, column
        /// by column; columns the paper table lacks are skipped by the catch. The new row is in the
        /// Added state, so the adapter's Update inserts it, while an existing row is updated.
        /// </summary>
        private DataTable CopyQuestion(string srcQuest, string subid)
        {
            srcQuest = PubFuncs.ToGuid(srcQuest);
            DataTable tbl = DbConnect.Select("Select * From Question Where QuestionID=" + srcQuest +
                " And SubjectID=" + subid);
            if (tbl.Rows.Count == 0)
            {
                DataTable source = DbConnect.Select("Select * From Question Where QuestionID=" + srcQuest,
                    DbConnect.CnMain);
                DataRow row = tbl.NewRow();
                foreach (DataColumn dc in source.Columns)
                {
                    try
                    {
                        row[dc.ColumnName] = source.Rows[0][dc.ColumnName];
                    }
                    catch
                    {

                    }
                }

                tbl.Rows.Add(row);
            }
            return tbl;
        }
        #endregion

        #region SaveQuestions
        /// <summary>
        /// Saves a node collection recursively, child questions included. When the bank uses
        /// groups, GroupNo is the group's Id: the node's own Id for a group, the grandparent's Id
        /// for a child question, and the parent's Id otherwise. A failure on one question sets
        /// saveFailed and the walk goes on.
        /// </summary>
        private void SaveQuestions(Collection<Node> nodes)
        {
            string groupno = "0";
            DataTable curr;
            foreach (Node node in nodes)
            {
                if (Question.SBank.GroupCount > 0)
                {
                    if (node is TreeHelper.GroupNode)
                        groupno = node.Id;
                    else if ((node as TreeHelper.QuestionNode).QuestionType == TreeHelper.QuestionType.qtChild)
                        groupno = node.Parent.Parent.Id;
                    else
                        groupno = node.Parent.Id;
                }

                if (node is TreeHelper.QuestionNode)
                {
                    try
                    {
                        curr = CopyQuestion(node.Id, PublicVars.CurPaperID);
                        curr.Rows[0]["GroupNo"] = groupno;
                        curr.Rows[0]["TestOrderNo"] = (node as TreeHelper.QuestionNode).IntOrder;
                        curr.Rows[0]["SubjectID"] = PublicVars.CurPaperID;
                        fq.OleDbDataAdapter.Update(curr);

                        // Only questions that were not on the paper at load get their bank Used
                        // count raised, starting from 1 when it is null.
                        if (!QuestionList.ContainsKey(curr.Rows[0]["QuestionID"]))
                            DbConnect.ExecSql("Update Question Set Used=IIF(Used is null,1,Used+1) Where QuestionID=" +
                                PubFuncs.ToGuid(node.Id), DbConnect.CnMain);
                        // Removing the saved ID leaves QuestionList holding only the questions
                        // dropped from the paper.
                        QuestionList.Remove(curr.Rows[0]["QuestionID"]);
                    }
                    catch
                    {
                        saveFailed = true;
                    }
                }
                SaveQuestions(node.Nodes);
            }
        }
        #endregion

        #region RunCmdDefalut
        /// <summary>
        /// Asks for confirmation when the chosen count differs from the required count, then saves
        /// tvMain through the adapter on the paper connection. If any save failed, it reports this
        /// and returns before anything is deleted, leaving the form open. Otherwise it deletes each
        /// dropped question and its children from the paper, lowers their bank Used count when it
        /// is above 0, and closes with Yes.
        /// </summary>
        protected override void RunCmdDefault()
        {
            if (choosedQuestion != PublicVars.NumOfQuests)
            {
                if (MsgBox.Show("Số câu hỏi (" + choosedQuestion.ToString() + ") khác với số câu dự kiến (" +
                    PublicVars.NumOfQuests.ToString() + ").\nTiếp tục lưu?", MsgBoxButton.YesNo)
                    != DialogResult.Yes)
                    return;
            }
            Refresh();
            Program.StartWait(this);
            fq.OleDbDataAdapter.InsertCommand.Connection = DbConnect.Connection;
            fq.OleDbDataAdapter.UpdateCommand.Connection = DbConnect.Connection;
            saveFailed = false;
            SaveQuestions(tvMain.DataNodes);

            // Recounted before the failure check, so after a partial save it reflects what was
            // actually written.
            PublicVars.RealNumOfQuests = PublicVars.CountQuestions(PublicVars.CurPaperID);

            if (saveFailed)
            {
                Program.StopWait();
                MsgBox.Show("Không lưu được một số câu hỏi.", PublicVars.msgTitle);
                return;
            }

            foreach (object key in QuestionList.Keys)
            {
                DbConnect.ExecSql("Delete From Question Where QuestionID=" +
                    PubFuncs.ToGuid(key) + " And SubjectID=" + PublicVars.CurPaperID, DbConnect.Connection);
                DbConnect.ExecSql("Delete From Question Where ParentID=" +
                    PubFuncs.ToGuid(key) + " And SubjectID=" + PublicVars.CurPaperID, DbConnect.Connection);
                DbConnect.ExecSql("Update Question Set Used=Used-1 Where Used is not null And Used>0 And QuestionID=" +
                    PubFuncs.ToGuid(key), DbConnect.CnMain);
            }

            Program.StopWait();

            DialogResult = DialogResult.Yes;
            Close();
        }
        #endregion

        /// <summary>
        /// Wired to the OK button; runs the full save.
        /// </summary>
        private void bnOK1_Click(object sender, EventArgs e)
        {
            RunCmdDefault();
        }

        #region popMain_Opening
        /// <summary>
        /// Allows "remove from paper" only for a question row that is not a child question.
        /// </summary>
        private void popMain_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            mnuRemove.Enabled = false;
            if (tvMain.SelectedDataNode is TreeHelper.QuestionNode)
            {
                mnuRemove.Enabled = (tvMain.SelectedDataNode as TreeHelper.QuestionNode).QuestionType
                    != TreeHelper.QuestionType.qtChild;
            }
        }

        /// <summary>
        /// Reuses the double-click handler, which does not read its arguments.
        /// </summary>
        private void mnuRemove_Click(object sender, EventArgs e)
        {
            tvMain_NodeMouseDoubleClick(null, null);
        }
        #endregion

        /// <summary>
        /// Allows "choose for paper" only for a question row that is not a child question.
        /// </summary>
        private void popLeft_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            mnuSelect.Enabled = false;

            if (tvLeft.SelectedDataNode is TreeHelper.QuestionNode)
                mnuSelect.Enabled = (tvLeft.SelectedDataNode as TreeHelper.QuestionNode).QuestionType
                    != TreeHelper.QuestionType.qtChild;
        }

        /// <summary>
        /// Reuses the double-click handler, which does not read its arguments.
        /// </summary>
        private void mnuSelect_Click(object sender, EventArgs e)
        {
            tvLeft_NodeMouseDoubleClick(null, null);
        }

        #region Computer-generated code
        /// <summary>
        /// Container for the components that InitializeComponent creates with it, such as the two
        /// context menus.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			// Components are disposed only on an explicit Dispose, not when called from a
			// finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code 
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GetQuestions));
            Aga.Controls.Tree.TreeColumn treeColumn1 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeColumn treeColumn2 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeColumn treeColumn3 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeColumn treeColumn4 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeColumn treeColumn5 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeModel treeModel1 = new Aga.Controls.Tree.TreeModel();
            Aga.Controls.Tree.TreeColumn treeColumn6 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeColumn treeColumn7 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeColumn treeColumn8 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeColumn treeColumn9 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeColumn treeColumn10 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeModel treeModel2 = new Aga.Controls.Tree.TreeModel();
            this.tvMain = new Aga.Controls.Tree.PmtTree();
            this.popMain = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.nodeTextBox1 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.rNbrNode = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.nodeTextBox10 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.nodeTextBox11 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.nodeTextBox13 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.lNbrNode = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.nodeTextBox3 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.nodeTextBox4 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.nodeTextBox6 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.nodeTextBox7 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.nPageSize = new System.Windows.Forms.NumericUpDown();
            this.nPage = new System.Windows.Forms.NumericUpDown();
            this.label14 = new System.Windows.Forms.Label();
            this.cboSubject = new PmtSoft.Windows.Forms.PmtComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tvLeft = new Aga.Controls.Tree.PmtTree();
            this.popLeft = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.chkShowAll = new PmtSoft.Windows.Forms.PmtCheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblSeleted = new System.Windows.Forms.Label();
            this.lblQuestions = new System.Windows.Forms.Label();
            this.bnUnFilter = new PmtSoft.Windows.Forms.PmtMenuButton();
            this.bnFilter = new PmtSoft.Windows.Forms.PmtMenuButton();
            this.bnMove = new PmtSoft.Windows.Forms.PmtMenuButton();
            this.bnPageView = new PmtSoft.Windows.Forms.PmtMenuButton();
            this.bnAutoSelect = new PmtSoft.Windows.Forms.PmtMenuButton();
            this.lblSubject = new System.Windows.Forms.Label();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
            this.lblTitle.SuspendLayout();
            this.popMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nPageSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nPage)).BeginInit();
            this.popLeft.SuspendLayout();
            this.SuspendLayout();
            // 
            // LineLabel
            // 
            this.LineLabel.Location = new System.Drawing.Point(-3, 518);
            this.LineLabel.Size = new System.Drawing.Size(805, 2);
            // 
            // shadow
            // 
            this.shadow.ForeColor = System.Drawing.Color.Blue;
            this.shadow.Size = new System.Drawing.Size(784, 20);
            this.shadow.Text = "Chọn Câu Hỏi Cho Đề Thi";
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
            this.bnOK1.Location = new System.Drawing.Point(616, 530);
            this.bnOK1.Click += new System.EventHandler(this.bnOK1_Click);
            // 
            // bnExit1
            // 
            this.bnExit1.FlatAppearance.BorderSize = 0;
            this.bnExit1.Location = new System.Drawing.Point(694, 530);
            this.bnExit1.Click += new System.EventHandler(this.bnExit_Click);
            // 
            // panelHeader
            // 
            this.panelHeader.Size = new System.Drawing.Size(794, 20);
            // 
            // stInfo
            // 
            this.stInfo.Location = new System.Drawing.Point(0, 564);
            this.stInfo.Size = new System.Drawing.Size(794, 0);
            // 
            // statusBarPanel2
            // 
            this.statusBarPanel2.Width = 674;
            // 
            // lblTitle
            // 
            this.lblTitle.Size = new System.Drawing.Size(784, 20);
            this.lblTitle.Text = "Chọn Câu Hỏi Cho Đề Thi";
            // 
            // tvMain
            // 
            this.tvMain.AllowDrop = true;
            this.tvMain.BackColor = System.Drawing.Color.White;
            this.tvMain.BgHeaderColor = System.Drawing.SystemColors.Control;
            treeColumn1.BgColor = System.Drawing.Color.Gainsboro;
            treeColumn1.Header = "";
            treeColumn1.Width = 30;
            treeColumn2.BgColor = System.Drawing.Color.White;
            treeColumn2.Header = "Mã câu hỏi";
            treeColumn2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            treeColumn2.Width = 150;
            treeColumn3.BgColor = System.Drawing.Color.White;
            treeColumn3.Header = "ĐVKT";
            treeColumn3.Width = 70;
            treeColumn4.BgColor = System.Drawing.Color.White;
            treeColumn4.Header = "Độ khó";
            treeColumn4.Width = 70;
            treeColumn5.BgColor = System.Drawing.Color.White;
            treeColumn5.Header = "Đ.A";
            treeColumn5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            treeColumn5.Width = 30;
            this.tvMain.Columns.Add(treeColumn1);
            this.tvMain.Columns.Add(treeColumn2);
            this.tvMain.Columns.Add(treeColumn3);
            this.tvMain.Columns.Add(treeColumn4);
            this.tvMain.Columns.Add(treeColumn5);
            this.tvMain.ColumnTextColor = System.Drawing.Color.Navy;
            this.tvMain.ColumnTextFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.tvMain.ContextMenuStrip = this.popMain;
            this.tvMain.Cursor = System.Windows.Forms.Cursors.Default;
            this.tvMain.DarkHeadLineColor = System.Drawing.SystemColors.ControlDark;
            this.tvMain.DragDropMarkColor = System.Drawing.Color.Black;
            this.tvMain.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tvMain.ForeColor = System.Drawing.Color.Navy;
            this.tvMain.FullRowSelect = true;
            this.tvMain.GridLineColor = System.Drawing.Color.LightGray;
            this.tvMain.GridLineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.tvMain.LightHeadLineColor = System.Drawing.SystemColors.ControlLightLight;
            this.tvMain.LineColor = System.Drawing.SystemColors.ControlDark;
            this.tvMain.Location = new System.Drawing.Point(397, 93);
            this.tvMain.MainColumn = 1;
            this.tvMain.Model = treeModel1;
            this.tvMain.Name = "tvMain";
            this.tvMain.NodeControls.Add(this.nodeTextBox1);
            this.tvMain.NodeControls.Add(this.rNbrNode);
            this.tvMain.NodeControls.Add(this.nodeTextBox10);
            this.tvMain.NodeControls.Add(this.nodeTextBox11);
            this.tvMain.NodeControls.Add(this.nodeTextBox13);
            this.tvMain.SelectedNode = null;
            this.tvMain.SelectionMode = Aga.Controls.Tree.TreeSelectionMode.MultiSameParent;
            this.tvMain.ShowColumnHeader = true;
            this.tvMain.ShowGrid = true;
            this.tvMain.ShowNodeToolTips = true;
            this.tvMain.Size = new System.Drawing.Size(369, 411);
            this.tvMain.TabIndex = 4;
            this.tvMain.Text = "treeViewAdv1";
            this.tvMain.UnselectWhenNullRow = true;
            this.tvMain.UseColumns = true;
            this.tvMain.DragOver += new System.Windows.Forms.DragEventHandler(this.tvMain_DragOver);
            this.tvMain.DragDrop += new System.Windows.Forms.DragEventHandler(this.tvMain_DragDrop);
            this.tvMain.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvMain_MouseDown);
            this.tvMain.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.tvMain_ItemDrag);
            // 
            // popMain
            // 
            this.popMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuRemove});
            this.popMain.Name = "popMain";
            this.popMain.Size = new System.Drawing.Size(169, 26);
            this.popMain.Opening += new System.ComponentModel.CancelEventHandler(this.popMain_Opening);
            // 
            // mnuRemove
            // 
            this.mnuRemove.Name = "mnuRemove";
            this.mnuRemove.Size = new System.Drawing.Size(168, 22);
            this.mnuRemove.Text = "Loại ra khỏi đề thi";
            this.mnuRemove.Click += new System.EventHandler(this.mnuRemove_Click);
            // 
            // nodeTextBox1
            // 
            this.nodeTextBox1.DataPropertyName = "OrderNo";
            this.nodeTextBox1.MaskedTexBox = null;
            // 
            // rNbrNode
            // 
            this.rNbrNode.Column = 1;
            this.rNbrNode.DataPropertyName = "Nbr";
            this.rNbrNode.MaskedTexBox = null;
            // 
            // nodeTextBox10
            // 
            this.nodeTextBox10.Column = 2;
            this.nodeTextBox10.DataPropertyName = "QClass";
            this.nodeTextBox10.MaskedTexBox = null;
            // 
            // nodeTextBox11
            // 
            this.nodeTextBox11.Column = 3;
            this.nodeTextBox11.DataPropertyName = "Diff";
            this.nodeTextBox11.MaskedTexBox = null;
            // 
            // nodeTextBox13
            // 
            this.nodeTextBox13.Column = 4;
            this.nodeTextBox13.DataPropertyName = "TheAnswer";
            this.nodeTextBox13.MaskedTexBox = null;
            this.nodeTextBox13.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lNbrNode
            // 
            this.lNbrNode.DataPropertyName = "Nbr";
            this.lNbrNode.MaskedTexBox = null;
            // 
            // nodeTextBox3
            // 
            this.nodeTextBox3.Column = 1;
            this.nodeTextBox3.DataPropertyName = "QClass";
            this.nodeTextBox3.MaskedTexBox = null;
            // 
            // nodeTextBox4
            // 
            this.nodeTextBox4.Column = 2;
            this.nodeTextBox4.DataPropertyName = "Diff";
            this.nodeTextBox4.MaskedTexBox = null;
            // 
            // nodeTextBox6
            // 
            this.nodeTextBox6.Column = 3;
            this.nodeTextBox6.DataPropertyName = "TheAnswer";
            this.nodeTextBox6.MaskedTexBox = null;
            this.nodeTextBox6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // nodeTextBox7
            // 
            this.nodeTextBox7.Column = 4;
            this.nodeTextBox7.DataPropertyName = "Used";
            this.nodeTextBox7.MaskedTexBox = null;
            this.nodeTextBox7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Enabled = false;
            this.label25.ForeColor = System.Drawing.Color.Navy;
            this.label25.Location = new System.Drawing.Point(144, 62);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(70, 13);
            this.label25.TabIndex = 15;
            this.label25.Text = "Số câu/trang";
            this.label25.Visible = false;
            // 
            // nPageSize
            // 
            this.nPageSize.Enabled = false;
            this.nPageSize.ForeColor = System.Drawing.Color.Navy;
            this.nPageSize.Location = new System.Drawing.Point(221, 58);
            this.nPageSize.Minimum = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.nPageSize.Name = "nPageSize";
            this.nPageSize.Size = new System.Drawing.Size(59, 20);
            this.nPageSize.TabIndex = 14;
            this.nPageSize.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.nPageSize.Visible = false;
            this.nPageSize.ValueChanged += new System.EventHandler(this.nPageSize_ValueChanged);
            // 
            // nPage
            // 
            this.nPage.Enabled = false;
            this.nPage.ForeColor = System.Drawing.Color.Navy;
            this.nPage.Location = new System.Drawing.Point(79, 58);
            this.nPage.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nPage.Name = "nPage";
            this.nPage.Size = new System.Drawing.Size(59, 20);
            this.nPage.TabIndex = 13;
            this.nPage.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nPage.Visible = false;
            this.nPage.ValueChanged += new System.EventHandler(this.nPage_ValueChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Enabled = false;
            this.label14.ForeColor = System.Drawing.Color.Navy;
            this.label14.Location = new System.Drawing.Point(24, 62);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(35, 13);
            this.label14.TabIndex = 11;
            this.label14.Text = "Trang";
            this.label14.Visible = false;
            // 
            // cboSubject
            // 
            this.cboSubject.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSubject.Enabled = false;
            this.cboSubject.Font = new System.Drawing.Font("Tahoma", 8F);
            this.cboSubject.ForeColor = System.Drawing.Color.Navy;
            this.cboSubject.FormattingEnabled = true;
            this.cboSubject.LimitToList = true;
            this.cboSubject.Location = new System.Drawing.Point(79, 58);
            this.cboSubject.MaxDropDownItems = 50;
            this.cboSubject.Name = "cboSubject";
            this.cboSubject.Size = new System.Drawing.Size(270, 21);
            this.cboSubject.TabIndex = 10;
            this.cboSubject.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Navy;
            this.label1.Location = new System.Drawing.Point(24, 35);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "Môn học";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Navy;
            this.label2.Location = new System.Drawing.Point(394, 34);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(208, 13);
            this.label2.TabIndex = 16;
            this.label2.Text = "Danh sách câu hỏi chọn cho đề thi";
            // 
            // tvLeft
            // 
            this.tvLeft.AllowDrop = true;
            this.tvLeft.BackColor = System.Drawing.Color.White;
            this.tvLeft.BgHeaderColor = System.Drawing.SystemColors.Control;
            treeColumn6.BgColor = System.Drawing.Color.White;
            treeColumn6.Header = "Mã câu hỏi";
            treeColumn6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            treeColumn6.Width = 90;
            treeColumn7.BgColor = System.Drawing.Color.White;
            treeColumn7.Header = "ĐVKT";
            treeColumn7.Width = 70;
            treeColumn8.BgColor = System.Drawing.Color.White;
            treeColumn8.Header = "Độ khó";
            treeColumn8.Width = 70;
            treeColumn9.BgColor = System.Drawing.Color.White;
            treeColumn9.Header = "Đ.A";
            treeColumn9.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            treeColumn9.Width = 30;
            treeColumn10.BgColor = System.Drawing.Color.White;
            treeColumn10.Header = "Sử dụng";
            treeColumn10.Width = 60;
            this.tvLeft.Columns.Add(treeColumn6);
            this.tvLeft.Columns.Add(treeColumn7);
            this.tvLeft.Columns.Add(treeColumn8);
            this.tvLeft.Columns.Add(treeColumn9);
            this.tvLeft.Columns.Add(treeColumn10);
            this.tvLeft.ColumnTextColor = System.Drawing.Color.Navy;
            this.tvLeft.ColumnTextFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.tvLeft.ContextMenuStrip = this.popLeft;
            this.tvLeft.Cursor = System.Windows.Forms.Cursors.Default;
            this.tvLeft.DarkHeadLineColor = System.Drawing.SystemColors.ControlDark;
            this.tvLeft.DragDropMarkColor = System.Drawing.Color.Black;
            this.tvLeft.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tvLeft.ForeColor = System.Drawing.Color.Navy;
            this.tvLeft.FullRowSelect = true;
            this.tvLeft.GridLineColor = System.Drawing.Color.LightGray;
            this.tvLeft.GridLineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.tvLeft.LightHeadLineColor = System.Drawing.SystemColors.ControlLightLight;
            this.tvLeft.LineColor = System.Drawing.SystemColors.ControlDark;
            this.tvLeft.Location = new System.Drawing.Point(27, 93);
            this.tvLeft.Model = treeModel2;
            this.tvLeft.Name = "tvLeft";
            this.tvLeft.NodeControls.Add(this.lNbrNode);
            this.tvLeft.NodeControls.Add(this.nodeTextBox3);
            this.tvLeft.NodeControls.Add(this.nodeTextBox4);
            this.tvLeft.NodeControls.Add(this.nodeTextBox6);
            this.tvLeft.NodeControls.Add(this.nodeTextBox7);
            this.tvLeft.SelectedNode = null;
            this.tvLeft.SelectionMode = Aga.Controls.Tree.TreeSelectionMode.MultiSameParent;
            this.tvLeft.ShowColumnHeader = true;
            this.tvLeft.ShowGrid = true;
            this.tvLeft.ShowNodeToolTips = true;
            this.tvLeft.Size = new System.Drawing.Size(349, 411);
            this.tvLeft.TabIndex = 19;
            this.tvLeft.Text = "treeViewAdv1";
            this.tvLeft.UnselectWhenNullRow = true;
            this.tvLeft.UseColumns = true;
            this.tvLeft.NodeMouseDoubleClick += new System.EventHandler<Aga.Controls.Tree.TreeNodeAdvMouseEventArgs>(this.tvLeft_NodeMouseDoubleClick);
            this.tvLeft.DragOver += new System.Windows.Forms.DragEventHandler(this.tvLeft_DragOver);
            this.tvLeft.DragDrop += new System.Windows.Forms.DragEventHandler(this.tvLeft_DragDrop);
            this.tvLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvLeft_MouseDown);
            this.tvLeft.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tvLeft_KeyUp);
            this.tvLeft.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.tvLeft_ItemDrag);
            // 
            // popLeft
            // 
            this.popLeft.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSelect});
            this.popLeft.Name = "popMain";
            this.popLeft.Size = new System.Drawing.Size(160, 26);
            this.popLeft.Opening += new System.ComponentModel.CancelEventHandler(this.popLeft_Opening);
            // 
            // mnuSelect
            // 
            this.mnuSelect.Name = "mnuSelect";
            this.mnuSelect.Size = new System.Drawing.Size(159, 22);
            this.mnuSelect.Text = "Chọn cho đề thi";
            this.mnuSelect.Click += new System.EventHandler(this.mnuSelect_Click);
            // 
            // chkShowAll
            // 
            this.chkShowAll.AutoSize = true;
            this.chkShowAll.Enabled = false;
            this.chkShowAll.ForeColor = System.Drawing.Color.Navy;
            this.chkShowAll.Location = new System.Drawing.Point(344, 534);
            this.chkShowAll.Name = "chkShowAll";
            this.chkShowAll.Size = new System.Drawing.Size(93, 17);
            this.chkShowAll.TabIndex = 20;
            this.chkShowAll.Text = "Tất cả các hệ";
            this.chkShowAll.UseVisualStyleBackColor = true;
            this.chkShowAll.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Navy;
            this.label3.Location = new System.Drawing.Point(394, 62);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(99, 13);
            this.label3.TabIndex = 21;
            this.label3.Text = "Số câu hỏi yêu cầu";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Navy;
            this.label4.Location = new System.Drawing.Point(624, 63);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(113, 13);
            this.label4.TabIndex = 22;
            this.label4.Text = "Số câu hỏi được chọn";
            // 
            // lblSeleted
            // 
            this.lblSeleted.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSeleted.ForeColor = System.Drawing.Color.Red;
            this.lblSeleted.Location = new System.Drawing.Point(691, 60);
            this.lblSeleted.Name = "lblSeleted";
            this.lblSeleted.Size = new System.Drawing.Size(75, 18);
            this.lblSeleted.TabIndex = 24;
            this.lblSeleted.Text = "r";
            this.lblSeleted.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblQuestions
            // 
            this.lblQuestions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQuestions.ForeColor = System.Drawing.Color.Red;
            this.lblQuestions.Location = new System.Drawing.Point(503, 59);
            this.lblQuestions.Name = "lblQuestions";
            this.lblQuestions.Size = new System.Drawing.Size(75, 18);
            this.lblQuestions.TabIndex = 25;
            this.lblQuestions.Text = "r";
            this.lblQuestions.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bnUnFilter
            // 
            this.bnUnFilter.Arrow = PmtSoft.Windows.Forms.PmtMenuButton.e_arrow.Center;
            this.bnUnFilter.BackColor = System.Drawing.Color.Transparent;
            this.bnUnFilter.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnUnFilter.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnUnFilter.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnUnFilter.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnUnFilter.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnUnFilter.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnUnFilter.Enabled = false;
            this.bnUnFilter.FadingSpeed = 35;
            this.bnUnFilter.FlatAppearance.BorderSize = 0;
            this.bnUnFilter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnUnFilter.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnUnFilter.ForeColor = System.Drawing.Color.Navy;
            this.bnUnFilter.GroupPos = PmtSoft.Windows.Forms.PmtMenuButton.e_groupPos.None;
            this.bnUnFilter.ImageLocation = PmtSoft.Windows.Forms.PmtMenuButton.e_imagelocation.Left;
            this.bnUnFilter.ImageOffset = 0;
            this.bnUnFilter.IsPressed = false;
            this.bnUnFilter.KeepPress = false;
            this.bnUnFilter.Location = new System.Drawing.Point(289, 537);
            this.bnUnFilter.MaxImageSize = new System.Drawing.Point(0, 0);
            this.bnUnFilter.MenuPos = new System.Drawing.Point(0, 0);
            this.bnUnFilter.Name = "bnUnFilter";
            this.bnUnFilter.Radius = 4;
            this.bnUnFilter.ShowBase = PmtSoft.Windows.Forms.PmtMenuButton.e_showbase.Over;
            this.bnUnFilter.Size = new System.Drawing.Size(63, 26);
            this.bnUnFilter.SplitButton = PmtSoft.Windows.Forms.PmtMenuButton.e_splitbutton.None;
            this.bnUnFilter.SplitDistance = 0;
            this.bnUnFilter.TabIndex = 80;
            this.bnUnFilter.Text = "Bỏ lọc";
            this.bnUnFilter.Title = "";
            this.bnUnFilter.UseVisualStyleBackColor = true;
            this.bnUnFilter.Visible = false;
            this.bnUnFilter.Click += new System.EventHandler(this.bnUnFilter_Click);
            // 
            // bnFilter
            // 
            this.bnFilter.Arrow = PmtSoft.Windows.Forms.PmtMenuButton.e_arrow.Center;
            this.bnFilter.BackColor = System.Drawing.Color.Transparent;
            this.bnFilter.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnFilter.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnFilter.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnFilter.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnFilter.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnFilter.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnFilter.Enabled = false;
            this.bnFilter.FadingSpeed = 35;
            this.bnFilter.FlatAppearance.BorderSize = 0;
            this.bnFilter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnFilter.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnFilter.ForeColor = System.Drawing.Color.Navy;
            this.bnFilter.GroupPos = PmtSoft.Windows.Forms.PmtMenuButton.e_groupPos.None;
            this.bnFilter.ImageLocation = PmtSoft.Windows.Forms.PmtMenuButton.e_imagelocation.Left;
            this.bnFilter.ImageOffset = 0;
            this.bnFilter.IsPressed = false;
            this.bnFilter.KeepPress = false;
            this.bnFilter.Location = new System.Drawing.Point(247, 537);
            this.bnFilter.MaxImageSize = new System.Drawing.Point(0, 0);
            this.bnFilter.MenuPos = new System.Drawing.Point(0, 0);
            this.bnFilter.Name = "bnFilter";
            this.bnFilter.Radius = 4;
            this.bnFilter.ShowBase = PmtSoft.Windows.Forms.PmtMenuButton.e_showbase.Over;
            this.bnFilter.Size = new System.Drawing.Size(63, 26);
            this.bnFilter.SplitButton = PmtSoft.Windows.Forms.PmtMenuButton.e_splitbutton.None;
            this.bnFilter.SplitDistance = 0;
            this.bnFilter.TabIndex = 79;
            this.bnFilter.Text = "Lọc";
            this.bnFilter.Title = "";
            this.bnFilter.UseVisualStyleBackColor = true;
            this.bnFilter.Visible = false;
            this.bnFilter.Click += new System.EventHandler(this.bnFilter_Click);
            // 
            // bnMove
            // 
            this.bnMove.Arrow = PmtSoft.Windows.Forms.PmtMenuButton.e_arrow.Center;
            this.bnMove.BackColor = System.Drawing.Color.Transparent;
            this.bnMove.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnMove.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnMove.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnMove.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnMove.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnMove.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnMove.Enabled = false;
            this.bnMove.FadingSpeed = 35;
            this.bnMove.FlatAppearance.BorderSize = 0;
            this.bnMove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnMove.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnMove.ForeColor = System.Drawing.Color.Navy;
            this.bnMove.GroupPos = PmtSoft.Windows.Forms.PmtMenuButton.e_groupPos.None;
            this.bnMove.ImageLocation = PmtSoft.Windows.Forms.PmtMenuButton.e_imagelocation.Left;
            this.bnMove.ImageOffset = 0;
            this.bnMove.IsPressed = false;
            this.bnMove.KeepPress = false;
            this.bnMove.Location = new System.Drawing.Point(368, 534);
            this.bnMove.MaxImageSize = new System.Drawing.Point(0, 0);
            this.bnMove.MenuPos = new System.Drawing.Point(0, 0);
            this.bnMove.Name = "bnMove";
            this.bnMove.Radius = 4;
            this.bnMove.ShowBase = PmtSoft.Windows.Forms.PmtMenuButton.e_showbase.Over;
            this.bnMove.Size = new System.Drawing.Size(126, 26);
            this.bnMove.SplitButton = PmtSoft.Windows.Forms.PmtMenuButton.e_splitbutton.None;
            this.bnMove.SplitDistance = 0;
            this.bnMove.TabIndex = 81;
            this.bnMove.Text = "Chuyển câu hỏi";
            this.bnMove.Title = "";
            this.bnMove.UseVisualStyleBackColor = true;
            this.bnMove.Visible = false;
            this.bnMove.Click += new System.EventHandler(this.bnMove_Click);
            // 
            // bnPageView
            // 
            this.bnPageView.Arrow = PmtSoft.Windows.Forms.PmtMenuButton.e_arrow.Center;
            this.bnPageView.BackColor = System.Drawing.Color.Transparent;
            this.bnPageView.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnPageView.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnPageView.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnPageView.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnPageView.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnPageView.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnPageView.Enabled = false;
            this.bnPageView.FadingSpeed = 35;
            this.bnPageView.FlatAppearance.BorderSize = 0;
            this.bnPageView.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnPageView.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnPageView.ForeColor = System.Drawing.Color.Navy;
            this.bnPageView.GroupPos = PmtSoft.Windows.Forms.PmtMenuButton.e_groupPos.None;
            this.bnPageView.ImageLocation = PmtSoft.Windows.Forms.PmtMenuButton.e_imagelocation.Left;
            this.bnPageView.ImageOffset = 0;
            this.bnPageView.IsPressed = false;
            this.bnPageView.KeepPress = false;
            this.bnPageView.Location = new System.Drawing.Point(286, 55);
            this.bnPageView.MaxImageSize = new System.Drawing.Point(0, 0);
            this.bnPageView.MenuPos = new System.Drawing.Point(0, 0);
            this.bnPageView.Name = "bnPageView";
            this.bnPageView.Radius = 4;
            this.bnPageView.ShowBase = PmtSoft.Windows.Forms.PmtMenuButton.e_showbase.Over;
            this.bnPageView.Size = new System.Drawing.Size(63, 26);
            this.bnPageView.SplitButton = PmtSoft.Windows.Forms.PmtMenuButton.e_splitbutton.None;
            this.bnPageView.SplitDistance = 0;
            this.bnPageView.TabIndex = 82;
            this.bnPageView.Text = "Xem";
            this.bnPageView.Title = "";
            this.bnPageView.UseVisualStyleBackColor = true;
            this.bnPageView.Visible = false;
            this.bnPageView.Click += new System.EventHandler(this.bnPageView_Click);
            // 
            // bnAutoSelect
            // 
            this.bnAutoSelect.Arrow = PmtSoft.Windows.Forms.PmtMenuButton.e_arrow.Center;
            this.bnAutoSelect.BackColor = System.Drawing.Color.Transparent;
            this.bnAutoSelect.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnAutoSelect.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnAutoSelect.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnAutoSelect.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnAutoSelect.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnAutoSelect.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnAutoSelect.FadingSpeed = 35;
            this.bnAutoSelect.FlatAppearance.BorderSize = 0;
            this.bnAutoSelect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnAutoSelect.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnAutoSelect.ForeColor = System.Drawing.Color.Navy;
            this.bnAutoSelect.GroupPos = PmtSoft.Windows.Forms.PmtMenuButton.e_groupPos.None;
            this.bnAutoSelect.ImageLocation = PmtSoft.Windows.Forms.PmtMenuButton.e_imagelocation.Left;
            this.bnAutoSelect.ImageOffset = 0;
            this.bnAutoSelect.IsPressed = false;
            this.bnAutoSelect.KeepPress = false;
            this.bnAutoSelect.Location = new System.Drawing.Point(27, 528);
            this.bnAutoSelect.MaxImageSize = new System.Drawing.Point(0, 0);
            this.bnAutoSelect.MenuPos = new System.Drawing.Point(0, 0);
            this.bnAutoSelect.Name = "bnAutoSelect";
            this.bnAutoSelect.Radius = 4;
            this.bnAutoSelect.ShowBase = PmtSoft.Windows.Forms.PmtMenuButton.e_showbase.Over;
            this.bnAutoSelect.Size = new System.Drawing.Size(148, 26);
            this.bnAutoSelect.SplitButton = PmtSoft.Windows.Forms.PmtMenuButton.e_splitbutton.None;
            this.bnAutoSelect.SplitDistance = 0;
            this.bnAutoSelect.TabIndex = 83;
            this.bnAutoSelect.Text = "Chọn tự động từ ma trận";
            this.bnAutoSelect.Title = "";
            this.bnAutoSelect.UseVisualStyleBackColor = true;
            this.bnAutoSelect.Click += new System.EventHandler(this.bnAutoSelect_Click);
            // 
            // lblSubject
            // 
            this.lblSubject.AutoSize = true;
            this.lblSubject.Enabled = false;
            this.lblSubject.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSubject.ForeColor = System.Drawing.Color.Navy;
            this.lblSubject.Location = new System.Drawing.Point(79, 35);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Size = new System.Drawing.Size(55, 13);
            this.lblSubject.TabIndex = 84;
            this.lblSubject.Text = "mon hoc";
            // 
            // GetQuestions
            // 
            this.AllowSizing = false;
            this.ClientSize = new System.Drawing.Size(794, 564);
            this.Controls.Add(this.lblSubject);
            this.Controls.Add(this.bnAutoSelect);
            this.Controls.Add(this.bnPageView);
            this.Controls.Add(this.bnUnFilter);
            this.Controls.Add(this.bnFilter);
            this.Controls.Add(this.lblQuestions);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.chkShowAll);
            this.Controls.Add(this.tvLeft);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.nPageSize);
            this.Controls.Add(this.nPage);
            this.Controls.Add(this.bnMove);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.cboSubject);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tvMain);
            this.Controls.Add(this.lblSeleted);
            this.Name = "GetQuestions";
            this.Text = "RalvaLio v2008.09A - Chương Trình Trộn Đề Thi Trắc Nghiệm";
            this.Load += new System.EventHandler(this.ChooseQuestion_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.GetQuestions_FormClosed);
            this.Controls.SetChildIndex(this.lblSeleted, 0);
            this.Controls.SetChildIndex(this.tvMain, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.cboSubject, 0);
            this.Controls.SetChildIndex(this.label14, 0);
            this.Controls.SetChildIndex(this.bnMove, 0);
            this.Controls.SetChildIndex(this.nPage, 0);
            this.Controls.SetChildIndex(this.nPageSize, 0);
            this.Controls.SetChildIndex(this.label25, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.tvLeft, 0);
            this.Controls.SetChildIndex(this.chkShowAll, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.lblQuestions, 0);
            this.Controls.SetChildIndex(this.bnFilter, 0);
            this.Controls.SetChildIndex(this.bnUnFilter, 0);
            this.Controls.SetChildIndex(this.bnOK1, 0);
            this.Controls.SetChildIndex(this.bnExit1, 0);
            this.Controls.SetChildIndex(this.LineLabel, 0);
            this.Controls.SetChildIndex(this.panelHeader, 0);
            this.Controls.SetChildIndex(this.stInfo, 0);
            this.Controls.SetChildIndex(this.bnPageView, 0);
            this.Controls.SetChildIndex(this.bnAutoSelect, 0);
            this.Controls.SetChildIndex(this.lblSubject, 0);
            this.panelHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
            this.lblTitle.ResumeLayout(false);
            this.popMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nPageSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nPage)).EndInit();
            this.popLeft.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

		#endregion
    }
}
