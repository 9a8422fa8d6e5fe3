using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SelvaRa.Scanner;
using SelvaRa.Scanner.Define.Forms;
using SelvaRa.Scanner.Define.Objects;
using SelvaRa.Scanner.Tools;
using Xunit;

namespace SelvaRa.Tests
{
    /// <summary>
    /// The scanner window: a template designed, saved and reopened; sheets drawn at the
    /// template's bubbles recognised into the result file that OpenFile and the import read.
    /// </summary>
    public class ScannerTests
    {
        public ScannerTests()
        {
            TestEnv.Start();
        }

        /// <summary>
        /// Clicks the toolbox button named tool and returns the designer's ReportControl, which is
        /// the field that button adds. If no button matches, the control already selected is
        /// returned.
        /// </summary>
        private static McField Add(McDesigner d, DesignerToolBox box, string tool)
        {
            foreach (Control b in box.Controls)
                if (b.Text == tool)
                    TestEnv.Call(b, "OnClick", EventArgs.Empty);
            return (McField)d.ReportControl;
        }

        [Fact]
        public void Designer_TemplateSavedIsReopenedEqual()
        {
            using (MainForm f = new MainForm())
            {
                TestEnv.Load(f);
                McDesigner d = f.Designer;
                DesignerToolBox box = TestEnv.Get<DesignerToolBox>(f, "designerToolBox");
                d.Actions["NewDocument"].DoExecute();
                Add(d, box, "SBD").Left = 400;
                // Records the change from 20 to 400 in the undo history. The old value given here
                // is what Undo restores.
                d.ObjectPropertyChanged(d.ReportControl, "Left", 20, 400);
                d.Actions["AddPage"].DoExecute();
                Add(d, box, "TL").Number = 20;
                d.ObjectPropertyChanged(d.ReportControl, "Number", 10, 20);
                // The TL field sits on the second page, because it was added after AddPage.
                Assert.Equal(20, ((McField)d.Document.Pages[1].Controls[0]).Number);
                d.Actions["Undo"].DoExecute();
                // Undo restores 10, the old value passed with the change.
                Assert.Equal(10, ((McField)d.Document.Pages[1].Controls[0]).Number);
                // Redo puts 20 back, so the saved template holds the changed value.
                d.Actions["Redo"].DoExecute();
                string file = Path.Combine(McDesigner.TemplateDir, "t1.xml");
                // The template folder may not exist yet in the test environment.
                Directory.CreateDirectory(McDesigner.TemplateDir);
                d.FileName = file;
                d.Actions["Save"].DoExecute();
                // A successful save clears the modified flag.
                Assert.False(d.IsModified);
                XmlSerializationManager xml = new XmlSerializationManager();
                // The document is serialised before NewDocument replaces it, so the reopened file
                // is compared with exactly what was saved.
                string saved = xml.ToXml(d.Document);
                d.Actions["NewDocument"].DoExecute();
                Assert.True(d.OpenDocument(file));
                Assert.Equal(saved, xml.ToXml(d.Document));
                Assert.Equal(400, d.Document.Pages[0].Controls[0].Left);
            }
        }

        [Fact]
        public void Designer_EscapeAsksToSaveThenClosesTheTemplate()
        {
            using (MainForm f = new MainForm())
            {
                TestEnv.Load(f);
                f.Designer.Actions["NewDocument"].DoExecute();
                f.Designer.Actions["AddPage"].DoExecute();
                KeyEventArgs esc = new KeyEventArgs(Keys.Escape);
                // Answers come in order: Cancel keeps the template open on the first Escape, and
                // No discards it unsaved on the second.
                using (Dialogs dlg = new Dialogs(DialogResult.Cancel, DialogResult.No))
                {
                    TestEnv.Call(f, "MainForm_KeyUp", f, esc);
                    Assert.NotNull(f.Designer.Document);
                    TestEnv.Call(f, "MainForm_KeyUp", f, esc);
                    Assert.Null(f.Designer.Document);
                    Assert.Contains("Mẫu chưa lưu, có lưu lại?", dlg.All);
                }
            }
        }

        /// <summary>Draws a sheet as printed (bubble outlines) at twice the template's size, filling the given answers.</summary>
        private static void Draw(McTemplate tpl, string file, params string[] answers)
        {
            // The bitmap is twice the template size, and the scale below draws the template's
            // bubble coordinates at double size.
            using (Bitmap bmp = new Bitmap(tpl.PageWidth * 2, tpl.PageHeight * 2))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                g.ScaleTransform(2, 2);
                for (int j = 0; j < answers.Length; j++)
                {
                    // Answer strings go to the page's controls by position: first the SBD field,
                    // then the paper code, then the answers.
                    McField fd = (McField)tpl.Pages[0].Controls[j];
                    for (int i = 0; i < fd.Number; i++)
                        for (int k = 0; k < fd.Choices; k++)
                        {
                            g.DrawEllipse(Pens.Black, fd.GetBubble(i, k));
                            // '*' fills every choice of a row. A character that matches no symbol,
                            // such as '-', leaves the row empty. answers[j] must be at least
                            // fd.Number characters long.
                            if (answers[j][i] == fd.Symbol(k) || answers[j][i] == '*')
                                g.FillEllipse(Brushes.Black, fd.GetBubble(i, k));
                        }
                }
                bmp.Save(file);
            }
        }

