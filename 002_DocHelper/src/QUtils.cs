/*
 * Finds the choice markers "A." to "E." and numbered tags inside Word question ranges, checks
 * their count and order, and copies question and answer text to the clipboard through Word's
 * selection. GetAnswersPos fills the shared static AnswersPos array, and CountAnswers, SValidate,
 * GetTheAnswer, GetAnswerNo and SGetQuestion then read it, so a range must be scanned before those
 * calls. Every search goes through FindRange, which moves the Word selection, runs Find from
 * there, and then restores the caller's range bounds. MValidate splits a multi-part question at
 * "(<n>)" child tags, checks "[<n>]" and "{<n>}" tags, and validates the choices of each child in
 * turn. CorrectRange strips manual page breaks and marks field results with a one-point "`"
 * character, which RemoveTags deletes.
 */
using System;
using System.Collections;
using Microsoft.Office.Interop.Word;
using Application = Microsoft.Office.Interop.Word.Application;
using PmtSoft.Windows.Forms;
using SelvaRa.WordApp;

namespace SelvaRa.Question
{
    internal partial class QUtils
    {
        /// <summary>
        /// GetAnswerNo adds this, plus a margin of 10, to the measured width of an answer.
        /// </summary>
        public const int ABCDELen = 14; //2*6 + 2
        /// <summary>
        /// GetTagPos drops any tag whose number is 0, negative, non-numeric or above this value.
        /// </summary>
        public const int MaxChildren = 25;
        /// <summary>
        /// GetBreakPos searches for the upper-cased form of this tag.
        /// </summary>
        public const String BreakTag = "[<br>]";
        public static int miDefaultNoOfAnswers = 4;
        public static int miSubjNoOfAnswersMin = 4;
        public static int miSubjNoOfAnswersMax = 4;

        /// <summary>
        /// Index i holds the marker for answer number i + 1. GetAnswersPos searches only as many
        /// markers as AnswersPos has slots, so with five slots it looks for "A." to "E.".
        /// </summary>
        static String[] Answers = {"A.", "B.", "C.", "D.", "E.", "F."};
        /// <summary>
        /// Shared scan result, one slot per marker: the document position where the marker starts,
        /// or -1 when it was not found. CountAnswers reports a slot holding -2 as a duplicate
        /// choice.
        /// </summary>
        static int[] AnswersPos = new int[5];

        /// <summary>
        /// Maps 1 to 6 onto the letters A to F. Any other number, including 0, yields "X".
        /// </summary>
        private static String ToAbc(int answer)
        {
            switch (answer)
            {
                case 1: return "A";
                case 2: return "B";
                case 3: return "C";
                case 4: return "D";
                case 5: return "E";
                case 6: return "F";
            }
            return "X";
        }

        public static String ChangeToABC(int answer)
        {
            return ToAbc(answer);
        }

        /// <summary>
        /// Inverse of ToAbc. Any other text, including lower-case letters, yields 0.
        /// </summary>
        private static int ToInt(String answer)
        {
            String s = answer;
            if (s == "A") { return 1; }
            else if (s == "B") { return 2; }
            else if (s == "C") { return 3; }
            else if (s == "D") { return 4; }
            else if (s == "E") { return 5; }
            else if (s == "F") { return 6; }
            else { return 0; }
        }

        /// <summary>
        /// An empty string becomes 0, which maps to "X". Convert.ToInt16 throws on non-numeric text
        /// or on values outside the short range. Example: "3" converts to 3, which gives "C".
        /// </summary>
        public static String ChangeToABC(Object answerNum)
        {
            if (answerNum.ToString() == "") answerNum = 0;
            int answerInt = Convert.ToInt16(answerNum);
            return ChangeToABC(answerInt);
        }

