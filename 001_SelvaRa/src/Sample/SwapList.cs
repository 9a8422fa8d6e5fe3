/*
 * Runs a form for managing the swapped versions of the current subject's paper. The left tree
 * lists SwapPaper rows for the subject. The right tree shows the selected paper's questions, which
 * the user can reorder by drag and drop, shuffle at random, or have their answer choices swapped,
 * then save. An unsaved-edit flag (IsEdited) ties the two trees together: selecting another paper,
 * adding one, locking or closing first runs CheckToSave, so pending edits are saved or dropped
 * before the right tree changes. After each action EnableCommand recomputes which buttons and menu
 * items are usable, from the list count, the selection, the edit flag and the subject's lock state
 * held in PublicVars.
 */
namespace SelvaRa.Sample
{
    using Aga.Controls.Tree;
    using Aga.Controls.Tree.NodeControls;
    using SelvaRa.Exam;
    using SelvaRa.Print;
    using SelvaRa.Properties;
    using SelvaRa.TreeHelper;
    using PmtSoft.Windows.Forms;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Data;
    using System.Data.OleDb;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    public class SwapList : FormBase
    {
        private ContextMenuStrip popupList;
        private ToolStripMenuItem mnuSwapAdd;
        private ToolStripMenuItem mnuSwapEdit;
        private ToolStripMenuItem mnuSwapDelete;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem mnuSwapPrint;
        private PmtTree tvList;
        private Label label1;
        private Label label2;
        private ContextMenuStrip popupSwap;
        private ToolStripMenuItem mnuAutoSwap;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItem mnuAnswerSwap;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripMenuItem mnuQuestEdit;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator3;
        private Label lblExam;
        private Label lblSubject;
        private PmtTree tvSwap;
        private NodeTextBox nodeTextBox8;
        private NodeTextBox nodeTextBox9;
        private NodeTextBox nodeTextBox10;
        private NodeTextBox nodeTextBox11;
        private NodeTextBox questNode;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem mnuOpenfile;
        private SplitContainer splitContainer1;
        private CheckBox chkLock;
        private PmtMenuButton bnSwapDelete;
        private PmtMenuButton bnSwapEdit;
        private PmtMenuButton bnSwapAdd;
        private PmtMenuButton bnExport;
        private PmtMenuButton bnUnLock;
        private PmtMenuButton bnLock;
        private PmtMenuButton bnPrint;
        private PmtMenuButton bnExit;
        private PmtMenuButton bnSave;
        private PmtMenuButton bnPrintAnswers;
        private PmtMenuButton bnAutoSwap;
        private PmtMenuButton bnOnline;
        /// <summary>
        /// Id of the paper last selected or edited; an empty string makes InitSwapList select the
        /// first row instead of looking one up.
        /// </summary>
        private string curSwap = "";
        /// <summary>
        /// Backing field for IsEdited; write through the property so the Save and print buttons
        /// follow it.
        /// </summary>
        private bool _isEdited;
        /// <summary>
        /// Filled by ESwapEditor.LoadSwapPaper through ref and handed to RandomSwap;
        /// tvSwap_DragOver treats a value above 1 as a reason to keep questions inside their own
        /// parent.
        /// </summary>
        private int GroupCount;
        /// <summary>
        /// Paper number of the selected list node, shown in the save prompt and passed to the save
        /// procedures.
        /// </summary>
        private string curNbr;
        private IContainer components;

        public SwapList()
        {
            this.GroupCount = 0;
            this._isEdited = false;
            this.components = null;
            this.curNbr = "";
            // The fields above are set before the controls exist, so handlers raised during setup
            // see a clean, unedited state.
            this.InitializeComponent();
        }

        private void bnExit_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Setting this flag also toggles Save and the three print commands in opposite directions,
        /// so a paper with unsaved changes cannot be printed. EnableCommand may later narrow these
        /// again.
        /// </summary>
        private bool IsEdited
        {
            get
            {
                return this._isEdited;
            }
            set
            {
                this._isEdited = value;
                if (value)
                {
                    this.bnSave.Enabled = true;
                }
                else
                {
                    this.bnSave.Enabled = false;
                }
                this.bnPrint.Enabled = !this.bnSave.Enabled;
                this.mnuSwapPrint.Enabled = this.bnPrint.Enabled;
                this.bnOnline.Enabled = this.bnPrint.Enabled;
            }
        }

        /// <summary>
        /// Rebuilds the left tree from SwapPaper rows for the current subject, ordered by paper
        /// number, then tries to reselect curSwap so the user stays on the same paper after a
        /// reload.
        /// </summary>
        private void InitSwapList()
        {
            DataTable table = DbConnect.Select("Select * From SwapPaper Where SubjectID=" + PubFuncs.ToGuid(PublicVars.CurPaperID) + " Order by PaperNbr", new OleDbParameter[0]);
            // Cleared first so repeated reloads do not stack duplicate rows.
            this.tvList.DataNodes.Clear();
            foreach (DataRow row in table.Rows)
            {
                SwapPaperNode node = new SwapPaperNode {
                    Id = PubFuncs.ToGuid(row["PaperID"].ToString()),
                    Nbr = row["PaperNbr"].ToString(),
                    TemplateID = row["TemplateID"].ToString(),
                    HeaderID = row["HeaderID"].ToString(),
                    FooterID = row["FooterID"].ToString()
                };
                this.tvList.DataNodes.Add(node);
            }
            if (this.tvList.DataNodes.Count > 0)
            {
                if (this.curSwap != "")
                {
                    try
                    {
                        // If the remembered id is no longer in the list, the lookup fails, the
                        // exception is swallowed and no row is selected.
                        this.tvList.FindNodeAdv(this.curSwap).IsSelected = true;
                    }
                    catch
                    {
                    }
                }
                else
                {
                    // No remembered paper, so the first row is taken as the default.
                    this.tvList.Root.Nodes[0].IsSelected = true;
                }
            }
        }

        /// <summary>
        /// Fills Subject.NoOfQuestions only when the in-memory count is not yet positive, so it is
        /// a no-op once the count is known.
        /// </summary>
        public static void UpdateNoOfQuestion()
        {
            if (PublicVars.NumOfQuests > 0)
            {
                return;
            }
            try
            {
                // Selects the subject's questions only if some swap paper uses this subject as its
                // standard paper; with no swap papers the table is empty and nothing is written.
                DataTable table = DbConnect.Select(string.Concat(new object[] { "Select questionnbr From Question Where subjectid=", PublicVars.CurPaperID, " And exists (Select paperid From SwapPaper Where StdPaperID=", PublicVars.CurPaperID, ")" }), new OleDbParameter[0]);
                if (table.Rows.Count > 0)
                {
                    // The row count becomes the question total, and the WHERE clause keeps an
                    // existing positive value in the database from being overwritten.
                    DbConnect.ExecSql(string.Concat(new object[] { "Update Subject Set NoOfQuestions=", table.Rows.Count, " Where NoOfQuestions<=0 And SubjectID=", PublicVars.CurPaperID }), new OleDbParameter[0]);
                    PublicVars.CurPaper = PublicVars.CurPaper;
                }
            }
            catch
            {
            }
        }

        private void SwapList_Load(object sender, EventArgs e)
        {
            this.bnOnline.Visible = true;
            Program.StartWait(this);
            // The question count is refreshed before the list loads, so it is in place for the
            // papers about to be shown.
            UpdateNoOfQuestion();
            this.InitSwapList();
            // With rows present, selecting the first one leads to the selection handler that loads
            // tvSwap and calls EnableCommand. With none, nothing would call it, so it is called
            // directly.
            if (this.tvList.DataNodes.Count > 0)
            {
                this.tvList.Root.Nodes[0].IsSelected = true;
            }
            else
            {
                this.EnableCommand();
            }
            this.lblExam.Text = PublicVars.CurExamDescr;
            this.lblSubject.Text = PublicVars.CurPaperDescr;
            // Drops trailing answer columns so that 3 + NoOfAnswers remain: order, question,
            // answer key, then one column per choice. With NoOfAnswers 4 and 8 columns, i starts
            // at 7 and 7 >= 7 removes it; at i = 6 the test 7 <= 6 fails, leaving 7 columns.
            for (int i = this.tvSwap.Columns.Count - 1; 3 + PublicVars.NoOfAnswers <= i; i--)
            {
                this.tvSwap.Columns.RemoveAt(i);
            }
            this.chkLock.Checked = PublicVars.NoSwapAnswers;
            // The keep-choices-in-place option can be changed only while no swap papers exist, so
            // every paper of a subject is built under the same setting.
            this.chkLock.Enabled = this.tvList.DataNodes.Count == 0;
            this.questNode.ToolTipProvider = new ToolTipProvider();
            Program.StopWait();
        }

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
        /// With unsaved edits, asks Yes/No. Yes runs the normal save; No reloads tvSwap from the
        /// selected list node, replacing the unsaved arrangement. In every case the flag ends
        /// false.
        /// </summary>
        private void CheckToSave()
        {
            if (this.IsEdited)
            {
                if (MsgBox.Show("Đề thi " + this.curNbr + " chưa lưu. Có lưu lại không?", PublicVars.msgTitle, MsgBoxButton.YesNo, MsgBoxIcon.Question) == DialogResult.Yes)
                {
                    this.bnSave_Click(null, null);
                }
                else
                {
                    ESwapEditor.LoadSwapPaper(this.tvSwap, this.tvList.SelectedDataNode.Id, ref this.GroupCount);
                }
            }
            this.IsEdited = false;
        }

        /// <summary>
        /// Pending edits are resolved first, then the right-hand tree is cleared, so it never
        /// shows the previous version's questions beside the new selection.
        /// </summary>
        private void tvList_SelectionChanged(object sender, EventArgs e)
        {
            // CheckToSave needs a selected node to reload from, so it runs only when there is one.
            if (this.tvList.SelectedDataNode != null)
            {
                this.CheckToSave();
            }
            this.tvSwap.DataNodes.Clear();
            this.EnableCommand();
            if (this.tvList.SelectedDataNode != null)
            {
                // Questions load only for a single selection; with several rows selected the right
                // tree stays empty, and a failed load leaves it empty too.
                if (this.tvList.SelectedNodes.Count == 1)
                {
                    try
                    {
                        ESwapEditor.LoadSwapPaper(this.tvSwap, this.tvList.SelectedDataNode.Id, ref this.GroupCount);
                        // Renumbers the loaded questions so their displayed order matches their
                        // position in the tree.
                        PubFuncs.ReOrderQuest(this.tvSwap);
                    }
                    catch
                    {
                    }
                }
                this.IsEdited = false;
                this.curSwap = this.tvList.SelectedDataNode.Id;
                // The cast holds because InitSwapList only ever adds SwapPaperNode rows.
                this.curNbr = (this.tvList.SelectedDataNode as SwapPaperNode).Nbr;
            }
        }

        /// <summary>
        /// Pending edits are resolved before the generator dialog opens. On Yes the question count
        /// and list are refreshed; if no row ends up selected, the first paper the dialog reports
        /// is selected.
        /// </summary>
        private void bnSwapAdd_Click(object sender, EventArgs e)
        {
            this.CheckToSave();
            GenSwap form = new GenSwap();
            if (ShowForm(form) == DialogResult.Yes)
            {
                UpdateNoOfQuestion();
                this.InitSwapList();
                if (this.tvList.SelectedNode == null)
                {
                    try
                    {
                        this.tvList.FindNodeAdv(form.FirstPaper).IsSelected = true;
                    }
                    catch
                    {
                    }
                }
                // Once papers exist the lock option is frozen; see SwapList_Load.
                this.chkLock.Enabled = this.tvList.DataNodes.Count == 0;
                this.EnableCommand();
            }
        }

        private void bnSwapEdit_Click(object sender, EventArgs e)
        {
            if (this.tvList.SelectedDataNode == null)
            {
                // Reached only through the double-click or menu paths with nothing selected; the
                // button is simply turned off.
                this.bnSwapEdit.Enabled = false;
            }
            else
            {
                ESwapPaper form = new ESwapPaper {
                    PaperID = this.tvList.SelectedDataNode.Id
                };
                // Remembered before the dialog so InitSwapList reselects the same paper after a
                // change.
                this.curSwap = form.PaperID;
                if (ShowForm(form) == DialogResult.Yes)
                {
                    this.InitSwapList();
                }
            }
        }

        private void bnSwapDelete_Click(object sender, EventArgs e)
        {
            // Deleting is refused while edits are pending, which also covers the Delete key route.
            if (!this.IsEdited)
            {
                bool deleted = PubFuncs.DeleteSwap(this.tvList);
                if (deleted)
                {
                    // The deleted paper's id must not be looked up again, so the reload falls back
                    // to the first row.
                    this.curSwap = "";
                    this.InitSwapList();
                    this.chkLock.Enabled = this.tvList.DataNodes.Count == 0;
                    this.EnableCommand();
                }
            }
        }

        private void bnLock_Click(object sender, EventArgs e)
        {
            // Edits are settled before the lock is written, since a locked subject leaves no way
            // to save them.
            this.CheckToSave();
            DbConnect.ExecSql("Update Subject Set Locked = true Where SubjectID=" + PublicVars.CurPaperID, new OleDbParameter[0]);
            PublicVars.IsLocked = true;
            this.EnableCommand();
        }

        private void bnUnLock_Click(object sender, EventArgs e)
        {
            DbConnect.ExecSql("Update Subject Set Locked = false Where SubjectID=" + PublicVars.CurPaperID, new OleDbParameter[0]);
            PublicVars.IsLocked = false;
            this.EnableCommand();
        }

        private void bnAutoSwap_Click(object sender, EventArgs e)
        {
            // Shuffles the question tree in place using the group count recorded at load time; the
            // result exists only in the tree until saved.
            ESwapEditor.RandomSwap(ref this.tvSwap, this.GroupCount);
            this.IsEdited = true;
            this.EnableCommand();
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal; for example,
        /// O'B becomes O''B.
        /// </summary>
        private static string SqlQuote(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Saves in a fixed order: the question tree for curSwap through SaveQuestion, then
        /// proc_HoanviDel, then a row in dethi, then proc_HoanviAdd, all keyed by the subject's
        /// paper and this paper number.
        /// </summary>
        private void bnSave_Click(object sender, EventArgs e)
        {
            // Captured once so every step below uses the same paper number.
            string paperNbr = this.curNbr;
            ESwapEditor.SaveQuestion(this.tvSwap.DataNodes, this.curSwap);
            DbConnect.ExecSql("Exec proc_HoanviDel '" + SqlQuote(PublicVars.CurPaper) + "','" + SqlQuote(paperNbr) + "'", new OleDbParameter[0]);
            try
            {
                // An exception from this insert is swallowed and the Add procedure still runs.
                DbConnect.ExecSql("Insert Into dethi values(?, ?)", new OleDbParameter[] { new OleDbParameter("@paper", "" + PublicVars.CurPaper), new OleDbParameter("@nbr", "" + paperNbr) });
            }
            catch
            {
            }
            DbConnect.ExecSql("Exec proc_HoanviAdd '" + SqlQuote(PublicVars.CurPaper) + "','" + SqlQuote(paperNbr) + "'", new OleDbParameter[0]);
            MsgBox.Show("Đã lưu xong đề thi!");
            this.bnSave.Enabled = false;
            // Clearing the flag re-enables printing for the saved paper.
            this.IsEdited = false;
            this.EnableCommand();
        }

        /// <summary>
        /// Opens one print form per selected paper. Every form except the last closes once loaded,
        /// and only the last gets NumPages set to the number selected. With 3 selected, the first
        /// two close themselves and the third stays open with NumPages 3. A form reporting
        /// BrokenByUser stops the loop.
        /// </summary>
        private void bnPrint_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < this.tvList.SelectedNodes.Count; i++)
            {
                TreeNodeAdv node = this.tvList.SelectedNodes[i];
                PrintStdSwap form = new PrintStdSwap {
                    SwapOrStd = "Swap",
                    PaperIDs = new string[] { (node.Tag as Node).Id },
                    CloseWhenLoaded = i < (this.tvList.SelectedNodes.Count - 1)
                };
                if (i == (this.tvList.SelectedNodes.Count - 1))
                {
                    form.NumPages = this.tvList.SelectedNodes.Count;
                }
                ShowForm(form);
                if (form.BrokenByUser)
                {
                    break;
                }
            }
        }

        private void tvSwap_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // A drag starts only while Unlock is disabled, meaning the subject is unlocked or the
            // list is empty. A child question may be dragged only if its ChildSwapYN flag is set;
            // any other node may always be dragged.
            if (!this.bnUnLock.Enabled && (!(this.tvSwap.SelectedDataNode is QuestionNode) || ((this.tvSwap.SelectedDataNode as QuestionNode).QuestionType != QuestionType.qtChild) || (this.tvSwap.SelectedDataNode as QuestionNode).ChildSwapYN))
            {
                TreeNodeAdv[] nodeAdvArray;
                nodeAdvArray = new TreeNodeAdv[this.tvSwap.SelectedNodes.Count];
                // The selected nodes are copied to an array, which tvSwap_DragDrop and MoveGroup
                // read back by that type.
                this.tvSwap.SelectedNodes.CopyTo(nodeAdvArray, 0);
                this.tvSwap.DoDragDrop(nodeAdvArray, DragDropEffects.Move);
            }
        }

