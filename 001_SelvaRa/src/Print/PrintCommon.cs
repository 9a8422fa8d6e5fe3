using System;
using System.Data;
using System.Data.OleDb;
using Microsoft.Office.Interop.Word;
using SelvaRa.Question;
using SelvaRa.TreeHelper;
using SelvaRa.WordApp;

namespace SelvaRa.Print
{
    /// <summary>
    /// Writes papers into a Word document, always at its end: questions with their choices (in the
    /// version's order when the row is one of PublicVars.EPrintPaperContent), group headings,
    /// question details, line and page breaks; and fills the {FIELD} markers of a range.
    /// </summary>
    public class PrintCommon
    {
        /// <summary>Ends the current paragraph: what is written next starts a new line.</summary>
        public static void NewLine(Document doc)
        {
            doc.Content.InsertParagraphAfter();
        }

        public static void NewPage(Document doc)
        {
            object type = WdBreakType.wdPageBreak;
            Tail(doc).InsertBreak(ref type);
        }

        /// <summary>Replaces every find in range by replace (nothing for null).</summary>
        public static void FindAndReplaceTextInDocument(Range range, string find, string replace)
        {
            object findText = find, replaceWith = replace ?? "", all = WdReplace.wdReplaceAll, wrap = WdFindWrap.wdFindStop;
            object no = false, yes = true, missing = Type.Missing;
            range.Find.Execute(ref findText, ref no, ref no, ref no, ref no, ref no, ref yes, ref wrap, ref no,
                ref replaceWith, ref all, ref missing, ref missing, ref missing, ref missing);
        }

        /// <summary>Heading of a group of questions; groups are known by their number only.</summary>
        public static void PrintGroup(Document doc, string paperID, string groupNo)
        {
            Write(doc, "Nhóm " + groupNo, true);
            NewLine(doc);
        }

        /// <summary>
        /// One question: "Câu num." (no number for 0), its stem and its choices A., B., ... one a
        /// line, the right one's letter underlined when printAnswer is set. A row of a version gives
        /// at position i the original choice SwapAnsweri, and its TheAnswer is that position. Mode
        /// (the callers' 0 to 2) changes nothing: every paper is laid out alike.
        /// </summary>
        public static void S_PrintExamQuest(Document doc, DataRow row, int num, bool printAnswer, int mode)
        {
            if (num > 0) Color(Write(doc, PublicVars.QuestNoText + num + ". ", true), PublicVars.QuestNoColor);
            WordCommon.WriteToWord(Tail(doc), row["Question"]);
            if (row["SkipAnswersYN"].ToString() != "True")
            {
                int n = ToInt(row["NoOfAnswers"]), answer = ToInt(row["TheAnswer"]);
                bool swapped = row.Table.Columns.Contains("SwapAnswer1");
                for (int i = 1; i <= n && i <= 5; i++)
                {
                    NewLine(doc);
                    int from = swapped ? ToInt(row["SwapAnswer" + i]) : 0;
                    Range label = Write(doc, QUtils.ChangeToABC(i) + ". ", true);
                    Color(label, PublicVars.QuestABColor);
                    if (printAnswer && i == answer)
                    {
                        label.End = label.Start + 1;
                        label.Font.Underline = WdUnderline.wdUnderlineSingle;
                    }
                    WordCommon.WriteToWord(Tail(doc), row["Answer" + (from > 0 ? from : i)]);
                }
            }
            NewLine(doc);
        }

        /// <summary>
        /// A group: its lead text, then its children numbered from num (from 1 when num is 0): those
        /// of the same version in its order, or for a Question row those of ToolTipProvider.conn.
        /// </summary>
        public static void M_PrintExamQuest(Document doc, DataRow row, int num, bool printAnswer, int mode)
        {
            WordCommon.WriteToWord(Tail(doc), row["Question"]);
            NewLine(doc);
            OleDbParameter parent = new OleDbParameter("parent", row["QuestionID"]);
            DataTable children = row.Table.Columns.Contains("PaperID")
                ? DbConnect.Select("Select * From " + PublicVars.EPrintPaperContent + " Where PaperID=? And ParentID=? Order By OrderNo",
                    new OleDbParameter("paper", row["PaperID"]), parent)
                : DbConnect.Select("Select * From Question Where ParentID=? Order By ChildOrderNo", ToolTipProvider.conn, parent);
            int next = num > 0 ? num : 1;
            foreach (DataRow child in children.Rows)
                S_PrintExamQuest(doc, child, next++, printAnswer, mode);
        }

        /// <summary>A question of the online paper: as printed, without its key.</summary>
        public static void S_PrintWeb(Document doc, DataRow row, int num)
        {
            S_PrintExamQuest(doc, row, num, false, 2);
        }

        public static void M_PrintForWeb(Document doc, DataRow row, int num)
        {
            M_PrintExamQuest(doc, row, num, false, 2);
        }

        /// <summary>Details of a single question of ToolTipProvider.conn: code, unit, difficulty, key.</summary>
        public static void S_PrintQuestionInfo(Document doc, string id)
        {
            PrintInfo(doc, id, false);
        }

        public static void M_PrintQuestionInfo(Document doc, string id)
        {
            PrintInfo(doc, id, true);
        }

        private static void PrintInfo(Document doc, string id, bool group)
        {
            DataTable tb = DbConnect.Select("Select * From vQQuestionListBrief Where QuestionID=?", ToolTipProvider.conn, new OleDbParameter("id", id));
            if (tb.Rows.Count == 0) return;
            DataRow r = tb.Rows[0];
            Write(doc, "Câu hỏi " + r["QuestionNbr"], true);
            NewLine(doc);
            Write(doc, "Đơn vị kiến thức: " + r["ClassNbr"] + "\rĐộ khó: " + r["Diff"] + (group
                ? "\rSố câu hỏi con: " + r["NoOfChildren"]
                : "\rSố câu chọn lựa: " + r["NoOfAnswers"] + "\rĐáp án: " + QUtils.ChangeToABC(r["TheAnswer"])), false);
        }

        /// <summary>Empty range at the end of the document, before its last paragraph mark.</summary>
        private static Range Tail(Document doc)
        {
            Range r = doc.Content;
            r.SetRange(r.End - 1, r.End - 1);
            return r;
        }

        private static Range Write(Document doc, string text, bool bold)
        {
            Range r = Tail(doc);
            r.Text = text;
            r.Font.Bold = bold ? 1 : 0;
            return r;
        }

        /// <summary>Colours range with a setting holding a Word colour number; an empty setting leaves it.</summary>
        private static void Color(Range range, string setting)
        {
            int c;
            if (int.TryParse(setting, out c)) range.Font.Color = (WdColor)c;
        }

        private static int ToInt(object value)
        {
            return value == null || value == DBNull.Value ? 0 : Convert.ToInt32(value);
        }
    }
}
