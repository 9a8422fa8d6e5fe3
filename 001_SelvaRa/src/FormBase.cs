using System;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace SelvaRa
{
    /// <summary>
    /// Base of the program's windows: a title header, the OK and Exit buttons above a line, a
    /// status bar, the form's images and the data connection of the current exam. A form lays
    /// these out in its InitializeComponent and wires the buttons to its own handlers.
    /// </summary>
    public class FormBase : Form
    {
        protected ImageList images;
        protected Panel panelHeader;
        protected Label lblTitle;
        protected Label shadow;
        protected Button bnOK1;
        protected Button bnExit1;
        protected Label LineLabel;
        protected StatusBar stInfo;
        protected StatusBarPanel statusBarPanel1;
        protected StatusBarPanel statusBarPanel2;
        protected OleDbConnection oleDbConnection;
        protected bool Loaded;

        private static AppVersion? edition;

        /// <summary>
        /// The edition, from the setting "Edition" (McTestLite when it is not set).
        /// </summary>
        public AppVersion FullFunction
        {
            get
            {
                if (edition == null)
                {
                    AppVersion v;
                    edition = Enum.TryParse(Config.ReadSetting("Edition"), true, out v) ? v : AppVersion.McTestLite;
                }
                return edition.Value;
            }
        }

        public bool AllowSizing
        {
            get { return FormBorderStyle == FormBorderStyle.Sizable; }
            set
            {
                FormBorderStyle = value ? FormBorderStyle.Sizable : FormBorderStyle.FixedDialog;
                MaximizeBox = value;
            }
        }

        public FormBase()
        {
            oleDbConnection = DbConnect.Connection;
            images = new ImageList();
            images.ColorDepth = ColorDepth.Depth32Bit;
            StartPosition = FormStartPosition.CenterParent;
            Font = new Font("Tahoma", 8F);
            MinimizeBox = false;
            ShowInTaskbar = false;

            shadow = new Label();
            shadow.BackColor = Color.Transparent;
            shadow.Location = new Point(6, 1);
            shadow.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            lblTitle = new Label();
            lblTitle.Font = shadow.Font;
            lblTitle.ForeColor = Color.White;
            lblTitle.BackColor = Color.Transparent;
            lblTitle.Location = new Point(5, 0);
            lblTitle.AutoSize = shadow.AutoSize = true;
            panelHeader = new Panel();
            panelHeader.BackColor = Color.SteelBlue;
            panelHeader.Dock = DockStyle.Top;
            panelHeader.Controls.Add(lblTitle);
            panelHeader.Controls.Add(shadow);

            LineLabel = new Label();
            LineLabel.BorderStyle = BorderStyle.Fixed3D;
            LineLabel.Size = new Size(400, 2);
            bnOK1 = new Button();
            bnOK1.Text = "Đồng ý";
            bnOK1.FlatStyle = FlatStyle.Flat;
            bnOK1.Size = new Size(75, 23);
            bnExit1 = new Button();
            bnExit1.Text = "Thoát";
            bnExit1.FlatStyle = FlatStyle.Flat;
            bnExit1.Size = new Size(75, 23);

            statusBarPanel1 = new StatusBarPanel();
            statusBarPanel1.AutoSize = StatusBarPanelAutoSize.Spring;
            statusBarPanel2 = new StatusBarPanel();
            stInfo = new StatusBar();
            stInfo.ShowPanels = true;
            stInfo.Panels.AddRange(new StatusBarPanel[] { statusBarPanel1, statusBarPanel2 });

            Controls.Add(panelHeader);
            Controls.Add(bnOK1);
            Controls.Add(bnExit1);
            Controls.Add(LineLabel);
            Controls.Add(stInfo);
        }

        /// <summary>
        /// Shows a window of the program as a dialog of this one; nothing is shown for null.
        /// </summary>
        public DialogResult ShowForm(Form form)
        {
            if (form == null) return DialogResult.None;
            return form.ShowDialog(this);
        }

        /// <summary>
        /// The form's main command, run by its OK button.
        /// </summary>
        protected virtual void RunCmdDefault()
        {
        }
    }
}
