/*
 * Page templates and header/footer blocks are managed from one window. Each has a list on its own
 * tab. The selected tab decides which table, ID column and editor the Edit, View and Delete
 * buttons use, and after a change is saved or a row is deleted, both lists are reloaded.
 */
using System;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;
using PmtSoft.Windows.Forms;
using SelvaRa.Lists;

namespace SelvaRa
{
    /// <summary>
    /// Lists the page templates (PrintTemplate) and the header/footer blocks (HFFT) of System.dat
    /// and adds, edits, views and deletes them: a template through TemplateEditor, a block through
    /// HFFTEditor. The default rows read at start-up can't be deleted.
    /// </summary>
    public class THFFMain : FormBase
    {
        private TabControl tabMain;
        private ListBox lstTemplate;
        private ListBox lstHFFT;

        public THFFMain()
        {
            tabMain = new TabControl();
            tabMain.Location = new System.Drawing.Point(8, 28);
            tabMain.Size = new Size(404, 228);
            // Templates must be the first tab, because IsTemplate tests for index 0.
            lstTemplate = AddList("Trang mẫu");
            lstHFFT = AddList("Tiêu đề đầu/cuối trang");
            Controls.Add(tabMain);
            ClientSize = new Size(420, 322);
            panelHeader.Size = new Size(420, 20);
            lblTitle.Text = shadow.Text = "Định Dạng Trang Mẫu";
            lblTitle.Size = shadow.Size = new Size(410, 20);
            Text = "Định dạng trang mẫu";
            LineLabel.Location = new System.Drawing.Point(0, 262);
            LineLabel.Size = new Size(420, 2);
            AddButton("Thêm", 8, bnAdd_Click);
            bnOK1.Text = "Sửa";
            bnOK1.Location = new System.Drawing.Point(89, 270);
            bnOK1.Click += new EventHandler(bnOK1_Click);
            AddButton("Xem", 170, bnView_Click);
            AddButton("Xóa", 251, bnDelete_Click);
            bnExit1.Location = new System.Drawing.Point(337, 270);
            bnExit1.Click += delegate { Close(); };
            AllowSizing = false;
            // Lists are filled on Load, and InitList runs again after each saved edit or delete.
            Load += delegate { InitList(); };
        }

        private ListBox AddList(string title)
        {
            ListBox lst = new ListBox();
            lst.Dock = DockStyle.Fill;
            // A double-click goes through the same handler as the Edit button.
            lst.DoubleClick += new EventHandler(bnOK1_Click);
            TabPage page = new TabPage(title);
            page.Controls.Add(lst);
            tabMain.TabPages.Add(page);
            return lst;
        }

        /// <summary>
        /// Every button sits at y 270. Passing x values 8, 170 and 251 around bnOK1 at 89 leaves an
        /// 81 px pitch.
        /// </summary>
        private void AddButton(string text, int x, EventHandler click)
        {
            Button bn = new Button();
            bn.Text = text;
            bn.FlatStyle = FlatStyle.Flat;
            bn.Bounds = new Rectangle(x, 270, 75, 23);
            bn.Click += click;
            Controls.Add(bn);
        }

        private void InitList()
        {
            // Both queries alias their key to ID so the two lists can share one ValueMember.
            lstTemplate.DataSource = DbConnect.Select("Select TemplateID As ID, Descr From PrintTemplate Order By Descr", DbConnect.CnMain);
            lstHFFT.DataSource = DbConnect.Select("Select HFFTID As ID, Descr From HFFT Order By Descr", DbConnect.CnMain);
            lstTemplate.DisplayMember = lstHFFT.DisplayMember = "Descr";
            lstTemplate.ValueMember = lstHFFT.ValueMember = "ID";
        }

        private bool IsTemplate
        {
            get { return tabMain.SelectedIndex == 0; }
        }

        /// <summary>The chosen row's ID in braces; empty (after a message) when nothing is chosen.</summary>
        private string SelectedID()
        {
            ListBox lst = IsTemplate ? lstTemplate : lstHFFT;
            // SelectedValue is null when the list is empty or has no selection.
            if (lst.SelectedValue != null) return PubFuncs.ToGuid(lst.SelectedValue);
            MsgBox.Show("Chưa chọn mục nào!", PublicVars.msgTitle);
            return "";
        }

        /// <summary>
        /// An empty id makes the editor create a new row. The lists are reloaded only when the
        /// editor returns Yes.
        /// </summary>
        private void Edit(string id)
        {
            Form f;
            if (IsTemplate) f = new TemplateEditor { TemplateID = id };
            else f = new HFFTEditor { HFFTID = id };
            if (ShowForm(f) == DialogResult.Yes) InitList();
        }

        private void bnAdd_Click(object sender, EventArgs e)
        {
            Edit("");
        }

        /// <summary>
        /// Shared by the Edit button and by a double-click on either list.
        /// </summary>
        protected override void RunCmdDefault()
        {
            string id = SelectedID();
            if (id != "") Edit(id);
        }

        private void bnOK1_Click(object sender, EventArgs e)
        {
            RunCmdDefault();
        }

        /// <summary>
        /// Opens the stored content in a visible Word: a template is a Word file, a block is the
        /// RTF that Word put on the clipboard, which Word opens as a file too.
        /// </summary>
        private void bnView_Click(object sender, EventArgs e)
        {
            string id = SelectedID();
            if (id == "") return;
            object content = IsTemplate
                ? DbConnect.ReadField("PrintTemplate", "TemplateID", id, "Content", DbConnect.CnMain)
                : DbConnect.ReadField("HFFT", "HFFTID", id, "Content", DbConnect.CnMain);
            // A null or DBNull Content fails this test and shows the message.
            if (!(content is byte[]))
            {
                MsgBox.Show("Mục này chưa có nội dung!", PublicVars.msgTitle);
                return;
            }
            // A fresh GUID in "N" format gives each view its own file name under CurDir\Temp. The
            // path is an object because OpenOld takes its arguments by ref.
            object file = PublicVars.CurDir + "\\Temp\\" + Guid.NewGuid().ToString("N") + ".doc";
            File.WriteAllBytes(file.ToString(), (byte[])content);
            // Each view starts its own Word instance.
            ApplicationClass word = new ApplicationClass();
            object missing = Type.Missing;
            // Type.Missing fills every optional argument of this ref-only interop call.
            word.Documents.OpenOld(ref file, ref missing, ref missing, ref missing, ref missing, ref missing,
                ref missing, ref missing, ref missing, ref missing);
            word.Visible = true;
        }

        private void bnDelete_Click(object sender, EventArgs e)
        {
            string id = SelectedID();
            if (id == "") return;
            // The default IDs are compared as strings, so they must be in the same form that
            // SelectedID returns.
            if (id == PublicVars.DefaultTemplate || id == PublicVars.DefaultHeader || id == PublicVars.DefaultFooter)
            {
                MsgBox.Show("Không thể xóa mục mặc định!", PublicVars.msgTitle);
                return;
            }
            // Any answer other than Yes cancels the delete.
            if (MsgBox.Show("Xóa mục đã chọn?", MsgBoxButton.YesNo) != DialogResult.Yes) return;
            // OleDb binds "?" parameters by position, so the name "@ID" has no effect.
            DbConnect.ExecSql(IsTemplate ? "Delete From PrintTemplate Where TemplateID=?" : "Delete From HFFT Where HFFTID=?",
                DbConnect.CnMain, new OleDbParameter("@ID", id));
            InitList();
        }
    }
}
