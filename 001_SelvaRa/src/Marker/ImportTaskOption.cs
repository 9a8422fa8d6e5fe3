/*
 * Edits the column layout used to cut fields out of each line of a recognition result file, kept
 * per paper in the pf* and pn* columns of Subject. Load fills a start spinner and a width spinner
 * for each of the four fields, from the stored layout when pfsbd is positive and otherwise from
 * fixed defaults. OK checks that the candidate number and answers are placed, writes all eight
 * numbers and closes with DialogResult.Yes.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace SelvaRa.Marker
{
    /// <summary>
    /// Where TaskList's import finds the fields in a line of a recognition result file
    /// (Subject.pf* first column, counted from 1, and pn* width). A paper without them is offered
    /// the layout the scanner writes: candidate number at 43 (6), code at 50 (3), answers at 53
    /// (one per question), image name at 12 (30).
    /// </summary>
    public class ImportTaskOption : FormBase
    {
        /// <summary>
        /// Index i is the same field in fields, texts, nFrom and nLen. The names in fields complete
        /// the Subject column names pf… and pn….
        /// </summary>
        private static readonly string[] fields = { "sbd", "made", "traloi", "image" };
        private static readonly string[] texts = { "Số báo danh", "Mã đề", "Trả lời", "Tên file ảnh" };
        private NumericUpDown[] nFrom = new NumericUpDown[4];
        private NumericUpDown[] nLen = new NumericUpDown[4];

        public ImportTaskOption()
        {
            ClientSize = new Size(340, 230);
            panelHeader.Size = new Size(340, 20);
            lblTitle.Text = shadow.Text = "Thông Số Import Bài Thi";
            Text = lblTitle.Text;
            AddLabel("Từ cột", 140, 28);
            AddLabel("Số ký tự", 230, 28);
            for (int i = 0; i < 4; i++)
            {
                AddLabel(texts[i], 16, 54 + i * 30);
                nFrom[i] = AddNumber(140, 52 + i * 30);
                nLen[i] = AddNumber(230, 52 + i * 30);
            }
            LineLabel.Bounds = new Rectangle(0, 172, 340, 2);
            bnOK1.Location = new Point(174, 180);
            bnExit1.Location = new Point(255, 180);
            bnOK1.Click += delegate { RunCmdDefault(); };
            bnExit1.Click += delegate { Close(); };
            AllowSizing = false;
            Load += new EventHandler(ImportTaskOption_Load);
        }

        private void AddLabel(string text, int left, int top)
        {
            Label l = new Label();
            l.Text = text;
            l.Bounds = new Rectangle(left, top, 110, 20);
            Controls.Add(l);
        }

        private NumericUpDown AddNumber(int left, int top)
        {
            NumericUpDown n = new NumericUpDown();
            n.Bounds = new Rectangle(left, top, 70, 20);
            n.Maximum = 9999;
            Controls.Add(n);
            return n;
        }

        private void ImportTaskOption_Load(object sender, EventArgs e)
        {
            // Holds pairs of start column and width in field order: candidate number 43/6, code
            // 50/3, answers at 53 with one character per question (at least 1), and image name
            // 12/30.
            int[] def = { 43, 6, 50, 3, 53, Math.Max(1, PublicVars.NumOfQuests), 12, 30 };
            DataTable t = DbConnect.Select("Select * From Subject Where SubjectID=?", new OleDbParameter("?", PublicVars.CurPaperID));
            // The stored layout is used only when pfsbd holds a positive number. A missing row or
            // empty pfsbd falls back to the defaults for all four fields, not field by field.
            bool set = t.Rows.Count > 0 && t.Rows[0]["pfsbd"] != DBNull.Value && Convert.ToInt32(t.Rows[0]["pfsbd"]) > 0;
            for (int i = 0; i < 4; i++)
            {
                // Prefixing "0" turns a null column into "0", so a field never stored reads as 0,
                // while a stored 43 reads "043" and converts to 43.
                nFrom[i].Value = set ? Convert.ToDecimal("0" + t.Rows[0]["pf" + fields[i]]) : def[2 * i];
                nLen[i].Value = set ? Convert.ToDecimal("0" + t.Rows[0]["pn" + fields[i]]) : def[2 * i + 1];
            }
        }

        protected override void RunCmdDefault()
        {
            // Code and image may stay at 0. The candidate number (index 0) and the answers (index
            // 2) need both a start and a width, or nothing is saved.
            if (nFrom[0].Value == 0 || nLen[0].Value == 0 || nFrom[2].Value == 0 || nLen[2].Value == 0)
            {
                PmtSoft.Windows.Forms.MsgBox.Show("Phải nhập vị trí của số báo danh và trả lời.", PublicVars.msgTitle);
                return;
            }
            // Parameters are bound by position, so they follow the column list: start then width
            // for sbd, made, traloi and image, then the paper ID.
            DbConnect.ExecSql("Update Subject Set pfsbd=?,pnsbd=?,pfmade=?,pnmade=?,pftraloi=?,pntraloi=?,pfimage=?,pnimage=? Where SubjectID=?", new OleDbParameter[] {
                new OleDbParameter("?", (int)nFrom[0].Value), new OleDbParameter("?", (int)nLen[0].Value),
                new OleDbParameter("?", (int)nFrom[1].Value), new OleDbParameter("?", (int)nLen[1].Value),
                new OleDbParameter("?", (int)nFrom[2].Value), new OleDbParameter("?", (int)nLen[2].Value),
                new OleDbParameter("?", (int)nFrom[3].Value), new OleDbParameter("?", (int)nLen[3].Value),
                new OleDbParameter("?", PublicVars.CurPaperID) });
            DialogResult = DialogResult.Yes;
        }
    }
}
