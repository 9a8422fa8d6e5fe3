extern alias app;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;
using SelvaRa.WordApp;
using Xunit;
using OleDbParameter = app::System.Data.OleDb.OleDbParameter;

namespace SelvaRa.Tests
{
    /// <summary>
    /// Page templates and header/footer blocks as the system menu's "Định dạng trang mẫu" window
    /// (THFFMain) manages them.
    /// </summary>
    public class TemplateTests
    {
        public TemplateTests()
        {
            TestEnv.Start();
        }

        /// <summary>
        /// Tab 0 lists the page templates, and tab 1 lists the header and footer blocks.
        /// </summary>
        private static THFFMain Open(int tab)
        {
            THFFMain f = new THFFMain();
            TestEnv.Load(f);
            TestEnv.Get<TabControl>(f, "tabMain").SelectedIndex = tab;
            return f;
        }

        private static void Choose(THFFMain f, string list, string id)
        {
            // The lists' values are Guids, so the id string is parsed first.
            TestEnv.Get<ListBox>(f, list).SelectedValue = new Guid(id);
        }

        private static object Read(string sql, string value)
        {
            DataTable dt = DbConnect.Select(sql, DbConnect.CnMain, new OleDbParameter("@v", value));
            // Returns null when no row matches; the deletion test relies on this.
            return dt.Rows.Count == 0 ? null : dt.Rows[0][0];
        }

        [Fact]
        public void TemplateAddedFromAFileIsStoredAndReplaced()
        {
            // A random suffix keeps descriptions apart across runs on the same database.
            string name = "Mẫu " + Guid.NewGuid().ToString("N").Substring(0, 6);
            string file = Path.Combine(TestEnv.DataDir, "mau.doc");
            Action<Form> ok = e =>
            {
                TestEnv.Get<TextBox>(e, "txtFile").Text = file;
                // Validation runs before OK, as it would when the user leaves the file box.
                e.ValidateChildren();
                TestEnv.Call(e, "bnOK_Click", null, EventArgs.Empty);
            };
            using (THFFMain f = Open(0))
            {
                // The file must exist before the add dialog's OK reads it.
                File.WriteAllText(file, @"{\rtf1\ansi ĐỀ THI {MADE}\par}");
                // The add dialog gets the description first, then the file.
                using (new Dialogs((Action<Form>)(e => { TestEnv.Get<TextBox>(e, "txtDescr").Text = name; ok(e); })))
                    TestEnv.Call(f, "bnAdd_Click", null, EventArgs.Empty);
                Assert.Contains(name, TestEnv.Get<ListBox>(f, "lstTemplate").Items.Cast<DataRowView>().Select(r => r["Descr"].ToString()));
                // The stored Content is the file's bytes, unchanged.
                Assert.Equal(File.ReadAllBytes(file), (byte[])Read("Select Content From PrintTemplate Where Descr=?", name));
                Choose(f, "lstTemplate", Read("Select TemplateID From PrintTemplate Where Descr=?", name).ToString());
                // The same file gets new content, so the replacement can be told apart from the
                // first upload.
                File.WriteAllText(file, @"{\rtf1\ansi ĐỀ MỚI\par}");
                using (new Dialogs(ok))
                    TestEnv.Call(f, "bnOK1_Click", null, EventArgs.Empty);
            }
            // After the replace, the row holds the new bytes under the same description.
            Assert.Equal(File.ReadAllBytes(file), (byte[])Read("Select Content From PrintTemplate Where Descr=?", name));
        }

        [Fact]
        public void HeaderBlockEditedIsWhatThePrintingPastes()
        {
            string name = "Đầu trang " + Guid.NewGuid().ToString("N").Substring(0, 6);
            // "\r" is Word's paragraph mark, so the second text is two paragraphs.
            string first = "KỲ THI {TENKYTHI}", text = "TRƯỜNG A\rMã đề: {MADE}";
            string seen = null;
            using (THFFMain f = Open(1))
            {
                using (new Dialogs((Action<Form>)(e => Write(e, name, first))))
                    TestEnv.Call(f, "bnAdd_Click", null, EventArgs.Empty);
                Choose(f, "lstHFFT", Read("Select HFFTID From HFFT Where Descr=?", name).ToString());
                using (new Dialogs((Action<Form>)(e =>
                {
                    // This is read before Write overwrites it, to check that the editor opened
                    // with the stored text.
                    seen = TestEnv.Get<Document>(e, "doc").Content.Text;
                    Write(e, name, text);
                })))
                    TestEnv.Call(f, "bnOK1_Click", null, EventArgs.Empty);
            }
            // Word ends the content with a paragraph mark, which is trimmed before comparing.
            Assert.Equal(first, seen.TrimEnd('\r'));
            // As PrintStdSwap.PrintHeadingFooting does with the stored Content.
            ApplicationClass word = new ApplicationClass();
            object missing = Type.Missing;
            Document paper = word.Documents.Add(ref missing, ref missing, ref missing, ref missing);
            // The stored Content is pasted into a fresh document, the way the print does it.
            WordCommon.WriteToWord(paper.Paragraphs.Last.Range, Read("Select Content From HFFT Where Descr=?", name));
            Assert.Equal(text, paper.Content.Text.TrimEnd('\r'));
        }

        private static void Write(Form editor, string name, string text)
        {
            TestEnv.Get<TextBox>(editor, "txtDescr").Text = name;
            TestEnv.Get<Document>(editor, "doc").Content.Text = text;
            TestEnv.Call(editor, "bnOK1_Click", null, EventArgs.Empty);
        }

        [Fact]
        public void DefaultsCannotBeDeleted()
        {
            string id = PubFuncs.GetNewGUID();
            // This block is not a default, so it shows that deletion itself works.
            DbConnect.ExecSql("Insert Into HFFT (HFFTID, Descr) Values (?, 'Xóa được')", DbConnect.CnMain, new OleDbParameter("@id", id));
            // Answers come in order: OK to the refusals for the header and footer, Yes to confirm
            // deleting the new block, and OK to the refusal for the default template.
            using (THFFMain f = Open(1))
            using (Dialogs d = new Dialogs(DialogResult.OK, DialogResult.OK, DialogResult.Yes, DialogResult.OK))
            {
                foreach (string def in new[] { PublicVars.DefaultHeader, PublicVars.DefaultFooter, id })
                {
                    Choose(f, "lstHFFT", def);
                    TestEnv.Call(f, "bnDelete_Click", null, EventArgs.Empty);
                }
                TestEnv.Get<TabControl>(f, "tabMain").SelectedIndex = 0;
                Choose(f, "lstTemplate", PublicVars.DefaultTemplate);
                TestEnv.Call(f, "bnDelete_Click", null, EventArgs.Empty);
                // Three refusals: header, footer and template.
                Assert.Equal(3, d.Seen.FindAll(t => t.Contains("Không thể xóa mục mặc định!")).Count);
            }
            Assert.Null(Read("Select Descr From HFFT Where HFFTID=?", id));
            Assert.NotNull(Read("Select Descr From HFFT Where HFFTID=?", PublicVars.DefaultHeader));
            Assert.NotNull(Read("Select Descr From HFFT Where HFFTID=?", PublicVars.DefaultFooter));
            Assert.NotNull(Read("Select Descr From PrintTemplate Where TemplateID=?", PublicVars.DefaultTemplate));
        }
    }
}
