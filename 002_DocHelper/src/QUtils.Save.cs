using System;
using System.Collections;
using System.Data;
using Microsoft.Office.Interop.Word;
using SelvaRa.TreeHelper;
using SelvaRa.WordApp;

namespace SelvaRa.Question
{
    /// <summary>
    /// Turns the editor's document into Question rows. Questions are separated by BreakTag; a
    /// question holding the child tag (&lt;1&gt;) is a group, its lead text before that tag and each
    /// child after its own tag. Every part goes into its row as Word's clipboard data.
    /// </summary>
    internal partial class QUtils
    {
        public static int ChangeToInt(String answer)
        {
            return ToInt(answer);
        }

        /// <summary>
        /// Adds to table the rows of every question of a new document, numbered after the subject's
        /// last question. Returns "error" when a question failed its checks (the user was told, and
        /// it was left out), otherwise the questions saved with no correct choice marked, or "".
        /// </summary>
        public static String Save(Document doc, ref DataTable table)
        {
            CorrectRange(doc);
            int[] breaks = GetBreakPos(doc.Content);
            String sub = ToolTipProvider.conn == DbConnect.Connection ? PublicVars.CurPaperID : PublicVars.SubParentID;
            String warnings = "";
            bool failed = false;
            int added = 0;
            for (int i = 0; i <= breaks.Length; i++)
            {
                Range range = doc.Content;
                if (i > 0) range.Start = breaks[i - 1] + BreakTag.Length;
                if (i < breaks.Length) range.End = breaks[i];
                WordCommon.LTrimRange(range);
                WordCommon.RTrimRange(range);
                if (String.IsNullOrEmpty(range.Text)) continue;

                DataRow row = table.NewRow();
                row["QuestionID"] = PubFuncs.GetNewGUID();
                row["QuestionNbr"] = PubFuncs.QGetNextNbr(sub, added);
                row["SubjectID"] = sub;
                row["OSubjectID"] = sub;
                DataRow[] rows = new DataRow[] { row };
                if (Fill(range, ref rows, breaks.Length > 0 ? "Câu " + (i + 1) + "\n" : "", ref warnings)) added++;
                else failed = true;
            }
            RemoveTags(doc);
            return failed ? "error" : warnings;
        }

        /// <summary>
        /// Saves the edited question in range into rows (rows[0] the question, then the children of
        /// a group, added or deleted to match the text). When a check fails the rows stay as they were.
        /// </summary>
        public static String Save(Range range, ref DataRow[] rows)
        {
            CorrectRange(range.Document);
            Range q = Dup(range);
            WordCommon.LTrimRange(q);
            WordCommon.RTrimRange(q);
            String warnings = "";
            bool ok = Fill(q, ref rows, "", ref warnings);
            RemoveTags(range.Document);
            return ok ? warnings : "Câu hỏi chưa được cập nhật.";
        }

        private static Range Dup(Range range)
        {
            Range r = range.Document.Content;
            r.SetRange(range.Start, range.End);
            return r;
        }

        private static bool Fill(Range range, ref DataRow[] rows, String msg, ref String warnings)
        {
            DataRow q = rows[0];
            String skips = "";
            bool group = FindTag(range, "(<1>)", range.Start) >= 0;
            if (group ? !MValidate(Dup(range), ref skips) : !Single(range, q, msg, true, false, ref warnings))
                return false;

            q["Content"] = WordCommon.ReadFromWord(range);
            q["GroupYN"] = group;
            q["ChildYN"] = false;
            int n = group ? skips.Length : 0;
            q["NoOfChildren"] = n;
            DataTable table = q.Table;
            for (int i = n + 1; i < rows.Length; i++) rows[i].Delete();
            int old = rows.Length;
            Array.Resize(ref rows, n + 1);
            for (int i = old; i <= n; i++)
            {
                rows[i] = table.NewRow();
                rows[i]["QuestionID"] = PubFuncs.GetNewGUID();
            }
            if (group)
            {
                Hashtable tags = GetChildTagPos(Dup(range));
                Range lead = Dup(range);
                lead.End = Convert.ToInt32(tags["1"]);
                Clear(q, 0, 0, false);
                WordCommon.RTrimRange(lead);
                q["Question"] = WordCommon.ReadFromWord(lead);
                for (int i = 1; i <= n; i++)
                {
                    Range child = Dup(range);
                    child.Start = Convert.ToInt32(tags[i.ToString()]) + ("(<" + i + ">)").Length;
                    if (i < n) child.End = Convert.ToInt32(tags[(i + 1).ToString()]) - 1;
                    WordCommon.LTrimRange(child);
                    WordCommon.RTrimRange(child);
                    DataRow c = rows[i];
                    foreach (String col in new[] { "SubjectID", "OSubjectID", "QuestionNbr" }) c[col] = q[col];
                    c["ParentID"] = q["QuestionID"];
                    c["ChildOrderNo"] = i;
                    c["ChildYN"] = true;
                    c["GroupYN"] = false;
                    c["NoOfChildren"] = 0;
                    c["Content"] = WordCommon.ReadFromWord(child);
                    Single(child, c, msg + "Câu hỏi con " + i, false, skips[i - 1] == '1', ref warnings);
                }
            }
            foreach (DataRow r in rows)
                if (r.RowState == DataRowState.Detached) table.Rows.Add(r);
            return true;
        }

        /// <summary>
        /// Checks (when check is set) and reads one question with its choices into row: the stem,
        /// each choice, their count, the marked correct choice (when none is marked, the one the row
        /// holds stays) and the widest choice.
        /// </summary>
        private static bool Single(Range range, DataRow row, String msg, bool check, bool skip, ref String warnings)
        {
            GetAnswersPos(range);
            if (check && !SValidate(range, msg, ref skip)) return false;
            int no = 0;
            while (!skip && no < AnswersPos.Length && AnswersPos[no] >= 0) no++;
            for (int j = no; j < AnswersPos.Length; j++) AnswersPos[j] = -1;
            int theAnswer = no > 0 ? GetTheAnswer(range) : 0;
            Clear(row, skip ? miDefaultNoOfAnswers : no, theAnswer > 0 || row["TheAnswer"] == DBNull.Value ? theAnswer : Convert.ToInt32(row["TheAnswer"]), skip);
            Range stem = Dup(range);
            row["Question"] = SGetQuestion(stem) ? WordCommon.ReadFromWord() : new byte[0];
            int max = 0;
            for (int i = 0; i < no; i++)
            {
                max = Math.Max(max, GetAnswerNo(Dup(range), i));
                row["Answer" + (i + 1)] = WordCommon.ReadFromWord();
            }
            row["MaxAnswerLen"] = max;
            if (no > 0 && theAnswer == 0)
                warnings += (msg.Trim() + " chưa đánh dấu đáp án đúng.").Trim() + "\r\n";
            return true;
        }

        private static void Clear(DataRow row, int noOfAnswers, int theAnswer, bool skip)
        {
            row["NoOfAnswers"] = noOfAnswers;
            row["TheAnswer"] = theAnswer;
            row["SkipAnswersYN"] = skip;
            row["MaxAnswerLen"] = 0;
            for (int i = 1; i <= 5; i++) row["Answer" + i] = DBNull.Value;
        }
    }
}
