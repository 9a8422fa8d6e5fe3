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

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
        }
    }
}
