using System;
using System.Windows.Forms;

namespace SelvaRa
{
    static class Program
    {
        /// <summary>Folder of the executable, holding Templates, Temp and reports.</summary>
        public static string ExeDir
        {
            get { return Application.StartupPath; }
        }

        public static void StartWait()
        {
            StartWait(null);
        }

        public static void StartWait(Form form)
        {
            Cursor.Current = Cursors.WaitCursor;
            if (form != null) form.Cursor = Cursors.WaitCursor;
            waitForm = form;
        }

        public static void StopWait()
        {
            Cursor.Current = Cursors.Default;
            if (waitForm != null && !waitForm.IsDisposed) waitForm.Cursor = Cursors.Default;
            waitForm = null;
        }

        private static Form waitForm;

        /// <summary>
        /// Reads the settings (which opens System.dat and the current exam through DbConnect), then
        /// runs the main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            PubFuncs.LoadPubVars();
            Application.Run(new MainFormMix());
        }
    }
}
