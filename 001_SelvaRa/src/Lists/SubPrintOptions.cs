/*
 * Code-behind for the dialog: the OK button runs RunCmdDefault, which closes it with
 * DialogResult.Yes, while the exit button closes it without setting any result.
 */
using System;
using System.Data;
using System.Windows.Forms;
using PmtSoft.Windows.Forms;
using PmtSoft.Utilities;

namespace SelvaRa.Lists
{
    public partial class SubPrintOptions : FormBase
    {
        public string SubjectID = "";	
        DataTable tbSubj = new DataTable();

        public SubPrintOptions()
        {
            InitializeComponent();
        }

        private void SubPrintOptions_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// DialogResult is set before Close so the caller can tell a confirmed close from
        /// bnExit_Click's plain close.
        /// </summary>
        protected override void RunCmdDefault()
        {
            DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.Close();
        }
        private void bnOK_Click(object sender, EventArgs e)
        {
            RunCmdDefault();
        }

        private void bnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
