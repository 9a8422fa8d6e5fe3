/*
 * Edits one multiple-choice question, or a group question with its children, in a form that pairs
 * an embedded Word document with data-bound answer settings. The Word document holds the question
 * text. The answer count, the correct answer and the per-answer swap flags are bound through
 * bindData to rows of tbMain, which is filled from the Question table. QEditor_Load fills the
 * class and difficulty lookups, then LoadQuest fills and binds tbMain; when oWeb raises
 * AfterRunWord, LoadContent writes the stored content into Word. bnSave_Click passes the Word
 * content and rows to QUtils.Save, copies the form's settings into the rows, and pushes tbMain
 * through the adapter. After saving, a new question resets the form for the next entry, while an
 * edited one closes with DialogResult.Yes.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Diagnostics;
using System.Collections.Generic;
using System.ComponentModel;

using PmtSoft.Windows.Forms;
using PmtSoft.Data;
using PmtSoft.Utilities;
using PubDefault;
using Microsoft.Office.Interop.Word;
using Aga.Controls.Tree;
using Aga.Controls.Tree.NodeControls;
using SelvaRa.Properties;
using SelvaRa.TreeHelper;
using SelvaRa.WordApp;
using Microsoft.SDK.Samples.VistaBridge.Interop;

namespace SelvaRa.Question
{
	/// <summary>
	/// tbMain is the single table that every save writes. The tree nodes, the checkboxes and
	/// CurrentQuestion are copied into its rows before OleDbDataAdapter.Update runs.
	/// </summary>
	public class QEditor : FormBase 
	{
		/// <summary>
		/// Embedded Word host; oWordDoc.Content is both the text that gets saved and the text
		/// compared by BeforeExit.
		/// </summary>
		private WordControl oWeb;
		
		private System.Windows.Forms.SplitContainer hSplit;
        private SplitContainer hSplit1;
        private Panel panel1;
        private TabControl tabControl1;
        private TabPage tabQGroup;
        private TabPage tabQSingle;
   
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
		private Label label22;
		private PmtNumericUpDown dbeNoOfQuestions;
		private PmtCheckBox dbchkAllowRemoveChild;
		private PmtNumericUpDown dbedNoOfAnswer;
		private PmtComboBox cboTheAnswer;
		private PmtCheckBox dbchkA5Swap;
		private PmtCheckBox dbchkA4Swap;
		private PmtCheckBox dbchkA3Swap;
		private PmtCheckBox dbchkA2Swap;
		private PmtCheckBox dbchkA1Swap;
		private PmtCheckBox dbchkSkipAnswers;
		private PmtTree tvChild;
		private NodeTextBox ctQID;
		private NodeComboBox ctAnswer;
		private NodeTextBox ctAnswers;
		private NodeCheckBox ctSwap1;
		private NodeCheckBox ctSwap2;
		private NodeCheckBox ctSwap3;
		private NodeCheckBox ctSwap4;
		private NodeCheckBox ctSwap5;
		private NodeCheckBox ctSkipAns;
		private OleDbCommand sqlSelectCommand;
		private OleDbCommand sqlInsertCommand;
		private OleDbCommand sqlUpdateCommand;
		private OleDbCommand sqlDeleteCommand;
		private BindingSource bindData;
		private TabPage tabQList;
		private PmtNumericUpDown nQCount;
		private Label label16;
        private PmtTree tvList;
		private NodeTextBox ctNbr;
		private NodeComboBox ctAns;
        public PmtTextBox dbedQuestionID;
		private System.Windows.Forms.Label label2;
		private ImageList imageList1;
		protected PmtMenuButton bnExit;
		protected PmtMenuButton bnImport;
		protected PmtMenuButton bnSave;
		private Label lblDegree;
		private Label lblClass;
		private PmtComboBox cboDiff;
		private PmtComboBox cboClass;
		public OleDbDataAdapter OleDbDataAdapter;
		/// <summary>
		/// False means a new question, using an empty schema query. True means the row for
		/// QuestionID and its children are loaded. The caller sets it before Load, and bnNew_Click
		/// resets it to false.
		/// </summary>
		public bool IsEdited = false;

		/// <summary>
		/// Rows of tbMain whose ParentID equals QuestionID. tvChild_Validated writes to them by
		/// index, so their order must match the order of the tree nodes.
		/// </summary>
		private DataRow[] childRows = null;
		/// <summary>
		/// Word plain text captured once stored content has been written. BeforeExit compares it
		/// with the current text to decide whether to prompt.
		/// </summary>
		private string OrginalText = "";
		private DataTable tbMain = new DataTable();
		private int miDefaultNoOfAnswers = 0;
		private int miSubjNoOfAnswersMin = 0;
		private int miSubjNoOfAnswersMax = 0;

        /// <summary>
        /// Break positions in the Word content from QUtils.GetBreakPos. It is null until
        /// GetSmartTags runs and is reset to null by bnNew_Click; while it is null,
        /// bindData_CurrentChanged does nothing.
        /// </summary>
        private int[] btags = null;
        
        /// <summary>
        /// Optional node supplied by the caller; saving a single question copies the saved swap
        /// flags and answer back into it.
        /// </summary>
        public QuestionNode CurrentQuestion;
        private IContainer components;

		public string QuestionID;
		/// <summary>
		/// The five answer swap checkboxes in order A to E.
		/// </summary>
		private PmtCheckBox[] skipChecks;
		private string nbr, qclass, diff;
		/// <summary>
		/// The group and list tabs are removed so the single-question tab shows alone;
		/// SelectTabPage brings the group tab back for group content. Both tree combo columns share
		/// one EditorShowing handler that rebuilds their dropdown items.
		/// </summary>
		public QEditor()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			tabControl1.TabPages.Remove(tabQGroup);
			tabControl1.TabPages.Remove(tabQList);

            this.ctAnswer.EditorShowing += new CancelEventHandler(ctAnswer_EditorShowing);
            this.ctAns.EditorShowing += new CancelEventHandler(ctAnswer_EditorShowing);

            this.skipChecks = new[] { dbchkA1Swap, dbchkA2Swap, dbchkA3Swap, dbchkA4Swap, dbchkA5Swap };
			this.dbchkSkipAnswers.CheckedChanged += new EventHandler(dbchkSkipAnswers_CheckedChanged);
			this.dbchkSkipAnswers.EnabledChanged += new EventHandler(dbchkSkipAnswers_EnabledChanged);
		}

		/// <summary>
		/// Inverts the enabled state: while the skip checkbox is enabled, the answer count editor
		/// is disabled.
		/// </summary>
		private void dbchkSkipAnswers_EnabledChanged(object sender, EventArgs e)
		{
			this.dbedNoOfAnswer.Enabled = !this.dbchkSkipAnswers.Enabled;
		}

		/// <summary>
		/// Skipping answers disables and clears all five swap flags. It also resets the count to
		/// miDefaultNoOfAnswers (4), which fires dbedNoOfAnswer_ValueChanged and rebuilds the
		/// answer list.
		/// </summary>
		private void dbchkSkipAnswers_CheckedChanged(object sender, EventArgs e)
		{
			
			dbchkA1Swap.Enabled = !dbchkSkipAnswers.Checked;
			dbchkA2Swap.Enabled = !dbchkSkipAnswers.Checked;
			dbchkA3Swap.Enabled = !dbchkSkipAnswers.Checked;
			dbchkA4Swap.Enabled = !dbchkSkipAnswers.Checked;
			dbchkA5Swap.Enabled = !dbchkSkipAnswers.Checked;
			dbedNoOfAnswer.Enabled = !dbchkSkipAnswers.Checked;
			
			if (dbchkSkipAnswers.Checked)
			{
				dbchkA1Swap.Checked = false;
				dbchkA2Swap.Checked = false;
				dbchkA3Swap.Checked = false;
				dbchkA4Swap.Checked = false;
				dbchkA5Swap.Checked = false;
				dbedNoOfAnswer.Value = miDefaultNoOfAnswers;
			}
		}

		/// <summary>
		/// Mirrors SelectedIndex into Tag; cboTagChanged does the reverse, so Tag must hold a boxed
		/// int when TagChanged fires.
		/// </summary>
		private void cboSelectedIndexChanged(object sender, EventArgs e)
		{
			((ComboBox) sender).Tag = ((ComboBox) sender).SelectedIndex;
		}

		private void cboTagChanged(object sender, EventArgs e)
		{
			((ComboBox)sender).SelectedIndex = (int) ((ComboBox)sender).Tag;			
		}
		
		/// <summary>
		/// Sets the answer limits, fills tbMain, sets column defaults, binds the controls and
		/// collects childRows, in that order. A new question runs a query that returns no rows, so
		/// only the columns exist; editing loads the question and its children ordered by
		/// ChildOrderNo.
		/// </summary>
		private void LoadQuest()
		{
			GetDefaultNoOfAnswers(PublicVars.CurPaperID);
			
			nbr = dbedQuestionID.Text;
			// One shared connection serves the select here and the insert and update commands at
			// the end of this method.
			oleDbConnection = ToolTipProvider.conn;

            if (!IsEdited)
            {
                OleDbDataAdapter.SelectCommand = new OleDbCommand("Select * From Question Where False", oleDbConnection);
                OleDbDataAdapter.Fill(tbMain);

                tbMain.Columns["GroupNo"].DefaultValue = 0;
                // bindData is replaced here, so any handler attached to the earlier instance no
                // longer fires.
                bindData = new BindingSource(tbMain, tbMain.TableName);
            }
            else
            {
                OleDbDataAdapter.SelectCommand = new OleDbCommand("Select * From Question Where QuestionID ="
                    + PubFuncs.ToGuid(QuestionID) + " Or ParentID =" + PubFuncs.ToGuid(QuestionID)
                    + " Order By ChildOrderNo", oleDbConnection);
                OleDbDataAdapter.Fill(tbMain);
                bindData = new BindingSource(tbMain, tbMain.TableName);
            }
			// Column defaults apply to rows added later, for example by QUtils.Save: all five
			// answers swappable and TheAnswer 0.
			tbMain.Columns["Answer1SwapYN"].DefaultValue = true;
			tbMain.Columns["Answer2SwapYN"].DefaultValue = true;
			tbMain.Columns["Answer3SwapYN"].DefaultValue = true;
			tbMain.Columns["Answer4SwapYN"].DefaultValue = true;
			tbMain.Columns["Answer5SwapYN"].DefaultValue = true;
			tbMain.Columns["TheAnswer"].DefaultValue = 0;
            
			BindingControls();
			
			// The expression converts the QuestionID string to a Guid so it compares with the
			// ParentID column; a new question matches no rows and childRows is empty.
			childRows = tbMain.Select("[ParentID] = Convert('" + QuestionID + "','System.Guid')");

			if (IsEdited)
			{
				// The answer combo is rebuilt for the stored answer count first; without that, an
				// index beyond the current items could not be selected.
				dbedNoOfAnswer_ValueChanged(null, null);
				var ans = 0;
                // A DBNull or non-int TheAnswer makes the cast fail, and ans stays 0, which is the
                // "-" entry.
                try { ans = (int)((DataRowView)bindData.Current)["TheAnswer"]; }
                catch { }
				if (ans >= 0 && ans <= 5)
					cboTheAnswer.SelectedIndex = ans;
				// Comparing against the string "True" makes DBNull read as unchecked.
				dbchkA1Swap.Checked = ((DataRowView) bindData.Current)["Answer1SwapYN"].ToString() == "True";
				dbchkA2Swap.Checked = ((DataRowView) bindData.Current) ["Answer2SwapYN"].ToString() == "True";
				dbchkA3Swap.Checked = ((DataRowView) bindData.Current) ["Answer3SwapYN"].ToString() == "True";
				dbchkA4Swap.Checked = ((DataRowView) bindData.Current) ["Answer4SwapYN"].ToString() == "True";
				dbchkA5Swap.Checked = ((DataRowView) bindData.Current) ["Answer5SwapYN"].ToString() == "True";
				dbchkSkipAnswers.Checked = ((DataRowView)bindData.Current)["SkipAnswersYN"].ToString() == "True";
			}

			
			sqlInsertCommand.Connection = oleDbConnection;
			sqlUpdateCommand.Connection = oleDbConnection;
		}


		/// <summary>
		/// Order matters here. The lookups are filled before LoadQuest, and CurrentChanged is
		/// attached only after LoadQuest has created the new bindData. The stored class and
		/// difficulty are applied after the default selection so that they override it.
		/// </summary>
		private void QEditor_Load(object sender, EventArgs e)
		{
            if (FullFunction != eFeatureDetail.Truncate)
            {
                
                // On the main bank connection, QBank.QuestionCount is refreshed with the number of
                // non-group questions in the subject.
                if (ToolTipProvider.conn.Equals(DbConnect.CnMain))
                {
                    var dtCheck = DbConnect.Select("Select count(*) From Question Where OSubjectID=" + PublicVars.SubParentID + " And GroupYN<>true", DbConnect.CnMain);
                    QBank.QBank.QuestionCount = (int)dtCheck.Rows[0][0];
                }
                DataTable dt1 = DbConnect.Select("Select * From QClass Where SubjectID=" + PublicVars.SubParentID + " Order By ClassNbr", DbConnect.CnMain);
                cboClass.DataSource = dt1;
                cboClass.ValueMember = "ClassID";
                cboClass.DisplayMember = "ClassNbr";
                DataTable db2 = DbConnect.Select("Select * From DiffDegree Order By DiffID");
                cboDiff.DataSource = db2;
                cboDiff.ValueMember = "DiffID";
                cboDiff.DisplayMember = "Descr";
                // The third difficulty row, ordered by DiffID, is the default.
                // PublicVars.DefaultClass must parse as a Guid, or the constructor throws.
                cboDiff.SelectedIndex = 2;
                cboClass.SelectedValue = new Guid(PublicVars.DefaultClass);
            }
            else
            {
                lblClass.Visible = false; lblDegree.Visible = false;
                cboClass.Visible = false; cboDiff.Visible = false;
            }
            Program.StartWait(this);
            LoadQuest();
            lblTitle.Text += " - " + PublicVars.SubParentDescr;
            this.bindData.CurrentChanged += new EventHandler(bindData_CurrentChanged);
            if (!DesignMode)
            {
                // Word opens this document; for an edit, the stored content arrives later through
                // oWeb_AfterRunWord.
                oWeb.Navigate("NewQuestion.doc");
            }
			// Import is disabled when editing, or when a swap paper exists, while on
			// DbConnect.Connection.
			if ((IsEdited || PublicVars.HasSwapPaper) && ToolTipProvider.conn.Equals(DbConnect.Connection))
				bnImport.Enabled = false;

			if (IsEdited && FullFunction != eFeatureDetail.Truncate)
			{
				cboClass.SelectedValue = tbMain.Rows[0]["ClassID"];
				cboDiff.SelectedValue = tbMain.Rows[0]["DiffID"];
			}

			if (!IsEdited)
			{
				// A new question starts with four answers.
				dbedNoOfAnswer.Value = 4;
			}

            Program.StopWait();
		}

		/// <summary>
		/// Selects in Word the text of the sub-question at tvList's selected index. With btags
		/// {120, 300}, index 0 spans the start to 119, and index 1 spans 120+6+1=127 to 299. For
		/// the last index, btags[pos] is out of range and the caught error leaves End at the
		/// document end.
		/// </summary>
		private void bindData_CurrentChanged(object sender, EventArgs e)
		{
            if (btags != null)
            {
                try
                {
                    var pos = 0;
                    try { pos = tvList.SelectedDataNode.Index; }
                    catch { }

                    Range myRange = oWeb.oWordDoc.Content;
                    if (pos == 0)
                    {
                        myRange.End = btags[0] - 1;
                    }
                    else if (pos > 0)
                    {
                        myRange.Start = btags[pos - 1] + "[<br>]".Length + 1;
                        try { myRange.End = btags[pos] - 1; }
                        catch { }
                    }
                    WordCommon.RTrimRange(myRange);
                    WordCommon.LTrimRange(myRange);
                    myRange.Select();
                    oWeb.oWordApp.Activate();
                }
                catch { }
            }
		}

		/// <summary>
		/// Existing bindings are cleared because LoadQuest runs again from bnNew_Click with a new
		/// bindData. OnValidation writes a control's value to the row when the control validates,
		/// and any error leaves the later controls unbound.
		/// </summary>
		private void BindingControls()
		{
			try
			{
				foreach (System.Windows.Forms.Control c in new System.Windows.Forms.Control[] { dbedQuestionID, cboTheAnswer, dbeNoOfQuestions, dbedNoOfAnswer, dbchkA1Swap, dbchkA2Swap, dbchkA3Swap, dbchkA4Swap, dbchkA5Swap, dbchkSkipAnswers })
					c.DataBindings.Clear();
				this.dbedQuestionID.DataBindings.Add("Text", this.bindData, "QuestionNbr", true,  DataSourceUpdateMode.OnValidation);
				this.cboTheAnswer.DataBindings.Add("SelectedIndex", this.bindData, "TheAnswer", true,  DataSourceUpdateMode.OnValidation);
				this.dbeNoOfQuestions.DataBindings.Add("Value", this.bindData, "NoOfChildren", true,  DataSourceUpdateMode.OnValidation);
                this.dbedNoOfAnswer.DataBindings.Add("Value", this.bindData, "NoOfAnswers", true, DataSourceUpdateMode.OnValidation);
                this.dbchkA1Swap.DataBindings.Add("Checked", this.bindData, "Answer1SwapYN", true, DataSourceUpdateMode.OnValidation);
                this.dbchkA2Swap.DataBindings.Add("Checked", this.bindData, "Answer2SwapYN", true, DataSourceUpdateMode.OnValidation);
                this.dbchkA3Swap.DataBindings.Add("Checked", this.bindData, "Answer3SwapYN", true, DataSourceUpdateMode.OnValidation);
                this.dbchkA4Swap.DataBindings.Add("Checked", this.bindData, "Answer4SwapYN", true, DataSourceUpdateMode.OnValidation);
                this.dbchkA5Swap.DataBindings.Add("Checked", this.bindData, "Answer5SwapYN", true, DataSourceUpdateMode.OnValidation);
                this.dbchkSkipAnswers.DataBindings.Add("Checked", this.bindData, "SkipAnswersYN", true, DataSourceUpdateMode.OnValidation);
			}
			catch 
			{
			}
		}

		/// <summary>
		/// Array.Sort(keys, items) reorders childRows in place by ChildOrderNo; orders {3,1,2}
		/// become rows 1,2,3. Nodes are then added in that order, which keeps childRows[i] matched
		/// with tvChild node i.
		/// </summary>
		private void LoadContent()
		{
			if (IsEdited)
			{
				WordCommon.WriteToWord(oWeb.oWordDoc.Content,
					((DataRowView) bindData.Current)["Content"]);
				
				if (((DataRowView) bindData.Current) ["GroupYN"].ToString() == "True")
				{
					SelectTabPage(tabQGroup);
					var ids = new int[childRows.Length];
					var i = 0;
					foreach (DataRow dr in childRows)
					{
						ids[i++] = (int) dr["ChildOrderNo"];
					}
					Array.Sort(ids, childRows);
					foreach (DataRow dr in childRows)
					{
						QuestionHelper.SetChildQuestNode(tvChild, dr);
					}
				}

				// Taken after writing, so that later edits differ from it; a new question keeps
				// "".
				OrginalText = oWeb.oWordDoc.Content.Text;
			}
		}

		private void oWeb_AfterRunWord(object sender, EventArgs e)
		{
			if (IsEdited)
			{
				LoadContent();
			}
		}

		/// <summary>
		/// When the tab is already first, nothing changes; otherwise it becomes the only page. At
		/// least one page must exist for TabPages[0].
		/// </summary>
		private void SelectTabPage(TabPage tab)
		{
			if (tabControl1.TabPages[0].Equals (tab)) return;
			tabControl1.TabPages.Clear();
			tabControl1.TabPages.Add(tab);
		}


		private void GetSmartTags()
		{
			btags = QUtils.GetBreakPos(oWeb.oWordDoc.Content);
			// There is one more question than breaks: two breaks give three.
			nQCount.Value = btags.Length + 1;
		}

		/// <summary>
		/// Returns the largest NoOfAnswers among tvList nodes that do not skip answers, or 0 when
		/// every node skips or the list is empty.
		/// </summary>
		private int GetMaxAnswers()
		{
			var max = 0;
			foreach (var node in tvList.DataNodes)
			{
				if ((node as QuestionNode).SkipAnswers == true)
					continue;
				else max = Math.Max(max, (node as QuestionNode).NoOfAnswers);
			}
			return max;
		}

		/// <summary>
		/// The values are fixed whatever sub is passed. They are copied to the static fields of
		/// QUtils so that it applies the same limits.
		/// </summary>
		private void GetDefaultNoOfAnswers(string sub)
		{
            miSubjNoOfAnswersMax = 5;
            miSubjNoOfAnswersMin = 2;
            miDefaultNoOfAnswers = 4;
            QUtils.miDefaultNoOfAnswers = miDefaultNoOfAnswers;
            QUtils.miSubjNoOfAnswersMin = miSubjNoOfAnswersMin;
            QUtils.miSubjNoOfAnswersMax = miSubjNoOfAnswersMax;
		}
        
		/// <summary>
		/// Only trimmed plain text is compared, so formatting-only changes do not prompt. Yes saves
		/// and allows the close once the save succeeds; Cancel keeps the form open.
		/// </summary>
		private bool BeforeExit()
		{
			// No prompt is shown when the trimmed text is unchanged.
			var blnOk = true;
			if (OrginalText.Trim() != oWeb.oWordDoc.Content.Text.Trim())
			{
				var e = MsgBox.Show("Chưa lưu câu hỏi, có lưu lại không?", PublicVars.msgTitle, MsgBoxButton.YesNoCancel, 
                    MsgBoxIcon.Question);
				if (e == DialogResult.Yes)
				{
					bnSave_Click(null, null);
					// After Yes, closing is allowed if an edit-save set DialogResult.Yes, or if
					// the texts now match. A new-question save resets both texts to "" through
					// bnNew_Click, so they match.
					blnOk = DialogResult == DialogResult.Yes || OrginalText.Trim() == oWeb.oWordDoc.Content.Text.Trim();
				}
				else blnOk = (e == DialogResult.No);
			}
			return blnOk;
		}

		private void bnExit_Click(object sender, EventArgs e)
		{
			if (BeforeExit())
				Close();
		}

		private void QEditor_Resize(object sender, EventArgs e)
		{
			// Keeps the split container 50 pixels shorter than the form.
			hSplit.Height = Height - 50;
		}

		private void bnSave_Click(object sender, EventArgs e)
		{
			try
			{
                // Saving stops when the Word content is only whitespace.
                if (oWeb.oWordDoc.Content.Text.Trim() == "")
                {
                    MsgBox.Show("Chưa nhập câu hỏi!", PublicVars.msgTitle);
                    return;
                }
                
                if (ToolTipProvider.conn.Equals(DbConnect.CnMain))
                {
                    // The main bank refuses content that contains the closing marker "[</g>]".
                    if (oWeb.oWordDoc.Content.Text.ToLower().IndexOf("[</g>]") >= 0)
                    {
                        MsgBox.Show("Ngân hàng câu hỏi không được chứa ký kiệu [<g>] và [</g>]");
                        return;
                    }
                    // When neither IsValid nor UseSD is set, saving stops once vQQuestionListBrief
                    // already has more than 100 rows.
                    if (!SelvaRa.Scanner.PubVars.IsValid && !SelvaRa.Scanner.PubVars.UseSD)
                    {
                        var dt = DbConnect.Select("Select count(*) From vQQuestionListBrief", DbConnect.CnMain);
                        if ((int)dt.Rows[0][0] > 100)
                        {
                            MsgBox.Show("Chương trình chưa đăng đý, chỉ nhập được 100 câu hỏi");
                            return;
                        }
                    }
                }
				var absolute = oWeb.oWordDoc.Content.Text.IndexOf("[<br>]") > 0;

				var pos = "";
				// Falls back to PublicVars.DefaultClass when no class is selected, and to
				// difficulty "3" when no difficulty is selected.
				if (cboClass.SelectedIndex < 0) qclass = PublicVars.DefaultClass;
				else qclass = PubFuncs.ToGuid(cboClass.SelectedValue);

				if (cboDiff.SelectedIndex >= 0) diff = cboDiff.SelectedValue.ToString();
				else diff = "3";

				if (!IsEdited)
				{
                    // Any non-empty string returned by Save is shown to the user afterwards.
                    pos = QUtils.Save(oWeb.oWordDoc, ref tbMain);
				}
				else
				{
					tbMain.DefaultView.Sort = "QuestionNbr";
					var rows = tbMain.Select();
					// Hidden checkboxes count as false, so with three answers D and E are saved as
					// not swappable.
					var swaps = new[]
						{
							dbchkA1Swap.Visible && dbchkA1Swap.Checked,
							dbchkA2Swap.Visible && dbchkA2Swap.Checked,
							dbchkA3Swap.Visible && dbchkA3Swap.Checked,
							dbchkA4Swap.Visible && dbchkA4Swap.Checked,
							dbchkA5Swap.Visible && dbchkA5Swap.Checked
						};
					// On the single tab, rows[0] is the question whose flags are written.
					pos = QUtils.Save(oWeb.oWordDoc.Content, ref rows);
					if (tabControl1.Contains(tabQSingle))
					{
						for (var j = 1; j <= 5; j++)
						{
							rows[0]["Answer" + j + "SwapYN"] = swaps[j - 1];
						}
						// A TheAnswer that is not between 1 and 5 becomes 1.
						if ((int)rows[0]["TheAnswer"] <= 0 || (int)rows[0]["TheAnswer"] > 5)
						{
							rows[0]["TheAnswer"] = 1;
						}
						if (CurrentQuestion != null)
						{
							CurrentQuestion.A1Swap = swaps[0];
							CurrentQuestion.A2Swap = swaps[1];
							CurrentQuestion.A3Swap = swaps[2];
							CurrentQuestion.A4Swap = swaps[3];
							CurrentQuestion.A5Swap = swaps[4];
							CurrentQuestion.TheAnswer = rows[0]["TheAnswer"].ToString();                            
						}
					}
					else
					{
						int i = 0;
						// Node j-1 pairs with rows[j], so rows[0] is taken as the parent and the
						// children follow in tree order.
						for (var j = 1; j <= tvChild.DataNodes.Count; j++)
						{
							DataRow dr = rows[j];
							var node = tvChild.DataNodes[j - 1] as QuestionNode;
							dr["ChildSwapYN"] = node.ChildSwapYN;
							dr["Answer1SwapYN"] = node.A1Swap;
							dr["Answer2SwapYN"] = node.A2Swap;
							dr["Answer3SwapYN"] = node.A3Swap;
							dr["Answer4SwapYN"] = node.A4Swap;
							dr["Answer5SwapYN"] = node.A5Swap;
							dr["NoOfAnswers"] = node.NoOfAnswers;
							dr["SkipAnswersYN"] = node.SkipAnswers;
							try { i = Convert.ToInt16(dr["TheAnswer"]); }
							catch { }
							if (i == 0 || i > 5)
								dr["TheAnswer"] = 1;
						}
					}
				}
             
				// The parts of QVersion are not zero-padded, so month 1 with day 12 and month 11
				// with day 2 both end in "112".
				foreach (DataRow dr in tbMain.Rows)
				{										
					dr["Qversion"] = DateTime.Now.Year.ToString()+DateTime.Now.Month.ToString()+DateTime.Now.Day.ToString();
					if (FullFunction != eFeatureDetail.Truncate)
					{
						// Editing overwrites ClassID and DiffID with the current selection. A new
						// row receives them only when its value is empty, so any value QUtils.Save
						// wrote is kept.
						if (string.IsNullOrEmpty(dr["ClassID"].ToString()) || IsEdited)
							dr["ClassID"] = qclass;
						else if (string.IsNullOrEmpty(dr["ClassID"].ToString()) && !IsEdited)
							dr["ClassID"] =PublicVars.DefaultClass;
						if (string.IsNullOrEmpty(dr["DiffID"].ToString()) || IsEdited)
							dr["DiffID"] = Convert.ToInt32(diff);
						else if (!IsEdited && string.IsNullOrEmpty(dr["DiffID"].ToString()))
							dr["DiffID"] =3;
					}
					// Every saved row gets TestOrderNo 0.
					dr["TestOrderNo"] = 0;
				}

				// The commands follow the current connection, and EndEdit commits pending bound
				// values before Update sends the rows.
				OleDbDataAdapter.InsertCommand.Connection = ToolTipProvider.conn;
				OleDbDataAdapter.UpdateCommand.Connection = ToolTipProvider.conn;
				bindData.EndEdit();
				OleDbDataAdapter.Update(tbMain);
				if (IsEdited)
				{
					// DialogResult.Yes is what BeforeExit checks after an edit-save.
					if (pos != "") MsgBox.Show(pos);
					DialogResult = DialogResult.Yes;
					Close();
				}
				else
				{
					// The result is shown in a WarningForm unless it is empty or "error", and the
					// form is then reset for the next question.
					if (pos != "" && pos != "error") 
					{
                        WarningForm repair = new WarningForm();
                        repair.txtWarning.Text = pos;
                        repair.ShowDialog(this);
					}
					bnNew_Click(null, null);					
				}
			}
			catch (Exception ex)
			{
				// Any failure shows the stack trace; the row changes already made in tbMain
				// remain.
				MessageBox.Show(ex.StackTrace);
			}
		}

		/// <summary>
		/// Rebuilds cboTheAnswer with num+1 entries and tries to restore the previous index. For
		/// example, num 3 gives "-", "A", "B", "C" and hides the D and E swap boxes. A value of 0
		/// returns early, which lets bnNew_Click force a change event.
		/// </summary>
		private void dbedNoOfAnswer_ValueChanged(object sender, EventArgs e)
		{
			var num = Convert.ToInt32(dbedNoOfAnswer.Value);
            if (num == 0) return;
			var pos = cboTheAnswer.SelectedIndex;
			cboTheAnswer.Items.Clear();

			cboTheAnswer.Items.AddRange(BuildTheAnswerCombo(num));
			try
			{
				cboTheAnswer.SelectedIndex = pos;
			}
			catch{}
			

			if (num < 5)
				dbchkA5Swap.Visible = false;
			else dbchkA5Swap.Visible = true;
			
			if (num < 4)
				dbchkA4Swap.Visible = false;
			else dbchkA4Swap.Visible = true;
			
			if (num < 3)
				dbchkA3Swap.Visible = false;
			else dbchkA3Swap.Visible = true;
		}

		/// <summary>
		/// num must be between 0 and 6, since item i comes from a seven-entry list that begins with
		/// "-".
		/// </summary>
		public static object[] BuildTheAnswerCombo(int num)
		{
			var sbase = new object[] {"-", "A", "B", "C", "D", "E", "F"};
			var s = new object[num + 1];
			for (var i = 0; i <= num; i++)
				s[i] = sbase[i];
			return s;
		}

		/// <summary>
		/// The sender's tree supplies the selected node, whose Tag must be a QuestionNode; its
		/// NoOfAnswers sizes both dropdowns.
		/// </summary>
		private void ctAnswer_EditorShowing(object sender, CancelEventArgs e)
		{
			var tvAdv = ((NodeControl) sender).Parent ;
			var node = tvAdv.SelectedNode;
			var qNode = (node.Tag as QuestionNode);
			ctAnswer.DropDownItems = BuildTheAnswerCombo(qNode.NoOfAnswers);
			ctAns.DropDownItems = BuildTheAnswerCombo(qNode.NoOfAnswers);
		}
		
		/// <summary>
		/// QuestionID is set before LoadQuest so the childRows filter uses the new id. The next
		/// number comes from the paper on DbConnect.Connection, otherwise from the subject.
		/// </summary>
		private void bnNew_Click(object sender, EventArgs e)
		{
			IsEdited = false;
			btags = null;
            QuestionID = PubFuncs.GetNewGUID();

            if (ToolTipProvider.conn.Equals(DbConnect.Connection))
                dbedQuestionID.Text = PubFuncs.QGetNextNbr(PublicVars.CurPaperID);
            else dbedQuestionID.Text = PubFuncs.QGetNextNbr(PublicVars.SubParentID);
			LoadQuest();

			tvChild.DataNodes.Clear();
			tvList.DataNodes.Clear();
			
			oWeb.oWordDoc.Content.Text = "";

			OrginalText = "";
			SelectTabPage(tabQSingle);
			// Setting 0 and then 4 makes ValueChanged fire even when the value was already 4.
			dbedNoOfAnswer.Value = 0;
			dbedNoOfAnswer.Value = 4;
		}

		/// <summary>
		/// Also wired to tvList. Each node's values go to childRows[i], so childRows needs at least
		/// as many entries as the tree has nodes.
		/// </summary>
		private void tvChild_Validated(object sender, EventArgs e)
		{
			var tvAdv = (PmtTree)sender;
			QuestionNode node = null;
			for (var i = 0; i < tvAdv.DataNodes.Count ; i++)
			{
				node = tvAdv.DataNodes[i] as QuestionNode ;
				childRows[i]["TheAnswer"] = QUtils.ChangeToInt(node.TheAnswer);
				childRows[i]["Answer1SwapYN"] = node.A1Swap;
				childRows[i]["Answer2SwapYN"] = node.A2Swap;
				childRows[i]["Answer3SwapYN"] = node.A3Swap;
				childRows[i]["Answer4SwapYN"] = node.A4Swap;
				childRows[i]["Answer5SwapYN"] = node.A5Swap;
				childRows[i]["ChildSwapYN"] = node.ChildSwapYN;
				childRows[i]["NoOfAnswers"] = node.NoOfAnswers;
				childRows[i]["SkipAnswersYN"] = node.SkipAnswers;
			}
		}

		private void tvChild_Validating(object sender, CancelEventArgs e)
		{
		}

		/// <summary>
		/// Moves bindData to the root index of each selected node in turn, so with several nodes
		/// selected the last one wins.
		/// </summary>
		private void UpdateList()
		{
			if (tvList.SelectedNodes.Count > 0)
			{
				foreach (TreeNodeAdv node in tvList.SelectedNodes)
				{
					var qNode = node.Tag as QuestionNode;
					var pos = tvList.Root.Nodes.IndexOf(node); 

					bindData.Position = pos;
				}
			}
		}

		/// <summary>
		/// Wired to MouseUp. A plain left click on a node selects it and filters bindData to that
		/// node's Id, which can move bindData's current row.
		/// </summary>
		private void tvList_MouseDown(object sender, MouseEventArgs e)
		{
			var tvAdv = sender as PmtTree;
			var args = tvAdv.CreateMouseArgs(e);
			var node = tvAdv.GetNodeAt(args.Location);
			if (args.Button != MouseButtons.Left || node == null)
				return;
			if (args.ModifierKeys == Keys.Control || args.ModifierKeys == Keys.Shift)
				return;
			tvAdv.SelectedNode = node; 
			bindData.Filter = "QuestionID='" + (node.Tag as Node).Id + "'";
		}
	
		private void bnImport_Click(object sender, EventArgs e)
		{
			OpenWord(oWeb.oWordDoc);            
		}

        /// <summary>
        /// Opens the chosen file read-only in a hidden second Word instance, retrying with OpenOld
        /// if Open fails. It copies the whole content through the clipboard and appends it to doc.
        /// Any failure after opening shows the file-in-use message, and the second instance is quit
        /// in every case.
        /// </summary>
        public static void OpenWord(Document doc)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Title = PubFuncs.FormatText("Mở File Câu Hỏi");
            dlg.Filter = "Word Document|*.doc;*.docx";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                Program.StartWait(null);
                var source = new Microsoft.Office.Interop.Word.ApplicationClass();
                source.Visible = false;
                object format = WdSaveFormat.wdFormatDocument;
                object nulltemp = Type.Missing;
                object file = dlg.FileName;
                object readOnly = true;
                try
                {
                    try
                    {
                        try
                        {
                            source.Documents.Open(ref file, ref nulltemp, ref readOnly, ref nulltemp, ref nulltemp, ref nulltemp, ref nulltemp, ref nulltemp, ref nulltemp, ref format, ref nulltemp, ref nulltemp, ref nulltemp, ref nulltemp, ref nulltemp, ref nulltemp);
                        }
                        catch
                        {
                            source.Documents.OpenOld(ref file, ref nulltemp, ref readOnly, ref nulltemp, ref nulltemp, ref nulltemp, ref nulltemp, ref nulltemp, ref nulltemp, ref format);
                        }
                        source.ActiveDocument.Content.Select();
                        source.ActiveDocument.Content.Copy();
                        Range r = doc.Content;
                        // Collapsing the range to its end makes Paste append instead of replacing
                        // the content.
                        r.Start = r.End;
                        r.Paste();
                    }
                    catch
                    {
                        MsgBox.Show("File đang được mở, đóng file này lại trước rồi bắt đầu import!", PublicVars.msgTitle);
                        Program.StopWait();
                        return;
                    }
                }
                finally
                {
                    source.Quit(ref nulltemp, ref nulltemp, ref nulltemp);
                }
                Program.StopWait();
            }
        }
		
		private void bnFont_Click(object sender, EventArgs e)
		{
            Object optionString = 0;
            // Shows Word's font style dialog on the embedded application.
            oWeb.oWordApp.Dialogs[WdWordDialog.wdDialogFormatDefineStyleFont].Show(ref optionString);
		}

		/// <summary>
		/// Quits the embedded Word without saving changes; errors during the quit are ignored.
		/// </summary>
		protected override void OnClosed(EventArgs e)
		{
			base.OnClosed(e);
			
			try
			{
				object saveOption = false;
				object originalFormat = System.Type.Missing;
				object routeDocument = System.Type.Missing;
				oWeb.oWordApp.Quit(ref saveOption,
					ref originalFormat, ref routeDocument);
			}
			catch {}
		}
		protected override void Dispose( bool disposing )
		{
            if( disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// The answer count editor's Maximum of 5 keeps BuildTheAnswerCombo within its list.
		/// tvList's MouseUp and validation events reuse the handlers named for MouseDown and
		/// tvChild.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QEditor));
            Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox1;
            Aga.Controls.Tree.NodeControls.NodeCheckBox nodeCheckBox1;
            Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox4;
            Aga.Controls.Tree.NodeControls.NodeCheckBox nodeCheckBox5;
            Aga.Controls.Tree.NodeControls.NodeCheckBox nodeCheckBox7;
            Aga.Controls.Tree.NodeControls.NodeCheckBox nodeCheckBox8;
            Aga.Controls.Tree.NodeControls.NodeCheckBox nodeCheckBox9;
            Aga.Controls.Tree.NodeControls.NodeCheckBox nodeCheckBox10;
            Aga.Controls.Tree.NodeControls.NodeCheckBox nodeCheckBox11;
            Aga.Controls.Tree.TreeColumn treeColumn4 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeColumn treeColumn5 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeColumn treeColumn6 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeColumn treeColumn7 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeColumn treeColumn8 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeColumn treeColumn9 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeColumn treeColumn10 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeColumn treeColumn11 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeColumn treeColumn12 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeColumn treeColumn13 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeModel treeModel2 = new Aga.Controls.Tree.TreeModel();
            Aga.Controls.Tree.TreeColumn treeColumn14 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeColumn treeColumn15 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeColumn treeColumn16 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeColumn treeColumn17 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeColumn treeColumn18 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeColumn treeColumn19 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeColumn treeColumn20 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeColumn treeColumn21 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeColumn treeColumn22 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeColumn treeColumn23 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeModel treeModel3 = new Aga.Controls.Tree.TreeModel();
            this.ctAns = new Aga.Controls.Tree.NodeControls.NodeComboBox();
            this.hSplit = new System.Windows.Forms.SplitContainer();
            this.hSplit1 = new System.Windows.Forms.SplitContainer();
            this.oWeb = new SelvaRa.WordApp.WordControl(this.components);
            this.cboDiff = new PmtSoft.Windows.Forms.PmtComboBox();
            this.cboClass = new PmtSoft.Windows.Forms.PmtComboBox();
            this.lblClass = new System.Windows.Forms.Label();
            this.lblDegree = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.bnExit = new PmtSoft.Windows.Forms.PmtMenuButton();
            this.bnImport = new PmtSoft.Windows.Forms.PmtMenuButton();
            this.bnSave = new PmtSoft.Windows.Forms.PmtMenuButton();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabQGroup = new System.Windows.Forms.TabPage();
            this.dbeNoOfQuestions = new PmtSoft.Windows.Forms.PmtNumericUpDown();
            this.dbchkAllowRemoveChild = new PmtSoft.Windows.Forms.PmtCheckBox();
            this.label22 = new System.Windows.Forms.Label();
            this.tvChild = new Aga.Controls.Tree.PmtTree();
            this.tabQSingle = new System.Windows.Forms.TabPage();
            this.dbedQuestionID = new PmtSoft.Windows.Forms.PmtTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dbchkSkipAnswers = new PmtSoft.Windows.Forms.PmtCheckBox();
            this.cboTheAnswer = new PmtSoft.Windows.Forms.PmtComboBox();
            this.dbchkA5Swap = new PmtSoft.Windows.Forms.PmtCheckBox();
            this.dbchkA4Swap = new PmtSoft.Windows.Forms.PmtCheckBox();
            this.dbchkA3Swap = new PmtSoft.Windows.Forms.PmtCheckBox();
            this.dbchkA2Swap = new PmtSoft.Windows.Forms.PmtCheckBox();
            this.dbchkA1Swap = new PmtSoft.Windows.Forms.PmtCheckBox();
            this.dbedNoOfAnswer = new PmtSoft.Windows.Forms.PmtNumericUpDown();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.tabQList = new System.Windows.Forms.TabPage();
            this.nQCount = new PmtSoft.Windows.Forms.PmtNumericUpDown();
            this.label16 = new System.Windows.Forms.Label();
            this.tvList = new Aga.Controls.Tree.PmtTree();
            this.ctQID = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.ctNbr = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.ctAnswer = new Aga.Controls.Tree.NodeControls.NodeComboBox();
            this.ctAnswers = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.ctSwap1 = new Aga.Controls.Tree.NodeControls.NodeCheckBox();
            this.ctSwap2 = new Aga.Controls.Tree.NodeControls.NodeCheckBox();
            this.ctSwap3 = new Aga.Controls.Tree.NodeControls.NodeCheckBox();
            this.ctSwap4 = new Aga.Controls.Tree.NodeControls.NodeCheckBox();
            this.ctSwap5 = new Aga.Controls.Tree.NodeControls.NodeCheckBox();
            this.ctSkipAns = new Aga.Controls.Tree.NodeControls.NodeCheckBox();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.bindData = new System.Windows.Forms.BindingSource(this.components);
            this.sqlSelectCommand = new System.Data.OleDb.OleDbCommand();
            this.sqlInsertCommand = new System.Data.OleDb.OleDbCommand();
            this.sqlUpdateCommand = new System.Data.OleDb.OleDbCommand();
            this.sqlDeleteCommand = new System.Data.OleDb.OleDbCommand();
            this.OleDbDataAdapter = new System.Data.OleDb.OleDbDataAdapter();
            nodeTextBox1 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            nodeCheckBox1 = new Aga.Controls.Tree.NodeControls.NodeCheckBox();
            nodeTextBox4 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            nodeCheckBox5 = new Aga.Controls.Tree.NodeControls.NodeCheckBox();
            nodeCheckBox7 = new Aga.Controls.Tree.NodeControls.NodeCheckBox();
            nodeCheckBox8 = new Aga.Controls.Tree.NodeControls.NodeCheckBox();
            nodeCheckBox9 = new Aga.Controls.Tree.NodeControls.NodeCheckBox();
            nodeCheckBox10 = new Aga.Controls.Tree.NodeControls.NodeCheckBox();
            nodeCheckBox11 = new Aga.Controls.Tree.NodeControls.NodeCheckBox();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
            this.lblTitle.SuspendLayout();
            this.hSplit.Panel1.SuspendLayout();
            this.hSplit.Panel2.SuspendLayout();
            this.hSplit.SuspendLayout();
            this.hSplit1.Panel2.SuspendLayout();
            this.hSplit1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabQGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dbeNoOfQuestions)).BeginInit();
            this.tabQSingle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dbedNoOfAnswer)).BeginInit();
            this.tabQList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nQCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindData)).BeginInit();
            this.SuspendLayout();
            // 
            // shadow
            // 
            this.shadow.ForeColor = System.Drawing.Color.Blue;
            this.shadow.Size = new System.Drawing.Size(784, 20);
            this.shadow.Text = "Thêm/Sửa Câu Hỏi";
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
            this.bnOK1.Visible = false;
            // 
            // bnExit1
            // 
            this.bnExit1.FlatAppearance.BorderSize = 0;
            this.bnExit1.Visible = false;
            // 
            // panelHeader
            // 
            this.panelHeader.Size = new System.Drawing.Size(794, 20);
            // 
            // stInfo
            // 
            this.stInfo.Location = new System.Drawing.Point(0, 575);
            this.stInfo.Size = new System.Drawing.Size(794, 0);
            // 
            // statusBarPanel2
            // 
            this.statusBarPanel2.Width = 674;
            // 
            // lblTitle
            // 
            this.lblTitle.Size = new System.Drawing.Size(784, 20);
            this.lblTitle.Text = "Thêm/Sửa Câu Hỏi";
            // 
            // nodeTextBox1
            // 
            nodeTextBox1.DataPropertyName = "Descr";
            nodeTextBox1.MaskedTexBox = null;
            nodeTextBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // nodeCheckBox1
            // 
            nodeCheckBox1.Column = 2;
            nodeCheckBox1.DataPropertyName = "ChildSwapYN";
            // 
            // nodeTextBox4
            // 
            nodeTextBox4.Column = 3;
            nodeTextBox4.DataPropertyName = "NoOfAnswers";
            nodeTextBox4.EditEnabled = true;
            nodeTextBox4.MaskedTexBox = null;
            nodeTextBox4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // nodeCheckBox5
            // 
            nodeCheckBox5.Column = 4;
            nodeCheckBox5.DataPropertyName = "A1Swap";
            // 
            // nodeCheckBox7
            // 
            nodeCheckBox7.Column = 5;
            nodeCheckBox7.DataPropertyName = "A2Swap";
            // 
            // nodeCheckBox8
            // 
            nodeCheckBox8.Column = 6;
            nodeCheckBox8.DataPropertyName = "A3Swap";
            // 
            // nodeCheckBox9
            // 
            nodeCheckBox9.Column = 7;
            nodeCheckBox9.DataPropertyName = "A4Swap";
            // 
            // nodeCheckBox10
            // 
            nodeCheckBox10.Column = 8;
            nodeCheckBox10.DataPropertyName = "A5Swap";
            // 
            // nodeCheckBox11
            // 
            nodeCheckBox11.Column = 9;
            nodeCheckBox11.DataPropertyName = "SkipAnswers";
            // 
            // ctAns
            // 
            this.ctAns.Column = 1;
            this.ctAns.DataPropertyName = "TheAnswer";
            this.ctAns.EditEnabled = true;
            this.ctAns.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // hSplit
            // 
            this.hSplit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hSplit.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.hSplit.Location = new System.Drawing.Point(0, 0);
            this.hSplit.Name = "hSplit";
            this.hSplit.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // hSplit.Panel1
            // 
            this.hSplit.Panel1.Controls.Add(this.hSplit1);
            // 
            // hSplit.Panel2
            // 
            this.hSplit.Panel2.Controls.Add(this.cboDiff);
            this.hSplit.Panel2.Controls.Add(this.cboClass);
            this.hSplit.Panel2.Controls.Add(this.lblClass);
            this.hSplit.Panel2.Controls.Add(this.lblDegree);
            this.hSplit.Panel2.Controls.Add(this.panel1);
            this.hSplit.Panel2.Controls.Add(this.tabControl1);
            this.hSplit.Size = new System.Drawing.Size(794, 575);
            this.hSplit.SplitterDistance = 454;
            this.hSplit.TabIndex = 4;
            // 
            // hSplit1
            // 
            this.hSplit1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hSplit1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.hSplit1.IsSplitterFixed = true;
            this.hSplit1.Location = new System.Drawing.Point(0, 0);
            this.hSplit1.Name = "hSplit1";
            this.hSplit1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // hSplit1.Panel2
            // 
            this.hSplit1.Panel2.Controls.Add(this.oWeb);
            this.hSplit1.Size = new System.Drawing.Size(794, 454);
            this.hSplit1.SplitterDistance = 25;
            this.hSplit1.TabIndex = 0;
            // 
            // oWeb
            // 
            this.oWeb.BackColor = System.Drawing.Color.White;
            this.oWeb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.oWeb.Location = new System.Drawing.Point(0, 0);
            this.oWeb.Name = "oWeb";
            this.oWeb.Size = new System.Drawing.Size(794, 425);
            this.oWeb.TabIndex = 0;
            this.oWeb.AfterRunWord += new System.EventHandler(this.oWeb_AfterRunWord);
            // 
            // cboDiff
            // 
            this.cboDiff.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDiff.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cboDiff.ForeColor = System.Drawing.Color.Navy;
            this.cboDiff.FormattingEnabled = true;
            this.cboDiff.LimitToList = true;
            this.cboDiff.Location = new System.Drawing.Point(559, 84);
            this.cboDiff.Name = "cboDiff";
            this.cboDiff.Size = new System.Drawing.Size(121, 22);
            this.cboDiff.TabIndex = 24;
            // 
            // cboClass
            // 
            this.cboClass.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboClass.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cboClass.ForeColor = System.Drawing.Color.Navy;
            this.cboClass.FormattingEnabled = true;
            this.cboClass.LimitToList = true;
            this.cboClass.Location = new System.Drawing.Point(559, 57);
            this.cboClass.Name = "cboClass";
            this.cboClass.Size = new System.Drawing.Size(121, 22);
            this.cboClass.TabIndex = 23;
            // 
            // lblClass
            // 
            this.lblClass.AutoSize = true;
            this.lblClass.BackColor = System.Drawing.Color.White;
            this.lblClass.ForeColor = System.Drawing.Color.Navy;
            this.lblClass.Location = new System.Drawing.Point(470, 61);
            this.lblClass.Name = "lblClass";
            this.lblClass.Size = new System.Drawing.Size(85, 13);
            this.lblClass.TabIndex = 21;
            this.lblClass.Text = "Đơn vị kiến thức";
            // 
            // lblDegree
            // 
            this.lblDegree.AutoSize = true;
            this.lblDegree.BackColor = System.Drawing.Color.White;
            this.lblDegree.ForeColor = System.Drawing.Color.Navy;
            this.lblDegree.Location = new System.Drawing.Point(471, 91);
            this.lblDegree.Name = "lblDegree";
            this.lblDegree.Size = new System.Drawing.Size(42, 13);
            this.lblDegree.TabIndex = 22;
            this.lblDegree.Text = "Độ khó";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.bnExit);
            this.panel1.Controls.Add(this.bnImport);
            this.panel1.Controls.Add(this.bnSave);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(690, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(104, 117);
            this.panel1.TabIndex = 1;
            // 
            // bnExit
            // 
            this.bnExit.Arrow = PmtSoft.Windows.Forms.PmtMenuButton.e_arrow.bottom;
            this.bnExit.BackColor = System.Drawing.Color.Transparent;
            this.bnExit.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnExit.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnExit.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnExit.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnExit.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnExit.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnExit.FadingSpeed = 35;
            this.bnExit.FlatAppearance.BorderSize = 0;
            this.bnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnExit.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnExit.ForeColor = System.Drawing.Color.Navy;
            this.bnExit.GroupPos = PmtSoft.Windows.Forms.PmtMenuButton.e_groupPos.alone;
            this.bnExit.Image = global::SelvaRa.Properties.Resources.back;
            this.bnExit.ImageLocation = PmtSoft.Windows.Forms.PmtMenuButton.e_imagelocation.left;
            this.bnExit.ImageOffset = 0;
            this.bnExit.IsPressed = false;
            this.bnExit.KeepPress = false;
            this.bnExit.Location = new System.Drawing.Point(11, 76);
            this.bnExit.MaxImageSize = new System.Drawing.Point(0, 0);
            this.bnExit.MenuPos = new System.Drawing.Point(0, 0);
            this.bnExit.Name = "bnExit";
            this.bnExit.Radius = 4;
            this.bnExit.ShowBase = PmtSoft.Windows.Forms.PmtMenuButton.e_showbase.whenChecking;
            this.bnExit.Size = new System.Drawing.Size(83, 26);
            this.bnExit.SplitButton = PmtSoft.Windows.Forms.PmtMenuButton.e_splitbutton.none;
            this.bnExit.SplitDistance = 0;
            this.bnExit.TabIndex = 33;
            this.bnExit.Text = "Thoát";
            this.bnExit.Title = "";
            this.bnExit.UseVisualStyleBackColor = true;
            this.bnExit.Click += new System.EventHandler(this.bnExit_Click);
            // 
            // bnImport
            // 
            this.bnImport.Arrow = PmtSoft.Windows.Forms.PmtMenuButton.e_arrow.bottom;
            this.bnImport.BackColor = System.Drawing.Color.Transparent;
            this.bnImport.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnImport.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnImport.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnImport.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnImport.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnImport.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnImport.FadingSpeed = 35;
            this.bnImport.FlatAppearance.BorderSize = 0;
            this.bnImport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnImport.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnImport.ForeColor = System.Drawing.Color.Navy;
            this.bnImport.GroupPos = PmtSoft.Windows.Forms.PmtMenuButton.e_groupPos.alone;
            this.bnImport.ImageIndex = 9;
            this.bnImport.ImageList = this.images;
            this.bnImport.ImageLocation = PmtSoft.Windows.Forms.PmtMenuButton.e_imagelocation.left;
            this.bnImport.ImageOffset = 0;
            this.bnImport.IsPressed = false;
            this.bnImport.KeepPress = false;
            this.bnImport.Location = new System.Drawing.Point(11, 44);
            this.bnImport.MaxImageSize = new System.Drawing.Point(0, 0);
            this.bnImport.MenuPos = new System.Drawing.Point(0, 0);
            this.bnImport.Name = "bnImport";
            this.bnImport.Radius = 4;
            this.bnImport.ShowBase = PmtSoft.Windows.Forms.PmtMenuButton.e_showbase.whenChecking;
            this.bnImport.Size = new System.Drawing.Size(83, 26);
            this.bnImport.SplitButton = PmtSoft.Windows.Forms.PmtMenuButton.e_splitbutton.none;
            this.bnImport.SplitDistance = 0;
            this.bnImport.TabIndex = 32;
            this.bnImport.Text = "Import";
            this.bnImport.Title = "";
            this.bnImport.UseVisualStyleBackColor = true;
            this.bnImport.Click += new System.EventHandler(this.bnImport_Click);
            // 
            // bnSave
            // 
            this.bnSave.Arrow = PmtSoft.Windows.Forms.PmtMenuButton.e_arrow.bottom;
            this.bnSave.BackColor = System.Drawing.Color.Transparent;
            this.bnSave.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnSave.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnSave.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnSave.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnSave.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnSave.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnSave.FadingSpeed = 35;
            this.bnSave.FlatAppearance.BorderSize = 0;
            this.bnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnSave.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnSave.ForeColor = System.Drawing.Color.Navy;
            this.bnSave.GroupPos = PmtSoft.Windows.Forms.PmtMenuButton.e_groupPos.alone;
            this.bnSave.ImageIndex = 12;
            this.bnSave.ImageList = this.images;
            this.bnSave.ImageLocation = PmtSoft.Windows.Forms.PmtMenuButton.e_imagelocation.left;
            this.bnSave.ImageOffset = 0;
            this.bnSave.IsPressed = false;
            this.bnSave.KeepPress = false;
            this.bnSave.Location = new System.Drawing.Point(11, 12);
            this.bnSave.MaxImageSize = new System.Drawing.Point(0, 0);
            this.bnSave.MenuPos = new System.Drawing.Point(0, 0);
            this.bnSave.Name = "bnSave";
            this.bnSave.Radius = 4;
            this.bnSave.ShowBase = PmtSoft.Windows.Forms.PmtMenuButton.e_showbase.whenChecking;
            this.bnSave.Size = new System.Drawing.Size(83, 26);
            this.bnSave.SplitButton = PmtSoft.Windows.Forms.PmtMenuButton.e_splitbutton.none;
            this.bnSave.SplitDistance = 0;
            this.bnSave.TabIndex = 31;
            this.bnSave.Text = "Lưu";
            this.bnSave.Title = "";
            this.bnSave.UseVisualStyleBackColor = true;
            this.bnSave.Click += new System.EventHandler(this.bnSave_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabQGroup);
            this.tabControl1.Controls.Add(this.tabQSingle);
            this.tabControl1.Controls.Add(this.tabQList);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(794, 117);
            this.tabControl1.TabIndex = 0;
            // 
            // tabQGroup
            // 
            this.tabQGroup.BackColor = System.Drawing.Color.Transparent;
            this.tabQGroup.Controls.Add(this.dbeNoOfQuestions);
            this.tabQGroup.Controls.Add(this.dbchkAllowRemoveChild);
            this.tabQGroup.Controls.Add(this.label22);
            this.tabQGroup.Controls.Add(this.tvChild);
            this.tabQGroup.ForeColor = System.Drawing.Color.Navy;
            this.tabQGroup.Location = new System.Drawing.Point(4, 22);
            this.tabQGroup.Name = "tabQGroup";
            this.tabQGroup.Padding = new System.Windows.Forms.Padding(3);
            this.tabQGroup.Size = new System.Drawing.Size(786, 91);
            this.tabQGroup.TabIndex = 0;
            this.tabQGroup.Text = "Câu hỏi nhóm";
            this.tabQGroup.UseVisualStyleBackColor = true;
            // 
            // dbeNoOfQuestions
            // 
            this.dbeNoOfQuestions.Enabled = false;
            this.dbeNoOfQuestions.ForeColor = System.Drawing.Color.Navy;
            this.dbeNoOfQuestions.Location = new System.Drawing.Point(555, 9);
            this.dbeNoOfQuestions.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.dbeNoOfQuestions.Name = "dbeNoOfQuestions";
            this.dbeNoOfQuestions.Size = new System.Drawing.Size(56, 20);
            this.dbeNoOfQuestions.TabIndex = 6;
            // 
            // dbchkAllowRemoveChild
            // 
            this.dbchkAllowRemoveChild.AutoSize = true;
            this.dbchkAllowRemoveChild.ForeColor = System.Drawing.Color.Navy;
            this.dbchkAllowRemoveChild.Location = new System.Drawing.Point(513, -19);
            this.dbchkAllowRemoveChild.Name = "dbchkAllowRemoveChild";
            this.dbchkAllowRemoveChild.Size = new System.Drawing.Size(164, 17);
            this.dbchkAllowRemoveChild.TabIndex = 5;
            this.dbchkAllowRemoveChild.Text = "Cho phép bỏ bớt câu hỏi con";
            this.dbchkAllowRemoveChild.UseVisualStyleBackColor = true;
            this.dbchkAllowRemoveChild.Visible = false;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.ForeColor = System.Drawing.Color.Navy;
            this.label22.Location = new System.Drawing.Point(466, 11);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(79, 13);
            this.label22.TabIndex = 4;
            this.label22.Text = "Số câu hỏi con";
            // 
            // tvChild
            // 
            this.tvChild.BackColor = System.Drawing.SystemColors.Window;
            this.tvChild.BgHeaderColor = System.Drawing.SystemColors.Control;
            this.tvChild.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            treeColumn4.BgColor = System.Drawing.Color.White;
            treeColumn4.Header = "Câu";
            treeColumn4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            treeColumn4.Width = 30;
            treeColumn5.BgColor = System.Drawing.Color.White;
            treeColumn5.Header = "Đáp án";
            treeColumn5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            treeColumn5.Width = 45;
            treeColumn6.BgColor = System.Drawing.Color.White;
            treeColumn6.Header = "Hoán vị";
            treeColumn6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            treeColumn6.Width = 45;
            treeColumn7.BgColor = System.Drawing.Color.White;
            treeColumn7.Header = "Số câu t. lời";
            treeColumn7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            treeColumn7.Width = 65;
            treeColumn8.BgColor = System.Drawing.Color.White;
            treeColumn8.Header = "Hvị A";
            treeColumn8.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            treeColumn8.Width = 33;
            treeColumn9.BgColor = System.Drawing.Color.White;
            treeColumn9.Header = "Hvị B";
            treeColumn9.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            treeColumn9.Width = 33;
            treeColumn10.BgColor = System.Drawing.Color.White;
            treeColumn10.Header = "Hvị C";
            treeColumn10.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            treeColumn10.Width = 33;
            treeColumn11.BgColor = System.Drawing.Color.White;
            treeColumn11.Header = "Hvị D";
            treeColumn11.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            treeColumn11.Width = 34;
            treeColumn12.BgColor = System.Drawing.Color.White;
            treeColumn12.Header = "Hvị E";
            treeColumn12.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            treeColumn12.Width = 33;
            treeColumn13.BgColor = System.Drawing.Color.White;
            treeColumn13.Header = "Kg KT lựa chọn";
            treeColumn13.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            treeColumn13.Width = 80;
            this.tvChild.Columns.Add(treeColumn4);
            this.tvChild.Columns.Add(treeColumn5);
            this.tvChild.Columns.Add(treeColumn6);
            this.tvChild.Columns.Add(treeColumn7);
            this.tvChild.Columns.Add(treeColumn8);
            this.tvChild.Columns.Add(treeColumn9);
            this.tvChild.Columns.Add(treeColumn10);
            this.tvChild.Columns.Add(treeColumn11);
            this.tvChild.Columns.Add(treeColumn12);
            this.tvChild.Columns.Add(treeColumn13);
            this.tvChild.ColumnTextColor = System.Drawing.Color.Navy;
            this.tvChild.ColumnTextFont = new System.Drawing.Font("Tahoma", 8F);
            this.tvChild.Cursor = System.Windows.Forms.Cursors.Default;
            this.tvChild.DarkHeadLineColor = System.Drawing.SystemColors.ControlDark;
            this.tvChild.Dock = System.Windows.Forms.DockStyle.Left;
            this.tvChild.DragDropMarkColor = System.Drawing.Color.Black;
            this.tvChild.FullRowSelect = true;
            this.tvChild.GridLineColor = System.Drawing.Color.LightGray;
            this.tvChild.GridLineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.tvChild.Indent = 0;
            this.tvChild.LightHeadLineColor = System.Drawing.SystemColors.ControlLightLight;
            this.tvChild.LineColor = System.Drawing.SystemColors.ControlDark;
            this.tvChild.Location = new System.Drawing.Point(3, 3);
            this.tvChild.Model = treeModel2;
            this.tvChild.Name = "tvChild";
            this.tvChild.NodeControls.Add(nodeTextBox1);
            this.tvChild.NodeControls.Add(this.ctAns);
            this.tvChild.NodeControls.Add(nodeCheckBox1);
            this.tvChild.NodeControls.Add(nodeTextBox4);
            this.tvChild.NodeControls.Add(nodeCheckBox5);
            this.tvChild.NodeControls.Add(nodeCheckBox7);
            this.tvChild.NodeControls.Add(nodeCheckBox8);
            this.tvChild.NodeControls.Add(nodeCheckBox9);
            this.tvChild.NodeControls.Add(nodeCheckBox10);
            this.tvChild.NodeControls.Add(nodeCheckBox11);
            this.tvChild.SelectedNode = null;
            this.tvChild.ShowColumnHeader = true;
            this.tvChild.ShowGrid = true;
            this.tvChild.ShowLines = false;
            this.tvChild.Size = new System.Drawing.Size(455, 85);
            this.tvChild.TabIndex = 0;
            this.tvChild.UnselectWhenNullRow = true;
            this.tvChild.UseColumns = true;
            this.tvChild.Validating += new System.ComponentModel.CancelEventHandler(this.tvChild_Validating);
            this.tvChild.Validated += new System.EventHandler(this.tvChild_Validated);
            // 
            // tabQSingle
            // 
            this.tabQSingle.BackColor = System.Drawing.Color.Transparent;
            this.tabQSingle.Controls.Add(this.dbedQuestionID);
            this.tabQSingle.Controls.Add(this.label2);
            this.tabQSingle.Controls.Add(this.dbchkSkipAnswers);
            this.tabQSingle.Controls.Add(this.cboTheAnswer);
            this.tabQSingle.Controls.Add(this.dbchkA5Swap);
            this.tabQSingle.Controls.Add(this.dbchkA4Swap);
            this.tabQSingle.Controls.Add(this.dbchkA3Swap);
            this.tabQSingle.Controls.Add(this.dbchkA2Swap);
            this.tabQSingle.Controls.Add(this.dbchkA1Swap);
            this.tabQSingle.Controls.Add(this.dbedNoOfAnswer);
            this.tabQSingle.Controls.Add(this.label19);
            this.tabQSingle.Controls.Add(this.label18);
            this.tabQSingle.Controls.Add(this.label17);
            this.tabQSingle.ForeColor = System.Drawing.Color.Navy;
            this.tabQSingle.Location = new System.Drawing.Point(4, 22);
            this.tabQSingle.Name = "tabQSingle";
            this.tabQSingle.Padding = new System.Windows.Forms.Padding(3);
            this.tabQSingle.Size = new System.Drawing.Size(786, 91);
            this.tabQSingle.TabIndex = 1;
            this.tabQSingle.Text = "Câu hỏi đơn";
            this.tabQSingle.UseVisualStyleBackColor = true;
            // 
            // dbedQuestionID
            // 
            this.dbedQuestionID.Enabled = false;
            this.dbedQuestionID.Font = new System.Drawing.Font("Tahoma", 9F);
            this.dbedQuestionID.ForeColor = System.Drawing.Color.Navy;
            this.dbedQuestionID.Location = new System.Drawing.Point(508, -24);
            this.dbedQuestionID.Name = "dbedQuestionID";
            this.dbedQuestionID.Size = new System.Drawing.Size(143, 22);
            this.dbedQuestionID.TabIndex = 20;
            this.dbedQuestionID.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Navy;
            this.label2.Location = new System.Drawing.Point(433, -20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 13);
            this.label2.TabIndex = 19;
            this.label2.Text = "Mã câu hỏi";
            this.label2.Visible = false;
            // 
            // dbchkSkipAnswers
            // 
            this.dbchkSkipAnswers.AutoSize = true;
            this.dbchkSkipAnswers.ForeColor = System.Drawing.Color.Navy;
            this.dbchkSkipAnswers.Location = new System.Drawing.Point(14, 63);
            this.dbchkSkipAnswers.Name = "dbchkSkipAnswers";
            this.dbchkSkipAnswers.Size = new System.Drawing.Size(141, 17);
            this.dbchkSkipAnswers.TabIndex = 18;
            this.dbchkSkipAnswers.Text = "Không kiểm tra lựa chọn";
            this.dbchkSkipAnswers.UseVisualStyleBackColor = true;
            // 
            // cboTheAnswer
            // 
            this.cboTheAnswer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTheAnswer.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cboTheAnswer.ForeColor = System.Drawing.Color.Navy;
            this.cboTheAnswer.FormattingEnabled = true;
            this.cboTheAnswer.Items.AddRange(new object[] {
            "-",
            "A",
            "B",
            "C",
            "D",
            "E"});
            this.cboTheAnswer.LimitToList = true;
            this.cboTheAnswer.Location = new System.Drawing.Point(84, 30);
            this.cboTheAnswer.Name = "cboTheAnswer";
            this.cboTheAnswer.Size = new System.Drawing.Size(56, 22);
            this.cboTheAnswer.TabIndex = 17;
            this.cboTheAnswer.TagChanged += new System.EventHandler(this.cboTagChanged);
            // 
            // dbchkA5Swap
            // 
            this.dbchkA5Swap.AutoSize = true;
            this.dbchkA5Swap.Checked = true;
            this.dbchkA5Swap.CheckState = System.Windows.Forms.CheckState.Checked;
            this.dbchkA5Swap.ForeColor = System.Drawing.Color.Navy;
            this.dbchkA5Swap.Location = new System.Drawing.Point(625, 8);
            this.dbchkA5Swap.Name = "dbchkA5Swap";
            this.dbchkA5Swap.Size = new System.Drawing.Size(33, 17);
            this.dbchkA5Swap.TabIndex = 14;
            this.dbchkA5Swap.Text = "E";
            this.dbchkA5Swap.UseVisualStyleBackColor = true;
            // 
            // dbchkA4Swap
            // 
            this.dbchkA4Swap.AutoSize = true;
            this.dbchkA4Swap.Checked = true;
            this.dbchkA4Swap.CheckState = System.Windows.Forms.CheckState.Checked;
            this.dbchkA4Swap.ForeColor = System.Drawing.Color.Navy;
            this.dbchkA4Swap.Location = new System.Drawing.Point(586, 8);
            this.dbchkA4Swap.Name = "dbchkA4Swap";
            this.dbchkA4Swap.Size = new System.Drawing.Size(34, 17);
            this.dbchkA4Swap.TabIndex = 13;
            this.dbchkA4Swap.Text = "D";
            this.dbchkA4Swap.UseVisualStyleBackColor = true;
            // 
            // dbchkA3Swap
            // 
            this.dbchkA3Swap.AutoSize = true;
            this.dbchkA3Swap.Checked = true;
            this.dbchkA3Swap.CheckState = System.Windows.Forms.CheckState.Checked;
            this.dbchkA3Swap.ForeColor = System.Drawing.Color.Navy;
            this.dbchkA3Swap.Location = new System.Drawing.Point(547, 8);
            this.dbchkA3Swap.Name = "dbchkA3Swap";
            this.dbchkA3Swap.Size = new System.Drawing.Size(33, 17);
            this.dbchkA3Swap.TabIndex = 12;
            this.dbchkA3Swap.Text = "C";
            this.dbchkA3Swap.UseVisualStyleBackColor = true;
            // 
            // dbchkA2Swap
            // 
            this.dbchkA2Swap.AutoSize = true;
            this.dbchkA2Swap.Checked = true;
            this.dbchkA2Swap.CheckState = System.Windows.Forms.CheckState.Checked;
            this.dbchkA2Swap.ForeColor = System.Drawing.Color.Navy;
            this.dbchkA2Swap.Location = new System.Drawing.Point(508, 8);
            this.dbchkA2Swap.Name = "dbchkA2Swap";
            this.dbchkA2Swap.Size = new System.Drawing.Size(33, 17);
            this.dbchkA2Swap.TabIndex = 11;
            this.dbchkA2Swap.Text = "B";
            this.dbchkA2Swap.UseVisualStyleBackColor = true;
            // 
            // dbchkA1Swap
            // 
            this.dbchkA1Swap.AutoSize = true;
            this.dbchkA1Swap.Checked = true;
            this.dbchkA1Swap.CheckState = System.Windows.Forms.CheckState.Checked;
            this.dbchkA1Swap.ForeColor = System.Drawing.Color.Navy;
            this.dbchkA1Swap.Location = new System.Drawing.Point(469, 8);
            this.dbchkA1Swap.Name = "dbchkA1Swap";
            this.dbchkA1Swap.Size = new System.Drawing.Size(33, 17);
            this.dbchkA1Swap.TabIndex = 10;
            this.dbchkA1Swap.Text = "A";
            this.dbchkA1Swap.UseVisualStyleBackColor = true;
            // 
            // dbedNoOfAnswer
            // 
            this.dbedNoOfAnswer.Enabled = false;
            this.dbedNoOfAnswer.ForeColor = System.Drawing.Color.Navy;
            this.dbedNoOfAnswer.Location = new System.Drawing.Point(84, 7);
            this.dbedNoOfAnswer.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.dbedNoOfAnswer.Name = "dbedNoOfAnswer";
            this.dbedNoOfAnswer.Size = new System.Drawing.Size(56, 20);
            this.dbedNoOfAnswer.TabIndex = 7;
            this.dbedNoOfAnswer.ValueChanged += new System.EventHandler(this.dbedNoOfAnswer_ValueChanged);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.ForeColor = System.Drawing.Color.Navy;
            this.label19.Location = new System.Drawing.Point(11, 34);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(42, 13);
            this.label19.TabIndex = 4;
            this.label19.Text = "Đáp án";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.ForeColor = System.Drawing.Color.Navy;
            this.label18.Location = new System.Drawing.Point(328, 9);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(135, 13);
            this.label18.TabIndex = 3;
            this.label18.Text = "Cho phép hoán vị lựa chọn";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.ForeColor = System.Drawing.Color.Navy;
            this.label17.Location = new System.Drawing.Point(9, 9);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(69, 13);
            this.label17.TabIndex = 2;
            this.label17.Text = "Số câu trả lời";
            // 
            // tabQList
            // 
            this.tabQList.Controls.Add(this.nQCount);
            this.tabQList.Controls.Add(this.label16);
            this.tabQList.Controls.Add(this.tvList);
            this.tabQList.Location = new System.Drawing.Point(4, 22);
            this.tabQList.Name = "tabQList";
            this.tabQList.Size = new System.Drawing.Size(786, 91);
            this.tabQList.TabIndex = 2;
            this.tabQList.Text = "Danh sách câu hỏi";
            this.tabQList.UseVisualStyleBackColor = true;
            // 
            // nQCount
            // 
            this.nQCount.Enabled = false;
            this.nQCount.ForeColor = System.Drawing.Color.Navy;
            this.nQCount.Location = new System.Drawing.Point(598, 37);
            this.nQCount.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nQCount.Name = "nQCount";
            this.nQCount.Size = new System.Drawing.Size(79, 20);
            this.nQCount.TabIndex = 10;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.Color.Navy;
            this.label16.Location = new System.Drawing.Point(578, 21);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(58, 13);
            this.label16.TabIndex = 8;
            this.label16.Text = "Số câu hỏi";
            // 
            // tvList
            // 
            this.tvList.BackColor = System.Drawing.SystemColors.Window;
            this.tvList.BgHeaderColor = System.Drawing.SystemColors.Control;
            this.tvList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            treeColumn14.BgColor = System.Drawing.Color.White;
            treeColumn14.Header = "STT";
            treeColumn14.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            treeColumn14.Width = 30;
            treeColumn15.BgColor = System.Drawing.Color.White;
            treeColumn15.Header = "Mã";
            treeColumn15.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            treeColumn15.Width = 70;
            treeColumn16.BgColor = System.Drawing.Color.White;
            treeColumn16.Header = "Đáp án";
            treeColumn16.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            treeColumn16.Width = 45;
            treeColumn17.BgColor = System.Drawing.Color.White;
            treeColumn17.Header = "Số câu t. lời";
            treeColumn17.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            treeColumn17.Width = 65;
            treeColumn18.BgColor = System.Drawing.Color.White;
            treeColumn18.Header = "Hvị A";
            treeColumn18.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            treeColumn18.Width = 33;
            treeColumn19.BgColor = System.Drawing.Color.White;
            treeColumn19.Header = "Hvị B";
            treeColumn19.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            treeColumn19.Width = 33;
            treeColumn20.BgColor = System.Drawing.Color.White;
            treeColumn20.Header = "Hvị C";
            treeColumn20.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            treeColumn20.Width = 33;
            treeColumn21.BgColor = System.Drawing.Color.White;
            treeColumn21.Header = "Hvị D";
            treeColumn21.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            treeColumn21.Width = 34;
            treeColumn22.BgColor = System.Drawing.Color.White;
            treeColumn22.Header = "Hvị E";
            treeColumn22.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            treeColumn22.Width = 33;
            treeColumn23.BgColor = System.Drawing.Color.White;
            treeColumn23.Header = "Kg KT lựa chọn";
            treeColumn23.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            treeColumn23.Width = 80;
            this.tvList.Columns.Add(treeColumn14);
            this.tvList.Columns.Add(treeColumn15);
            this.tvList.Columns.Add(treeColumn16);
            this.tvList.Columns.Add(treeColumn17);
            this.tvList.Columns.Add(treeColumn18);
            this.tvList.Columns.Add(treeColumn19);
            this.tvList.Columns.Add(treeColumn20);
            this.tvList.Columns.Add(treeColumn21);
            this.tvList.Columns.Add(treeColumn22);
            this.tvList.Columns.Add(treeColumn23);
            this.tvList.ColumnTextColor = System.Drawing.Color.Navy;
            this.tvList.ColumnTextFont = new System.Drawing.Font("Tahoma", 8F);
            this.tvList.Cursor = System.Windows.Forms.Cursors.Default;
            this.tvList.DarkHeadLineColor = System.Drawing.SystemColors.ControlDark;
            this.tvList.Dock = System.Windows.Forms.DockStyle.Left;
            this.tvList.DragDropMarkColor = System.Drawing.Color.Black;
            this.tvList.FullRowSelect = true;
            this.tvList.GridLineColor = System.Drawing.Color.LightGray;
            this.tvList.GridLineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.tvList.Indent = 0;
            this.tvList.LightHeadLineColor = System.Drawing.SystemColors.ControlLightLight;
            this.tvList.LineColor = System.Drawing.SystemColors.ControlDark;
            this.tvList.Location = new System.Drawing.Point(0, 0);
            this.tvList.Model = treeModel3;
            this.tvList.Name = "tvList";
            this.tvList.NodeControls.Add(this.ctQID);
            this.tvList.NodeControls.Add(this.ctNbr);
            this.tvList.NodeControls.Add(this.ctAnswer);
            this.tvList.NodeControls.Add(this.ctAnswers);
            this.tvList.NodeControls.Add(this.ctSwap1);
            this.tvList.NodeControls.Add(this.ctSwap2);
            this.tvList.NodeControls.Add(this.ctSwap3);
            this.tvList.NodeControls.Add(this.ctSwap4);
            this.tvList.NodeControls.Add(this.ctSwap5);
            this.tvList.NodeControls.Add(this.ctSkipAns);
            this.tvList.SelectedNode = null;
            this.tvList.SelectionMode = Aga.Controls.Tree.TreeSelectionMode.MultiSameParent;
            this.tvList.ShowColumnHeader = true;
            this.tvList.ShowGrid = true;
            this.tvList.ShowLines = false;
            this.tvList.ShowNodeToolTips = true;
            this.tvList.Size = new System.Drawing.Size(571, 91);
            this.tvList.TabIndex = 7;
            this.tvList.UnselectWhenNullRow = true;
            this.tvList.UseColumns = true;
            this.tvList.Validating += new System.ComponentModel.CancelEventHandler(this.tvChild_Validating);
            this.tvList.Validated += new System.EventHandler(this.tvChild_Validated);
            this.tvList.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tvList_MouseDown);
            // 
            // ctQID
            // 
            this.ctQID.DataPropertyName = "Descr";
            this.ctQID.MaskedTexBox = null;
            this.ctQID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // ctNbr
            // 
            this.ctNbr.Column = 1;
            this.ctNbr.DataPropertyName = "Nbr";
            this.ctNbr.MaskedTexBox = null;
            // 
            // ctAnswer
            // 
            this.ctAnswer.Column = 2;
            this.ctAnswer.DataPropertyName = "TheAnswer";
            this.ctAnswer.EditEnabled = true;
            this.ctAnswer.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // ctAnswers
            // 
            this.ctAnswers.Column = 3;
            this.ctAnswers.DataPropertyName = "NoOfAnswers";
            this.ctAnswers.EditEnabled = true;
            this.ctAnswers.MaskedTexBox = null;
            this.ctAnswers.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // ctSwap1
            // 
            this.ctSwap1.Column = 4;
            this.ctSwap1.DataPropertyName = "A1Swap";
            // 
            // ctSwap2
            // 
            this.ctSwap2.Column = 5;
            this.ctSwap2.DataPropertyName = "A2Swap";
            // 
            // ctSwap3
            // 
            this.ctSwap3.Column = 6;
            this.ctSwap3.DataPropertyName = "A3Swap";
            // 
            // ctSwap4
            // 
            this.ctSwap4.Column = 7;
            this.ctSwap4.DataPropertyName = "A4Swap";
            // 
            // ctSwap5
            // 
            this.ctSwap5.Column = 8;
            this.ctSwap5.DataPropertyName = "A5Swap";
            // 
            // ctSkipAns
            // 
            this.ctSkipAns.Column = 9;
            this.ctSkipAns.DataPropertyName = "SkipAnswers";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "check.bmp");
            // 
            // sqlInsertCommand
            // 
            this.sqlInsertCommand.CommandText = resources.GetString("sqlInsertCommand.CommandText");
            this.sqlInsertCommand.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
            new System.Data.OleDb.OleDbParameter("QuestionID", System.Data.OleDb.OleDbType.Guid, 0, "QuestionID"),
            new System.Data.OleDb.OleDbParameter("QuestionNbr", System.Data.OleDb.OleDbType.VarChar, 0, "QuestionNbr"),
            new System.Data.OleDb.OleDbParameter("SubjectID", System.Data.OleDb.OleDbType.Guid, 0, "SubjectID"),
            new System.Data.OleDb.OleDbParameter("Content", System.Data.OleDb.OleDbType.VarBinary, 0, "Content"),
            new System.Data.OleDb.OleDbParameter("Question", System.Data.OleDb.OleDbType.VarBinary, 0, "Question"),
            new System.Data.OleDb.OleDbParameter("NoOfAnswers", System.Data.OleDb.OleDbType.Integer, 0, "NoOfAnswers"),
            new System.Data.OleDb.OleDbParameter("TheAnswer", System.Data.OleDb.OleDbType.Integer, 0, "TheAnswer"),
            new System.Data.OleDb.OleDbParameter("Answer1", System.Data.OleDb.OleDbType.VarBinary, 0, "Answer1"),
            new System.Data.OleDb.OleDbParameter("Answer2", System.Data.OleDb.OleDbType.VarBinary, 0, "Answer2"),
            new System.Data.OleDb.OleDbParameter("Answer3", System.Data.OleDb.OleDbType.VarBinary, 0, "Answer3"),
            new System.Data.OleDb.OleDbParameter("Answer4", System.Data.OleDb.OleDbType.VarBinary, 0, "Answer4"),
            new System.Data.OleDb.OleDbParameter("Answer5", System.Data.OleDb.OleDbType.VarBinary, 0, "Answer5"),
            new System.Data.OleDb.OleDbParameter("Answer1SwapYN", System.Data.OleDb.OleDbType.Boolean, 0, "Answer1SwapYN"),
            new System.Data.OleDb.OleDbParameter("Answer2SwapYN", System.Data.OleDb.OleDbType.Boolean, 0, "Answer2SwapYN"),
            new System.Data.OleDb.OleDbParameter("Answer3SwapYN", System.Data.OleDb.OleDbType.Boolean, 0, "Answer3SwapYN"),
            new System.Data.OleDb.OleDbParameter("Answer4SwapYN", System.Data.OleDb.OleDbType.Boolean, 0, "Answer4SwapYN"),
            new System.Data.OleDb.OleDbParameter("Answer5SwapYN", System.Data.OleDb.OleDbType.Boolean, 0, "Answer5SwapYN"),
            new System.Data.OleDb.OleDbParameter("MaxAnswerLen", System.Data.OleDb.OleDbType.Integer, 0, "MaxAnswerLen"),
            new System.Data.OleDb.OleDbParameter("SkipAnswersYN", System.Data.OleDb.OleDbType.Boolean, 0, "SkipAnswersYN"),
            new System.Data.OleDb.OleDbParameter("GroupYN", System.Data.OleDb.OleDbType.Boolean, 0, "GroupYN"),
            new System.Data.OleDb.OleDbParameter("ChildYN", System.Data.OleDb.OleDbType.Boolean, 0, "ChildYN"),
            new System.Data.OleDb.OleDbParameter("ParentID", System.Data.OleDb.OleDbType.Guid, 0, "ParentID"),
            new System.Data.OleDb.OleDbParameter("NoOfChildren", System.Data.OleDb.OleDbType.Integer, 0, "NoOfChildren"),
            new System.Data.OleDb.OleDbParameter("ChildSwapYN", System.Data.OleDb.OleDbType.Boolean, 0, "ChildSwapYN"),
            new System.Data.OleDb.OleDbParameter("ChildOrderNo", System.Data.OleDb.OleDbType.Integer, 0, "ChildOrderNo"),
            new System.Data.OleDb.OleDbParameter("GroupNo", System.Data.OleDb.OleDbType.TinyInt, 0, "GroupNo"),
            new System.Data.OleDb.OleDbParameter("ClassID", System.Data.OleDb.OleDbType.Guid, 0, "ClassID"),
            new System.Data.OleDb.OleDbParameter("DiffID", System.Data.OleDb.OleDbType.Integer, 0, "DiffID"),
            new System.Data.OleDb.OleDbParameter("Used", System.Data.OleDb.OleDbType.Integer, 0, "Used"),
            new System.Data.OleDb.OleDbParameter("QVersion", System.Data.OleDb.OleDbType.VarChar, 0, "QVersion"),
            new System.Data.OleDb.OleDbParameter("TestOrderNo", System.Data.OleDb.OleDbType.Integer, 0, "TestOrderNo"),
            new System.Data.OleDb.OleDbParameter("OSubjectID", System.Data.OleDb.OleDbType.Guid, 0, "OSubjectID")});
            // 
            // sqlUpdateCommand
            // 
            this.sqlUpdateCommand.CommandText = resources.GetString("sqlUpdateCommand.CommandText");
            this.sqlUpdateCommand.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
            new System.Data.OleDb.OleDbParameter("SubjectID", System.Data.OleDb.OleDbType.Guid, 0, "SubjectID"),
            new System.Data.OleDb.OleDbParameter("Content", System.Data.OleDb.OleDbType.VarBinary, 0, "Content"),
            new System.Data.OleDb.OleDbParameter("Question", System.Data.OleDb.OleDbType.VarBinary, 0, "Question"),
            new System.Data.OleDb.OleDbParameter("NoOfAnswers", System.Data.OleDb.OleDbType.Integer, 0, "NoOfAnswers"),
            new System.Data.OleDb.OleDbParameter("TheAnswer", System.Data.OleDb.OleDbType.Integer, 0, "TheAnswer"),
            new System.Data.OleDb.OleDbParameter("Answer1", System.Data.OleDb.OleDbType.VarBinary, 0, "Answer1"),
            new System.Data.OleDb.OleDbParameter("Answer2", System.Data.OleDb.OleDbType.VarBinary, 0, "Answer2"),
            new System.Data.OleDb.OleDbParameter("Answer3", System.Data.OleDb.OleDbType.VarBinary, 0, "Answer3"),
            new System.Data.OleDb.OleDbParameter("Answer4", System.Data.OleDb.OleDbType.VarBinary, 0, "Answer4"),
            new System.Data.OleDb.OleDbParameter("Answer5", System.Data.OleDb.OleDbType.VarBinary, 0, "Answer5"),
            new System.Data.OleDb.OleDbParameter("Answer1SwapYN", System.Data.OleDb.OleDbType.Boolean, 0, "Answer1SwapYN"),
            new System.Data.OleDb.OleDbParameter("Answer2SwapYN", System.Data.OleDb.OleDbType.Boolean, 0, "Answer2SwapYN"),
            new System.Data.OleDb.OleDbParameter("Answer3SwapYN", System.Data.OleDb.OleDbType.Boolean, 0, "Answer3SwapYN"),
            new System.Data.OleDb.OleDbParameter("Answer4SwapYN", System.Data.OleDb.OleDbType.Boolean, 0, "Answer4SwapYN"),
            new System.Data.OleDb.OleDbParameter("Answer5SwapYN", System.Data.OleDb.OleDbType.Boolean, 0, "Answer5SwapYN"),
            new System.Data.OleDb.OleDbParameter("MaxAnswerLen", System.Data.OleDb.OleDbType.Integer, 0, "MaxAnswerLen"),
            new System.Data.OleDb.OleDbParameter("SkipAnswersYN", System.Data.OleDb.OleDbType.Boolean, 0, "SkipAnswersYN"),
            new System.Data.OleDb.OleDbParameter("GroupYN", System.Data.OleDb.OleDbType.Boolean, 0, "GroupYN"),
            new System.Data.OleDb.OleDbParameter("ChildYN", System.Data.OleDb.OleDbType.Boolean, 0, "ChildYN"),
            new System.Data.OleDb.OleDbParameter("ParentID", System.Data.OleDb.OleDbType.Guid, 0, "ParentID"),
            new System.Data.OleDb.OleDbParameter("NoOfChildren", System.Data.OleDb.OleDbType.Integer, 0, "NoOfChildren"),
            new System.Data.OleDb.OleDbParameter("ChildSwapYN", System.Data.OleDb.OleDbType.Boolean, 0, "ChildSwapYN"),
            new System.Data.OleDb.OleDbParameter("ChildOrderNo", System.Data.OleDb.OleDbType.Integer, 0, "ChildOrderNo"),
            new System.Data.OleDb.OleDbParameter("GroupNo", System.Data.OleDb.OleDbType.TinyInt, 0, "GroupNo"),
            new System.Data.OleDb.OleDbParameter("ClassID", System.Data.OleDb.OleDbType.Guid, 0, "ClassID"),
            new System.Data.OleDb.OleDbParameter("DiffID", System.Data.OleDb.OleDbType.Integer, 0, "DiffID"),
            new System.Data.OleDb.OleDbParameter("Used", System.Data.OleDb.OleDbType.Integer, 0, "Used"),
            new System.Data.OleDb.OleDbParameter("QVersion", System.Data.OleDb.OleDbType.VarChar, 0, "QVersion"),
            new System.Data.OleDb.OleDbParameter("TestOrderNo", System.Data.OleDb.OleDbType.Integer, 0, "TestOrderNo"),
            new System.Data.OleDb.OleDbParameter("OSubjectID", System.Data.OleDb.OleDbType.Guid, 0, "OSubjectID"),
            new System.Data.OleDb.OleDbParameter("Original_QuestionID", System.Data.OleDb.OleDbType.Guid, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "QuestionID", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlDeleteCommand
            // 
            this.sqlDeleteCommand.CommandText = "DELETE FROM [Question] WHERE ([QuestionID] = Original_QuestionID)";
            this.sqlDeleteCommand.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
            new System.Data.OleDb.OleDbParameter("Original_QuestionID", System.Data.OleDb.OleDbType.Guid, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "QuestionID", System.Data.DataRowVersion.Original, null)});
            // 
            // OleDbDataAdapter
            // 
            this.OleDbDataAdapter.DeleteCommand = this.sqlDeleteCommand;
            this.OleDbDataAdapter.InsertCommand = this.sqlInsertCommand;
            this.OleDbDataAdapter.SelectCommand = this.sqlSelectCommand;
            this.OleDbDataAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "Question", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("QuestionID", "QuestionID"),
                        new System.Data.Common.DataColumnMapping("QuestionNbr", "QuestionNbr"),
                        new System.Data.Common.DataColumnMapping("SubjectID", "SubjectID"),
                        new System.Data.Common.DataColumnMapping("Content", "Content"),
                        new System.Data.Common.DataColumnMapping("Question", "Question"),
                        new System.Data.Common.DataColumnMapping("NoOfAnswers", "NoOfAnswers"),
                        new System.Data.Common.DataColumnMapping("TheAnswer", "TheAnswer"),
                        new System.Data.Common.DataColumnMapping("Answer1", "Answer1"),
                        new System.Data.Common.DataColumnMapping("Answer2", "Answer2"),
                        new System.Data.Common.DataColumnMapping("Answer3", "Answer3"),
                        new System.Data.Common.DataColumnMapping("Answer4", "Answer4"),
                        new System.Data.Common.DataColumnMapping("Answer5", "Answer5"),
                        new System.Data.Common.DataColumnMapping("Answer1SwapYN", "Answer1SwapYN"),
                        new System.Data.Common.DataColumnMapping("Answer2SwapYN", "Answer2SwapYN"),
                        new System.Data.Common.DataColumnMapping("Answer3SwapYN", "Answer3SwapYN"),
                        new System.Data.Common.DataColumnMapping("Answer4SwapYN", "Answer4SwapYN"),
                        new System.Data.Common.DataColumnMapping("Answer5SwapYN", "Answer5SwapYN"),
                        new System.Data.Common.DataColumnMapping("MaxAnswerLen", "MaxAnswerLen"),
                        new System.Data.Common.DataColumnMapping("SkipAnswersYN", "SkipAnswersYN"),
                        new System.Data.Common.DataColumnMapping("GroupYN", "GroupYN"),
                        new System.Data.Common.DataColumnMapping("ChildYN", "ChildYN"),
                        new System.Data.Common.DataColumnMapping("ParentID", "ParentID"),
                        new System.Data.Common.DataColumnMapping("NoOfChildren", "NoOfChildren"),
                        new System.Data.Common.DataColumnMapping("ChildSwapYN", "ChildSwapYN"),
                        new System.Data.Common.DataColumnMapping("ChildOrderNo", "ChildOrderNo"),
                        new System.Data.Common.DataColumnMapping("GroupNo", "GroupNo"),
                        new System.Data.Common.DataColumnMapping("TestOrderNo", "TestOrderNo"),
                        new System.Data.Common.DataColumnMapping("OSubjectID", "OSubjectID")})});
            this.OleDbDataAdapter.UpdateCommand = this.sqlUpdateCommand;
            // 
            // QEditor
            // 
            this.ClientSize = new System.Drawing.Size(794, 575);
            this.Controls.Add(this.hSplit);
            this.Name = "QEditor";
            this.ShowInTaskbar = true;
            this.Text = "Chương Trình Trộn Đề Thi Trắc Nghiệm (McMIX)";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.QEditor_Load);
            this.Resize += new System.EventHandler(this.QEditor_Resize);
            this.Controls.SetChildIndex(this.bnOK1, 0);
            this.Controls.SetChildIndex(this.bnExit1, 0);
            this.Controls.SetChildIndex(this.LineLabel, 0);
            this.Controls.SetChildIndex(this.stInfo, 0);
            this.Controls.SetChildIndex(this.hSplit, 0);
            this.Controls.SetChildIndex(this.panelHeader, 0);
            this.panelHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
            this.lblTitle.ResumeLayout(false);
            this.hSplit.Panel1.ResumeLayout(false);
            this.hSplit.Panel2.ResumeLayout(false);
            this.hSplit.Panel2.PerformLayout();
            this.hSplit.ResumeLayout(false);
            this.hSplit1.Panel2.ResumeLayout(false);
            this.hSplit1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabQGroup.ResumeLayout(false);
            this.tabQGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dbeNoOfQuestions)).EndInit();
            this.tabQSingle.ResumeLayout(false);
            this.tabQSingle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dbedNoOfAnswer)).EndInit();
            this.tabQList.ResumeLayout(false);
            this.tabQList.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nQCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindData)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion

	}
}
