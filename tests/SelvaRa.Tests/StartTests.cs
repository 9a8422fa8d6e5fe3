using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace SelvaRa.Tests
{
    public class StartTests
    {
        [Fact]
        public void LoadPubVars_CreatesSystemDatAndOpensTheSampleExam()
        {
            TestEnv.Start();
            // Start leaves a System.dat in the data folder.
            Assert.True(File.Exists(Path.Combine(TestEnv.DataDir, "System.dat")));
            Assert.Equal("SAMPLE", PublicVars.CurExam);
            // The sample exam is opened under this fixed ID.
            Assert.Equal("{606c050c-3891-4ce3-9da9-ac6d3c4cc53c}", PublicVars.CurExamID);
            Assert.NotEqual("", PublicVars.DefaultTemplate);
        }

        [Fact]
        public void LockedForm_OkGivesYesWithTheChosenDate()
        {
            TestEnv.Start();
            using (LockedForm f = new LockedForm())
            {
                TestEnv.Load(f);
                // The date picker starts at today.
                Assert.Equal(DateTime.Now.Date, f.LockedDate.Value.Date);
                // The window is shown before OK is clicked, as it would be in use.
                f.Show();
                TestEnv.Call(f, "button1_Click", null, EventArgs.Empty);
                Assert.Equal(DialogResult.Yes, f.DialogResult);
            }
        }
    }
}
