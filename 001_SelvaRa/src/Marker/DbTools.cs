/*
 * Grades the answer strings of scanned papers and imports the data they are graded against.
 * LoadOption copies the current subject's settings from the Subject table into static fields, and
 * both DoMark and DoImport call it first, so scoring always uses the subject loaded most recently.
 * LoadDapan builds, for each made, parallel arrays of correct letters, points and deductions. Mark
 * picks one of these sets, or the best of them, for each vBaithi row, and the scores are written
 * back to baithi.diem. The import side reads an Excel sheet or a FoxPro table, checks it with the
 * Kt methods, and replaces the dethi, hoanvi or dapan rows of PublicVars.CurPaper.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;

namespace SelvaRa.Marker
{
    public class DbTools
    {
        /// <summary>
        /// Filter templates for DataTable.Select. Each column is converted to a string, so a
        /// numeric cell and a text cell holding the same digits both match the quoted value.
        /// </summary>
        public const string ktMamon = "Convert(mamon,'System.String')='{0}'";
        public const string ktDapan = "Convert(mamon,'System.String')='{0}' and Convert(cauhoi,'System.String')='{1}'";
        public const string ktMade = "Convert(mamon,'System.String')='{0}' and Convert(made,'System.String')='{1}'";
        /// <summary>
        /// The placeholders are not in positional order. {3} is the column name to test (the
        /// callers pass "cauhoi" or "cautron"), {1} is its value and {2} is the made.
        /// </summary>
        public const string ktCauhoi = "Convert(mamon,'System.String')='{0}' and Convert({3},'System.String')='{1}' and Convert(made,'System.String')='{2}'";
        /// <summary>
        /// From1/No1 and From2/No2 give the 1-based start and the length of two ranges inside the
        /// answer string, which CheckOption and DoMark score separately. All zeros turns that
        /// handling off.
        /// </summary>
        public static int From1 = 0, From2 = 0, No1 = 0, No2 = 0;
        public static int MarkOpt = 0;
        public static bool SkipSwapCheck = false;
        public static bool MarkWithStd = true;
        /// <summary>
        /// A percentage taken off the mark in DoMark, applied only when CheckOption returns a
        /// non-zero value.
        /// </summary>
        public static float Minus = 0.0F;        
        public static float MinPoint = 0.0F;
        public static float MaxPoint = 10.0F;
        /// <summary>
        /// Used as a divisor by DoMark. A mark is rounded to the nearest 1/RoundMode, so the
        /// default 2 gives half points. LoadOption forces values of zero or less back to 2.
        /// </summary>
        public static int RoundMode = 2;
        public static int nNoOfAnswers = 4;
        /// <summary>
        /// Set by ReadFromExcel when the user closes the sheet dialog without choosing. The Import
        /// methods and DoImport use it to tell a cancel apart from a failed read, since both return
        /// null.
        /// </summary>
        private static bool cancel = false;

        /// <summary>
        /// Dialog titles for DoImport, indexed by its type argument 0 to 3.
        /// </summary>
        private static string[] texts = { "Import Danh Sách Đề Thi", "Import Công Thức Hoán Vị", "Import Danh Đáp Án Đề Chuẩn", "Import Đáp Án (Từng Đề Riêng)" };

        /// <summary>
        /// Reads the Subject row of PublicVars.CurPaper. Each field has its own try, so a missing,
        /// null or wrongly typed column leaves that field at the value it already held, which may
        /// come from a previous subject or from the initializer.
        /// </summary>
        public static void LoadOption()
        {
            DataTable dt = DbConnect.Select("Select * From Subject Where SubjectNbr=?", new OleDbParameter[] { new OleDbParameter("SubjectNbr", PublicVars.CurPaper) });
            if (dt.Rows.Count > 0)
            {
                // The direct (int) unbox succeeds only when the column holds an Int32. Any other
                // numeric type throws and is ignored here, unlike the Convert calls below.
                try { From1 = (int)dt.Rows[0]["From1"]; }
                catch { }
                try { From2 = (int)dt.Rows[0]["From2"]; }
                catch { }
                try { No1 = (int)dt.Rows[0]["NoQuest1"]; }
                catch { }
                try { No2 = (int)dt.Rows[0]["NoQuest2"]; }
                catch { }
                try { MarkOpt = Convert.ToInt32(dt.Rows[0]["MarkOpt"]); }
                catch { }
                try { Minus = Convert.ToSingle(dt.Rows[0]["Minus"]); }
                catch { }
                // The sense is inverted: a stored "True" turns standard-answer marking off, so
                // LoadDapan reads answers stored per made.
                try { MarkWithStd = dt.Rows[0]["AnswerOption"].ToString() != "True"; }
                catch { }
                try { SkipSwapCheck = dt.Rows[0]["SkipSwap"].ToString() == "True"; }
                catch {}
                try { RoundMode = Convert.ToInt32(dt.Rows[0]["RoundMode"]); }
                catch {}
                try { nNoOfAnswers = Convert.ToInt32(dt.Rows[0]["NoOfAnswers"]); }
                catch { }
                try { MaxPoint = Convert.ToSingle(dt.Rows[0]["MaxPoint"]); }
                catch { }
                try { MinPoint = Convert.ToSingle(dt.Rows[0]["MinPoint"]); }
                catch { }

                // Keeps the divisor used in DoMark's rounding positive.
                if (RoundMode <= 0) RoundMode = 2;
            }
        }

        /// <summary>
        /// Replaces the dethi rows of the current subject with those in ____ExportDethi. When rows
        /// already exist, the interactive call asks the user first, and auto mode leaves them
        /// untouched and returns false. Returns true once the copy has run.
        /// </summary>
        public static bool SynSwapCode(bool auto)
        {
            DataTable dt = DbConnect.Select("Select top 1 made From dethi Where mamon=?", new OleDbParameter[] { new OleDbParameter("mamon", PublicVars.CurPaper) });
            if (dt.Rows.Count > 0 && !auto)
            {
                if (PmtSoft.Windows.Forms.MsgBox.Show("Môn thi đã có mã đề, thay thế?", PublicVars.msgTitle, PmtSoft.Windows.Forms.MsgBoxButton.YesNo, PmtSoft.Windows.Forms.MsgBoxIcon.Question) != DialogResult.Yes)
                    return false;
            } 
            if (dt.Rows.Count > 0 & auto) return false;

            // Existing rows are deleted before the insert so that a made is not duplicated.
            // LoadDapan(string) would throw on a duplicate key.
            DbConnect.ExecSql("Delete * From dethi Where mamon=?", new OleDbParameter[] { new OleDbParameter("mamon", PublicVars.CurPaper) });
            DbConnect.ExecSql("Insert Into dethi(mamon,made) Select mamon,made From ____ExportDethi Where mamon=?", new OleDbParameter[] { new OleDbParameter("mamon", PublicVars.CurPaper) });
            return true;
        }

        /// <summary>
        /// Same pattern as SynSwapCode, for the standard answers: the dapan rows whose made is
        /// empty or null. Per-made rows are neither deleted nor copied, and every copied row gets
        /// '' as its made.
        /// </summary>
        public static void SynStandard(bool auto)
        {
            DataTable dt = DbConnect.Select("Select top 1 cauhoi From dapan Where mamon=? And (made='' Or made is null)", new OleDbParameter[] { new OleDbParameter("mamon", PublicVars.CurPaper) });
            if (dt.Rows.Count > 0 && !auto)
            {
                if (PmtSoft.Windows.Forms.MsgBox.Show("Môn thi đã có đáp án chuẩn, thay thế?", PublicVars.msgTitle, PmtSoft.Windows.Forms.MsgBoxButton.YesNo, PmtSoft.Windows.Forms.MsgBoxIcon.Question) != DialogResult.Yes)
                    return;
            }
            if (dt.Rows.Count > 0 & auto) return;

            DbConnect.ExecSql("Delete * From dapan Where mamon=? And (made is null Or made='')", new OleDbParameter[] { new OleDbParameter("mamon", PublicVars.CurPaper) });
            DbConnect.ExecSql("Insert Into dapan(mamon,made,cauhoi,dapan) Select mamon,'' as made,cauhoi,dapan From ____ExportDapan Where mamon=?", new OleDbParameter[] { new OleDbParameter("mamon", PublicVars.CurPaper) });
        }

        /// <summary>
        /// Same pattern for hoanvi, copied from ____ExportHoanvi. It returns true only if the
        /// insert reports at least one affected row, so an empty export table yields false.
        /// </summary>
        public static bool SynSwap(bool auto)
        {
            DataTable dt = DbConnect.Select("Select top 1 cauhoi From hoanvi Where mamon=?", new OleDbParameter[] { new OleDbParameter("mamon", PublicVars.CurPaper) });
            if (dt.Rows.Count > 0 && !auto)
            {
                if (PmtSoft.Windows.Forms.MsgBox.Show("Môn thi đã có công thức trộn đề, thay thế?", PublicVars.msgTitle, PmtSoft.Windows.Forms.MsgBoxButton.YesNo, PmtSoft.Windows.Forms.MsgBoxIcon.Question) != DialogResult.Yes)
                    return false;
            } 
            if (dt.Rows.Count > 0 & auto) return false;

            DbConnect.ExecSql("Delete * From hoanvi Where mamon=?", new OleDbParameter[] { new OleDbParameter("mamon", PublicVars.CurPaper) });
            return DbConnect.ExecSql("Insert Into hoanvi(mamon,made,cauhoi,cautron,troncl1,troncl2,troncl3,troncl4,troncl5) Select mamon,made,cauhoi,cautron,troncl1,troncl2,troncl3,troncl4,troncl5 From ____ExportHoanvi Where mamon=?", new OleDbParameter[] { new OleDbParameter("mamon", PublicVars.CurPaper) }) > 0;
        }

        /// <summary>
        /// Classifies which of the two ranges an answer string fills. It returns 0 when no ranges
        /// are set or the string is blank, 2 when range 1 is empty (all '-' or cut off), 1 when
        /// only range 2 is empty, and 3 when both contain marks.
        /// </summary>
        public static int CheckOption(object traloi)
        {
            if (No1 == 0 && No2 == 0) return 0;
            else if (traloi == null || traloi.ToString().Trim() == "") return 0;

            string q1 = "";
            // Substring throws when the range runs past the end of the string. The catch leaves q1
            // empty, so that range counts as unanswered.
            try { q1 = traloi.ToString().Substring(From1 - 1, No1); }
            catch { }

            string q2 = "";
            try { q2 = traloi.ToString().Substring(From2 - 1, No2); }
            catch { }

            // Example: From1=5, No1=3 and traloi "ABCD---BAC..." give q1 = "---", which is empty
            // after removing '-', so the result is 2. When both ranges are blank, this line still
            // returns 2.
            if (q1.Replace("-", "") == "") return 2;
            if (q2.Replace("-", "") == "") return 1;
            return 3;
        }

        /// <summary>
        /// Returns a Hashtable with the keys "dapan", "diem" and "diemtru", each holding an array
        /// with one entry per result row in query order. DoMark reads position j of each array as
        /// the key for character j of the answer string.
        /// </summary>
        public static Hashtable LoadDapan(string mamon, string made)
        {
            string s = "";
            List<OleDbParameter> prms = new List<OleDbParameter>();
            prms.Add(new OleDbParameter("mamon", mamon));
            // Two plain modes. SkipSwapCheck reads the standard rows (made empty or null).
            // !MarkWithStd reads rows stored for this made. In both cases no permutation is
            // applied.
            if (SkipSwapCheck || !MarkWithStd)
            {
                s = "Select cauhoi,dapan,diem,diemtru From dapan Where mamon=?";
                if (SkipSwapCheck) s += " And (made='' Or made is null)";
                else
                {
                    s += " And made=?";
                    prms.Add(new OleDbParameter("made", made));
                }
                s += " Order by cauhoi";
            }
            else
            {
                // Standard mode. Each standard answer is carried through hoanvi to the position
                // and letter it has in this made. Example: cauhoi 3 with standard answer 'C' and a
                // hoanvi row with cautron 7 and troncl2='C' produce 'B' at cautron 7.
                s += "Select hv.cautron as cauhoi, da.diem, da.diemtru, ";
                s += "IIF(da.dapan=hv.troncl1,'A',IIF(da.dapan=hv.troncl2,'B',IIF(da.dapan=hv.troncl3,'C',";
                // 'Z' marks a standard answer that matches none of the troncl columns. No answer
                // character equals it, so it scores as wrong.
                s += "IIF(da.dapan=hv.troncl4,'D',IIF(da.dapan=hv.troncl5,'E','Z'))))) as dapan ";
                s += "From dapan as da inner join hoanvi as hv on da.mamon=hv.mamon And da.cauhoi=hv.cauhoi ";
                s += "Where da.mamon=? And hv.made=? And (da.made='' Or da.made is null) ";
                prms.Add(new OleDbParameter("made", made));
                // Ordering by cautron lines the arrays up with the answer string. Because
                // positions come from row order, a missing cautron shifts every later question
                // down by one.
                s += "Order by hv.cautron";
            }
            DataTable dt = DbConnect.Select(s, prms.ToArray());
            Hashtable h = new Hashtable();
            char[] cDapan = new Char[dt.Rows.Count];
            float[] cDiem = new float[dt.Rows.Count];
            float[] cDiemtru = new float[dt.Rows.Count];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                cDapan[i] = dt.Rows[i]["dapan"].ToString()[0];
                // A null or non-numeric diem or diemtru counts as 0 points.
                try { cDiem[i] = Convert.ToSingle(dt.Rows[i]["diem"]); }
                catch { cDiem[i] = 0.0F; }
                try { cDiemtru[i] = Convert.ToSingle(dt.Rows[i]["diemtru"]); }
                catch { cDiemtru[i] = 0.0F; }
            }
            h.Add("dapan", cDapan);
            h.Add("diem", cDiem);
            h.Add("diemtru", cDiemtru);
            return h;
        }

        /// <summary>
        /// This builds one key per exam code found in dethi, keyed by made. With SkipSwapCheck
        /// there is a single entry under the key "", which Mark and DoMarkOne use for every paper.
        /// </summary>
        private static Hashtable LoadDapan(string mamon)
        {
            Hashtable h = new Hashtable();
            if (SkipSwapCheck)
            {
                h.Add("", LoadDapan(mamon, ""));
            }
            else
            {
                // A made that appears twice in dethi makes Hashtable.Add throw, which aborts
                // loading for the whole subject.
                DataTable made = DbConnect.Select("Select made From dethi Where mamon=?", new OleDbParameter[] { new OleDbParameter("mamon", mamon) });
                foreach (DataRow dr in made.Rows)
                {
                        h.Add(dr["made"].ToString(), LoadDapan(mamon, dr["made"].ToString()));
                }
            }
            return h;
        }

        /// <summary>
        /// Overload taking objects, for Mark, which passes DataRow fields and a Hashtable value
        /// boxed as object.
        /// </summary>
        private static float DoMark(object mamon, object dapan, object traloi)
        {
            return DoMark(mamon.ToString(), (Hashtable)dapan, traloi.ToString());
        }

        /// <summary>
        /// Scores one answer string against one set of arrays from LoadDapan. Points for the two
        /// ranges are kept in q1 and q2 and merged by MarkOpt. The total is then reduced by Minus,
        /// rounded to 1/RoundMode and clamped to MinPoint..MaxPoint.
        /// </summary>
        private static float DoMark(string mamon, Hashtable dapan, string traloi)
        {
            char[] cDapan = (char[])dapan["dapan"];
            float[] cDiem = (float[])dapan["diem"];
            float[] cDiemtru = (float[])dapan["diemtru"];

            int iOpt = CheckOption(traloi);
            float mark = 0.0F;
            float q1 = 0.0F;
            float q2 = 0.0F;

            // The loop runs over the answer string, not the arrays. When the string is longer than
            // the arrays, the extra indexes throw and the empty catch skips them.
            for (int j = 0; j < traloi.Length; j++)
                try
                {
                    // A negative diem gives its absolute value whatever was answered, even '-'.
                    if (cDiem[j] < 0.0F)//cau diem chi
                    {
                        // Index j belongs to range 1 when From1-1 <= j < From1-1+No1. Example:
                        // From1=5, No1=3 covers j = 4, 5, 6, i.e. questions 5 to 7.
                        if (j >= From1 - 1 && j < From1 + No1 - 1)
                            q1 += Math.Abs(cDiem[j]);
                        else
                            if (j >= From2 - 1 && j < From2 + No2 - 1)
                                q2 += Math.Abs(cDiem[j]);
                            else
                                mark += Math.Abs(cDiem[j]);
                    }
                    else
                        if (cDapan[j] == traloi[j])
                        {
                            if (j >= From1 - 1 && j < From1 + No1 - 1)
                                q1 += cDiem[j];
                            else
                                if (j >= From2 - 1 && j < From2 + No2 - 1)
                                    q2 += cDiem[j];
                                else
                                    mark += cDiem[j];
                        }
                        else
                            if (traloi[j] != '-')
                            {
                                if (j >= From1 - 1 && j < From1 + No1 - 1)
                                    q1 -= cDiemtru[j];
                                else
                                    if (j >= From2 - 1 && j < From2 + No2 - 1)
                                        q2 -= cDiemtru[j];
                                    else
                                        mark -= cDiemtru[j];
                            }
                }
                catch { }

            // When CheckOption returns 0, q1 and q2 are not added.
            if (iOpt != 0)
            {
                switch (MarkOpt)
                {
                    case 1://chi nhiem y 1 duoc diem
                        // Case 1 adds the better range even when both ranges are answered.
                        mark += (q1 > q2 ? q1 : q2);
                        break;
                    case 2://khong co nhiem y 3 thi lay nhiem y dat diem cao hon
                        // Case 2: if both ranges are answered, neither range adds anything, but
                        // the rest of the mark is kept.
                        if (iOpt != 3) mark += (q1 > q2 ? q1 : q2);
                        break;
                    case 3://nham y 1 thi lay diem nhiem y 1, nguoc lai lay diem cao hon
                        if (iOpt == 3) mark += q1;
                        else
                            mark += (q1 > q2 ? q1 : q2);
                        break;
                    case 4://nham y 1 thi lay diem nhiem y 2, nguoc lai lay diem cao hon
                        if (iOpt == 3) mark += q2;
                        else
                            mark += (q1 > q2 ? q1 : q2);
                        break;
                    default://nham y 1 khong duoc diem, nguoc lai lay diem cao hon
                        // The default zeroes the whole mark, including the questions outside both
                        // ranges, when both ranges are answered.
                        if (iOpt == 3) mark = 0.0F; 
                        else
                            mark += (q1 > q2 ? q1 : q2);
                        break;
                }
                // Example: Minus = 10 and mark = 8 give 8 - 0.8 = 7.2.
                mark -= mark * Minus / 100.0F;
            }
            // Example with RoundMode 2: 7.3 * 2 = 14.6, which rounds to 15 and gives 7.5. A value
            // of 7.25 gives 14.5, which rounds away from zero to 15, also 7.5.
            mark = (float)Math.Round((double)(mark * RoundMode), MidpointRounding.AwayFromZero) / RoundMode;
            if (mark < MinPoint) mark = MinPoint;
            if (mark > MaxPoint) mark = MaxPoint;
            return mark;
        }

        /// <summary>
        /// With fitPP, grades the row against the set for its own made (or the "" set under
        /// SkipSwapCheck). Otherwise grades it against every set and keeps the highest mark. The
        /// result is never below 0, because mk starts at 0.
        /// </summary>
        private static float Mark(Hashtable dapan, DataRow bt, bool fitPP)
        {
            object odp = null;
            float mk = 0.0F;
            int dem = 0;
            // Values are copied out once so that the loop can index them by dem.
            object[] oValues = new object[dapan.Count];
            dapan.Values.CopyTo(oValues, 0);
            do
            {
                try
                {
                    // An unknown made returns null from the Hashtable indexer. An empty table
                    // makes oValues[0] throw. Both cases leave odp null.
                    if (fitPP) odp = dapan[SkipSwapCheck ? "" : bt["made"].ToString()];
                    else odp = oValues[dem];
                }
                catch { }

                // In a do-while, continue jumps to the loop condition. With fitPP that condition
                // is false, so a row with no matching set ends up with 0. Without fitPP the loop
                // moves to the next set.
                if (odp == null) continue;
                mk = Math.Max(mk, DoMark(bt["mamon"], odp, bt["traloi"]));
                // Under SkipSwapCheck there is only the "" set, so one pass is enough.
                if (fitPP || SkipSwapCheck) break;
            } while (!fitPP && (++dem) < dapan.Count);
            return mk;
        }

        /// <summary>
        /// Loads the answer sets once and grades rows in memory. A remark grades only rows where
        /// xoa=1 or the answer string differs from traloi0. Other rows keep their stored diem.
        /// </summary>
        private static void DoMark(ref DataTable bailam, bool remark, bool fitPP)
        {
            Hashtable dapan = LoadDapan(PublicVars.CurPaper);

            float d;
            if (!remark) foreach (DataRow r in bailam.Rows)
                {
                    d = Mark(dapan, r, fitPP);
                    try
                    {
                        // diem is assigned only when the value changes, so GetChanges and the
                        // adapter update see only rows whose mark actually moved. A null or
                        // unconvertible old diem throws, and the catch writes the new mark.
                        if (Convert.ToSingle(r["diem"]) != d) r["diem"] = d;
                    }
                    catch
                    {
                        r["diem"] = d;
                    }
                }
            else
            {
                DataRow[] drs = bailam.Select("xoa=1 Or traloi0<>traloi");
                foreach (DataRow r in drs)
                {
                    d = Mark(dapan, r, fitPP);
                    try
                    {
                        if (Convert.ToSingle(r["diem"]) != d) r["diem"] = d;
                    }
                    catch
                    {
                        r["diem"] = d;
                    }
                }
            }
        }

        /// <summary>
        /// Grades a single answer string outside any table. It returns 0 when no answer set exists
        /// for the made. It reloads every answer set of the subject on each call.
        /// </summary>
        public static double DoMarkOne(string mamon, string made, string traloi)
        {
            Hashtable dapan = LoadDapan(mamon);
            object hashDapan = null;
            float mark = 0.0F;
            try { hashDapan = dapan[SkipSwapCheck ? "" : made]; }
            catch { }
            if (hashDapan == null) mark = 0.0F;
            else mark = DoMark(mamon, hashDapan, traloi);
            return mark;
        }

        /// <summary>
        /// ReMark and DoMark(string, bool) both delegate to DoMark(mamon, remark, fitPP), differing
        /// only in the remark flag.
        /// </summary>
        public static int ReMark(string mamon, bool fitPP)
        {
            return DoMark(mamon, true, fitPP);
        }

        public static int DoMark(string mamon, bool fitPP)
        {
            return DoMark(mamon, false, fitPP);
        }

        /// <summary>
        /// Full grading run. It loads the options, checks that the ranges fit within NumOfQuests,
        /// selects the vBaithi rows, grades them and writes the changed diem values back to baithi.
        /// Returns the count of changed rows, -1 when the subject settings are inconsistent, or 0
        /// when the user closes the question-count dialog.
        /// </summary>
        private static int DoMark(string mamon, bool remark, bool fitPP)
        {
            LoadOption();

            if (No1 != 0 || No2 != 0)
            {
                // Example: From1 = 38 with No1 = 5 ends at question 42, which fails when
                // NumOfQuests is 40.
                if (From1 + No1 - 1 > PublicVars.NumOfQuests)
                {
                    Program.StopWait();
                    PmtSoft.Windows.Forms.MsgBox.Show("Nhiệm ý 1 không đúng, vào 'Môn thi/Xem-Sửa môn thi' để sửa lại!");
                    return -1;
                }
                if (From2 + No2 - 1 > PublicVars.NumOfQuests)
                {
                    Program.StopWait();
                    PmtSoft.Windows.Forms.MsgBox.Show("Nhiệm ý 2 không đúng, vào 'Môn thi/Xem-Sửa môn thi' để sửa lại!");
                    return -1;
                }
            }
            if (PublicVars.NumOfQuests == 0)
            {
                Program.StopWait();
                PmtSoft.Windows.Forms.MsgBox.Show("Nhập số câu hỏi cho môn thi!");
                SelvaRa.Lists.StdPaper sp = new SelvaRa.Lists.StdPaper();
                sp.SubjectID = PublicVars.CurPaperID;
                // A dialog result other than Yes ends the run here.
                if (sp.ShowDialog() != DialogResult.Yes) return 0;
                Program.StartWait();
            }

            string s = Config.RandString();

            // When neither IsValid nor UseSD is set, the query below adds "top 20", so only the
            // first 20 rows by mautin are selected and graded.
            if (!Scanner.PubVars.IsValid && !Scanner.PubVars.UseSD)
            {
                Program.StopWait();
                PmtSoft.Windows.Forms.MsgBox.Show("Phần mềm chưa đăng ký, chỉ chấm được 20 bài thi.", PublicVars.msgTitle);
                Program.StartWait();
            }
            DataTable bailam = DbConnect.Select("Select " + ((Scanner.PubVars.IsValid || Scanner.PubVars.UseSD) ? "" : " top 20 ") + "mamon,mautin,made,traloi,diem,xoa,traloi0 From vBaithi Where mamon=? And xoa>=0 Order by mautin", new OleDbParameter[] { new OleDbParameter("mamon", mamon) });
            int n = 0;
            // The length of the first non-empty answer string stands for every row in the check
            // below.
            foreach (DataRow r in bailam.Rows)
            {
                if (!String.IsNullOrEmpty(r["traloi"].ToString()) && r["traloi"].ToString().Length > 0)
                {
                    n = r["traloi"].ToString().Length;
                    break;
                }
            }
            if (bailam.Rows.Count > 0)
            {
                // Aborts when answer strings are shorter than the subject's question count. Longer
                // strings are accepted, and DoMark skips the extra characters.
                if (n < PublicVars.NumOfQuests)
                {
                    Program.StopWait();
                    PmtSoft.Windows.Forms.MsgBox.Show("Số câu bài làm thấp hơn số câu trong định nghĩa môn thi.\nVào 'Môn thi/Xem-Sửa môn thi' để sửa lại!");
                    return -1;
                }
            }
            DoMark(ref bailam, remark, fitPP);
            int c = 0;
            // Counted before Update, because the adapter accepts the changes as it writes them,
            // after which GetChanges no longer returns these rows. It returns null when nothing
            // changed, and the catch keeps c at 0.
            try { c = bailam.GetChanges().Rows.Count; }
            catch { }

            OleDbDataAdapter da = new OleDbDataAdapter();
            da.TableMappings.Add("baithi", bailam.TableName);
            da.TableMappings[0].ColumnMappings.AddRange(new System.Data.Common.DataColumnMapping[] { 
                        new System.Data.Common.DataColumnMapping("mamon", "mamon"),
                        new System.Data.Common.DataColumnMapping("mautin", "mautin"),
                        new System.Data.Common.DataColumnMapping("diem", "diem")});
            // The positional ? markers take their parameters in the order they are added. diem and
            // mautin are read from each modified row, while mamon is a fixed value,
            // PublicVars.CurPaper.
            da.UpdateCommand = new OleDbCommand("Update baithi set diem=? Where mamon=? And mautin=?", DbConnect.Connection);
            da.UpdateCommand.Parameters.AddRange(new OleDbParameter[] { 
                new OleDbParameter("diem",OleDbType.Double, 8, "diem"), 
                new OleDbParameter("mamon",PublicVars.CurPaper), 
                new OleDbParameter("mautin",OleDbType.Integer, 4, "mautin")});
            da.Update(bailam);

            Program.StopWait();
            return c;
        }

        /// <summary>
        /// Reads the first worksheet through Excel automation into a table with hoanvi's columns.
        /// Cells are mapped by position, not by header name.
        /// </summary>
        public static DataTable ReadExcel(string file)
        {
            Microsoft.Office.Interop.Excel.ApplicationClass ex = null;
            // "Where false" returns no rows, only the hoanvi column layout to fill.
            DataTable dt = DbConnect.Select("Select mamon,made,cauhoi,cautron,troncl1,troncl2,troncl3,troncl4,troncl5 From hoanvi Where false");
            try
            {
                ex = new Microsoft.Office.Interop.Excel.ApplicationClass();
                ex.Visible = false;

                Microsoft.Office.Interop.Excel.Workbook wb = ex.Workbooks.Open(file, false, true, null, null, null, null, null, null, null, null, null, null, null, null);
                Microsoft.Office.Interop.Excel.Worksheet ws = (Microsoft.Office.Interop.Excel.Worksheet)wb.Worksheets[1];

                int col = 0;
                // The count of header cells up to the first empty one in row 1 sets how many
                // columns are copied from each data row.
                for (; (col < ws.Columns.Count); col++)
                {
                    if (Convert.ToString(((Microsoft.Office.Interop.Excel.Range)ws.Cells[1, col + 1]).Value2) == "")
                        break;
                }
                int heal = col;
                int row;
                row = 1;
                bool done = false;
                while (!done)
                {
                    // Reading stops at the first data row whose column A cell is empty.
                    if (Convert.ToString(((Microsoft.Office.Interop.Excel.Range)ws.Cells[row + 1, 1]).Value2) == "")
                        break;
                    DataRow dr = dt.NewRow();

                    for (col = 0; col < heal; col++)
                    {
                        dr[col] = ((Microsoft.Office.Interop.Excel.Range)ws.Cells[row + 1, col + 1]).Value2;
                    }
                    // Columns that the sheet does not supply are filled with "E".
                    for (col = heal; (col < dt.Columns.Count); col++)
                        dr[col] = "E";
                    dt.Rows.Add(dr);
                    row++;
                }
            }
            catch { }
            finally
            {
                // Closing the workbooks and quitting runs in finally, so the hidden Excel instance
                // is shut down even after an error.
                if (ex != null)
                {
                    ex.Workbooks.Close();
                    ex.Quit();
                }
            }
            return dt;
        }

        private static string AnsConvert(object a)
        {
            if (String.IsNullOrEmpty(a.ToString())) return "";
            return a.ToString();
        }
        /// <summary>
        /// Builds the five troncl parameters for the hoanvi insert. A column missing from the
        /// source row makes the indexer throw, and that position gets "Z".
        /// </summary>
        private static OleDbParameter[] GetAnswers(DataRow dr)
        {
            OleDbParameter[] r = new OleDbParameter[5];
            for (int i = 1; i <= 5; i++)
            {
                try
                {
                    r[i - 1] = new OleDbParameter("troncl" + i.ToString(), AnsConvert(dr["troncl" + i.ToString()]));
                }
                catch
                {
                    r[i - 1] = new OleDbParameter("troncl" + i.ToString(), "Z");
                }
            }
            return r;
        }

        private static bool KtColumn(DataTable src, string col)
        {
            if (src.Columns.IndexOf(col) < 0)
            {
                PmtSoft.Windows.Forms.MsgBox.Show("Không tìm thấy cột " + col + ".", PublicVars.msgTitle);
                return false;
            }
            return true;
        }

        /// <summary>
        /// For each question of one made, checks that a row exists for it both as cauhoi and as
        /// cautron. In the cautron row, troncl1..socl must each be a single letter a-e and must
        /// together form a permutation of the first socl letters.
        /// </summary>
        private static bool KtHoanvi1de(DataTable scr, string made, int socl)
        {
            DataRow[] rows;
            string abc = "abcde";
            string[] d1de = new string[socl];
            for (int cauhoi = 1; cauhoi <= PublicVars.NumOfQuests; cauhoi++)
            {
                rows = scr.Select(string.Format(ktCauhoi, PublicVars.CurPaper, cauhoi, made, "cauhoi"));
                if (rows.Length == 0)
                {
                    PmtSoft.Windows.Forms.MsgBox.Show("Đề " + made + ". Không tìm thấy câu hỏi " + (cauhoi).ToString(), PublicVars.msgTitle);
                    return false;
                }
                rows = scr.Select(string.Format(ktCauhoi, PublicVars.CurPaper, cauhoi, made, "cautron"));
                if (rows.Length == 0)
                {
                    PmtSoft.Windows.Forms.MsgBox.Show("Đề " + made + ". Không tìm thấy câu trộn " + (cauhoi).ToString(), PublicVars.msgTitle);
                    return false;
                }
                for (int socaul = 1; socaul <= socl; socaul++)
                {
                    // IndexOf returns 0 for an empty string, so the length test is what rejects
                    // empty cells.
                    if (abc.IndexOf(rows[0]["troncl" + socaul.ToString()].ToString().ToLower()) < 0 || rows[0]["troncl" + socaul.ToString()].ToString().Length != 1)
                    {
                        PmtSoft.Windows.Forms.MsgBox.Show("Đề " + made + ". Hoán vị câu trộn " + (cauhoi).ToString() + " không đúng.", PublicVars.msgTitle);
                        return false;
                    }
                    d1de[socaul - 1] = rows[0]["troncl" + socaul.ToString()].ToString().ToLower();
                }
                // After sorting, a valid permutation reads a, b, c, ... Example with socl=4:
                // D,A,C,B sorts to a,b,c,d and passes. A,A,C,D sorts to a,a,c,d and fails at index
                // 1, reporting B as missing.
                Array.Sort(d1de);
                for (int socaul = 0; socaul < socl; socaul++)
                {
                    if (abc[socaul] != d1de[socaul][0])
                    {
                        PmtSoft.Windows.Forms.MsgBox.Show("Đề " + made + ". Hoán vị câu trộn " + (cauhoi).ToString() + " thiếu lựa chọn " + abc[socaul].ToString().ToUpper() + ".", PublicVars.msgTitle);
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Checks the hoanvi import. All required columns must be present, including
        /// troncl1..nNoOfAnswers. The subject must already have dethi rows, and every made must
        /// have exactly NumOfQuests rows before its permutations are checked.
        /// </summary>
        private static bool KtHoanvi(DataTable scr)
        {
            if (!KtColumn(scr, "mamon")) return false;
            if (!KtColumn(scr, "made")) return false;
            if (!KtColumn(scr, "cauhoi")) return false;
            if (!KtColumn(scr, "cautron")) return false;
            for (int i = 1; i <= nNoOfAnswers; i++)
            {
                if (!KtColumn(scr, "troncl" + i.ToString())) return false;
            }
            DataTable made = DbConnect.Select("Select * From Dethi Where mamon=?", new OleDbParameter[] { new OleDbParameter("mamon", PublicVars.CurPaper) });
            if (made.Rows.Count == 0)
            {
                PmtSoft.Windows.Forms.MsgBox.Show("Chưa nhập mã đề.", PublicVars.msgTitle);
                return false;
            }
            else
            {
                DataRow[] rows;
                foreach (DataRow dr in made.Rows)
                {
                    rows = scr.Select(string.Format(ktMade, PublicVars.CurPaper, dr["made"]));
                    if (rows.Length != PublicVars.NumOfQuests)
                    {
                        PmtSoft.Windows.Forms.MsgBox.Show("Mã đề " + dr["made"].ToString() + " không đúng số câu hỏi.\nSố câu trong đề thi (nhập): " + PublicVars.NumOfQuests.ToString() + "\nSố câu trong import: " + rows.Length.ToString(), PublicVars.msgTitle);
                        return false;
                    }
                    if (!KtHoanvi1de(scr, dr["made"].ToString(), nNoOfAnswers)) return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Replaces the subject's hoanvi rows with the validated source rows. The return value is
        /// the count of rows sent to the insert, not a count of confirmed inserts.
        /// </summary>
        public static int ImportHoanvi(DataTable src)
        {
            // cancel comes from the last ReadFromExcel call. A cancelled read returns 0 without a
            // message.
            if (src == null && !cancel)
            {
                PmtSoft.Windows.Forms.MsgBox.Show("Chọn trang import không đúng!\nImport được 0 dòng.");
                return 0;
            }
            else if (cancel) return 0;
            if (!KtHoanvi(src)) return 0;
            // The old rows are deleted only after validation has passed, so a rejected file leaves
            // the existing data in place.
            DbConnect.ExecSql("Delete From hoanvi where mamon=?", new OleDbParameter[] { new OleDbParameter("mamon", PublicVars.CurPaper) });

            DataRow[] rows = src.Select(string.Format(ktMamon, PublicVars.CurPaper));
            foreach (DataRow r in rows)
            {
                OleDbParameter[] ans = GetAnswers(r);
                DbConnect.ExecSql("Insert into hoanvi (mamon,made,cauhoi,cautron,troncl1,troncl2,troncl3,troncl4,troncl5) values (?,?,?,?,?,?,?,?,?)",
                    new OleDbParameter[] {
                        new OleDbParameter("mamon", r["mamon"].ToString()),
                        new OleDbParameter("made", r["made"].ToString()),
                        new OleDbParameter("cauhoi", r["cauhoi"]),
                        new OleDbParameter("cautron", r["cautron"]),
                        ans[0], ans[1], ans[2], ans[3], ans[4] });
            }
            return rows.Length;
        }

        private static bool KtDethi(DataTable scr)
        {
            if (!KtColumn(scr, "mamon")) return false;
            if (!KtColumn(scr, "made")) return false;
            return true;
        }

        /// <summary>
        /// Replaces the subject's dethi rows. Only rows whose insert did not throw are counted.
        /// </summary>
        public static int ImportDethi(DataTable src)
        {
            if (src == null && !cancel)
            {
                PmtSoft.Windows.Forms.MsgBox.Show("Chọn trang import không đúng!\nImport được 0 dòng.");
                return 0;
            }
            else if (cancel) return 0;
            if (!KtDethi(src)) return 0;
            DbConnect.ExecSql("Delete * From dethi where mamon=?", new OleDbParameter[] { new OleDbParameter("mamon", PublicVars.CurPaper) });

            DataRow[] rows = src.Select(string.Format(ktMamon, PublicVars.CurPaper));
            int n = 0;
            foreach (DataRow r in rows)
            {
                try
                {
                    DbConnect.ExecSql("Insert into dethi (mamon,made) values (?,?)",
                        new OleDbParameter[] { new OleDbParameter("mamon", r["mamon"].ToString()), new OleDbParameter("made", r["made"].ToString()) });
                    n++;
                }
                catch { }
            }

            return n;
        }

        /// <summary>
        /// Checks a standard-answer import. There must be exactly NumOfQuests rows for the subject,
        /// each cauhoi from 1 to that count must be present, every dapan must be one letter A-E in
        /// either case, and diem, when that column exists, must convert to a number.
        /// </summary>
        private static bool KtDapan(DataTable scr)
        {
            if (!KtColumn(scr, "mamon")) return false;
            if (!KtColumn(scr, "cauhoi")) return false;
            if (!KtColumn(scr, "dapan")) return false;

            DataRow[] rows = scr.Select(string.Format(ktMamon, PublicVars.CurPaper));
            int socauhoi = rows.Length;
            if (socauhoi != PublicVars.NumOfQuests)
            {
                PmtSoft.Windows.Forms.MsgBox.Show("Không đúng số câu hỏi.\nSố câu trong đề thi (nhập):" + PublicVars.NumOfQuests.ToString() + "\nSố câu trong import:" + socauhoi.ToString(), PublicVars.msgTitle);
                return false;
            }
            bool scot = scr.Columns.IndexOf("diem") >= 0;
            double db = 0;
            for (int cauhoi = 1; cauhoi <= socauhoi; cauhoi++)
            {
                rows = scr.Select(string.Format(ktDapan, PublicVars.CurPaper, cauhoi));
                if (rows.Length == 0)
                {
                    PmtSoft.Windows.Forms.MsgBox.Show("Không tìm thấy câu hỏi " + cauhoi.ToString(), PublicVars.msgTitle);
                    return false;
                }
                if ("abcde".IndexOf(rows[0]["dapan"].ToString().ToLower()) < 0 || rows[0]["dapan"].ToString().Length != 1)
                {
                    PmtSoft.Windows.Forms.MsgBox.Show("Đáp án câu hỏi " + cauhoi.ToString() + " không đúng (nhập ABCDE).", PublicVars.msgTitle);
                    return false;
                }
                if (scot)
                {
                    try
                    {
                        db = Convert.ToDouble(rows[0]["diem"]);
                    }
                    catch
                    {
                        PmtSoft.Windows.Forms.MsgBox.Show("Điểm cho câu hỏi " + cauhoi.ToString() + " không đúng.", PublicVars.msgTitle);
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Writes the standard answers, with an empty made. Per-made dapan rows are kept. A missing
        /// or non-numeric diem or diemtru is stored as 0.
        /// </summary>
        public static int ImportDapan(DataTable src)
        {
            if (src == null && !cancel)
            {
                PmtSoft.Windows.Forms.MsgBox.Show("Chọn trang import không đúng!\nImport được 0 dòng.");
                return 0;
            }
            else if (cancel) return 0;
            if (!KtDapan(src)) return 0;
            float diem = 0.0F;
            float diemtru = 0.0F;
            DbConnect.ExecSql("Delete * From dapan Where mamon=? And (made is null Or made='')", new OleDbParameter[] { new OleDbParameter("mamon", PublicVars.CurPaper) });
            DataRow[] rows = src.Select("Convert(mamon,'System.String')='" + PublicVars.CurPaper + "'" );
            int n = 0;
            foreach (DataRow r in rows)
            {
                diem = diemtru = 0.0F;
                try { diem = Convert.ToSingle(r["diem"]); }
                catch { }
                try { diemtru = Convert.ToSingle(r["diemtru"]); }
                catch { }
                try
                {
                    DbConnect.ExecSql("Insert Into dapan(mamon,made,cauhoi,dapan,diem,diemtru) Values(?,'',?,?,?,?)",
                            new OleDbParameter[] {
                                new OleDbParameter("mamon", PublicVars.CurPaper),
                                new OleDbParameter("cauhoi", r["cauhoi"]),
                                new OleDbParameter("dapan", r["dapan"].ToString()),
                                new OleDbParameter("diem", diem),
                                new OleDbParameter("diemtru", diemtru) });
                    n++;
                }
                catch { }
            }
            return n;
        }

        /// <summary>
        /// Same checks as KtDapan, for one made, keyed by cautron. Null diem and diemtru cells are
        /// allowed, but non-null ones must convert to a number.
        /// </summary>
        private static bool KtDapan1de(DataTable scr, string made)
        {
            DataRow[] rows;
            bool scot = scr.Columns.IndexOf("diem") >= 0;
            bool sctru = scr.Columns.IndexOf("diemtru") >= 0;
            double db;
            for (int ch = 1; ch <= PublicVars.NumOfQuests; ch++)
            {
                rows = scr.Select("Convert(cautron,'System.String')='" + ch + "' And Convert(made,'System.String')='" + made + "'");
                if (rows.Length == 0)
                {
                    PmtSoft.Windows.Forms.MsgBox.Show("Đề " + made + ". Không tìm thấy câu trộn " + ch, PublicVars.msgTitle);
                    return false;
                }
                if ("abcde".IndexOf(rows[0]["dapan"].ToString().ToLower()) < 0 || rows[0]["dapan"].ToString().Length != 1)
                {
                    PmtSoft.Windows.Forms.MsgBox.Show("Đề " + made + ". Đáp án câu trộn " + ch.ToString() + " không đúng.", PublicVars.msgTitle);
                    return false;
                }
                if (scot)
                {
                    try
                    {
                        if (rows[0]["diem"] != DBNull.Value) db = Convert.ToDouble(rows[0]["diem"]);
                    }
                    catch
                    {
                        PmtSoft.Windows.Forms.MsgBox.Show("Đề " + made + ". Điểm ở câu hỏi " + ch.ToString() + " không đúng.", PublicVars.msgTitle);
                        return false;
                    }
                }
                if (sctru)
                {
                    try
                    {
                        if (rows[0]["diemtru"] != DBNull.Value) db = Convert.ToDouble(rows[0]["diemtru"]);
                    }
                    catch
                    {
                        PmtSoft.Windows.Forms.MsgBox.Show("Đề " + made + ". Điểm trừ ở câu hỏi " + ch.ToString() + " không đúng.", PublicVars.msgTitle);
                        return false;
                    }
                }
            }

            return true;
        }

        private static bool KtDapanAll(DataTable scr)
        {
            if (!KtColumn(scr, "mamon")) return false;
            if (!KtColumn(scr, "made")) return false;
            if (!KtColumn(scr, "cautron")) return false;
            if (!KtColumn(scr, "dapan")) return false;
            // diem is required only when the source has more than the four base columns.
            if (scr.Columns.Count > 4)
            {
                if (!KtColumn(scr, "diem")) return false;
            }

            DataTable made = DbConnect.Select("Select * From Dethi Where mamon=?", new OleDbParameter[] { new OleDbParameter("mamon", PublicVars.CurPaper) });
            if (made.Rows.Count == 0)
            {
                PmtSoft.Windows.Forms.MsgBox.Show("Chưa nhập mã đề.", PublicVars.msgTitle);
                return false;
            }
            else
            {
                DataRow[] rows;
                foreach (DataRow dr in made.Rows)
                {
                    rows = scr.Select(string.Format(ktMade, PublicVars.CurPaper, dr["made"]));
                    if (rows.Length != PublicVars.NumOfQuests)
                    {
                        PmtSoft.Windows.Forms.MsgBox.Show("Mã đề " + dr["made"].ToString() + " không đúng số câu hỏi.\nSố câu trong đề thi (nhập): " + PublicVars.NumOfQuests.ToString() + "\nSố câu trong import: " + rows.Length.ToString(), PublicVars.msgTitle);
                        return false;
                    }
                    if (!KtDapan1de(scr, dr["made"].ToString())) return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Replaces only the per-made dapan rows, keeping the standard ones. The value of cautron
        /// is stored in the cauhoi column, so these rows are already in each made's own question
        /// order.
        /// </summary>
        public static int ImportDapanAll(DataTable src)
        {
            if (!KtDapanAll(src)) return 0;
            float diem = 0.0F;
            float diemtru = 0.0F;
            DataRow[] rows = src.Select("Convert(mamon,'System.String')='" + PublicVars.CurPaper + "'");
            DbConnect.ExecSql("Delete * From dapan Where mamon=? And made is not null And made<>''", new OleDbParameter[] { new OleDbParameter("mamon", PublicVars.CurPaper) });
            int n = 0;
            foreach (DataRow r in rows)
            {
                diem = 0.0F;
                diemtru = 0.0F;
                // TryParse leaves 0 on failure. The try covers a missing column, which makes the
                // indexer throw.
                try { Single.TryParse(r["diem"].ToString(), out diem); }
                catch { }
                try { Single.TryParse(r["diemtru"].ToString(), out diemtru); }
                catch { }
                try
                {
                    DbConnect.ExecSql("Insert Into dapan(mamon,made,cauhoi,dapan,diem,diemtru) Values(?,?,?,?,?,?)",
                            new OleDbParameter[] {
                                new OleDbParameter("mamon", PublicVars.CurPaper),
                                new OleDbParameter("made", r["made"].ToString()),
                                new OleDbParameter("cauhoi", r["cautron"]),
                                new OleDbParameter("dapan", r["dapan"].ToString()),
                                new OleDbParameter("diem", diem),
                                new OleDbParameter("diemtru", diemtru) });
                    n++;
                }
                catch { }
            }
            return n;
        }

        public static DataTable ReadFromExcel(string path)
        {
            return ReadFromExcel(path, "");
        }

        /// <summary>
        /// Opens the Excel file through Jet with HDR=Yes, so row 1 supplies the column names. The
        /// user picks a sheet, and where is appended to the query. A closed dialog sets cancel and
        /// returns null. An exception returns null with cancel left false.
        /// </summary>
        public static DataTable ReadFromExcel(string path, string where)
        {
            cancel = false;
            try
            {
                OleDbConnection cnn = new OleDbConnection();

                cnn.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + path + ";Extended Properties=\"Excel 8.0;HDR=Yes;\"";

                SheetSelect frm = new SheetSelect();
                frm.cnn = cnn;
                if (frm.ShowDialog() == DialogResult.Yes)
                {
                    return DbConnect.Select("Select * From [" + frm.cboSheets.Text.Trim() + "] " + where, cnn);
                }
                cancel = true;
            }
            catch { return null; }
            return null;
        }

        public static DataTable ReadFromFox(string path)
        {
            return ReadFromFox(path, "");
        }

        /// <summary>
        /// The folder becomes the data source and the file name without its last four characters
        /// becomes the table name, e.g. "ANS.dbf" gives the table ANS.
        /// </summary>
        public static DataTable ReadFromFox(string path, string where)
        {
            try
            {
                System.IO.FileInfo fi = new System.IO.FileInfo(path);
                string cnnString = "Provider=vfpoledb.1;Data Source=" + fi.Directory.FullName + ";Collating Sequence=general;";
                string tableName = fi.Name;
                tableName = tableName.Substring(0, tableName.Length - 4);
                OleDbConnection cnn = new OleDbConnection(cnnString);
                return DbConnect.Select("Select * From [" + tableName + "] " + where, cnn);
            }
            catch { }
            return null;
        }

        /// <summary>
        /// Runs one import. type 0 selects dethi, 1 hoanvi, 2 standard dapan, and any other value
        /// per-made dapan. It shows the expected columns, lets the user pick a file, reads it
        /// filtered to the current subject, and reports the count of rows imported.
        /// </summary>
        public static bool DoImport(int type)
        {
            LoadOption();
            switch (type)
            {
                case 0:
                    PmtSoft.Windows.Forms.MsgBox.Show("Chọn file có cấu trúc: 'mamon,made'.", PublicVars.msgTitle);
                    break;
                case 1:
                    PmtSoft.Windows.Forms.MsgBox.Show("Chọn file có cấu trúc: 'mamon,made,cauhoi,cautron,troncl1,troncl2,troncl3,troncl4,,troncl5'.", PublicVars.msgTitle);
                    break;
                case 2:
                    PmtSoft.Windows.Forms.MsgBox.Show("Chọn file có cấu trúc: 'mamon,cauhoi,dapan,diem'.", PublicVars.msgTitle);
                    break;
                default:
                    PmtSoft.Windows.Forms.MsgBox.Show("Chọn file có cấu trúc: 'mamon,made,cautron,dapan,diem'.", PublicVars.msgTitle);
                    break;
            }
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Excel File|*.xls|Foxpro File|*.dbf";
            dlg.Title = texts[type];
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                DataTable src;
                System.IO.FileInfo fi = new System.IO.FileInfo(dlg.FileName);
                // Single quotes are doubled because the subject value is placed inside a quoted
                // literal in the where clause.
                string paper = ("" + PublicVars.CurPaper).Replace("'", "''");
                // Only the last three characters of the path are tested. Anything not ending in
                // "xls" is read as a FoxPro table.
                if (dlg.FileName.Substring(dlg.FileName.Length - 3).ToLower() == "xls")
                    src = ReadFromExcel(dlg.FileName, "Where CSTR(mamon)='" + paper + "'");
                else
                    src = ReadFromFox(dlg.FileName, "Where mamon='" + paper + "'");
                
                // The checks run in this order because a cancelled Excel read also returns null,
                // and it must end quietly before the null case shows its error message.
                if (cancel) 
                {
                    Program.StopWait();
                    return false;
                }
                if (src == null)
                {
                    Program.StopWait();
                    PmtSoft.Windows.Forms.MsgBox.Show("Chọn trang import không đúng!\nImport được 0 dòng.");
                    return false;
                }
                if (src.Rows.Count == 0)
                {
                    Program.StopWait();
                    PmtSoft.Windows.Forms.MsgBox.Show("File import không có dòng dữ liệu nào.");
                    return false;
                }
                int n = 0;
                try
                {
                    switch (type)
                    {
                        case 0:
                            n = ImportDethi(src);
                            break;
                        case 1:
                            n = ImportHoanvi(src);
                            break;
                        case 2:
                            n = ImportDapan(src);
                            break;
                        default:
                            n = ImportDapanAll(src);
                            break;
                    }
                }
                catch (Exception ex)
                {
                    Program.StopWait();
                    throw ex;
                }
                Program.StopWait();
                PmtSoft.Windows.Forms.MsgBox.Show("Đã import thành công: " + n.ToString() + " dòng.", PublicVars.msgTitle);
                Program.StopWait();
                return true;
            }
            return false;
        }
    }
}