        [Fact]
        public void Progress_RecognisesDrawnSheetsIntoTheImportFile()
        {
            McTemplate tpl = new McTemplate();
            tpl.Pages.Add(new McPage());
            // Six digit columns of ten choices each; the sheets fill 012345 and 987654.
            McField sbd = new McField { Name = "SBD", FieldName = FieldNames.SBD, TypeAnswer = TypeAnswer.Chuso, Direction = FieldDirection.Doc, Number = 6, Choices = 10, BlankNumber = 1, Left = 50, Top = 50, Width = 150, Height = 250 };
            McField made = new McField { Name = "Mã đề", FieldName = FieldNames.Made, TypeAnswer = TypeAnswer.Chuso, Direction = FieldDirection.Doc, Number = 3, Choices = 10, Left = 250, Top = 50, Width = 75, Height = 250 };
            // Number and Choices keep their defaults. Draw reads one letter per row, so the
            // default Number must not exceed the ten letters drawn.
            McField tl = new McField { Name = "Trả lời", Left = 50, Top = 350, Width = 100, Height = 250 };
            tpl.Pages[0].Controls.AddRange(new McControl[] { sbd, made, tl });
            Directory.CreateDirectory(McDesigner.TemplateDir);
            new XmlSerializationManager().Serialize(tpl, Path.Combine(McDesigner.TemplateDir, "t2.xml"));
            string paper = PublicVars.CurPaper;
            // The scan runs under its own paper code, and the previous code is restored after the
            // run.
            PublicVars.CurPaper = "SCAN1";
            string dir = PublicVars.ExamDir.Replace('\\', '/') + "/SCAN1/L1";
            Directory.CreateDirectory(dir);
            Draw(tpl, Path.Combine(dir, "a.png"), "012345", "101", "ABCDABCDAB");
            Draw(tpl, Path.Combine(dir, "b.png"), "987654", "202", "A-C*DCBAAD");
            // A blank image with no bubbles still yields a row, with an error code and blank
            // fields.
            new Bitmap(300, 100).Save(Path.Combine(dir, "c.png"));
            using (Progress p = new Progress())
            using (Dialogs dlg = new Dialogs(DialogResult.No))
            {
                TestEnv.Load(p);
                TestEnv.Get<ComboBox>(p, "cboTemplate").SelectedItem = "t2.xml";
                // Points the folder at the lot subfolder L1, where the images were drawn.
                TestEnv.Get<TextBox>(p, "txtFolder").Text += "\\L1";
                TestEnv.Call(p, "bnOK1_Click", null, EventArgs.Empty);
                Assert.False(p.Continued);
            }
            // The result file is named after the paper and the lot: SCAN1_L1.txt in the exam
            // folder.
            string result = PublicVars.ExamDir + "\\SCAN1_L1.txt";
            PublicVars.CurPaper = paper;
            // The first line is fixed width, and the first image's candidate number starts at
            // column 42.
            Assert.Equal("012345", File.ReadAllLines(result)[0].Substring(42, 6));
            DataTable t = OpenFile.Open(result);
            Assert.Equal(3, t.Rows.Count);
            // The candidate number comes back as seven characters, one more than its six digits.
            Assert.Equal(new object[] { "", 1, "1", "a.png", "012345 ", "101", "ABCDABCDAB" }, t.Rows[0].ItemArray.Take(7));
            Assert.Equal(new object[] { "987654 ", "202", "A-C*DCBAAD" }, t.Rows[1].ItemArray.Skip(4).Take(3));
            // The blank image is reported with error "4", and its Field2 holds ten spaces.
            Assert.Equal("4", t.Rows[2]["Err"]);
            Assert.Equal("          ", t.Rows[2]["Field2"]);
            string[] lines = File.ReadAllLines(result);
            // The second line is cut to 60 characters. That makes Open refuse the whole file, show
            // an error and return null.
            File.WriteAllLines(result, new[] { lines[0], lines[1].Substring(0, 60) });
            using (Dialogs d = new Dialogs(DialogResult.OK))
            {
                Assert.Null(OpenFile.Open(result));
                Assert.Contains("File bị lỗi!", d.All);
            }
        }

        [Fact]
        public void About_ShowsTheTrialNoticeWhenNotRegistered()
        {
            using (About a = new About())
            {
                // No registration exists in the test environment, so the trial notice shows.
                Assert.Contains(a.Controls.Cast<Control>(), c => c.Text == "Bản Chạy Thử");
                Assert.Contains(a.Controls.Cast<Control>(), c => c.Text == "Phiên bản " + PublicVars.ProductVersion);
            }
        }
    }
}