        private void tvSwap_DragDrop(object sender, DragEventArgs e)
        {
            // A dragged group is handled separately, because groups move only among the top-level
            // nodes.
            if (this.tvSwap.SelectedDataNode is GroupNode)
            {
                this.MoveGroup(e);
            }
            else
            {
                Node node = null;
                try
                {
                    // With no drop row, DropPosition.Node is null and the exception leaves node
                    // null, which selects the root collection below.
                    node = this.tvSwap.DropPosition.Node.Tag as BaseNode;
                }
                catch
                {
                }
                TreeNodeAdv[] data = (TreeNodeAdv[]) e.Data.GetData(typeof(TreeNodeAdv[]));
                Node target = node;
                // target keeps the row actually dropped on, while node is lifted to the parent of
                // a child question, so the destination is the combo holding it.
                if ((node is QuestionNode) && ((node as QuestionNode).QuestionType == QuestionType.qtChild))
                {
                    node = node.Parent;
                }
                // Picks the destination collection. For no node it is the root. For a group it is
                // the group's children. For a combo it is the combo's children when a child
                // question is dragged, otherwise the combo's siblings. For a plain question it is
                // its siblings.
                Collection<Node> nodes = null;
                if (node == null)
                {
                    nodes = this.tvSwap.DataNodes;
                }
                else if (node is GroupNode)
                {
                    nodes = node.Nodes;
                }
                else if ((node as QuestionNode).QuestionType == QuestionType.qtCombo)
                {
                    if ((this.tvSwap.SelectedDataNode as QuestionNode).QuestionType == QuestionType.qtChild)
                    {
                        nodes = node.Nodes;
                    }
                    else if (node.Parent != null)
                    {
                        nodes = node.Parent.Nodes;
                    }
                    else
                    {
                        nodes = this.tvSwap.DataNodes;
                    }
                }
                else
                {
                    nodes = node.Parent.Nodes;
                }
                ArrayList list = new ArrayList(data);
                // Nothing moves when every node of the destination is being dragged or the drop
                // lands on one of the dragged rows.
                if ((data.Length != nodes.Count) && !list.Contains(this.tvSwap.DropPosition.Node))
                {
                    foreach (TreeNodeAdv dragged in data)
                    {
                        // The dragged nodes are removed before the insert index is read, so Index
                        // reflects the shortened collection.
                        nodes.Remove(dragged.Tag as Node);
                    }
                    this.tvSwap.Invalidate(true);
                    int index;
                    // The drop row is the anchor when it is still in the collection. For example,
                    // in A,B,C,D, dragging A onto C removes A, reads index 1 from C and inserts to
                    // give B,A,C,D, so dragged items land before the drop row.
                    Node anchor = nodes.Contains(target) ? target : node;
                    if ((anchor != null) && (anchor.Index < nodes.Count))
                    {
                        index = anchor.Index;
                    }
                    else
                    {
                        index = nodes.Count - 1;
                    }
                    foreach (TreeNodeAdv moved in data)
                    {
                        // Under a subject or group node the items are appended at the end;
                        // otherwise they are inserted one after another, keeping their dragged
                        // order.
                        if ((node is SubjectNode) || (node is GroupNode))
                        {
                            nodes.Add(moved.Tag as Node);
                        }
                        else
                        {
                            nodes.Insert(index++, moved.Tag as Node);
                        }
                    }
                    PubFuncs.ReOrderQuest(this.tvSwap);
                    this.IsEdited = true;
                }
            }
        }