        /// <summary>
        /// Replaces every manual page break in the whole document with nothing, wrapping the
        /// search, and then marks field results through InsertTags.
        /// </summary>
        public static void CorrectRange(Document doc)
        {
            object find = "^m"; //manual page break
            object replaceWith = "";
            object what = WdFindWrap.wdFindContinue;
            object replace = WdReplace.wdReplaceAll;
            object oTrue = true;
            object oFalse = false;

            // Word 11.0 and later takes the 15-argument Execute. Earlier versions take ExecuteOld,
            // which is passed MatchCase and MatchWholeWord as true.
            Range findRange = doc.Content;
            //Find.Execute(FindText, MatchCase, MatchWholeWord, MatchWildcards, MatchSoundslike, MatchAllWordForms, Forward, Wrap, Format, ReplaceWith, Replace)
            if (Convert.ToSingle(doc.Application.Version) >= 11.0) //Current Microsoft Word version in use -- Office 2003 and above
                findRange.Find.Execute(find, oFalse, //MatchCase
                    oFalse, oFalse, oFalse, oFalse,
                    oTrue, what, oFalse, replaceWith, replace,
                    oFalse, oFalse, oFalse, oFalse);
            else //Current Microsoft Word version in use -- before Office 2003
                findRange.Find.ExecuteOld(find, oTrue, oTrue, oFalse, oFalse, oFalse, oTrue,
                    what, oFalse, replaceWith, replace);

            // Runs after the page breaks are gone, so the character checked before each field is
            // the one left after the removal.
            InsertTags(doc);
        }

        /// <summary>
        /// Accepts any match, whatever character comes before it.
        /// </summary>
        private static int FindTag(Range range, Object text, int start)
        {
            return FindRange(range, text, start, true);
        }

        /// <summary>
        /// Accepts a match only when the character before it is blank, so the "A." inside a word
        /// such as "DATA." is skipped.
        /// </summary>
        private static int FindAnswer(Range range, Object text, int start)
        {
            return FindRange(range, text, start, false);
        }

