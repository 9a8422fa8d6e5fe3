/*
 * Helpers for a WinForms exam-paper application. They load configuration into PublicVars, bind
 * list and combo controls to query results, convert dates to and from text, and build
 * brace-wrapped GUID literals that are pasted into SQL text. They also number the questions in a
 * tree and run update, approve, lock and delete statements for the papers selected in a PmtTree.
 * Database work goes through DbConnect.Select and DbConnect.ExecSql, and the tree operations read
 * the node objects stored in each TreeNodeAdv's Tag, refreshing the tree afterwards. LoadPubVars
 * fills the PublicVars values that FormatText, DeleteSwap and others read later.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Windows.Forms;
using PmtSoft.Windows.Forms;
using PmtSoft.Utilities.FontConvert;
using System.Data.OleDb;
using Aga.Controls.Tree;
using System.Globalization;

namespace SelvaRa
{

    class PubFuncs
    {
        /// <summary>
        /// Culture shared by DateFromString and DateToString, so parsing and formatting use the
        /// same day-first short date pattern.
        /// </summary>
        static CultureInfo ifo;

        /// <summary>
        /// Runs once, before any static member is used, so the culture is always set up when the
        /// date helpers run.
        /// </summary>
        static PubFuncs()
        {
            ifo = new CultureInfo("en-US");
            ifo.DateTimeFormat.ShortDatePattern = "dd/MM/yyyy HH:mm";
        }

        public static DateTime DateFromString(string date)
        {
            // "dd/MM/yyyy HH:mm" is 16 characters long. A longer input such as "dd/MM/yyyy
            // HH:mm:ss" (19 characters) is cut back to its first 16, dropping the seconds. A null
            // date throws on Length.
            if (date.Length > 16)
                return Convert.ToDateTime(date.Substring(0, 16), ifo);
            else
                return Convert.ToDateTime(date, ifo);
        }

        public static string DateToString(DateTime date)
        {
            return Convert.ToString(date, ifo);
        }

        public PubFuncs() { }
        /// <summary>
        /// Builds a lookup keyed by each row's value in the given column, with 0 as a dummy value,
        /// so callers can test membership with ContainsKey. Hashtable.Add throws on a repeated
        /// value or a null key. DBNull is not null, so it can be a key once.
        /// </summary>
        public static Hashtable GetIdList(DataTable tb, string field)
        {
            Hashtable res = new Hashtable();
            foreach (DataRow r in tb.Rows)
                res.Add(r[field], 0);
            return res;
        }

        /// <summary>
        /// Reads the application's settings into PublicVars. It requires the config file at the
        /// executable path with ".xml" appended, and if that file is missing it shows an error and
        /// calls ExitApp.
        /// </summary>
        public static void LoadPubVars()
        {
            if (!File.Exists(Application.ExecutablePath + ".xml"))
            {
                MsgBox.Show("Lỗi hệ thống, không thấy file: " + Application.ExecutablePath + ".xml");
                PubFuncs.ExitApp(false);
            }

            PublicVars.Reg = Config.ReadStrSetting("Code");
            // When CustomerInfo is loaded, the company name lines come from it instead of the
            // config, and Kyten is empty without it.
            PublicVars.RegCoName1 = (PublicVars.CustomerInfo == null) ? Config.ReadStrSetting("RegCoName1") : PublicVars.CustomerInfo.DV1;
            PublicVars.RegCoName2 = (PublicVars.CustomerInfo == null) ? Config.ReadStrSetting("RegCoName2") : PublicVars.CustomerInfo.DV2;
            PublicVars.Kyten = (PublicVars.CustomerInfo != null) ? PublicVars.CustomerInfo.KT : "";
            PublicVars.RegInfoLine1 = Config.ReadStrSetting("RegInfoLine1");
            PublicVars.RegInfoLine2 = Config.ReadStrSetting("RegInfoLine2");
            PublicVars.CurDir = Application.StartupPath;
            // DataDir falls back to the "Data" folder under the startup folder both when the
            // setting is empty and when reading it throws.
            try
            {
                PublicVars.DataDir = Config.ReadStrSetting("DataDir");
                if (string.IsNullOrEmpty(PublicVars.DataDir)) PublicVars.DataDir = PublicVars.CurDir + "\\Data";
            }
            catch
            {
                PublicVars.DataDir = PublicVars.CurDir + "\\Data";
            }
            PublicVars.CodeTable = Config.ReadStrSetting("CodeTable");
            // The settings read inside the try blocks below are optional. A failed read is ignored
            // and leaves that PublicVars field as it was.
            try
            {
                PublicVars.StringFile = Config.ReadStrSetting("StringFile");

            }
            catch { }

            try
            {
                PublicVars.QuestNoColor = Config.ReadStrSetting("QuestNoColor").Trim();
                PublicVars.QuestABColor = Config.ReadStrSetting("QuestABColor").Trim();
            }
            catch { }

            try
            {
                PublicVars.NextIDType = Config.ReadStrSetting("NextIDType");
            }
            catch { }

            PublicVars.CurExam = Config.ReadStrSetting("CurExam");
            PublicVars.CurPaper = Config.ReadStrSetting("CurSubject");

            try
            {
                string tmp = Config.ReadStrSetting("QuestNoText");
                // The question-number prefix gets a default when the setting is empty.
                if (string.IsNullOrEmpty(tmp)) tmp = "Câu ";
                PublicVars.QuestNoText = tmp;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Passes an empty row text, which the full overload replaces with its default label.
        /// </summary>
        private static void BindList(ref ListControl lst, string sql, string valField, string disField, bool addRowAll)
        {
            BindList(ref lst, sql, valField, disField, addRowAll, "");
        }


        private static void BindList(ref ListControl lst, string sql, string valField, string disField, bool addRowAll, string rowAllText)
        {
            // Any text without "select " (in any case) is taken as a table name. For example, sql
            // "Subject" with fields "SubjectID" and "Descr" becomes "Select SubjectID, Descr From
            // Subject".
            if (sql.ToLower().IndexOf("select ") < 0)
            {
                sql = "Select " + valField + ", " + disField + " From " + sql;
            }

            if (rowAllText == "") rowAllText = "Tất cả";
            DataTable tb = DbConnect.Select(sql);
           
            // The optional row is inserted at index 0 so it shows first. Its value column holds
            // DBNull and its display column holds the label.
            if (addRowAll)
            {
                DataRow r = tb.NewRow();
                r[valField] = DBNull.Value; r[disField] = rowAllText;
                tb.Rows.InsertAt(r, 0);
            }

            lst.DataSource = tb;
            lst.ValueMember = valField;
            lst.DisplayMember = disField;
        }
        /// <summary>
        /// The ref parameter must match ListControl exactly, hence the local of that type. BindList
        /// never reassigns it, so the caller's variable is left unchanged.
        /// </summary>
        public static void BindListbox(ref PmtListBox lst, string sql, string valField, string disField, bool addRowAll)
        {
            ListControl lstConvert = lst;
            BindList(ref lstConvert, sql, valField, disField, addRowAll);
        }

        /// <summary>
        /// Same binding, with the "all" row added by default.
        /// </summary>
        public static void BindListbox(ref PmtListBox lst, string sql, string valField, string disField)
        {
            BindListbox(ref lst, sql, valField, disField, true);
        }

        public static void BindCombo(ref PmtComboBox cbo, string sql, string valField, string disField, bool addRowAll, string rowAllText)
        {
            ListControl cboConvert = cbo;
            BindList(ref cboConvert, sql, valField, disField, addRowAll, rowAllText);
        }

        public static void BindCombo(ref PmtComboBox cbo, string sql, string valField, string disField, bool addRowAll)
        {
            ListControl cboConvert = cbo;
            BindList(ref cboConvert, sql, valField, disField, addRowAll);
        }

        /// <summary>
        /// Same binding, with the "all" row added by default and the default label.
        /// </summary>
        public static void BindCombo(ref PmtComboBox cbo, string sql, string valField, string disField)
        {
            BindCombo(ref cbo, sql, valField, disField, true);
        }

        /// <summary>
        /// Returns the subject's Descr, or "" when no row matches the id.
        /// </summary>
        public static string GetSubjDescr(string subjectID)
        {
            DataTable tb = DbConnect.Select("Select Descr From Subject Where SubjectID=" + ToGuid(subjectID) ?? "");
            if (tb.Rows.Count == 0) return ""; else return tb.Rows[0]["Descr"].ToString();
        }

        public static string GetNewGUID()
        {
            // The braces give the same "{...}" form that ToGuid produces, so new ids can go into
            // SQL text directly.
            return "{" + Guid.NewGuid().ToString() + "}";
        }

        /// <summary>
        /// Wraps an id in braces unless it is null, empty or already starts with "{". For example,
        /// "abc" becomes "{abc}" and "{abc}" is returned unchanged. The result is placed unquoted
        /// into SQL text as a GUID literal.
        /// </summary>
        public static string ToGuid(string id)
        {
            if (string.IsNullOrEmpty(id) || id.IndexOf("{") == 0) return id;
            return "{" + id + "}";
        }

        /// <summary>
        /// Calls ToString on the object, so a null id throws here.
        /// </summary>
        public static string ToGuid(object id)
        {
            return ToGuid(id.ToString());
        }

        /// <summary>
        /// Checks against the default connection from DbConnect.
        /// </summary>
        public static bool CheckNbrExist(string nbr, string tbName, string fldName)
        {
            return CheckNbrExist(nbr, tbName, fldName, DbConnect.Connection);
        }

        /// <summary>
        /// True when at least one row has the value in the named column. The value is bound to the
        /// positional "?" placeholder and a null nbr is sent as DBNull, while the table and column
        /// names go into the text as given.
        /// </summary>
        public static bool CheckNbrExist(string nbr, string tbName, string fldName, OleDbConnection conn)
        {
            DataTable tb = DbConnect.Select("Select 1 From " + tbName + " Where " + fldName + "=?", conn,
                new OleDbParameter[] { new OleDbParameter("@nbr", (object)nbr ?? DBNull.Value) });
            return (tb.Rows.Count > 0);
        }

        /// <summary>
        /// Returns the subject's SubjectNbr, or the id passed in when no subject row is found.
        /// </summary>
        public static string QGetNbrPrefix(string sub)
        {
            DataTable tb = null;
            tb = DbConnect.Select("Select * From Subject Where SubjectID=" + ToGuid(sub) ?? "");


            if (tb.Rows.Count > 0) return tb.Rows[0]["SubjectNbr"].ToString();
            else return sub;
        }

        public static string QGetNextNbr(string sub)
        {
            return QGetNextNbr(sub, 0);
        }

        /// <summary>
        /// Takes the highest QuestionNbr among the subject's non-child questions (read on
        /// ToolTipProvider.conn), adds `added` and 1, and pads to four digits. For example, max
        /// "0012" with added 2 gives 12+2+1 = "0015", and no questions with added 0 gives "0001". A
        /// non-numeric max makes Convert.ToInt32 throw, and PadLeft never shortens numbers above
        /// 9999.
        /// </summary>
        public static string QGetNextNbr(string sub, int added)
        {
            DataTable tb = DbConnect.Select("SELECT Max(QuestionNbr) FROM Question WHERE OSubjectID=" + ToGuid(sub) + " AND ChildYN <> true ", TreeHelper.ToolTipProvider.conn);
            string max = "";
            if (tb.Rows.Count > 0) max = tb.Rows[0][0].ToString();
            int res;
            if (max == "") res = added; else res = Convert.ToInt32(max) + added;
            return (res + 1).ToString().PadLeft(4, '0');
        }

        /// <summary>
        /// Walks the tree depth-first with one counter shared by reference. Each question is
        /// visited before its children, so a parent's IntOrder is already set when its children
        /// read it. Nodes that are not questions are only recursed into.
        /// </summary>
        private static void ReOrderNode(TreeHelper.BaseNode node, ref int order)
        {
            if (node is TreeHelper.QuestionNode)
            {
                TreeHelper.QuestionNode q = (TreeHelper.QuestionNode)node;
                int ord = order++;
                if (q.QuestionType != TreeHelper.QuestionType.qtChild)
                {
                    // Top-level questions sort by hundreds. A single question keeps its number,
                    // while any other non-child type hands the number back (order--), so the next
                    // question reuses it.
                    q.IntOrder = ord * 100;
                    if (q.QuestionType == TreeHelper.QuestionType.qtSingle)
                        q.OrderNo = ord.ToString();
                    else
                        order--;
                }
                else
                {
                    // Children follow their parent inside the parent's block of 100. Trace: a
                    // group reached with order 3 gets IntOrder 300 and leaves order at 3. Its
                    // first child (ord 3) gets 300+(3-3)+1 = 301 and number "3", its second child
                    // (ord 4) gets 302 and "4", and a following single question (ord 5) gets 500.
                    // A child whose parent is not a QuestionNode throws here.
                    int parOrder = (q.Parent as TreeHelper.QuestionNode).IntOrder;
                    q.IntOrder = parOrder + (ord - parOrder / 100) + 1;
                    q.OrderNo = ord.ToString();
                }
            }
            foreach (TreeHelper.BaseNode n in node.Nodes)
            {
                ReOrderNode(n, ref order);
            }
        }

        /// <summary>
        /// Renumbers every top-level model node in turn and returns how many numbers were used. In
        /// the trace above the counter ends at 6, so the method returns 5. A model node that is not
        /// a BaseNode makes the cast throw.
        /// </summary>
        public static int ReOrderQuest(PmtTree tree)
        {
            int order = 1;
            foreach (Node n in tree.Model.Nodes)
            {
                ReOrderNode((TreeHelper.BaseNode)n, ref order);
            }

            return order - 1;
        }

        /// <summary>
        /// Depth-first search comparing Nbr case-insensitively, checking the node itself first, and
        /// returning the first match or null. A node whose Tag is not a BaseNode, or whose Nbr is
        /// null, throws.
        /// </summary>
        public static TreeNodeAdv FindNodeFromNbr(TreeNodeAdv root, string nbr)
        {
            if ((root.Tag as TreeHelper.BaseNode).Nbr.ToLower().Equals(nbr.ToLower())) return root;

            TreeNodeAdv res = null;
            foreach (TreeNodeAdv n in root.Nodes)
            {
                res = FindNodeFromNbr(n, nbr);
                if (res != null) return res;
            }
            return res;
        }

        /// <summary>
        /// Searches each top-level node; the tree's invisible root is not compared itself.
        /// </summary>
        public static TreeNodeAdv FindNodeFromNbr(PmtTree tree, string nbr)
        {
            TreeNodeAdv res = null;
            foreach (TreeNodeAdv n in tree.Root.Nodes)
            {
                res = FindNodeFromNbr(n, nbr);
                if (res != null) return res;
            }
            return res;
        }

        /// <summary>
        /// The unboxing cast fails for null, DBNull or any non-DateTime value, and each of those
        /// gives "".
        /// </summary>
        public static string DateToStr(object date)
        {
            DateTime d;
            try
            {
                d = (DateTime)date;
            }
            catch
            {
                return "";
            }
            return DateToStr(d);
        }

        public static string DateToStr(DateTime date)
        {
            // Pads to two digits by prefixing "0" and keeping the last two characters: day 5 gives
            // "05" → "05", and day 12 gives "012" → "12". The year is not padded, so the result
            // reads dd/MM/yyyy.
            string day = "0" + date.Day.ToString();
            day = day.Substring(day.Length - 2, 2);
            string month = "0" + date.Month.ToString();
            month = month.Substring(month.Length - 2, 2);
            string year = date.Year.ToString();
            return day + "/" + month + "/" + year;
        }

        /// <summary>
        /// Converts Unicode text to the ABC code table when the CodeTable setting is "abc" in any
        /// case, and otherwise returns the text unchanged. A null CodeTable or a converter error is
        /// caught and also returns the original text.
        /// </summary>
        public static string FormatText(string text)
        {
            try
            {
                if (PublicVars.CodeTable.ToLower() == "abc")
                {
                    return FontConvert.UniToAbc(text);
                }
                return text;
            }
            catch
            {
                return text;
            }
        }

        public static void ExitApp(bool asked)
        {
            // Application.Exit closes the forms and returns to the caller rather than ending the
            // process at once.
            Application.Exit();
        }

        /// <summary>
        /// isHeader selects the column SelectHFFT writes: 1 is the header, 0 the footer and 2 the
        /// template.
        /// </summary>
        public static void SelectHF(int isHeader, string table, string PaperID)
        {
            SelectHFFT(isHeader, true, table, PaperID);
        }

        public static void SelectHF(int isHeader, string table, TreeHelper.EPaperNode node)
        {
            // Writes the paper's row first, then copies the description SelectHFFT returns into
            // the node field that matches isHeader.
            string descr = SelectHFFT(isHeader, true, table, node.Id);
            if (isHeader == 1)
                node.HeaderDescr = descr;
            else if (isHeader == 0)
                node.FooterDescr = descr;
            else
                node.TemplateDescr = descr;
        }

        /// <summary>
        /// The target table is chosen from the first selected node (SwapPaper for a SwapPaperNode,
        /// otherwise StdPaper) and then used for all selected nodes. Nothing happens when no node
        /// is selected.
        /// </summary>
        public static void SelectHF(int isHeader, PmtTree tree)
        {
            if (tree.SelectedNode == null) return;
            string table = "StdPaper";
            if (tree.SelectedNodes[0].Tag is TreeHelper.SwapPaperNode)
                table = "SwapPaper";

            SelectHFFT(isHeader, true, table, tree);
        }

        public static void DeSelectHF(int isHeader, string table, string PaperID)
        {
            // Deselecting sets the paper's column to null, with no dialog shown.
            SelectHFFT(isHeader, false, table, PaperID);
        }

        public static void DeSelectHF(int isHeader, string table, TreeHelper.EPaperNode node)
        {
            // After nulling the column, the node's matching description is cleared so the display
            // agrees with the database.
            SelectHFFT(isHeader, false, table, node.Id);
            if (isHeader == 1)
                node.HeaderDescr = "";
            else if (isHeader == 0)
                node.FooterDescr = "";
            else
                node.TemplateDescr = "";
        }

        public static void DeSelectHF(int isHeader, PmtTree tree)
        {
            if (tree.SelectedNode == null) return;
            string table = "StdPaper";
            if (tree.SelectedNodes[0].Tag is TreeHelper.SwapPaperNode)
                table = "SwapPaper";

            SelectHFFT(isHeader, false, table, tree);
        }

        /// <summary>
        /// Builds a "Column=value" assignment and updates one paper row. When selecting, a dialog
        /// result other than Yes returns "" with no update. For example, footer (0) with chosen id
        /// "abc" runs "Update StdPaper Set FooterID={abc} Where PaperID={...}".
        /// </summary>
        private static string SelectHFFT(int isHeader, bool isSelect, string table, string PaperID)
        {
            string fldID = "HeaderID";
            if (isHeader == 0) fldID = "FooterID";
            else if (isHeader == 2) fldID = "TemplateID";

            string strDescr = "";
            if (isSelect)
            {
                HFFTSelect f = new HFFTSelect();
                f.IsHeader = isHeader;

                if (f.ShowDialog() != DialogResult.Yes) return "";

                fldID += "=" + ToGuid(f.HFFTID);

                strDescr = f.Descr;
            }
            else
            {
                fldID += "=null";
            }

            DbConnect.ExecSql("Update " + table +
                           " Set " + fldID +
                           " Where PaperID=" + ToGuid(PaperID));

            return strDescr;
        }


        /// <summary>
        /// Same dialog and assignment as the string overload, but it is applied to every selected
        /// node. Each node's EPaperNode id and description are updated too, so the redrawn tree
        /// matches the database without a reload; deselecting writes "" into those fields.
        /// </summary>
        private static void SelectHFFT(int isHeader, bool isSelect, string table, PmtTree tree)
        {
            string fldID = "HeaderID";
            if (isHeader == 0) fldID = "FooterID";
            else if (isHeader == 2) fldID = "TemplateID";


            string strId = ""; string strDescr = "";
            if (isSelect)
            {
                HFFTSelect f = new HFFTSelect();
                f.IsHeader = isHeader;

                if (f.ShowDialog() != DialogResult.Yes) return;

                fldID += "=" + ToGuid(f.HFFTID);

                strId = f.HFFTID;
                strDescr = f.Descr;
            }
            else
            {
                fldID += "=null";
            }

            foreach (TreeNodeAdv n in tree.SelectedNodes)
            {
                DbConnect.ExecSql("Update " + table +
                               " Set " + fldID +
                               " Where PaperID=" + ToGuid((n.Tag as TreeHelper.EPaperNode).Id));
                if (isHeader == 1)
                {
                    (n.Tag as TreeHelper.EPaperNode).HeaderID = strId;
                    (n.Tag as TreeHelper.EPaperNode).HeaderDescr = strDescr;
                }
                else if (isHeader == 0)
                {
                    (n.Tag as TreeHelper.EPaperNode).FooterID = strId;
                    (n.Tag as TreeHelper.EPaperNode).FooterDescr = strDescr;
                }
                else
                {
                    (n.Tag as TreeHelper.EPaperNode).TemplateID = strId;
                    (n.Tag as TreeHelper.EPaperNode).TemplateDescr = strDescr;
                }
            }
            tree.Refresh();
        }

        /// <summary>
        /// Asks first: the approval form must return Yes to approve, and a confirmation box is
        /// shown to unapprove. It then runs the named stored procedure once for each selected
        /// paper, passing that paper's GUID.
        /// </summary>
        private static void Approved(bool set, string stored, PmtTree tree)
        {
            ApprovedForm frmApp = new ApprovedForm();
            if (set)
            {
                if (frmApp.ShowDialog() != DialogResult.Yes) return;
            }
            else
            {
                if (MsgBox.Show("Bỏ duyệt đề thi?", PublicVars.msgTitle,
                       MsgBoxButton.OKCancel,
                       MsgBoxIcon.Question) == DialogResult.No)
                    return;
            }

            foreach (TreeNodeAdv n in tree.SelectedNodes)
            {
                TreeHelper.EPaperNode node = n.Tag as TreeHelper.EPaperNode;
                DbConnect.ExecSql("Exec " + stored + " " + ToGuid(node.Id));
            }
            tree.Refresh();
        }

        public static void ApproveStdPaper(PmtTree tree)
        {
            Approved(true, "spStdPaper_Approve", tree);
        }

        public static void UnApproveStdPaper(PmtTree tree)
        {
            Approved(false, "spStdPaper_UnApprove", tree);
        }

        public static void ApproveSamplePaper(PmtTree tree)
        {
            Approved(true, "spSamplePaper_Approve", tree);
        }

        public static void UnApproveSamplePaper(PmtTree tree)
        {
            Approved(false, "spSamplePaper_UnApprove", tree);
        }

        /// <summary>
        /// Runs the procedure for every top-level node of the tree, not just the selected ones,
        /// with no prompt. Each node's Tag must be an EPaperNode.
        /// </summary>
        private static void Locked(bool set, string stored, PmtTree tree)
        {

            foreach (TreeNodeAdv n in tree.Root.Nodes)
            {
                TreeHelper.EPaperNode node = n.Tag as TreeHelper.EPaperNode;
                DbConnect.ExecSql("Exec " + stored + " " + ToGuid(node.Id));
            }
            tree.Refresh();
        }

        public static void LockStdPaper(PmtTree tree)
        {
            // The lock and unlock wrappers differ only in the procedure name passed.
            Locked(true, "spStdPaper_Lock", tree);
        }

        public static void UnLockStdPaper(PmtTree tree)
        {
            Locked(false, "spStdPaper_UnLock", tree);
        }

        public static void LockSwapPaper(PmtTree tree)
        {
            Locked(true, "spSwapPaper_Lock", tree);
        }

        public static void UnLockSwapPaper(PmtTree tree)
        {
            Locked(false, "spSwapPaper_UnLock", tree);
        }


        public static void LockSamplePaper(PmtTree tree)
        {
            Locked(true, "spSamplePaper_Lock", tree);
        }

        public static void UnLockSamplePaper(PmtTree tree)
        {
            Locked(false, "spSamplePaper_UnLock", tree);
        }

        public static bool DeleteSwap(PmtTree tree)
        {
            // "các " is inserted into the prompt only when more than one paper is selected.
            string reSel = tree.SelectedNodes.Count > 1 ? "các " : "";
            if (MsgBox.Show("Hủy " + reSel + "đề thi đang chọn?", PublicVars.msgTitle,
                         MsgBoxButton.OKCancel,
                         MsgBoxIcon.Question) == DialogResult.No)
                return false;

            // Each cleanup step has its own try, so a failed step does not stop the later ones and
            // failures stay silent. Question rows are removed before their paper row. The method
            // returns true once the user has confirmed, whatever the steps did.
            foreach (TreeNodeAdv n in tree.SelectedNodes)
            {
                string paper = (n.Tag as Node).Id;

                try
                {
                    DbConnect.ExecSql("Delete From SwapPaperQuestion Where PaperID=" + ToGuid(paper));
                }
                catch
                { }

                try
                {
                    DbConnect.ExecSql("Delete From SwapPaper Where PaperID=" + ToGuid(paper));
                }
                catch { }

                try
                {
                    // This procedure call is built as text, so both values are quote-escaped by
                    // SqlQuote.
                    DbConnect.ExecSql("Exec proc_HoanviDel '" + SqlQuote(PublicVars.CurPaper) + "','" + SqlQuote((n.Tag as TreeHelper.SwapPaperNode).Nbr) + "'");
                }
                catch { }

                try
                {
                    // The parameters bind by position, so their order must match the two "?"
                    // placeholders.
                    DbConnect.ExecSql("Delete * From dethi where mamon=? And made=?",
                        new OleDbParameter[] {
                            new OleDbParameter("@mamon", (object)PublicVars.CurPaper ?? DBNull.Value),
                            new OleDbParameter("@made", (object)(n.Tag as TreeHelper.SwapPaperNode).Nbr ?? DBNull.Value) });
                }
                catch { }

                try
                {
                    string dir = PublicVars.ExamDir;
                    // The generated document is named Exam_Paper_Nbr.doc in ExamDir; for example,
                    // "K1", "M2" and "101" give "K1_M2_101.doc".
                    File.Delete(dir + "\\" + PublicVars.CurExam + "_" + PublicVars.CurPaper + "_" + (n.Tag as TreeHelper.SwapPaperNode).Nbr + ".doc");
                }
                catch { } 
            }

            return true;
        }

        private static string SqlQuote(string value)
        {
            // Doubles single quotes for use inside a quoted SQL literal: "a'b" becomes "a''b".
            // Null passes through as null.
            return value == null ? null : value.Replace("'", "''");
        }


        /// <summary>
        /// True as soon as any selected standard paper has at least one swap paper built from it.
        /// </summary>
        private static bool CheckStdChild(PmtTree tree)
        {
            foreach (TreeNodeAdv n in tree.SelectedNodes)
            {
                string paper = (n.Tag as Node).Id;

                DataTable tb = DbConnect.Select("Select 1 From SwapPaper Where StdPaperID=" + ToGuid(paper));
                if (tb.Rows.Count > 0) return true;
            }
            return false;
        }

        /// <summary>
        /// Cascade for one standard paper. It removes each swap paper derived from it (questions
        /// first, then the row), then the StdPaper row and the sample-paper tables' rows that share
        /// the same PaperID. There is no try here, so an exception stops the remaining deletes.
        /// </summary>
        private static void DeleteStd(string paper)
        {
            DataTable tb = DbConnect.Select("Select PaperID From SwapPaper Where StdPaperID=" + ToGuid(paper));
            foreach (DataRow r in tb.Rows)
            {
                DbConnect.ExecSql("Delete From SwapPaperQuestion Where PaperID=" + ToGuid(r[0].ToString()));
                DbConnect.ExecSql("Delete From SwapPaper Where PaperID=" + ToGuid(r[0].ToString()));
            }

            DbConnect.ExecSql("Delete From StdPaper Where PaperID=" + ToGuid(paper));
            DbConnect.ExecSql("Delete From SamplePaperQuestion Where PaperID=" + ToGuid(paper));
            DbConnect.ExecSql("Delete From SamplePaperGroup Where PaperID=" + ToGuid(paper));
            DbConnect.ExecSql("Delete From SamplePaper Where PaperID=" + ToGuid(paper));
        }

        public static bool DeleteStd(PmtTree tree)
        {
            string reSel = tree.SelectedNodes.Count > 1 ? "các " : "";
            if (MsgBox.Show("Hủy " + reSel + "đề thi?", PublicVars.msgTitle,
                         MsgBoxButton.OKCancel,
                         MsgBoxIcon.Question) == DialogResult.No)
                return false;

            // When swap papers exist, a second confirmation must return Yes before anything is
            // deleted.
            if (CheckStdChild(tree))
            {
                if (MsgBox.Show("Đề chuẩn đã dùng tạo đề hoán vị. Hủy cả tất cả đề hoán vị của nó?", PublicVars.msgTitle,
                       MsgBoxButton.OKCancel,
                       MsgBoxIcon.Question) != DialogResult.Yes)
                    return false;
            }

            foreach (TreeNodeAdv n in tree.SelectedNodes)
            {
                Node node = n.Tag as Node;
                DeleteStd(node.Id);

                // The rows in hoanvi and dethi are keyed by the node's Nbr, so the Tag must be a
                // StdPaperNode or the Nbr read throws.
                DbConnect.ExecSql("Delete * From hoanvi where mamon=?",
                    new OleDbParameter[] { new OleDbParameter("@mamon", (object)(node as TreeHelper.StdPaperNode).Nbr ?? DBNull.Value) });
                DbConnect.ExecSql("Delete * From dethi where mamon=?",
                    new OleDbParameter[] { new OleDbParameter("@mamon", (object)(node as TreeHelper.StdPaperNode).Nbr ?? DBNull.Value) });
            }

            return true;
        }

        /// <summary>
        /// True as soon as any selected sample paper has a standard paper built from it.
        /// </summary>
        private static bool CheckSampleChild(PmtTree tree)
        {
            foreach (TreeNodeAdv n in tree.SelectedNodes)
            {
                string paper = (n.Tag as Node).Id;

                DataTable tb = DbConnect.Select("Select 1 From StdPaper Where SamplePaperID=" + ToGuid(paper));
                if (tb.Rows.Count > 0) return true;
            }
            return false;
        }

        /// <summary>
        /// Deletes each derived standard paper through the DeleteStd cascade and its stored
        /// procedure, and then the sample paper itself.
        /// </summary>
        private static void DeleteSample(string paper)
        {
            DataTable tb = DbConnect.Select("Select PaperID From StdPaper Where SamplePaperID=" + ToGuid(paper));
            foreach (DataRow r in tb.Rows)
            {
                DeleteStd(r[0].ToString());
                DbConnect.ExecSql("Exec spStdPaper_Delete " + ToGuid(r[0].ToString()));
            }

            DbConnect.ExecSql("Exec spSamplePaper_Delete " + ToGuid(paper));
        }

        public static bool DeleteSample(PmtTree tree)
        {
            if (MsgBox.Show("Hủy đề thi?", PublicVars.msgTitle,
                         MsgBoxButton.OKCancel,
                         MsgBoxIcon.Question) == DialogResult.No)
                return false;

            // A sample paper already used for standard papers needs a second Yes before its whole
            // subtree is removed.
            if (CheckSampleChild(tree))
            {
                if (MsgBox.Show("Đề mẫu đã dùng cho kỳ thi. Hủy tất cả đề con của nó?", PublicVars.msgTitle,
                       MsgBoxButton.OKCancel,
                       MsgBoxIcon.Question) != DialogResult.Yes)
                    return false;
            }

            foreach (TreeNodeAdv n in tree.SelectedNodes)
            {
                Node node = n.Tag as Node;
                DeleteSample(node.Id);
            }

            return true;
        }

        /// <summary>
        /// Expands the given node and then, recursively, every node below it.
        /// </summary>
        public static void ExpandAllNode(TreeNodeAdv node)
        {
            node.IsExpanded = true;
            foreach (TreeNodeAdv n in node.Nodes)
                PubFuncs.ExpandAllNode(n);
        }

        public static string FormatDate(DateTime d)
        {
            // Gives year-month-day with no zero padding; for example, month 3 and day 7 give
            // "yyyy-3-7".
            return d.Year.ToString() + "-" + d.Month + "-" + d.Day;
        }
    }

}