        private void tvSwap_DragOver(object sender, DragEventArgs e)
        {
            // Move is the default and stays in place for subject and group drags; the checks below
            // only turn it off.
            e.Effect = DragDropEffects.Move;
            if (!(this.tvSwap.SelectedDataNode is SubjectNode) && !(this.tvSwap.SelectedDataNode is GroupNode))
            {
                // With several groups, or when a child question is dragged, the drop row must be
                // in the dragged node's own parent. A child must also stay under the same combo.
                if ((this.GroupCount > 1) || ((this.tvSwap.SelectedNode.Tag as QuestionNode).QuestionType == QuestionType.qtChild))
                {
                    if (this.tvSwap.DropPosition.Node == null)
                    {
                        e.Effect = DragDropEffects.None;
                    }
                    else
                    {
                        Node dropNode = this.tvSwap.DropPosition.Node.Tag as Node;
                        if ((dropNode is GroupNode) && (this.tvSwap.SelectedDataNode.Parent.Id != dropNode.Id))
                        {
                            e.Effect = DragDropEffects.None;
                            return;
                        }
                        if (dropNode.Parent.Id != this.tvSwap.SelectedDataNode.Parent.Id)
                        {
                            e.Effect = DragDropEffects.None;
                        }
                        else if ((this.tvSwap.SelectedNode.Tag as QuestionNode).QuestionType == QuestionType.qtChild)
                        {
                            string parentId;
                            // When the drop row is itself a subject or group, that node is the
                            // container; otherwise the container is the drop row's parent.
                            if ((dropNode is SubjectNode) || (dropNode is GroupNode))
                            {
                                parentId = dropNode.Id;
                            }
                            else
                            {
                                parentId = (this.tvSwap.DropPosition.Node.Parent.Tag as Node).Id;
                            }
                            if (!(this.tvSwap.SelectedNode.Parent.Tag as Node).Id.Equals(parentId))
                            {
                                e.Effect = DragDropEffects.None;
                            }
                        }
                    }
                }
                else
                {
                    // With one group and a non-child question, the only refused drop is onto a
                    // child question, which would place the question inside a combo.
                    if (this.tvSwap.DropPosition.Node != null)
                    {
                        if ((this.tvSwap.DropPosition.Node.Tag is QuestionNode) && ((this.tvSwap.DropPosition.Node.Tag as QuestionNode).QuestionType == QuestionType.qtChild))
                        {
                            e.Effect = DragDropEffects.None;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reorders top-level group nodes in tvSwap.DataNodes and marks the paper edited.
        /// </summary>
        private void MoveGroup(DragEventArgs e)
        {
            Node node = null;
            try
            {
                node = this.tvSwap.DropPosition.Node.Tag as BaseNode;
            }
            catch
            {
            }
            TreeNodeAdv[] nodeAdv = (TreeNodeAdv[]) e.Data.GetData(typeof(TreeNodeAdv[]));
            TreeNodeAdv dropPositionNode = this.tvSwap.DropPosition.Node;
            Collection<Node> dataNodes = this.tvSwap.DataNodes;
            if (dropPositionNode != null)
            {
                // Climbs to the level-1 ancestor, so dropping on a question inside a group targets
                // that group.
                while (dropPositionNode.Level > 1)
                {
                    dropPositionNode = dropPositionNode.Parent;
                }
                node = dropPositionNode.Tag as Node;
            }
            foreach (TreeNodeAdv dragged in nodeAdv)
            {
                // The drop-target group itself is never removed or reinserted.
                if (!dragged.Tag.Equals(node))
                {
                    dataNodes.Remove(dragged.Tag as Node);
                }
            }
            // With a drop row, the insert goes at the target's position. For example, in G1,G2,G3,
            // dragging G3 onto G1 gives G3,G1,G2. Without a drop row the index is Count - 1, so
            // dragging G1 into empty space turns G1,G2,G3 into G2,G1,G3.
            int index = ((dropPositionNode != null) && (node.Index < dataNodes.Count)) ? node.Index : (dataNodes.Count - 1);
            foreach (TreeNodeAdv moved in nodeAdv)
            {
                if (!moved.Tag.Equals(node))
                {
                    dataNodes.Insert(index++, moved.Tag as Node);
                }
            }
            PubFuncs.ReOrderQuest(this.tvSwap);
            this.IsEdited = true;
        }

        /// <summary>
        /// Choice swapping is offered only when the keep-in-place option is off, exactly one node
        /// is selected, Lock is enabled (unlocked subject with papers) and that node is a non-combo
        /// question.
        /// </summary>
        private void popupSwap_Opening(object sender, CancelEventArgs e)
        {
            if (this.chkLock.Checked)
            {
                this.mnuAnswerSwap.Enabled = false;
            }
            else
            {
                if (this.tvSwap.SelectedNodes.Count != 1)
                {
                    this.mnuAnswerSwap.Enabled = false;
                }
                else
                {
                    if (!this.bnLock.Enabled || !(this.tvSwap.SelectedDataNode is QuestionNode))
                    {
                        this.mnuAnswerSwap.Enabled = false;
                    }
                    else
                    {
                        if ((this.tvSwap.SelectedDataNode as QuestionNode).QuestionType == QuestionType.qtCombo)
                        {
                            this.mnuAnswerSwap.Enabled = false;
                        }
                        else
                        {
                            this.mnuAnswerSwap.Enabled = true;
                        }
                    }
                }
            }
        }

        private void mnuAnswerSwap_Click(object sender, EventArgs e)
        {
            SwapAnswers form = new SwapAnswers();
            // The form receives the question's choice count as a 16-bit value together with the
            // question node itself; on Yes the tree counts as edited.
            form.NoOfAnswers = Convert.ToInt16((this.tvSwap.SelectedDataNode as QuestionNode).NoOfAnswers);
            form.quest = this.tvSwap.SelectedDataNode as QuestionNode;
            if (ShowForm(form) == DialogResult.Yes)
            {
                this.IsEdited = true;
            }
        }

        private void bnPrintAnswers_Click(object sender, EventArgs e)
        {
            new Report().ShowTTDeHoanvi();
        }

        private void SwapList_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Pending edits are resolved before closing, then PublicVars.HasSwapPaper records
            // whether any swap paper remains.
            this.CheckToSave();
            if (this.tvList.DataNodes.Count == 0)
            {
                PublicVars.HasSwapPaper = false;
            }
            else
            {
                PublicVars.HasSwapPaper = true;
            }
        }

        private void popupList_Opening(object sender, CancelEventArgs e)
        {
            // Overrides EnableCommand's setting whenever the menu opens: Open file is enabled for
            // any single selection, whatever the lock state.
            if (this.tvList.SelectedNodes.Count == 1)
            {
                this.mnuOpenfile.Enabled = true;
            }
            else
            {
                this.mnuOpenfile.Enabled = false;
            }
        }

        private void mnuOpenfile_Click(object sender, EventArgs e)
        {
            Microsoft.Office.Interop.Word.ApplicationClass wordApp;
            object fileFormat;
            string paperNbr = (this.tvList.SelectedDataNode as SwapPaperNode).Nbr;
            // The path is ExamDir, a backslash, then CurExam, CurPaper and the paper number joined
            // by underscores, with a .doc extension.
            string fileName = PublicVars.ExamDir + @"\" + PublicVars.CurExam + "_" + PublicVars.CurPaper + "_" + paperNbr + ".doc";
            object filename = fileName;
            if (System.IO.File.Exists(filename.ToString()))
            {
                wordApp = new Microsoft.Office.Interop.Word.ApplicationClass();
                wordApp.Visible = true;
                fileFormat = Microsoft.Office.Interop.Word.WdSaveFormat.wdFormatDocument;
                object missing = Type.Missing;
                try
                {
                    // If the modern Open call throws, OpenOld is tried with the same file and
                    // format; an exception from that is not caught here.
                    wordApp.Documents.Open(ref filename, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref fileFormat, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);
                }
                catch
                {
                    wordApp.Documents.OpenOld(ref filename, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref fileFormat);
                }
            }
            else
            {
                MsgBox.Show("Chưa in đề hoán vị " + paperNbr, PublicVars.msgTitle);
            }
        }

        /// <summary>
        /// Writes four spreadsheets for the current subject from _SwapInfo, all sharing the base
        /// name ExamDir\CurExam_CurPaper with a different suffix. The first holds every paper's
        /// question-to-shuffled-position rows with their choice mapping. The second holds the
        /// standard paper's distinct answers. The third holds the distinct paper numbers. The
        /// fourth holds each paper's answers ordered by shuffled position.
        /// </summary>
        private void bnExport_Click(object sender, EventArgs e)
        {
            Program.StartWait(this);
            string filename = PublicVars.ExamDir + @"\" + PublicVars.CurExam + "_" + PublicVars.CurPaper;
            DataTable table = null;
            table = DbConnect.Select("SELECT SPPaperNbr as mamon, SWPaperNbr as made, cauhoi, cautron, troncl1, troncl2, troncl3, troncl4, troncl5 FROM _SwapInfo WHERE SPPaperNbr=? ORDER BY SPPaperNbr, SWPaperNbr, Cauhoi", new OleDbParameter[] { new OleDbParameter("@paper", "" + PublicVars.CurPaper) });
            ToExcel.Run(table, filename + "_tronde.xls", true);
            table = DbConnect.Select("SELECT Distinct SPPaperNbr as mamon, cauhoi, dapan FROM _SwapInfo WHERE SPPaperNbr=? ORDER BY SPPaperNbr, Cauhoi", new OleDbParameter[] { new OleDbParameter("@paper", "" + PublicVars.CurPaper) });
            ToExcel.Run(table, filename + "_dapandechuan.xls", true);
            table = DbConnect.Select("SELECT Distinct SPPaperNbr as mamon, SWPaperNbr as made FROM _SwapInfo WHERE SPPaperNbr=? ORDER BY SPPaperNbr, SWPaperNbr", new OleDbParameter[] { new OleDbParameter("@paper", "" + PublicVars.CurPaper) });
            ToExcel.Run(table, filename + "_dethi.xls", true);
            table = DbConnect.Select("SELECT SpPaperNbr as mamon, SwPaperNbr as made, cautron, dapanhv as dapan FROM _SwapInfo WHERE SpPaperNbr=? ORDER BY SpPaperNbr, SwPaperNbr, cautron", new OleDbParameter[] { new OleDbParameter("@paper", "" + PublicVars.CurPaper) });
            ToExcel.Run(table, filename + "_dapancacmade.xls", true);
            // The wait state ends before the message box, so the completion message is not shown
            // under a busy cursor.
            Program.StopWait();
            MsgBox.Show(string.Concat(new object[] { "Đã xuất được các file\n", filename, "_tronde.xls\n", filename, "_dapandechuan.xls\n", filename, "_dapancacmade.xls\n", filename, "_dethi.xls" }));
        }

        private void tvList_DeleteKeyDown(object sender, EventArgs e)
        {
            // Routes through the button handler, so the same pending-edit guard applies.
            this.bnSwapDelete_Click(null, null);
        }

        /// <summary>
        /// Turns every command off, then enables them from state. Add is on unless the subject is
        /// locked with papers present. Save follows IsEdited but is forced off when the list is
        /// empty. Export and answer printing need at least one paper. A locked subject allows only
        /// Unlock. An unlocked one allows Lock, plus Delete when nothing is pending. Shuffling,
        /// editing, opening the file and printing need exactly one selected paper, and printing
        /// also needs no pending edits.
        /// </summary>
        private void EnableCommand()
        {
            this.bnAutoSwap.Enabled = false;
            this.mnuAutoSwap.Enabled = false;
            this.bnExport.Enabled = false;
            this.bnPrint.Enabled = false;
            this.bnOnline.Enabled = false;
            this.mnuSwapPrint.Enabled = false;
            this.bnPrintAnswers.Enabled = false;
            this.bnSwapDelete.Enabled = false;
            this.mnuSwapDelete.Enabled = false;
            this.bnSwapEdit.Enabled = false;
            this.mnuSwapEdit.Enabled = false;
            this.bnLock.Enabled = false;
            this.bnUnLock.Enabled = false;
            this.mnuOpenfile.Enabled = false;
            this.bnSwapAdd.Enabled = true;
            this.mnuSwapAdd.Enabled = true;
            this.bnSave.Enabled = this.IsEdited;
            if (this.tvList.DataNodes.Count > 0)
            {
                this.bnExport.Enabled = true;
                this.bnPrintAnswers.Enabled = true;
                if (PublicVars.IsLocked)
                {
                    this.bnUnLock.Enabled = true;
                    this.bnSwapAdd.Enabled = false;
                    this.mnuSwapAdd.Enabled = false;
                }
                else
                {
                    this.bnLock.Enabled = true;
                    this.bnSwapDelete.Enabled = !this.IsEdited;
                    this.mnuSwapDelete.Enabled = !this.IsEdited;
                    if (this.tvList.SelectedNodes.Count == 1)
                    {
                        this.bnAutoSwap.Enabled = true;
                        this.mnuAutoSwap.Enabled = true;
                        this.bnSwapEdit.Enabled = true;
                        this.mnuSwapEdit.Enabled = true;
                        this.mnuOpenfile.Enabled = true;
                        this.bnPrint.Enabled = !this.IsEdited;
                        this.bnOnline.Enabled = this.bnPrint.Enabled;
                        this.mnuSwapPrint.Enabled = !this.IsEdited;
                    }
                }
            }
            else
            {
                this.bnSave.Enabled = false;
            }
        }

        private void tvList_NodeMouseDoubleClick(object sender, TreeNodeAdvMouseEventArgs e)
        {
            this.bnSwapEdit_Click(null, null);
        }

        private void chkLock_Click(object sender, EventArgs e)
        {
            int locked = this.chkLock.Checked ? 1 : 0;
            // Stores the option as 1 or 0 in Subject.Double1 and mirrors it in
            // PublicVars.NoSwapAnswers, which Load reads back and popupSwap_Opening consults
            // through the checkbox.
            DbConnect.ExecSql(string.Format("Update Subject Set Double1={0} Where SubjectID={1}", locked, PublicVars.CurPaperID), new OleDbParameter[0]);
            PublicVars.NoSwapAnswers = this.chkLock.Checked;
        }

        private void bnOnline_Click(object sender, EventArgs e)
        {
            // Unlike bnPrint_Click, this goes over every paper in the list regardless of
            // selection, marks each form ForWeb and does not set CloseWhenLoaded; NumPages is set
            // only on the last form.
            for (int i = 0; i < this.tvList.DataNodes.Count; i++)
            {
                Node node = this.tvList.DataNodes[i];
                PrintStdSwap form = new PrintStdSwap {
                    SwapOrStd = "Swap",
                    PaperIDs = new string[] { node.Id },
                    ForWeb = true
                };
                if (i == (this.tvList.DataNodes.Count - 1))
                {
                    form.NumPages = this.tvList.DataNodes.Count;
                }
                ShowForm(form);
                if (form.BrokenByUser)
                {
                    break;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the form's layout. In tvSwap the node controls bind OrderNo, Descr, SwapAnswer
        /// and A1 to A5 to columns 0 to 7, which SwapList_Load trims to the subject's answer count.
        /// Both trees allow multi-selection only among siblings. Only tvSwap accepts drops and has
        /// drag handlers. Each menu item shares its click handler with the matching button.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(SelvaRa.Sample.SwapList));
            NodeTextBox nodeTextBox2 = new NodeTextBox();
            NodeTextBox nodeTextBox3 = new NodeTextBox();
            NodeTextBox nodeTextBox4 = new NodeTextBox();
            NodeTextBox nodeTextBox5 = new NodeTextBox();
            NodeTextBox nodeTextBox6 = new NodeTextBox();
            TreeColumn column = new TreeColumn();
            TreeColumn column2 = new TreeColumn();
            TreeModel model = new TreeModel();
            TreeColumn column3 = new TreeColumn();
            TreeColumn column4 = new TreeColumn();
            TreeColumn column5 = new TreeColumn();
            TreeColumn column6 = new TreeColumn();
            TreeColumn column7 = new TreeColumn();
            TreeColumn column8 = new TreeColumn();
            TreeColumn column9 = new TreeColumn();
            TreeColumn column10 = new TreeColumn();
            TreeModel model2 = new TreeModel();
            this.questNode = new NodeTextBox();
            this.lblExam = new Label();
            this.label1 = new Label();
            this.tvList = new PmtTree();
            this.popupList = new ContextMenuStrip(this.components);
            this.mnuSwapAdd = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.mnuSwapDelete = new ToolStripMenuItem();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.mnuSwapEdit = new ToolStripMenuItem();
            this.toolStripMenuItem1 = new ToolStripSeparator();
            this.mnuSwapPrint = new ToolStripMenuItem();
            this.toolStripMenuItem2 = new ToolStripSeparator();
            this.mnuOpenfile = new ToolStripMenuItem();
            this.lblSubject = new Label();
            this.label2 = new Label();
            this.tvSwap = new PmtTree();
            this.popupSwap = new ContextMenuStrip(this.components);
            this.mnuAutoSwap = new ToolStripMenuItem();
            this.toolStripSeparator9 = new ToolStripSeparator();
            this.mnuAnswerSwap = new ToolStripMenuItem();
            this.toolStripSeparator10 = new ToolStripSeparator();
            this.mnuQuestEdit = new ToolStripMenuItem();
            this.nodeTextBox8 = new NodeTextBox();
            this.nodeTextBox9 = new NodeTextBox();
            this.nodeTextBox10 = new NodeTextBox();
            this.nodeTextBox11 = new NodeTextBox();
            this.splitContainer1 = new SplitContainer();
            this.chkLock = new CheckBox();
            this.bnSwapDelete = new PmtMenuButton();
            this.bnSwapEdit = new PmtMenuButton();
            this.bnSwapAdd = new PmtMenuButton();
            this.bnExport = new PmtMenuButton();
            this.bnUnLock = new PmtMenuButton();
            this.bnLock = new PmtMenuButton();
            this.bnPrint = new PmtMenuButton();
            this.bnExit = new PmtMenuButton();
            this.bnSave = new PmtMenuButton();
            this.bnPrintAnswers = new PmtMenuButton();
            this.bnAutoSwap = new PmtMenuButton();
            this.bnOnline = new PmtMenuButton();
            NodeTextBox nodeTextBox = new NodeTextBox();
            nodeTextBox2 = new NodeTextBox();
            nodeTextBox3 = new NodeTextBox();
            nodeTextBox4 = new NodeTextBox();
            nodeTextBox5 = new NodeTextBox();
            nodeTextBox6 = new NodeTextBox();
            this.panelHeader.SuspendLayout();
            this.statusBarPanel1.BeginInit();
            this.statusBarPanel2.BeginInit();
            this.lblTitle.SuspendLayout();
            this.popupList.SuspendLayout();
            this.popupSwap.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            base.SuspendLayout();
            this.LineLabel.Location = new Point(-1, 0x245);
            this.shadow.ForeColor = Color.Blue;
            this.shadow.Size = new Size(0x310, 20);
            this.shadow.Text = "Đề Thi Hoán Vị";
            this.images.ImageStream = (ImageListStreamer) manager.GetObject("images.ImageStream");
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
            this.images.Images.SetKeyName(0x10, "");
            this.images.Images.SetKeyName(0x11, "");
            this.images.Images.SetKeyName(0x12, "");
            this.images.Images.SetKeyName(0x13, "");
            this.images.Images.SetKeyName(20, "");
            this.images.Images.SetKeyName(0x15, "");
            this.images.Images.SetKeyName(0x16, "");
            this.images.Images.SetKeyName(0x17, "");
            this.images.Images.SetKeyName(0x18, "");
            this.images.Images.SetKeyName(0x19, "");
            this.images.Images.SetKeyName(0x1a, "");
            this.images.Images.SetKeyName(0x1b, "");
            this.images.Images.SetKeyName(0x1c, "");
            this.images.Images.SetKeyName(0x1d, "");
            this.images.Images.SetKeyName(30, "");
            this.images.Images.SetKeyName(0x1f, "");
            this.images.Images.SetKeyName(0x20, "");
            this.bnOK1.FlatAppearance.BorderSize = 0;
            this.bnOK1.Location = new Point(0x157, 0x245);
            this.bnOK1.Visible = false;
            this.bnExit1.FlatAppearance.BorderSize = 0;
            this.bnExit1.Location = new Point(0x196, 0x245);
            this.bnExit1.Visible = false;
            this.panelHeader.Size = new Size(0x31a, 20);
            this.stInfo.Location = new Point(0, 0x23f);
            this.stInfo.Size = new Size(0x31a, 0);
            this.lblTitle.Size = new Size(0x310, 20);
            this.lblTitle.Text = "Đề Thi Hoán Vị";
            this.nodeTextBox8.Column = 4;
            this.nodeTextBox8.DataPropertyName = "A2";
            this.nodeTextBox8.MaskedTexBox = null;
            this.nodeTextBox8.TextAlign = HorizontalAlignment.Center;
            this.nodeTextBox9.Column = 5;
            this.nodeTextBox9.DataPropertyName = "A3";
            this.nodeTextBox9.MaskedTexBox = null;
            this.nodeTextBox9.TextAlign = HorizontalAlignment.Center;
            this.nodeTextBox10.Column = 6;
            this.nodeTextBox10.DataPropertyName = "A4";
            this.nodeTextBox10.MaskedTexBox = null;
            this.nodeTextBox10.TextAlign = HorizontalAlignment.Center;
            this.nodeTextBox11.Column = 7;
            this.nodeTextBox11.DataPropertyName = "A5";
            this.nodeTextBox11.MaskedTexBox = null;
            this.nodeTextBox11.TextAlign = HorizontalAlignment.Center;
            nodeTextBox.Column = 1;
            nodeTextBox.DataPropertyName = "Nbr";
            nodeTextBox.MaskedTexBox = null;
            nodeTextBox2.Column = 1;
            nodeTextBox2.DataPropertyName = "Nbr";
            nodeTextBox2.MaskedTexBox = null;
            nodeTextBox3.Column = 2;
            nodeTextBox3.DataPropertyName = "SwapAnswer";
            nodeTextBox3.MaskedTexBox = null;
            nodeTextBox3.TextAlign = HorizontalAlignment.Center;
            nodeTextBox4.Column = 3;
            nodeTextBox4.DataPropertyName = "A1";
            nodeTextBox4.MaskedTexBox = null;
            nodeTextBox4.TextAlign = HorizontalAlignment.Center;
            nodeTextBox5.Column = 2;
            nodeTextBox5.DataPropertyName = "Descr";
            nodeTextBox5.MaskedTexBox = null;
            nodeTextBox6.DataPropertyName = "OrderNo";
            nodeTextBox6.MaskedTexBox = null;
            nodeTextBox6.TextAlign = HorizontalAlignment.Right;
            this.questNode.Column = 1;
            this.questNode.DataPropertyName = "Descr";
            this.questNode.MaskedTexBox = null;
            this.lblExam.BackColor = Color.White;
            this.lblExam.BorderStyle = BorderStyle.FixedSingle;
            this.lblExam.ForeColor = Color.Red;
            this.lblExam.Location = new Point(1, 0x18);
            this.lblExam.Name = "lblExam";
            this.lblExam.Size = new Size(280, 0x16);
            this.lblExam.TabIndex = 1;
            this.lblExam.TextAlign = ContentAlignment.MiddleLeft;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(-2, 7);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x55, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Kỳ thi đang xử lý";
            this.tvList.BackColor = SystemColors.Window;
            this.tvList.BgHeaderColor = SystemColors.Control;
            column.BgColor = Color.White;
            column.Header = "";
            column.Width = 10;
            column2.BgColor = Color.White;
            column2.Header = "Mã đề";
            column2.Width = 250;
            this.tvList.Columns.Add(column);
            this.tvList.Columns.Add(column2);
            this.tvList.ColumnTextColor = Color.Navy;
            this.tvList.ColumnTextFont = new Font("Tahoma", 8f, FontStyle.Bold);
            this.tvList.ContextMenuStrip = this.popupList;
            this.tvList.Cursor = Cursors.Default;
            this.tvList.DarkHeadLineColor = SystemColors.ControlDark;
            this.tvList.Dock = DockStyle.Bottom;
            this.tvList.DragDropMarkColor = Color.Black;
            this.tvList.ForeColor = Color.Navy;
            this.tvList.FullRowSelect = true;
            this.tvList.GridLineColor = Color.LightGray;
            this.tvList.GridLineStyle = DashStyle.Solid;
            this.tvList.LightHeadLineColor = SystemColors.ControlLightLight;
            this.tvList.LineColor = SystemColors.ControlDark;
            this.tvList.Location = new Point(0, 0x34);
            this.tvList.Model = model;
            this.tvList.Name = "tvList";
            this.tvList.NodeControls.Add(nodeTextBox);
            this.tvList.SelectedNode = null;
            this.tvList.SelectionMode = TreeSelectionMode.MultiSameParent;
            this.tvList.ShowColumnHeader = true;
            this.tvList.ShowGrid = true;
            this.tvList.ShowLines = false;
            this.tvList.Size = new Size(0x132, 0x1a9);
            this.tvList.TabIndex = 1;
            this.tvList.UnselectWhenNullRow = false;
            this.tvList.UseColumns = true;
            this.tvList.DeleteKeyDown += new EventHandler(this.tvList_DeleteKeyDown);
            this.tvList.NodeMouseDoubleClick += new EventHandler<TreeNodeAdvMouseEventArgs>(this.tvList_NodeMouseDoubleClick);
            this.tvList.SelectionChanged += new EventHandler(this.tvList_SelectionChanged);
            this.popupList.Font = new Font("Tahoma", 8f);
            this.popupList.Items.AddRange(new ToolStripItem[] { this.mnuSwapAdd, this.toolStripSeparator2, this.mnuSwapDelete, this.toolStripSeparator3, this.mnuSwapEdit, this.toolStripMenuItem1, this.mnuSwapPrint, this.toolStripMenuItem2, this.mnuOpenfile });
            this.popupList.Name = "contextMenu";
            this.popupList.Size = new Size(0x9f, 160);
            this.popupList.Opening += new CancelEventHandler(this.popupList_Opening);
            this.mnuSwapAdd.Image = Resources.add;
            this.mnuSwapAdd.Name = "mnuSwapAdd";
            this.mnuSwapAdd.Size = new Size(0x9e, 0x16);
            this.mnuSwapAdd.Text = "Thêm đề hoán vị";
            this.mnuSwapAdd.Click += new EventHandler(this.bnSwapAdd_Click);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(0x9b, 6);
            this.mnuSwapDelete.Image = Resources.DELETE;
            this.mnuSwapDelete.Name = "mnuSwapDelete";
            this.mnuSwapDelete.Size = new Size(0x9e, 0x16);
            this.mnuSwapDelete.Text = "Hủy đề hoán vị";
            this.mnuSwapDelete.Click += new EventHandler(this.bnSwapDelete_Click);
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(0x9b, 6);
            this.mnuSwapEdit.Image = Resources.kedit;
            this.mnuSwapEdit.Name = "mnuSwapEdit";
            this.mnuSwapEdit.Size = new Size(0x9e, 0x16);
            this.mnuSwapEdit.Text = "Đổi mã đề";
            this.mnuSwapEdit.Click += new EventHandler(this.bnSwapEdit_Click);
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new Size(0x9b, 6);
            this.mnuSwapPrint.Image = Resources.print;
            this.mnuSwapPrint.Name = "mnuSwapPrint";
            this.mnuSwapPrint.Size = new Size(0x9e, 0x16);
            this.mnuSwapPrint.Text = "In đề hoán vị";
            this.mnuSwapPrint.Click += new EventHandler(this.bnPrint_Click);
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new Size(0x9b, 6);
            this.mnuOpenfile.Image = Resources.open;
            this.mnuOpenfile.Name = "mnuOpenfile";
            this.mnuOpenfile.Size = new Size(0x9e, 0x16);
            this.mnuOpenfile.Text = "Mở file đề hoán vị";
            this.mnuOpenfile.Click += new EventHandler(this.mnuOpenfile_Click);
            this.lblSubject.BackColor = Color.White;
            this.lblSubject.BorderStyle = BorderStyle.FixedSingle;
            this.lblSubject.ForeColor = Color.Red;
            this.lblSubject.Location = new Point(1, 0x18);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Size = new Size(0x1db, 0x16);
            this.lblSubject.TabIndex = 2;
            this.lblSubject.TextAlign = ContentAlignment.MiddleLeft;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(-2, 7);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x5e, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Môn thi đang xử lý";
            this.tvSwap.AllowDrop = true;
            this.tvSwap.BackColor = SystemColors.Window;
            this.tvSwap.BgHeaderColor = SystemColors.Control;
            column3.BgColor = Color.White;
            column3.Header = "Câu";
            column3.TextAlign = HorizontalAlignment.Right;
            column3.Width = 40;
            column4.BgColor = Color.White;
            column4.Header = "Mã câu hỏi";
            column4.Width = 160;
            column5.BgColor = Color.Gainsboro;
            column5.Header = "Đáp án";
            column5.TextAlign = HorizontalAlignment.Center;
            column5.Width = 60;
            column6.BgColor = Color.White;
            column6.Header = "1";
            column6.TextAlign = HorizontalAlignment.Center;
            column6.Width = 30;
            column7.BgColor = Color.White;
            column7.Header = "2";
            column7.TextAlign = HorizontalAlignment.Center;
            column7.Width = 30;
            column8.BgColor = Color.White;
            column8.Header = "3";
            column8.TextAlign = HorizontalAlignment.Center;
            column8.Width = 30;
            column9.BgColor = Color.White;
            column9.Header = "4";
            column9.TextAlign = HorizontalAlignment.Center;
            column9.Width = 30;
            column10.BgColor = Color.White;
            column10.Header = "5";
            column10.TextAlign = HorizontalAlignment.Center;
            column10.Width = 30;
            this.tvSwap.Columns.Add(column3);
            this.tvSwap.Columns.Add(column4);
            this.tvSwap.Columns.Add(column5);
            this.tvSwap.Columns.Add(column6);
            this.tvSwap.Columns.Add(column7);
            this.tvSwap.Columns.Add(column8);
            this.tvSwap.Columns.Add(column9);
            this.tvSwap.Columns.Add(column10);
            this.tvSwap.ColumnTextColor = Color.Navy;
            this.tvSwap.ColumnTextFont = new Font("Tahoma", 8f, FontStyle.Bold);
            this.tvSwap.ContextMenuStrip = this.popupSwap;
            this.tvSwap.Cursor = Cursors.Hand;
            this.tvSwap.DarkHeadLineColor = SystemColors.ControlDark;
            this.tvSwap.Dock = DockStyle.Bottom;
            this.tvSwap.DragDropMarkColor = Color.Black;
            this.tvSwap.ForeColor = Color.Navy;
            this.tvSwap.FullRowSelect = true;
            this.tvSwap.GridLineColor = Color.LightGray;
            this.tvSwap.GridLineStyle = DashStyle.Solid;
            this.tvSwap.KeepNodesExpanded = true;
            this.tvSwap.LightHeadLineColor = SystemColors.ControlLightLight;
            this.tvSwap.LineColor = SystemColors.ControlDark;
            this.tvSwap.Location = new Point(0, 0x34);
            this.tvSwap.MainColumn = 1;
            this.tvSwap.Model = model2;
            this.tvSwap.Name = "tvSwap";
            this.tvSwap.NodeControls.Add(nodeTextBox6);
            this.tvSwap.NodeControls.Add(this.questNode);
            this.tvSwap.NodeControls.Add(nodeTextBox3);
            this.tvSwap.NodeControls.Add(nodeTextBox4);
            this.tvSwap.NodeControls.Add(this.nodeTextBox8);
            this.tvSwap.NodeControls.Add(this.nodeTextBox9);
            this.tvSwap.NodeControls.Add(this.nodeTextBox10);
            this.tvSwap.NodeControls.Add(this.nodeTextBox11);
            this.tvSwap.SelectedNode = null;
            this.tvSwap.SelectionMode = TreeSelectionMode.MultiSameParent;
            this.tvSwap.ShowColumnHeader = true;
            this.tvSwap.ShowGrid = true;
            this.tvSwap.ShowNodeToolTips = true;
            this.tvSwap.Size = new Size(0x1c4, 0x1a9);
            this.tvSwap.TabIndex = 2;
            this.tvSwap.Text = "pmtTree2";
            this.tvSwap.UnselectWhenNullRow = true;
            this.tvSwap.UseColumns = true;
            this.tvSwap.ItemDrag += new ItemDragEventHandler(this.tvSwap_ItemDrag);
            this.tvSwap.DragDrop += new DragEventHandler(this.tvSwap_DragDrop);
            this.tvSwap.DragOver += new DragEventHandler(this.tvSwap_DragOver);
            this.popupSwap.Font = new Font("Tahoma", 8f);
            this.popupSwap.Items.AddRange(new ToolStripItem[] { this.mnuAutoSwap, this.toolStripSeparator9, this.mnuAnswerSwap, this.toolStripSeparator10, this.mnuQuestEdit });
            this.popupSwap.Name = "contextMenu";
            this.popupSwap.Size = new Size(0xa7, 0x52);
            this.popupSwap.Opening += new CancelEventHandler(this.popupSwap_Opening);
            this.mnuAutoSwap.Image = Resources.hoanvi;
            this.mnuAutoSwap.Name = "mnuAutoSwap";
            this.mnuAutoSwap.Size = new Size(0xa6, 0x16);
            this.mnuAutoSwap.Text = "Hoán vị ngẫu nhiên";
            this.mnuAutoSwap.Click += new EventHandler(this.bnAutoSwap_Click);
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new Size(0xa3, 6);
            this.mnuAnswerSwap.Image = Resources.hoanvi;
            this.mnuAnswerSwap.Name = "mnuAnswerSwap";
            this.mnuAnswerSwap.Size = new Size(0xa6, 0x16);
            this.mnuAnswerSwap.Text = "Hoán vị lựa chọn";
            this.mnuAnswerSwap.Click += new EventHandler(this.mnuAnswerSwap_Click);
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new Size(0xa3, 6);
            this.toolStripSeparator10.Visible = false;
            this.mnuQuestEdit.Image = Resources.kedit;
            this.mnuQuestEdit.Name = "mnuQuestEdit";
            this.mnuQuestEdit.Size = new Size(0xa6, 0x16);
            this.mnuQuestEdit.Text = "Xem/Sửa câu hỏi";
            this.mnuQuestEdit.Visible = false;
            this.splitContainer1.Location = new Point(15, 0x1a);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            this.splitContainer1.Panel1.Controls.Add(this.lblExam);
            this.splitContainer1.Panel1.Controls.Add(this.tvList);
            this.splitContainer1.Panel2.Controls.Add(this.label2);
            this.splitContainer1.Panel2.Controls.Add(this.lblSubject);
            this.splitContainer1.Panel2.Controls.Add(this.tvSwap);
            this.splitContainer1.Size = new Size(0x2fe, 0x1dd);
            this.splitContainer1.SplitterDistance = 0x132;
            this.splitContainer1.SplitterWidth = 8;
            this.splitContainer1.TabIndex = 0x48;
            this.chkLock.AutoSize = true;
            this.chkLock.Font = new Font("Tahoma", 8f);
            this.chkLock.ForeColor = Color.Navy;
            this.chkLock.Location = new Point(0x149, 0x224);
            this.chkLock.Name = "chkLock";
            this.chkLock.Size = new Size(0xbc, 0x11);
            this.chkLock.TabIndex = 11;
            this.chkLock.Text = "Giữ nguyên vị trí các câu chọn lựa";
            this.chkLock.UseVisualStyleBackColor = true;
            this.chkLock.Click += new EventHandler(this.chkLock_Click);
            this.bnSwapDelete.Arrow = PmtMenuButton.e_arrow.None;
            this.bnSwapDelete.BackColor = Color.Transparent;
            this.bnSwapDelete.ColorBase = Color.FromArgb(0xba, 0xd1, 240);
            this.bnSwapDelete.ColorBaseStroke = Color.FromArgb(0x98, 0xbb, 0xd5);
            this.bnSwapDelete.ColorOn = Color.FromArgb(0xff, 0xd6, 0x4e);
            this.bnSwapDelete.ColorOnStroke = Color.FromArgb(0xc4, 0xb1, 0x76);
            this.bnSwapDelete.ColorPress = Color.FromArgb(0xff, 0x80, 0);
            this.bnSwapDelete.ColorPressStroke = Color.FromArgb(0x80, 0x40, 0);
            this.bnSwapDelete.FadingSpeed = 0x23;
            this.bnSwapDelete.FlatAppearance.BorderSize = 0;
            this.bnSwapDelete.FlatStyle = FlatStyle.Flat;
            this.bnSwapDelete.ForeColor = Color.Navy;
            this.bnSwapDelete.GroupPos = PmtMenuButton.e_groupPos.None;
            this.bnSwapDelete.Image = Resources.DELETE;
            this.bnSwapDelete.ImageLocation = PmtMenuButton.e_imagelocation.Left;
            this.bnSwapDelete.ImageOffset = 0;
            this.bnSwapDelete.IsPressed = false;
            this.bnSwapDelete.KeepPress = false;
            this.bnSwapDelete.Location = new Point(0xe4, 0x1fd);
            this.bnSwapDelete.MaxImageSize = new Point(0, 0);
            this.bnSwapDelete.MenuPos = new Point(0, 0);
            this.bnSwapDelete.Name = "bnSwapDelete";
            this.bnSwapDelete.Radius = 4;
            this.bnSwapDelete.ShowBase = PmtMenuButton.e_showbase.No;
            this.bnSwapDelete.Size = new Size(0x5d, 0x1a);
            this.bnSwapDelete.SplitButton = PmtMenuButton.e_splitbutton.No;
            this.bnSwapDelete.SplitDistance = 0;
            this.bnSwapDelete.TabIndex = 3;
            this.bnSwapDelete.Text = "Hủy";
            this.bnSwapDelete.Title = "";
            this.bnSwapDelete.UseVisualStyleBackColor = true;
            this.bnSwapDelete.Click += new EventHandler(this.bnSwapDelete_Click);
            this.bnSwapEdit.Arrow = PmtMenuButton.e_arrow.None;
            this.bnSwapEdit.BackColor = Color.Transparent;
            this.bnSwapEdit.ColorBase = Color.FromArgb(0xba, 0xd1, 240);
            this.bnSwapEdit.ColorBaseStroke = Color.FromArgb(0x98, 0xbb, 0xd5);
            this.bnSwapEdit.ColorOn = Color.FromArgb(0xff, 0xd6, 0x4e);
            this.bnSwapEdit.ColorOnStroke = Color.FromArgb(0xc4, 0xb1, 0x76);
            this.bnSwapEdit.ColorPress = Color.FromArgb(0xff, 0x80, 0);
            this.bnSwapEdit.ColorPressStroke = Color.FromArgb(0x80, 0x40, 0);
            this.bnSwapEdit.FadingSpeed = 0x23;
            this.bnSwapEdit.FlatAppearance.BorderSize = 0;
            this.bnSwapEdit.FlatStyle = FlatStyle.Flat;
            this.bnSwapEdit.ForeColor = Color.Navy;
            this.bnSwapEdit.GroupPos = PmtMenuButton.e_groupPos.None;
            this.bnSwapEdit.Image = (Image) manager.GetObject("bnSwapEdit.Image");
            this.bnSwapEdit.ImageLocation = PmtMenuButton.e_imagelocation.Left;
            this.bnSwapEdit.ImageOffset = 0;
            this.bnSwapEdit.IsPressed = false;
            this.bnSwapEdit.KeepPress = false;
            this.bnSwapEdit.Location = new Point(0x7a, 0x1fd);
            this.bnSwapEdit.MaxImageSize = new Point(0, 0);
            this.bnSwapEdit.MenuPos = new Point(0, 0);
            this.bnSwapEdit.Name = "bnSwapEdit";
            this.bnSwapEdit.Radius = 4;
            this.bnSwapEdit.ShowBase = PmtMenuButton.e_showbase.No;
            this.bnSwapEdit.Size = new Size(0x5d, 0x1a);
            this.bnSwapEdit.SplitButton = PmtMenuButton.e_splitbutton.No;
            this.bnSwapEdit.SplitDistance = 0;
            this.bnSwapEdit.TabIndex = 2;
            this.bnSwapEdit.Text = "Sửa";
            this.bnSwapEdit.Title = "";
            this.bnSwapEdit.UseVisualStyleBackColor = true;
            this.bnSwapEdit.Click += new EventHandler(this.bnSwapEdit_Click);
            this.bnSwapAdd.Arrow = PmtMenuButton.e_arrow.None;
            this.bnSwapAdd.BackColor = Color.Transparent;
            this.bnSwapAdd.ColorBase = Color.FromArgb(0xba, 0xd1, 240);
            this.bnSwapAdd.ColorBaseStroke = Color.FromArgb(0x98, 0xbb, 0xd5);
            this.bnSwapAdd.ColorOn = Color.FromArgb(0xff, 0xd6, 0x4e);
            this.bnSwapAdd.ColorOnStroke = Color.FromArgb(0xc4, 0xb1, 0x76);
            this.bnSwapAdd.ColorPress = Color.FromArgb(0xff, 0x80, 0);
            this.bnSwapAdd.ColorPressStroke = Color.FromArgb(0x80, 0x40, 0);
            this.bnSwapAdd.FadingSpeed = 0x23;
            this.bnSwapAdd.FlatAppearance.BorderSize = 0;
            this.bnSwapAdd.FlatStyle = FlatStyle.Flat;
            this.bnSwapAdd.ForeColor = Color.Navy;
            this.bnSwapAdd.GroupPos = PmtMenuButton.e_groupPos.None;
            this.bnSwapAdd.Image = Resources.add;
            this.bnSwapAdd.ImageLocation = PmtMenuButton.e_imagelocation.Left;
            this.bnSwapAdd.ImageOffset = 0;
            this.bnSwapAdd.IsPressed = false;
            this.bnSwapAdd.KeepPress = false;
            this.bnSwapAdd.Location = new Point(15, 0x1fd);
            this.bnSwapAdd.MaxImageSize = new Point(0, 0);
            this.bnSwapAdd.MenuPos = new Point(0, 0);
            this.bnSwapAdd.Name = "bnSwapAdd";
            this.bnSwapAdd.Radius = 4;
            this.bnSwapAdd.ShowBase = PmtMenuButton.e_showbase.No;
            this.bnSwapAdd.Size = new Size(0x5d, 0x1a);
            this.bnSwapAdd.SplitButton = PmtMenuButton.e_splitbutton.No;
            this.bnSwapAdd.SplitDistance = 0;
            this.bnSwapAdd.TabIndex = 1;
            this.bnSwapAdd.Text = "Thêm";
            this.bnSwapAdd.Title = "";
            this.bnSwapAdd.UseVisualStyleBackColor = true;
            this.bnSwapAdd.Click += new EventHandler(this.bnSwapAdd_Click);
            this.bnExport.Arrow = PmtMenuButton.e_arrow.None;
            this.bnExport.BackColor = Color.Transparent;
            this.bnExport.ColorBase = Color.FromArgb(0xba, 0xd1, 240);
            this.bnExport.ColorBaseStroke = Color.FromArgb(0x98, 0xbb, 0xd5);
            this.bnExport.ColorOn = Color.FromArgb(0xff, 0xd6, 0x4e);
            this.bnExport.ColorOnStroke = Color.FromArgb(0xc4, 0xb1, 0x76);
            this.bnExport.ColorPress = Color.FromArgb(0xff, 0x80, 0);
            this.bnExport.ColorPressStroke = Color.FromArgb(0x80, 0x40, 0);
            this.bnExport.FadingSpeed = 0x23;
            this.bnExport.FlatAppearance.BorderSize = 0;
            this.bnExport.FlatStyle = FlatStyle.Flat;
            this.bnExport.ForeColor = Color.Navy;
            this.bnExport.GroupPos = PmtMenuButton.e_groupPos.None;
            this.bnExport.Image = Resources.xuatdapan_;
            this.bnExport.ImageLocation = PmtMenuButton.e_imagelocation.Left;
            this.bnExport.ImageOffset = 0;
            this.bnExport.IsPressed = false;
            this.bnExport.KeepPress = false;
            this.bnExport.Location = new Point(0xe4, 0x21f);
            this.bnExport.MaxImageSize = new Point(0, 0);
            this.bnExport.MenuPos = new Point(0, 0);
            this.bnExport.Name = "bnExport";
            this.bnExport.Radius = 4;
            this.bnExport.ShowBase = PmtMenuButton.e_showbase.No;
            this.bnExport.Size = new Size(0x5d, 0x1a);
            this.bnExport.SplitButton = PmtMenuButton.e_splitbutton.No;
            this.bnExport.SplitDistance = 0;
            this.bnExport.TabIndex = 10;
            this.bnExport.Text = "Xuất đáp án";
            this.bnExport.Title = "";
            this.bnExport.UseVisualStyleBackColor = true;
            this.bnExport.Click += new EventHandler(this.bnExport_Click);
            this.bnUnLock.Arrow = PmtMenuButton.e_arrow.None;
            this.bnUnLock.BackColor = Color.Transparent;
            this.bnUnLock.ColorBase = Color.FromArgb(0xba, 0xd1, 240);
            this.bnUnLock.ColorBaseStroke = Color.FromArgb(0x98, 0xbb, 0xd5);
            this.bnUnLock.ColorOn = Color.FromArgb(0xff, 0xd6, 0x4e);
            this.bnUnLock.ColorOnStroke = Color.FromArgb(0xc4, 0xb1, 0x76);
            this.bnUnLock.ColorPress = Color.FromArgb(0xff, 0x80, 0);
            this.bnUnLock.ColorPressStroke = Color.FromArgb(0x80, 0x40, 0);
            this.bnUnLock.FadingSpeed = 0x23;
            this.bnUnLock.FlatAppearance.BorderSize = 0;
            this.bnUnLock.FlatStyle = FlatStyle.Flat;
            this.bnUnLock.ForeColor = Color.Navy;
            this.bnUnLock.GroupPos = PmtMenuButton.e_groupPos.None;
            this.bnUnLock.Image = Resources.unlock;
            this.bnUnLock.ImageLocation = PmtMenuButton.e_imagelocation.Left;
            this.bnUnLock.ImageOffset = 0;
            this.bnUnLock.IsPressed = false;
            this.bnUnLock.KeepPress = false;
            this.bnUnLock.Location = new Point(0x7a, 0x21f);
            this.bnUnLock.MaxImageSize = new Point(0, 0);
            this.bnUnLock.MenuPos = new Point(0, 0);
            this.bnUnLock.Name = "bnUnLock";
            this.bnUnLock.Radius = 4;
            this.bnUnLock.ShowBase = PmtMenuButton.e_showbase.No;
            this.bnUnLock.Size = new Size(0x5d, 0x1a);
            this.bnUnLock.SplitButton = PmtMenuButton.e_splitbutton.No;
            this.bnUnLock.SplitDistance = 0;
            this.bnUnLock.TabIndex = 9;
            this.bnUnLock.Text = "Mở khóa";
            this.bnUnLock.Title = "";
            this.bnUnLock.UseVisualStyleBackColor = true;
            this.bnUnLock.Click += new EventHandler(this.bnUnLock_Click);
            this.bnLock.Arrow = PmtMenuButton.e_arrow.None;
            this.bnLock.BackColor = Color.Transparent;
            this.bnLock.ColorBase = Color.FromArgb(0xba, 0xd1, 240);
            this.bnLock.ColorBaseStroke = Color.FromArgb(0x98, 0xbb, 0xd5);
            this.bnLock.ColorOn = Color.FromArgb(0xff, 0xd6, 0x4e);
            this.bnLock.ColorOnStroke = Color.FromArgb(0xc4, 0xb1, 0x76);
            this.bnLock.ColorPress = Color.FromArgb(0xff, 0x80, 0);
            this.bnLock.ColorPressStroke = Color.FromArgb(0x80, 0x40, 0);
            this.bnLock.FadingSpeed = 0x23;
            this.bnLock.FlatAppearance.BorderSize = 0;
            this.bnLock.FlatStyle = FlatStyle.Flat;
            this.bnLock.ForeColor = Color.Navy;
            this.bnLock.GroupPos = PmtMenuButton.e_groupPos.None;
            this.bnLock.Image = Resources.lock1;
            this.bnLock.ImageLocation = PmtMenuButton.e_imagelocation.Left;
            this.bnLock.ImageOffset = 0;
            this.bnLock.IsPressed = false;
            this.bnLock.KeepPress = false;
            this.bnLock.Location = new Point(15, 0x21f);
            this.bnLock.MaxImageSize = new Point(0, 0);
            this.bnLock.MenuPos = new Point(0, 0);
            this.bnLock.Name = "bnLock";
            this.bnLock.Radius = 4;
            this.bnLock.ShowBase = PmtMenuButton.e_showbase.No;
            this.bnLock.Size = new Size(0x5d, 0x1a);
            this.bnLock.SplitButton = PmtMenuButton.e_splitbutton.No;
            this.bnLock.SplitDistance = 0;
            this.bnLock.TabIndex = 8;
            this.bnLock.Text = "Khóa";
            this.bnLock.Title = "";
            this.bnLock.UseVisualStyleBackColor = true;
            this.bnLock.Click += new EventHandler(this.bnLock_Click);
            this.bnPrint.Arrow = PmtMenuButton.e_arrow.None;
            this.bnPrint.BackColor = Color.Transparent;
            this.bnPrint.ColorBase = Color.FromArgb(0xba, 0xd1, 240);
            this.bnPrint.ColorBaseStroke = Color.FromArgb(0x98, 0xbb, 0xd5);
            this.bnPrint.ColorOn = Color.FromArgb(0xff, 0xd6, 0x4e);
            this.bnPrint.ColorOnStroke = Color.FromArgb(0xc4, 0xb1, 0x76);
            this.bnPrint.ColorPress = Color.FromArgb(0xff, 0x80, 0);
            this.bnPrint.ColorPressStroke = Color.FromArgb(0x80, 0x40, 0);
            this.bnPrint.FadingSpeed = 0x23;
            this.bnPrint.FlatAppearance.BorderSize = 0;
            this.bnPrint.FlatStyle = FlatStyle.Flat;
            this.bnPrint.ForeColor = Color.Navy;
            this.bnPrint.GroupPos = PmtMenuButton.e_groupPos.None;
            this.bnPrint.Image = (Image) manager.GetObject("bnPrint.Image");
            this.bnPrint.ImageLocation = PmtMenuButton.e_imagelocation.Left;
            this.bnPrint.ImageOffset = 0;
            this.bnPrint.IsPressed = false;
            this.bnPrint.KeepPress = false;
            this.bnPrint.Location = new Point(0x2a7, 0x1fd);
            this.bnPrint.MaxImageSize = new Point(0, 0);
            this.bnPrint.MenuPos = new Point(0, 0);
            this.bnPrint.Name = "bnPrint";
            this.bnPrint.Radius = 4;
            this.bnPrint.ShowBase = PmtMenuButton.e_showbase.No;
            this.bnPrint.Size = new Size(0x66, 0x1a);
            this.bnPrint.SplitButton = PmtMenuButton.e_splitbutton.No;
            this.bnPrint.SplitDistance = 0;
            this.bnPrint.TabIndex = 7;
            this.bnPrint.Text = "In đề hoán vị";
            this.bnPrint.Title = "";
            this.bnPrint.UseVisualStyleBackColor = true;
            this.bnPrint.Click += new EventHandler(this.bnPrint_Click);
            this.bnExit.Arrow = PmtMenuButton.e_arrow.None;
            this.bnExit.BackColor = Color.Transparent;
            this.bnExit.ColorBase = Color.FromArgb(0xba, 0xd1, 240);
            this.bnExit.ColorBaseStroke = Color.FromArgb(0x98, 0xbb, 0xd5);
            this.bnExit.ColorOn = Color.FromArgb(0xff, 0xd6, 0x4e);
            this.bnExit.ColorOnStroke = Color.FromArgb(0xc4, 0xb1, 0x76);
            this.bnExit.ColorPress = Color.FromArgb(0xff, 0x80, 0);
            this.bnExit.ColorPressStroke = Color.FromArgb(0x80, 0x40, 0);
            this.bnExit.FadingSpeed = 0x23;
            this.bnExit.FlatAppearance.BorderSize = 0;
            this.bnExit.FlatStyle = FlatStyle.Flat;
            this.bnExit.ForeColor = Color.Navy;
            this.bnExit.GroupPos = PmtMenuButton.e_groupPos.None;
            this.bnExit.Image = Resources.back;
            this.bnExit.ImageLocation = PmtMenuButton.e_imagelocation.Left;
            this.bnExit.ImageOffset = 0;
            this.bnExit.IsPressed = false;
            this.bnExit.KeepPress = false;
            this.bnExit.Location = new Point(0x2a7, 0x21f);
            this.bnExit.MaxImageSize = new Point(0, 0);
            this.bnExit.MenuPos = new Point(0, 0);
            this.bnExit.Name = "bnExit";
            this.bnExit.Radius = 4;
            this.bnExit.ShowBase = PmtMenuButton.e_showbase.No;
            this.bnExit.Size = new Size(0x67, 0x1a);
            this.bnExit.SplitButton = PmtMenuButton.e_splitbutton.No;
            this.bnExit.SplitDistance = 0;
            this.bnExit.TabIndex = 12;
            this.bnExit.Text = "Trở về";
            this.bnExit.Title = "";
            this.bnExit.UseVisualStyleBackColor = true;
            this.bnExit.Click += new EventHandler(this.bnExit_Click);
            this.bnSave.Arrow = PmtMenuButton.e_arrow.None;
            this.bnSave.BackColor = Color.Transparent;
            this.bnSave.ColorBase = Color.FromArgb(0xba, 0xd1, 240);
            this.bnSave.ColorBaseStroke = Color.FromArgb(0x98, 0xbb, 0xd5);
            this.bnSave.ColorOn = Color.FromArgb(0xff, 0xd6, 0x4e);
            this.bnSave.ColorOnStroke = Color.FromArgb(0xc4, 0xb1, 0x76);
            this.bnSave.ColorPress = Color.FromArgb(0xff, 0x80, 0);
            this.bnSave.ColorPressStroke = Color.FromArgb(0x80, 0x40, 0);
            this.bnSave.FadingSpeed = 0x23;
            this.bnSave.FlatAppearance.BorderSize = 0;
            this.bnSave.FlatStyle = FlatStyle.Flat;
            this.bnSave.ForeColor = Color.Navy;
            this.bnSave.GroupPos = PmtMenuButton.e_groupPos.None;
            this.bnSave.ImageIndex = 12;
            this.bnSave.ImageList = this.images;
            this.bnSave.ImageLocation = PmtMenuButton.e_imagelocation.Left;
            this.bnSave.ImageOffset = 0;
            this.bnSave.IsPressed = false;
            this.bnSave.KeepPress = false;
            this.bnSave.Location = new Point(0x1aa, 0x1fd);
            this.bnSave.MaxImageSize = new Point(0, 0);
            this.bnSave.MenuPos = new Point(0, 0);
            this.bnSave.Name = "bnSave";
            this.bnSave.Radius = 4;
            this.bnSave.ShowBase = PmtMenuButton.e_showbase.No;
            this.bnSave.Size = new Size(0x5b, 0x1a);
            this.bnSave.SplitButton = PmtMenuButton.e_splitbutton.No;
            this.bnSave.SplitDistance = 0;
            this.bnSave.TabIndex = 5;
            this.bnSave.Text = "Lưu";
            this.bnSave.Title = "";
            this.bnSave.UseVisualStyleBackColor = true;
            this.bnSave.Click += new EventHandler(this.bnSave_Click);
            this.bnPrintAnswers.Arrow = PmtMenuButton.e_arrow.None;
            this.bnPrintAnswers.BackColor = Color.Transparent;
            this.bnPrintAnswers.ColorBase = Color.FromArgb(0xba, 0xd1, 240);
            this.bnPrintAnswers.ColorBaseStroke = Color.FromArgb(0x98, 0xbb, 0xd5);
            this.bnPrintAnswers.ColorOn = Color.FromArgb(0xff, 0xd6, 0x4e);
            this.bnPrintAnswers.ColorOnStroke = Color.FromArgb(0xc4, 0xb1, 0x76);
            this.bnPrintAnswers.ColorPress = Color.FromArgb(0xff, 0x80, 0);
            this.bnPrintAnswers.ColorPressStroke = Color.FromArgb(0x80, 0x40, 0);
            this.bnPrintAnswers.FadingSpeed = 0x23;
            this.bnPrintAnswers.FlatAppearance.BorderSize = 0;
            this.bnPrintAnswers.FlatStyle = FlatStyle.Flat;
            this.bnPrintAnswers.ForeColor = Color.Navy;
            this.bnPrintAnswers.GroupPos = PmtMenuButton.e_groupPos.None;
            this.bnPrintAnswers.Image = (Image) manager.GetObject("bnPrintAnswers.Image");
            this.bnPrintAnswers.ImageLocation = PmtMenuButton.e_imagelocation.Left;
            this.bnPrintAnswers.ImageOffset = 0;
            this.bnPrintAnswers.IsPressed = false;
            this.bnPrintAnswers.KeepPress = false;
            this.bnPrintAnswers.Location = new Point(0x20b, 0x1fd);
            this.bnPrintAnswers.MaxImageSize = new Point(0, 0);
            this.bnPrintAnswers.MenuPos = new Point(0, 0);
            this.bnPrintAnswers.Name = "bnPrintAnswers";
            this.bnPrintAnswers.Radius = 4;
            this.bnPrintAnswers.ShowBase = PmtMenuButton.e_showbase.No;
            this.bnPrintAnswers.Size = new Size(0x5b, 0x1a);
            this.bnPrintAnswers.SplitButton = PmtMenuButton.e_splitbutton.No;
            this.bnPrintAnswers.SplitDistance = 0;
            this.bnPrintAnswers.TabIndex = 6;
            this.bnPrintAnswers.Text = "In đáp án";
            this.bnPrintAnswers.Title = "";
            this.bnPrintAnswers.UseVisualStyleBackColor = true;
            this.bnPrintAnswers.Click += new EventHandler(this.bnPrintAnswers_Click);
            this.bnAutoSwap.Arrow = PmtMenuButton.e_arrow.None;
            this.bnAutoSwap.BackColor = Color.Transparent;
            this.bnAutoSwap.ColorBase = Color.FromArgb(0xba, 0xd1, 240);
            this.bnAutoSwap.ColorBaseStroke = Color.FromArgb(0x98, 0xbb, 0xd5);
            this.bnAutoSwap.ColorOn = Color.FromArgb(0xff, 0xd6, 0x4e);
            this.bnAutoSwap.ColorOnStroke = Color.FromArgb(0xc4, 0xb1, 0x76);
            this.bnAutoSwap.ColorPress = Color.FromArgb(0xff, 0x80, 0);
            this.bnAutoSwap.ColorPressStroke = Color.FromArgb(0x80, 0x40, 0);
            this.bnAutoSwap.FadingSpeed = 0x23;
            this.bnAutoSwap.FlatAppearance.BorderSize = 0;
            this.bnAutoSwap.FlatStyle = FlatStyle.Flat;
            this.bnAutoSwap.ForeColor = Color.Navy;
            this.bnAutoSwap.GroupPos = PmtMenuButton.e_groupPos.None;
            this.bnAutoSwap.Image = Resources.swap;
            this.bnAutoSwap.ImageLocation = PmtMenuButton.e_imagelocation.Left;
            this.bnAutoSwap.ImageOffset = 0;
            this.bnAutoSwap.IsPressed = false;
            this.bnAutoSwap.KeepPress = false;
            this.bnAutoSwap.Location = new Point(0x149, 0x1fd);
            this.bnAutoSwap.MaxImageSize = new Point(0, 0);
            this.bnAutoSwap.MenuPos = new Point(0, 0);
            this.bnAutoSwap.Name = "bnAutoSwap";
            this.bnAutoSwap.Radius = 4;
            this.bnAutoSwap.ShowBase = PmtMenuButton.e_showbase.No;
            this.bnAutoSwap.Size = new Size(0x5b, 0x1a);
            this.bnAutoSwap.SplitButton = PmtMenuButton.e_splitbutton.No;
            this.bnAutoSwap.SplitDistance = 0;
            this.bnAutoSwap.TabIndex = 4;
            this.bnAutoSwap.Text = "Hoán vị";
            this.bnAutoSwap.Title = "";
            this.bnAutoSwap.UseVisualStyleBackColor = true;
            this.bnAutoSwap.Click += new EventHandler(this.bnAutoSwap_Click);
            this.bnOnline.Arrow = PmtMenuButton.e_arrow.None;
            this.bnOnline.BackColor = Color.Transparent;
            this.bnOnline.ColorBase = Color.FromArgb(0xba, 0xd1, 240);
            this.bnOnline.ColorBaseStroke = Color.FromArgb(0x98, 0xbb, 0xd5);
            this.bnOnline.ColorOn = Color.FromArgb(0xff, 0xd6, 0x4e);
            this.bnOnline.ColorOnStroke = Color.FromArgb(0xc4, 0xb1, 0x76);
            this.bnOnline.ColorPress = Color.FromArgb(0xff, 0x80, 0);
            this.bnOnline.ColorPressStroke = Color.FromArgb(0x80, 0x40, 0);
            this.bnOnline.FadingSpeed = 0x23;
            this.bnOnline.FlatAppearance.BorderSize = 0;
            this.bnOnline.FlatStyle = FlatStyle.Flat;
            this.bnOnline.ForeColor = Color.Navy;
            this.bnOnline.GroupPos = PmtMenuButton.e_groupPos.None;
            this.bnOnline.Image = (Image) manager.GetObject("bnOnline.Image");
            this.bnOnline.ImageLocation = PmtMenuButton.e_imagelocation.Left;
            this.bnOnline.ImageOffset = 0;
            this.bnOnline.IsPressed = false;
            this.bnOnline.KeepPress = false;
            this.bnOnline.Location = new Point(0x20b, 0x21e);
            this.bnOnline.MaxImageSize = new Point(0, 0);
            this.bnOnline.MenuPos = new Point(0, 0);
            this.bnOnline.Name = "bnOnline";
            this.bnOnline.Radius = 4;
            this.bnOnline.ShowBase = PmtMenuButton.e_showbase.No;
            this.bnOnline.Size = new Size(0x5b, 0x1a);
            this.bnOnline.SplitButton = PmtMenuButton.e_splitbutton.No;
            this.bnOnline.SplitDistance = 0;
            this.bnOnline.TabIndex = 0x4d;
            this.bnOnline.Text = "In đề online";
            this.bnOnline.Title = "";
            this.bnOnline.UseVisualStyleBackColor = true;
            this.bnOnline.Click += new EventHandler(this.bnOnline_Click);
            this.AllowSizing = false;
            this.BackColor = Color.FromArgb(0xbf, 0xdb, 0xff);
            base.ClientSize = new Size(0x31a, 0x23f);
            base.Controls.Add(this.bnOnline);
            base.Controls.Add(this.bnPrint);
            base.Controls.Add(this.bnExit);
            base.Controls.Add(this.bnUnLock);
            base.Controls.Add(this.bnLock);
            base.Controls.Add(this.bnAutoSwap);
            base.Controls.Add(this.bnSwapEdit);
            base.Controls.Add(this.bnExport);
            base.Controls.Add(this.bnSwapAdd);
            base.Controls.Add(this.splitContainer1);
            base.Controls.Add(this.bnSave);
            base.Controls.Add(this.bnPrintAnswers);
            base.Controls.Add(this.chkLock);
            base.Controls.Add(this.bnSwapDelete);
            base.Name = "SwapList";
            base.ShowInTaskbar = true;
            this.Text = "Chương Trình Trộn Đề Thi Trắc Nghiệm (McMIX)";
            this.FormClosing += new FormClosingEventHandler(this.SwapList_FormClosing);
            base.Load += new EventHandler(this.SwapList_Load);
            base.Controls.SetChildIndex(this.bnSwapDelete, 0);
            base.Controls.SetChildIndex(this.chkLock, 0);
            base.Controls.SetChildIndex(this.bnPrintAnswers, 0);
            base.Controls.SetChildIndex(this.bnSave, 0);
            base.Controls.SetChildIndex(this.splitContainer1, 0);
            base.Controls.SetChildIndex(this.bnSwapAdd, 0);
            base.Controls.SetChildIndex(this.bnExport, 0);
            base.Controls.SetChildIndex(this.bnSwapEdit, 0);
            base.Controls.SetChildIndex(this.bnAutoSwap, 0);
            base.Controls.SetChildIndex(this.bnLock, 0);
            base.Controls.SetChildIndex(this.bnUnLock, 0);
            base.Controls.SetChildIndex(this.bnExit, 0);
            base.Controls.SetChildIndex(this.bnPrint, 0);
            base.Controls.SetChildIndex(this.LineLabel, 0);
            base.Controls.SetChildIndex(this.bnOK1, 0);
            base.Controls.SetChildIndex(this.bnExit1, 0);
            base.Controls.SetChildIndex(this.panelHeader, 0);
            base.Controls.SetChildIndex(this.stInfo, 0);
            base.Controls.SetChildIndex(this.bnOnline, 0);
            this.panelHeader.ResumeLayout(false);
            this.statusBarPanel1.EndInit();
            this.statusBarPanel2.EndInit();
            this.lblTitle.ResumeLayout(false);
            this.popupList.ResumeLayout(false);
            this.popupSwap.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