        /// <summary>
        /// Returns the document position where text starts inside oRange, or -1. The search origin
        /// is set by collapsing oRange to start and selecting it. The search then runs forward
        /// without wrapping to the end of the document, so a hit counts only if it lies inside the
        /// original bounds. The Word selection is left on the last match, and oRange's bounds are
        /// restored before each return.
        /// </summary>
        private static int FindRange(Range oRange, Object text, int start, bool free)
        {
            // Empty replacement text, passed with wdReplaceNone, so Find only locates text and
            // changes nothing.
            object find = ""; //replacement text
            object wrap = WdFindWrap.wdFindStop;
            object replace = WdReplace.wdReplaceNone;
            object iTrue = true;
            object iFalse = false;

            int answerStart1;
            int oStart = oRange.Start;
            int oEnd = oRange.End;

            while (true)
            {
                // Find works on the selection, so selecting the collapsed range makes start the
                // point where the search begins.
                oRange.SetRange(start, start); oRange.Select(); //Move to oRange

                if (Convert.ToSingle(oRange.Application.Version) >= 11.0) //Current Microsoft Word version in use -- Office 2003 and above
                    oRange.Application.Selection.Find.Execute(ref text, ref iFalse,
                        ref iFalse, ref iFalse, ref iFalse, ref iFalse, ref iTrue, ref wrap,
                        ref iFalse, ref find, ref replace, ref iFalse,
                        ref iFalse, ref iFalse, ref iFalse);
                else //Current Microsoft Word version in use -- before Office 2003
                    oRange.Application.Selection.Find.ExecuteOld(ref text, ref iTrue,
                        ref iTrue, ref iFalse, ref iFalse, ref iFalse, ref iTrue, ref wrap,
                        ref iFalse, ref find, ref replace);

                answerStart1 = -1;

                // A miss anywhere up to the end of the document ends the search with -1.
                if (!oRange.Application.Selection.Find.Found)
                { //not found, restore the original range
                    oRange.SetRange(oStart, oEnd);
                    return answerStart1;
                }

                //Found A., B., C., D. pattern
                if (!free && oRange.Application.Selection.Start > 0)
                {
                    // Narrows oRange to the single character just before the match.
                    oRange.SetRange(oRange.Application.Selection.Start - 1, oRange.Application.Selection.Start);
                    try
                    { //the pattern must follow a blank
                        // A non-blank character before the match rejects it. The new start is
                        // oRange.End + 1, one past the match start. Example: a match at 20
                        // preceded by "T" retries from 21. If reading the character throws, the
                        // match is accepted.
                        if (oRange.Text.Trim() != "" && oRange.Text[0].ToString() != "\r\n")
                        {
                            start = oRange.End + 1;
                            oRange.SetRange(oStart, oEnd);
                            continue; //Not valid, seek for another one
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                // An accepted match is returned only if it starts at or after the original start
                // and ends strictly before the original end. Otherwise the result stays -1.
                break; //Found, break
            }

            //Verify if this is a real Subject (valid)
            if (oRange.Application.Selection.Start >= oStart && oRange.Application.Selection.End < oEnd)
                answerStart1 = oRange.Application.Selection.Start; //Found || Subj

            oRange.SetRange(oStart, oEnd); //Original setting, inner conditon altered oRange values

            return answerStart1;
        }

        /// <summary>
        /// After the scan, the first place where a marker sits after the next one clears every
        /// later slot. Example: A at 10, B at 50 and C at 30 give B &gt; C, so slots 2 to 4 become
        /// -1 and only A and B remain.
        /// </summary>
        public static void GetAnswersPosWithValidate(Range range)
        {
            GetAnswersPos(range);

            for (int i = 0; i <= AnswersPos.Length - 2; i++)
                if (AnswersPos[i] > AnswersPos[i + 1])
                { //answer(i) shouldn't be the determinant, this should be answer (i+1)
                    for (int j = i + 1; j <= AnswersPos.Length - 1; j++)
                        AnswersPos[j] = -1;
                    return;  //Drop Answer
                }
        }

        /// <summary>
        /// Phase one collects candidate positions for each marker. The search stops at the first
        /// miss or at the first hit beyond start2, which is the furthest hit found for any earlier
        /// marker. Phase two picks, for each marker, the last candidate that lies after the
        /// previous marker's chosen position. Example: A hits {20} and B hits {5, 40} give A at 20
        /// and B at 40.
        /// </summary>
        public static void GetAnswersPos(Range oRange)
        {
            ArrayList answerAList;
            bool findAnfterFind;
            int start1, start2;
            int[][] aRs = new int[(Answers.Length - 1) + 1][];
            start2 = -1;

            //Find Answers
            for (int i = 0; i <= AnswersPos.Length - 1; i++)
            {
                // A fresh candidate list for each marker.
                answerAList = new ArrayList();
                // Begins one before the range start because each search adds 1, so the first
                // search starts exactly at range.Start.
                start1 = oRange.Start - 1;  findAnfterFind = false;
                do
                {
                    start1 = FindAnswer(oRange, Answers[i], start1 + 1);
                    if (start1 >= 0) answerAList.Insert(answerAList.Count, start1);
                    if (start1 > start2)
                    {
                        findAnfterFind = true;	start2 = start1;
                    }
                } while (start1 >= 0 && !findAnfterFind);

                // The array is sized to the number of hits. An empty array counts as a missing
                // marker in phase two.
                aRs[i] = new int[answerAList.Count - 1 + 1];
                answerAList.CopyTo(aRs[i]);
                // Clears the slot so that nothing from an earlier range survives when phase two
                // finds no candidate.
                AnswersPos[i] = -1;  //reset AnswersPos[i] = -1
            }

            //Find the nearest that fits with the Answer's order
            start1 = -1; start2 = -1;
            // Runs over all six markers, but aRs holds entries only for the searched ones. The
            // others are null and are treated as missing.
            for (int i = 0; i <= Answers.Length - 1; i++)
            {
                if (aRs[i] != null && aRs[i].Length > 0)
                {
                    // The first marker takes its earliest hit.
                    if (i == 0) AnswersPos[i] = aRs[i][0];
                    else
                    {
                        // The loop keeps overwriting, so the last candidate after the previous
                        // marker wins. If the previous slot is -1, every candidate qualifies.
                        for (int j = 0; j <= aRs[i].Length - 1; j++)
                            if (AnswersPos[i - 1] < aRs[i][j]) //fit with the Answer's order
                                AnswersPos[i] = aRs[i][j];
                    }

                }
                else
                { //no position for this Answer has been found
                    // Records the index of the missing marker. The check below breaks one
                    // iteration later, so the slot right after a missing marker is still filled.
                    start1 = i; //no of the Answer fails
                }

                if (start1 > -1 && i > start1) break; //have found an error, break and return
            }
        }

        /// <summary>
        /// Counts the non-negative slots, wherever they sit. Example: {10, -1, 30, -1, -1} counts
        /// 2. A -2 slot shows a message and returns -1 at once.
        /// </summary>
        private static int CountAnswers(Range range)
        {
            int start;
            int i = 0;
            for (int j = 0; j <= AnswersPos.Length - 1; j++)
            {
                start = AnswersPos[j];
                if (start >= 0) i = i + 1;
                else if (start == -2)
                { //identical A, B, C ...
                    MsgBox.Show ("Trùng lựa chọn " + ChangeToABC(j + 1), PublicVars.msgTitle);
                    return -1;
                 }
            }
            return i; //id + 1
        }

        /// <summary>
        /// Checks the AnswersPos left by the latest GetAnswersPos for the question range. If
        /// isSkipAns is already set, it returns true without checking. With no choices found, the
        /// user may accept a question without choices, and isSkipAns is set. With fewer than 4
        /// choices, the user must confirm. Then the slots must be filled in order, with A and B
        /// required, and their positions must rise. msg is put before messages to name the child
        /// question.
        /// </summary>
        private static bool SValidate(Range qRange, String msg, ref bool isSkipAns)
        {
            int oStart = qRange.Start;
            int oEnd = qRange.End;

            // oRange refers to the same Range object as qRange, so selecting it selects the
            // question itself.
            Range oRange = qRange;
            if (isSkipAns) return true; //yes, skip

            oRange.Select();

            int no = CountAnswers(qRange);
            // -1 means a duplicate choice, which CountAnswers has already reported.
            if (no == -1) return false;

            if (no <= 0)
            { //could not find any Answers (A., B., ...)
                if (MsgBox.Show("Không nhận dạng được các chọn lựa.\n Tiếp tục câu không lựa chọn?",
                    PublicVars.msgTitle, MsgBoxButton.YesNo, MsgBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    isSkipAns = true;
                    return true;
                }
                else return false; //cancel           
            }
            else if (no < 4)
            { //changing of Question will be updated in Word.
                if (MsgBox.Show("Câu hỏi có " + no + " câu trả lời, tiếp tục?", PublicVars.msgTitle, MsgBoxButton.YesNo, MsgBoxIcon.Question)
                    != System.Windows.Forms.DialogResult.Yes) return false;
            }

            // Looks for a gap among the first no slots. Example: {10, 30, -1, 50, -1} counts 3.
            // The gap at slot 2 asks the user, and on yes slots 2 to 4 are cleared and no becomes
            // 2.
            for (int i = 0; i <= no - 1; i++)
            { //Checking correction Answer Start position
                if (AnswersPos[i] == -1)
                {
                    if (i < 2)
                    {
                        // Answers[i][0] is the letter of the missing marker. A missing A or B
                        // cannot be accepted.
                        MsgBox.Show(msg + "Không thấy lựa chọn " + Answers[i][0] + ".", PublicVars.msgTitle);
                        return false;
                    }

                    if (MsgBox.Show("Câu hỏi có " + i + " câu trả lời, tiếp tục?", PublicVars.msgTitle, MsgBoxButton.YesNo, MsgBoxIcon.Question)
                        == System.Windows.Forms.DialogResult.Yes)
                    {
                        for (int j = i; j <= AnswersPos.Length - 1; j++) AnswersPos[j] = -1;
                        no = i;
                    }
                    else return false; //cancel
                    break;
                }
            } //end for(int i=0;i<=no-1;i++)

            // Only adjacent pairs inside the accepted count are compared.
            for (int i = 0; i <= no - 2; i++) //Checking correction Answers order
            {
                if (AnswersPos[i] > AnswersPos[i + 1])
                {
                    MsgBox.Show(msg + "Lựa chọn thứ " + (1 + i) + " không đúng thứ tự.",
                        PublicVars.msgTitle, MsgBoxButton.OK, MsgBoxIcon.Error);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Finds the correct choice from the formatting of the first character of each marker.
        /// Single or double underline is checked first, and red or blue font colour second. So an
        /// underlined C wins over a red A. Returns the 1-based answer number, or 0 when nothing
        /// matches or CountAnswers returns -1.
        /// </summary>
        public static int GetTheAnswer(Range qRange)
        {
            int no = CountAnswers(qRange);
            Range range;

            for (int i = 0; i <= no - 1; i++)
            {
                // Characters.First gives a separate Range, so SetRange does not move qRange.
                range = qRange.Characters.First; //reset each choice
                range.SetRange(AnswersPos[i], AnswersPos[i] + 1);
                if (range.Font.Underline == WdUnderline.wdUnderlineSingle ||
                    range.Font.Underline == WdUnderline.wdUnderlineDouble)
                    return i + 1;
            }
            //format by color now
            for (int i = 0; i <= no - 1; i++)
            {
                range = qRange.Characters.First; //reset each choice
                range.SetRange(AnswersPos[i], AnswersPos[i] + 1);
                if (range.Font.Color == WdColor.wdColorRed ||
                    range.Font.Color == WdColor.wdColorBlue
                    )
                    return i + 1;
            }

            return 0; //0 is the default answer no
        }

        /// <summary>
        /// Takes answer no (0-based), copies its text to the clipboard, and returns a width. The
        /// width is the horizontal page position of the text's end minus that of its start, plus
        /// ABCDELen plus 10. Every answer except the last ends at the next marker. The last keeps
        /// oRange's current end. oRange is changed in place.
        /// </summary>
        public static int GetAnswerNo(Range oRange, int no)
        {
            int length, count;
            Object tmp;
            int length2, length0; // for width adjust, make sitch's width no more than double of text
            Range range;

            if (no < CountAnswers(oRange) - 1)
                oRange.SetRange(AnswersPos[no], AnswersPos[no + 1]);
            else
                oRange.Start = AnswersPos[no];

            range = oRange.Words.First;

            // Skips the two-character marker, then trims blanks from both ends.
            oRange.Start = oRange.Start + 2; //except A., B., ...
            WordCommon.LTrimRange(oRange);
            WordCommon.RTrimRange(oRange);

            length = 0; count = 0; length0 = 0;
            // For an empty answer, the clipboard is cleared so that the caller cannot paste the
            // previous content.
            if (!String.IsNullOrEmpty(oRange.Text))
            {
                oRange.Select(); 
                try
                {
                    oRange.Copy();
                }
                catch (Exception)
                {
                }

            }
            else
            {
                System.Windows.Forms.Clipboard.Clear();
            }

            //Get the No. of chars 
            length = 1;
            try
            {
                length = oRange.Characters.Count;
            }
            catch (Exception)
            {
            }

            //Get the No. of lines/width
            tmp = 0;

            try
            {
                tmp = oRange.get_Information(WdInformation.wdHorizontalPositionRelativeToPage);
            }
            catch (Exception)
            {
            }

            count = (int)System.Math.Round(System.Math.Floor(Convert.ToDouble(tmp)));

            object oCollapseDirection = Type.Missing;
            // Collapsing to the end makes the next Information call read the position after the
            // last character.
            oCollapseDirection = WdCollapseDirection.wdCollapseEnd;
            try
            {
                oRange.Collapse(ref oCollapseDirection);
            }
            catch (Exception)
            {
            }

            // The end position falls back to 10000 if Information throws.
            tmp = 10000;
            try
            {
                tmp = oRange.get_Information(WdInformation.wdHorizontalPositionRelativeToPage);
            }
            catch (Exception)
            {
            }

            length0 = (int)System.Math.Round(System.Math.Round(Convert.ToDouble(tmp)));
            // Example: a start at 72.4 floors to 72 and an end at 180.6 rounds to 181. That gives
            // 109, and the method returns 109 + 14 + 10 = 133.
            length2 = System.Math.Abs(length0 - count);
            // For text longer than 50 characters, more than 2 points per character replaces the
            // width with 10000. Example: 60 characters over 150 points is 2.5, so the width
            // becomes 10000.
            if (length > 50) //reduce tailoring
                if (((double)length2) / length > 2) length2 = 10000;

            return length2 + ABCDELen + 10;
        }

        /// <summary>
        /// When choices exist, cuts the range at the first marker so that only the question stem
        /// remains. An empty stem clears the clipboard and returns false. Otherwise the stem is
        /// trimmed and copied to the clipboard. The caller's range is changed in place.
        /// </summary>
        private static bool SGetQuestion(Range range)
        {
            if (CountAnswers(range) > 0)
            { //Fix questions with no possible answers
                range.End = AnswersPos[0];
                if (string.IsNullOrEmpty(range.Text))
                {
                    System.Windows.Forms.Clipboard.Clear();
                    return false;
                }
            }

            WordCommon.LTrimRange(range);
            WordCommon.RTrimRange(range);

            range.Select();
            range.Copy();

            return true;
        }

        /// <summary>
        /// Pairs each startTag with the next endTag and keys the pair by the text between them. The
        /// value is the position of the start tag. A key seen twice gets -2. A new key is stored
        /// only if it parses to 1..MaxChildren. Example: "(&lt;2&gt;)" at 100 reads the key "2"
        /// from 102 to 103.
        /// </summary>
        private static Hashtable GetTagPos(Range range, Object startTag, Object endTag)
        { //assumed no nested
            Range oRange;
            Hashtable tagPos = new Hashtable();
            int tagStart = FindTag(range, startTag, range.Start);
            int tagEnd = FindTag(range, endTag, tagStart + 1);

            while (tagStart >= 0 && tagEnd >= 0)
            {
                // A fresh Content range keeps the caller's range unchanged while the key text is
                // read.
                oRange = range.Document.Content;
                oRange.SetRange(tagStart + startTag.ToString().Length, tagEnd);
                String key = oRange.Text;
                if (tagPos.ContainsKey(key))
                    tagPos[key] = -2; //duplicate tags
                else
                {
                    int line = 0;

                    try
                    {
                        // Text that is non-numeric or outside the short range throws here and
                        // leaves line at 0, so the tag is ignored.
                        line = Convert.ToInt16(key);
                    }
                    catch (Exception)
                    {
                    }

                    if (line > 0 && line <= MaxChildren)
                        tagPos.Add(key, tagStart);
                }

                // Both searches resume after the previous end tag.
                tagStart = FindTag(range, startTag, tagEnd + 1);
                tagEnd = FindTag(range, endTag, tagEnd + 1);
            }

            return tagPos;
        }

        /// <summary>
        /// Collects the "(&lt;n&gt;)" tags from "(&lt;1&gt;)" to the end of the range, or from the
        /// whole range when "(&lt;1&gt;)" is absent.
        /// </summary>
        private static Hashtable GetChildTagPos(Range range)
        {
            int start;
            Range oRange = range.Words.Last;
            Object childTag = "(<1>)";
            start = FindTag(range, childTag, range.Start);
            if (start >= 0)
                oRange.Start = start;
            else
                oRange = range;

            return GetTagPos(oRange, "(<", ">)");
        }

        /// <summary>
        /// Collects the "[&lt;n&gt;]" tags in the stem, from its first word up to "(&lt;1&gt;)", or
        /// in the whole range when there are no children.
        /// </summary>
        private static Hashtable GetRefTagPos(Range range)
        {
            int start;
            Range oRange = range.Words.First;
            Object firstChildTag = "(<1>)";
            start = FindTag(range, firstChildTag, range.Start);
            if (start >= 0)
            {
                oRange.End = start;
                Hashtable fromToTagPos = GetFromToTagPos(range); //from/to is always located above reference
            }
            else
                oRange = range;

            return GetTagPos(oRange, "[<", ">]");
        }

        /// <summary>
        /// GetTagPos is given the full range, so "{&lt;n&gt;}" tags anywhere in it are collected.
        /// </summary>
        private static Hashtable GetFromToTagPos(Range range)
        {
            int start;
            Range oRange = range.Words.First;
            Object firstChildTag = "(<1>)";
            start = FindTag(range, firstChildTag, range.Start);
            if (start >= 0)
                oRange.End = start;
            else
                oRange = range;

            return GetTagPos(range, "{<", ">}");
        }

        /// <summary>
        /// Collects the position of each break tag. FindTag's Execute branch passes MatchCase
        /// false, so the case does not matter there, while ExecuteOld matches case. range.Start
        /// moves forward with each hit, so the caller's range is changed. A break tag also opens
        /// with "[&lt;", but GetTagPos ignores it because its key is not a number.
        /// </summary>
        public static int[] GetBreakPos(Range range)
        {
            ArrayList breaks = new ArrayList();
            int start;

            String s = BreakTag.ToUpper(); //Tag needed via FindTag()
            start = FindTag(range, s, range.Start);
            while (start >= 0)
            {
                breaks.Add(start);
                range.Start = start;
                start = FindTag(range, s, start + 1);
            }

            return (int[])breaks.ToArray(typeof(int));
        }

        /// <summary>
        /// Validates a question split into children. It checks the from/to tags, the stem before
        /// "(&lt;1&gt;)", the reference and child tag sequences and their counts, and then the
        /// choices of each child. slSkipAnswers gets one character per child: "1" when the child
        /// was accepted without choices, "0" otherwise. The first failure shows a message and
        /// returns false.
        /// </summary>
        private static bool MValidate(Range range, ref String slSkipAnswers)
        {
            Hashtable childTags, refTags, fromToTags;
            int qStart, qEnd, maxChildNo;
            int miDefaultNoOfAnswers = QUtils.miDefaultNoOfAnswers;
            slSkipAnswers = "";

            childTags = GetChildTagPos(range);
            refTags = GetRefTagPos(range);
            fromToTags = GetFromToTagPos(range);
            qStart = range.Start; qEnd = range.End;

            // Either both the from and the to tag are present, or neither is.
            if (fromToTags.Count != 2 && fromToTags.Count != 0)
            {
                MsgBox.Show("Ký hiệu {<từ câu>}, {<đến câu>} sai qui định!", PublicVars.msgTitle, MsgBoxButton.OK, MsgBoxIcon.Error);
                return false; //illegal
            }

            //Validate Central 
            if (Convert.ToInt32(childTags["1"]) == -2 && !MCheckChildren(childTags, "Câu hỏi con")) return false;
            // Shrinks range to the stem before the first child tag. An empty stem fails.
            range.End = Convert.ToInt32(childTags["1"]);
            if (range.Text == null || range.Text.Trim() == "")
            {
                MsgBox.Show("Không tìm thấy câu dẫn!", PublicVars.msgTitle, MsgBoxButton.OK, MsgBoxIcon.Error);
                return false;
            }

            //Validate From/To

            int ftNo = 0;

            if (fromToTags.Count > 0)
            {
                // The from/to span must cover at least two children.
                ftNo = MCheckFromTo(fromToTags);
                if (ftNo == -1) return false; //Illegal
                if (ftNo == 0 || ftNo == 1)
                {
                    MsgBox.Show("Tham chiếu số câu hỏi con phải lớn hơn 1.", PublicVars.msgTitle, MsgBoxButton.OK, MsgBoxIcon.Error);
                    return false;
                }
            }

            //Validate Children
            maxChildNo = childTags.Count; //Default

            // With reference tags, both sequences must be complete and in order. A mismatch in
            // their counts needs user confirmation.
            if (refTags.Count != 0)
            { //check for Reference children tags
                if (!MCheckChildren(refTags, "Tham chiếu")) return false;
                if (!MCheckChildren(childTags, "Câu hỏi con")) return false; //"Câu hỏi con" is ok.
                if (refTags.Count != maxChildNo)
                {
                    if (MsgBox.Show("Số lượng câu hỏi con (" + maxChildNo + ") không phù hợp với số lượng tham chiếu trong câu dẫn (" + refTags.Count + ").\nTiếp tục?",
                        PublicVars.msgTitle, MsgBoxButton.YesNo, MsgBoxIcon.Question) == System.Windows.Forms.DialogResult.No) return false;
                }
            }
            else { //declare children tags
                if (!MCheckChildren(childTags, "Câu hỏi con")) return false; //"Câu hỏi con" is ok.
            }

            // A from/to span that differs from the number of children also needs confirmation.
            if (ftNo != 0)
            {
                if (ftNo != maxChildNo)
                    {
                        if (MsgBox.Show("Số lượng câu hỏi con (" + maxChildNo + ") không phù hợp với ngữ cảnh câu dẫn (" + ftNo + ").\nTiếp tục?",
                            PublicVars.msgTitle, MsgBoxButton.YesNo, MsgBoxIcon.Question) == System.Windows.Forms.DialogResult.No) return false;
                    }               
            }

            // Restores the question end that the stem check shortened.
            range.End = qEnd;
            for (int i = 1; i <= maxChildNo; i++)
            { //loop on children
                // Each child runs from its tag to one character before the next tag, and the last
                // child runs to the question end. Example: tags at 100 and 250 with qEnd 400 give
                // 100..249 and 250..400.
                range.Start = Convert.ToInt32(childTags[i.ToString()]);
                if (i == maxChildNo) range.End = qEnd;
                else range.End = Convert.ToInt32(childTags[(i + 1).ToString()]) - 1;

                range.Select();

                // AnswersPos is rebuilt for each child before SValidate reads it.
                GetAnswersPos(range);
                bool isSkipAns = false;
                if (!SValidate(range, "Câu hỏi con " + i + "\n", ref isSkipAns))
                {
                    return false;
                }
                // Example: three children where only the second is accepted without choices give
                // "010".
                if (isSkipAns) slSkipAnswers = slSkipAnswers + "1";
                else slSkipAnswers = slSkipAnswers + "0";
            }

            return true;
        }

        /// <summary>
        /// Called only with exactly two tags, one of which must be "1". The Hashtable key order is
        /// unspecified, so the two keys are compared in either direction. The numeric order must
        /// match the positional order. Returns the span, or -1. Example: {&lt;1&gt;} at 50 and
        /// {&lt;4&gt;} at 120 return 4.
        /// </summary>
        private static int MCheckFromTo(Hashtable ftags)
        {
            if (!ftags.ContainsKey("1"))
            {
                MsgBox.Show("Ký hiệu {<từ câu>}, {<đến câu>} không đúng (phải là {<1>} và {<n>})!", PublicVars.msgTitle, MsgBoxIcon.Warning);
                return -1;
            }

            String[] tags = new String[ftags.Count - 1 + 1];
            ftags.Keys.CopyTo(tags, 0);

            //Check if the order of doesn't fit to the order of the positions

            if ((Convert.ToInt16(tags[0]) > Convert.ToInt16(tags[1]) && Convert.ToInt32(ftags[tags[0]]) > Convert.ToInt32(ftags[tags[1]])) ||
                (Convert.ToInt16(tags[0]) < Convert.ToInt16(tags[1]) && Convert.ToInt32(ftags[tags[0]]) < Convert.ToInt32(ftags[tags[1]])))
                return Math.Abs((short)(Convert.ToInt16(tags[0]) - Convert.ToInt16(tags[1]))) + 1;
            else
            {
                MsgBox.Show("Ký hiệu {<từ câu>}, {<đến câu>} không đúng, (phải là {<1>} và {<n>})!", PublicVars.msgTitle, MsgBoxIcon.Warning);
                return -1;
            }
        }

        /// <summary>
        /// Requires keys "1" to "Count", none marked -2, at positions that never decrease. Example:
        /// tags 1, 2 and 4 give a Count of 3, and the missing "3" fails.
        /// </summary>
        private static bool MCheckChildren(Hashtable rtags, String msg)
        {
            int start, i, rtagsNo;

            if (!rtags.ContainsKey("1"))
            {
                MsgBox.Show("Không tìm thấy " + msg + " " + 1 + "!", PublicVars.msgTitle, MsgBoxIcon.Warning); return false;
            }

            start = Convert.ToInt32(rtags["1"]);
            if (start == -2)
            {
                MsgBox.Show(msg + " " + 1 + " bị trùng!", PublicVars.msgTitle, MsgBoxIcon.Warning); return false;
            }
            rtagsNo = rtags.Count;
            for (i = 2; i <= rtagsNo; i++)
            {
                if (!rtags.ContainsKey(i.ToString()))
                {
                    MsgBox.Show("Không tìm thấy " + msg + " " + i + "!", PublicVars.msgTitle, MsgBoxIcon.Warning); return false;
                }

                if (Convert.ToInt32(rtags[i.ToString()]) == -2)
                {
                    MsgBox.Show(msg + " " + i + " bị trùng!", PublicVars.msgTitle, MsgBoxIcon.Warning);
                    return false;
                }
                if (Convert.ToInt32(rtags[i.ToString()]) < start)
                {
                    MsgBox.Show(msg + " " + i + " sai thứ tự!", PublicVars.msgTitle, MsgBoxIcon.Warning);
                    return false;
                }
                start = Convert.ToInt32(rtags[i.ToString()]);
            }
            return true;
        }

        /// <summary>
        /// Inserts a one-point "`" before each field result whose preceding character is a newline,
        /// tab, carriage return, period or space. The same happens when the result starts the
        /// document, or when reading that character throws. Fields after any other character are
        /// skipped.
        /// </summary>
        private static void InsertTags(Document doc)
        {
            Range range;
            if (doc.Fields.Count == 0) return;
            foreach (Field field in doc.Fields)
            {
                range = field.Result.Characters.First;
                if (range.Start > 0)
                    try
                    {
                        range.SetRange(range.Start - 1, range.Start);
                        if (("\n\t\r" + ". ").IndexOf(range.Text) < 0)
                            continue;
                    }
                    catch (Exception)
                    {
                    }

                // A fresh range is needed because the one above was moved onto the preceding
                // character.
                range = field.Result.Characters.First;
                range.InsertBefore("`");
                range.SetRange(range.Start, range.Start + 1);
                range.Font.Size = 1;
            }
        }

        /// <summary>
        /// Deletes the character before each field result, but only when it is a "`" at font size
        /// 1, the mark that InsertTags writes. Other backticks stay.
        /// </summary>
        public static void RemoveTags(Document doc)
        {
            Range range;
            if (doc.Fields.Count == 0) return;
            foreach (Field field in doc.Fields)
            {
                range = field.Result.Characters.First;
                if (range.Start > 1)
                    try
                    {
                        range.SetRange(range.Start - 1, range.Start);
                        if (range.Text == "`" && range.Font.Size == 1)
                            range.Text = "";
                    }
                    catch (Exception)
                    {
                    }
            }
        }
    }
}
