/*
 * Edits one HFFT row of the main database through a live Word instance. On load a new Word
 * application and a blank document are created; for an existing block the document and the name
 * box are filled from the stored row. OK checks the name, reads the document back as bytes, and
 * then either inserts a row under a fresh GUID or updates the existing one. Word is quit without
 * saving whenever the window closes, whether by OK, Exit or the title bar.
 */
using System;
using System.Drawing;
using System.Data.OleDb;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;
using PmtSoft.Windows.Forms;
using SelvaRa.WordApp;

namespace SelvaRa
{
    /// <summary>
    /// Edits a header or footer block (HFFT) of System.dat: its name here, its content in a Word
    /// document beside this window. OK stores the content as the Word clipboard data (RTF, UTF-8
    /// bytes), which the printing pastes into a paper; an empty HFFTID adds a new block.
    /// </summary>
    public class HFFTEditor : FormBase
    {
        /// <summary>
        /// Empty means a new block is to be added.
        /// </summary>
        public string HFFTID = "";
        private TextBox txtDescr;
        private ApplicationClass word;
        private Document doc;

        public HFFTEditor()
        {
            Label lbl = new Label();
            lbl.Text = "Tên";
            lbl.Font = new System.Drawing.Font("Tahoma", 8F, FontStyle.Bold);
            lbl.ForeColor = Color.Navy;
            lbl.Bounds = new Rectangle(12, 36, 40, 16);
            txtDescr = new TextBox();
            txtDescr.MaxLength = 100;
            txtDescr.Bounds = new Rectangle(56, 33, 300, 20);
            Label hint = new Label();
            hint.Text = "Nội dung soạn trong cửa sổ Word. Khi in, {TENKYTHI}, {MADE}, {PAPERDESCR}, {EXECDATE}, {EXECTIME}, {EXECTIMEAMT}, {SOCAUHOI}, {SOCAUDUKIEN}, {dethi_text1}..{dethi_text5} được thay bằng thông tin của đề.";
            hint.Bounds = new Rectangle(12, 62, 344, 60);
            Controls.AddRange(new Control[] { lbl, txtDescr, hint });
            ClientSize = new Size(368, 190);
            panelHeader.Size = new Size(368, 20);
            lblTitle.Text = shadow.Text = "Tiêu Đề Đầu/Cuối Trang";
            lblTitle.Size = shadow.Size = new Size(358, 20);
            Text = "Tiêu đề đầu/cuối trang";
            LineLabel.Location = new System.Drawing.Point(0, 130);
            LineLabel.Size = new Size(368, 2);
            bnOK1.Location = new System.Drawing.Point(200, 138);
            bnExit1.Location = new System.Drawing.Point(281, 138);
            bnOK1.Click += new EventHandler(bnOK1_Click);
            bnExit1.Click += delegate { Close(); };
            AllowSizing = false;
            Load += new EventHandler(HFFTEditor_Load);
            FormClosed += new FormClosedEventHandler(HFFTEditor_FormClosed);
        }

        private void HFFTEditor_Load(object sender, EventArgs e)
        {
            word = new ApplicationClass();
            object missing = Type.Missing;
            doc = word.Documents.Add(ref missing, ref missing, ref missing, ref missing);
            if (HFFTID != "")
            {
                txtDescr.Text = DbConnect.ReadField("HFFT", "HFFTID", HFFTID, "Descr", DbConnect.CnMain).ToString();
                // The stored bytes are written into the whole document body, in place of the blank
                // content.
                WordCommon.WriteToWord(doc.Content, DbConnect.ReadField("HFFT", "HFFTID", HFFTID, "Content", DbConnect.CnMain));
                // The defaults are found by name at start-up, so their names stay.
                txtDescr.Enabled = HFFTID != PublicVars.DefaultHeader && HFFTID != PublicVars.DefaultFooter;
            }
            // Word becomes visible only after the content is loaded, so the document appears
            // already filled.
            word.Visible = true;
        }

        protected override void RunCmdDefault()
        {
            if (txtDescr.Text.Trim() == "")
            {
                MsgBox.Show("Tên không thể rỗng!");
                txtDescr.Focus();
                return;
            }
            // The content is read once, before the branch, so the insert and the update both store
            // the document as it stands when OK is pressed.
            byte[] content = WordCommon.ReadFromWord(doc.Content);
            if (HFFTID == "")
            {
                // Setting HFFTID before the insert lets the caller read the new row's ID after the
                // window closes with Yes.
                HFFTID = PubFuncs.GetNewGUID();
                DbConnect.ExecSql("Insert Into HFFT (HFFTID, Descr, Content) Values (?,?,?)", DbConnect.CnMain,
                    new OleDbParameter("@HFFTID", HFFTID), new OleDbParameter("@Descr", txtDescr.Text.Trim()), new OleDbParameter("@Content", content));
            }
            else
                DbConnect.ExecSql("Update HFFT Set Descr=?, Content=? Where HFFTID=?", DbConnect.CnMain,
                    new OleDbParameter("@Descr", txtDescr.Text.Trim()), new OleDbParameter("@Content", content), new OleDbParameter("@HFFTID", HFFTID));
            DialogResult = DialogResult.Yes;
            Close();
        }

        private void bnOK1_Click(object sender, EventArgs e)
        {
            RunCmdDefault();
        }

        private void HFFTEditor_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The document is discarded because its content lives in the database row, not in a
            // file. The null check skips quitting when no Word instance was started.
            object doNotSave = false;
            object missing = Type.Missing;
            if (word != null) word.Quit(ref doNotSave, ref missing, ref missing);
        }
    }
}
