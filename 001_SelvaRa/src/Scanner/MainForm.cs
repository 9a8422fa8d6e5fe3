/*
 * Hosts the template designer's main window: InitializeComponent builds the menus and docks one
 * McDesigner with a toolbox, property grid, template tree, status bar and toolbar, each pointed at
 * that same designer. The constructor then calls InitActions, which binds the file, page and edit
 * menu items to the designer's named actions. After that the designer drives most menu behaviour.
 * The form itself handles load-time setup, close confirmation, the Escape key and opening the scan
 * progress dialogs.
 */
using System;
using System.IO;
using System.Drawing;
using System.Text;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using PmtSoft.Windows.Forms;
using SelvaRa.Scanner.Define.Forms;
using System.Data;
namespace SelvaRa.Scanner
{
	/// <summary>
	/// Implements IMainTool so InitActions can add this form to Designer.Tools.
	/// </summary>
	public class MainForm : System.Windows.Forms.Form , IMainTool
	{
		#region Controls variable
		private System.Windows.Forms.MenuItem addPageMenuItem;
		public SelvaRa.Scanner.Tools.ControlLocalizer cl;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MenuItem deletePageMenuItem;
		private SelvaRa.Scanner.Define.Forms.TemplateTree designerDocumentTree1;		
		private SelvaRa.Scanner.Define.Forms.MainStatusBar designerStatusBar;
		private SelvaRa.Scanner.Define.Forms.MainToolBar designerToolBarControl1;
		public SelvaRa.Scanner.Define.Forms.DesignerToolBox designerToolBox;
		private System.Windows.Forms.TabPage documentTreeTabPage;
		private System.Windows.Forms.Splitter errrorListSplitter;
		private System.Windows.Forms.MenuItem exitMenuItem;
		private System.Windows.Forms.MenuItem fileMenuItem;		
		private System.Windows.Forms.MainMenu mainMenu;			
		private System.Windows.Forms.MenuItem menuItem2;		
		private System.Windows.Forms.MenuItem newMenuItem;
		private SelvaRa.Scanner.Define.Forms.MainPropertyGrid objectsPropertyGrid;
		private System.Windows.Forms.MenuItem openMenuItem;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.TabPage propertiesTabPage;
		/// <summary>
		/// Holds control Types looked up by a menu item's Index in insertReportControl, so
		/// positions must match the menu order.
		/// </summary>
		private System.Collections.ArrayList reportControls;
		private SelvaRa.Scanner.Define.Forms.McDesigner reportDesigner;		
		private MenuItem mnuPaging;
		private System.Windows.Forms.MenuItem saveMenuItem;
		private System.Windows.Forms.Panel toolWindowPanel;
		private System.Windows.Forms.Splitter toolWindowSplitter;		
		private System.Windows.Forms.TabControl toolWindowTabControl;		
        private System.Windows.Forms.MenuItem menuItem4;
        private System.Windows.Forms.MenuItem mnuScanner;
        private System.Windows.Forms.MenuItem mnuDoScan;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem mnuUndo;
        private System.Windows.Forms.MenuItem mnuRedo;
        private System.Windows.Forms.MenuItem menuItem6;
        private System.Windows.Forms.MenuItem mnuCopy;
        private System.Windows.Forms.MenuItem mnuPaste;
        private System.Windows.Forms.MenuItem mnuDelete;
        private System.Windows.Forms.MenuItem saveAsMenuItem;
        #endregion Controls variable

        #region Constructor
		public MainForm()
        {
            // Created before InitializeComponent so the list exists before any handler can read
            // it.
            reportControls = new ArrayList();
            InitializeComponent();
            // Must follow InitializeComponent: Designer returns reportDesigner, which is null
            // until then, and InitActions would skip every binding.
            InitActions();
        }
        #endregion Constructor

		#region Properties
		public SelvaRa.Scanner.Define.Forms.McDesigner Designer
		{
			get { return reportDesigner; }
		}

		/// <summary>
		/// Hides or shows the splitter together with the panel, so no bare splitter stays docked
		/// when the tool window is hidden.
		/// </summary>
		public bool ShowToolWindow
		{
			get { return toolWindowPanel.Visible; }
			set
			{
				toolWindowPanel.Visible = value;
				toolWindowSplitter.Visible = value;
			}
		}
		#endregion Properties
		
		#region Control event
		/// <summary>
		/// Raised by the ControlLocalizer for section "MainForm"; each lookup passes the current
		/// text as the fallback when a key has no translation.
		/// </summary>
		private void cl_Localize(object sender, System.EventArgs e)
		{
			exitMenuItem.Text = cl.GetString("ExitDesigner", exitMenuItem.Text, true);
			fileMenuItem.Text = cl.GetString("fileMenuItem", fileMenuItem.Text, true);
			mnuPaging.Text = cl.GetString("reportMenuItem", mnuPaging.Text, true);
			propertiesTabPage.Text = cl.GetString("Properties", propertiesTabPage.Text);
			documentTreeTabPage.Text = cl.GetString("DocumentTree", documentTreeTabPage.Text);
		}

		private void Designer_Load(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Cancels closing when the designer's save check returns false.
		/// </summary>
		private void DesignerForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			e.Cancel = !Designer.CheckSaveDocument();
		}

		private void DesignerForm_DocumentProperties_Execute(object sender, System.EventArgs e)
		{
			toolWindowTabControl.SelectedTab = propertiesTabPage;
		}

		protected override void Dispose(bool disposing)
		{
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void exitMenuItem_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Each action name used here must exist in Designer.Actions, since the indexer result is
		/// used directly.
		/// </summary>
		private void InitActions()
		{
			if(Designer != null)
			{
				IMainTool tool = Designer.Tools.Add(this);
				Designer.Actions["NewDocument"].BindControl(newMenuItem);
				Designer.Actions["Open"].BindControl(openMenuItem);
				Designer.Actions["Save"].BindControl(saveMenuItem);
				Designer.Actions["SaveAs"].BindControl(saveAsMenuItem);

				Designer.Actions["AddPage"].BindControl(addPageMenuItem);
				Designer.Actions["DeletePage"].BindControl(deletePageMenuItem);

				// NewDocument, Save and Open also run Designer_Load after executing, as does the
				// designer's own Load event.
				Designer.Actions["NewDocument"].Execute += 
					new System.EventHandler(Designer_Load);
				Designer.Actions["Save"].Execute += 
					new System.EventHandler(Designer_Load);
				Designer.Actions["Open"].Execute += 
					new System.EventHandler(Designer_Load);
				
				Designer.Actions["CopyObjects"].BindControl(mnuCopy);
				Designer.Actions["PasteObjects"].BindControl(mnuPaste);
				Designer.Actions["Undo"].BindControl(mnuUndo);
				Designer.Actions["Redo"].BindControl(mnuRedo);
				Designer.Actions["DeleteObjects"].BindControl(mnuDelete);

				Designer.Load += new EventHandler(Designer_Load);
			}
		}

		private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			mainMenu = new System.Windows.Forms.MainMenu(this.components);
			fileMenuItem = new System.Windows.Forms.MenuItem();
			newMenuItem = new System.Windows.Forms.MenuItem();
			openMenuItem = new System.Windows.Forms.MenuItem();
			saveMenuItem = new System.Windows.Forms.MenuItem();
			saveAsMenuItem = new System.Windows.Forms.MenuItem();
			menuItem2 = new System.Windows.Forms.MenuItem();
			exitMenuItem = new System.Windows.Forms.MenuItem();
			menuItem4 = new System.Windows.Forms.MenuItem();
            mnuPaging = new System.Windows.Forms.MenuItem();
            addPageMenuItem = new System.Windows.Forms.MenuItem();
            deletePageMenuItem = new System.Windows.Forms.MenuItem();
            mnuScanner = new System.Windows.Forms.MenuItem();
            mnuDoScan = new System.Windows.Forms.MenuItem();
            menuItem1 = new System.Windows.Forms.MenuItem();
            mnuUndo = new System.Windows.Forms.MenuItem();
            mnuRedo = new System.Windows.Forms.MenuItem();
            menuItem6 = new System.Windows.Forms.MenuItem();
            mnuCopy = new System.Windows.Forms.MenuItem();
            mnuPaste = new System.Windows.Forms.MenuItem();
            mnuDelete = new System.Windows.Forms.MenuItem();
            errrorListSplitter = new System.Windows.Forms.Splitter();
            panel1 = new System.Windows.Forms.Panel();
            toolWindowSplitter = new System.Windows.Forms.Splitter();
            toolWindowPanel = new System.Windows.Forms.Panel();
            toolWindowTabControl = new System.Windows.Forms.TabControl();
            propertiesTabPage = new System.Windows.Forms.TabPage();
            documentTreeTabPage = new System.Windows.Forms.TabPage();
            reportDesigner = new SelvaRa.Scanner.Define.Forms.McDesigner();
            designerToolBox = new SelvaRa.Scanner.Define.Forms.DesignerToolBox();
            objectsPropertyGrid = new SelvaRa.Scanner.Define.Forms.MainPropertyGrid();
            designerDocumentTree1 = new SelvaRa.Scanner.Define.Forms.TemplateTree();
            designerStatusBar = new SelvaRa.Scanner.Define.Forms.MainStatusBar();
            designerToolBarControl1 = new SelvaRa.Scanner.Define.Forms.MainToolBar();
            cl = new SelvaRa.Scanner.Tools.ControlLocalizer(this.components);
            panel1.SuspendLayout();
            toolWindowPanel.SuspendLayout();
            toolWindowTabControl.SuspendLayout();
            propertiesTabPage.SuspendLayout();
            documentTreeTabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu
            // 
            this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.fileMenuItem,
            this.mnuPaging,
            this.mnuScanner,
            this.menuItem1});
            // 
            // fileMenuItem
            // 
            this.fileMenuItem.Index = 0;
            this.fileMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.newMenuItem,
            this.openMenuItem,
            this.saveMenuItem,
            this.saveAsMenuItem,
            this.menuItem2,
            this.exitMenuItem,
            this.menuItem4});
            this.fileMenuItem.Text = "Định Nghĩa";
            // 
            // newMenuItem
            // 
            this.newMenuItem.Index = 0;
            this.newMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlN;
            this.newMenuItem.Text = "Tạo Mẫu";
            // 
            // openMenuItem
            // 
            this.openMenuItem.Index = 1;
            this.openMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlO;
            this.openMenuItem.Text = "Mở Mẫu";
            // 
            // saveMenuItem
            // 
            this.saveMenuItem.Index = 2;
            this.saveMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
            this.saveMenuItem.Text = "Lưu Mẫu";
            // 
            // saveAsMenuItem
            // 
            this.saveAsMenuItem.Index = 3;
            this.saveAsMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftS;
            this.saveAsMenuItem.Text = "Lưu Tên Khác...";
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 4;
            this.menuItem2.Text = "-";
            // 
            // exitMenuItem
            // 
            this.exitMenuItem.Index = 5;
            this.exitMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlQ;
            this.exitMenuItem.Text = "Thoát";
            this.exitMenuItem.Click += new System.EventHandler(this.exitMenuItem_Click);
            // 
            // menuItem4
            // 
            this.menuItem4.Index = 6;
            this.menuItem4.Shortcut = System.Windows.Forms.Shortcut.CtrlF1;
            this.menuItem4.Text = "Test";
            this.menuItem4.Visible = false;
            // 
            // mnuPaging
            // 
            this.mnuPaging.Index = 1;
            this.mnuPaging.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.addPageMenuItem,
            this.deletePageMenuItem});
            this.mnuPaging.Text = "Phân Trang";
            // 
            // addPageMenuItem
            // 
            this.addPageMenuItem.Index = 0;
            this.addPageMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
            this.addPageMenuItem.Text = "Thêm Trang";
            // 
            // deletePageMenuItem
            // 
            this.deletePageMenuItem.Index = 1;
            this.deletePageMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlD;
            this.deletePageMenuItem.Text = "Xóa Trang";
            // 
            // mnuScanner
            // 
            this.mnuScanner.Index = 2;
            this.mnuScanner.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuDoScan});
            this.mnuScanner.Text = "Nhận Dạng";
            // 
            // mnuDoScan
            // 
            this.mnuDoScan.Index = 0;
            this.mnuDoScan.Shortcut = System.Windows.Forms.Shortcut.F10;
            this.mnuDoScan.Text = "Quét Nhận Dạng";
            this.mnuDoScan.Click += new System.EventHandler(this.mnuDoScan_Click);
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 3;
            this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuUndo,
            this.mnuRedo,
            this.menuItem6,
            this.mnuCopy,
            this.mnuPaste,
            this.mnuDelete});
            this.menuItem1.Text = "Tiện Ích";
            this.menuItem1.Visible = false;
            // 
            // mnuUndo
            // 
            this.mnuUndo.Index = 0;
            this.mnuUndo.Text = "Phục Hồi";
            // 
            // mnuRedo
            // 
            this.mnuRedo.Index = 1;
            this.mnuRedo.Text = "Hủy Phục Hồi";
            // 
            // menuItem6
            // 
            this.menuItem6.Index = 2;
            this.menuItem6.Text = "-";
            // 
            // mnuCopy
            // 
            this.mnuCopy.Index = 3;
            this.mnuCopy.Text = "Chép Vùng Vào Bộ Đệm";
            // 
            // mnuPaste
            // 
            this.mnuPaste.Index = 4;
            this.mnuPaste.Text = "Dán Vùng Từ Bộ Đệm";
            // 
            // mnuDelete
            // 
            this.mnuDelete.Index = 5;
            this.mnuDelete.Text = "Xóa Vùng Đang Chọn";
            // 
            // errrorListSplitter
            // 
            this.errrorListSplitter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.errrorListSplitter.Location = new System.Drawing.Point(0, 239);
            this.errrorListSplitter.MinExtra = 100;
            this.errrorListSplitter.MinSize = 100;
            this.errrorListSplitter.Name = "errrorListSplitter";
            this.errrorListSplitter.Size = new System.Drawing.Size(592, 3);
            this.errrorListSplitter.TabIndex = 9;
            this.errrorListSplitter.TabStop = false;
            this.errrorListSplitter.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.reportDesigner);
            this.panel1.Controls.Add(this.toolWindowSplitter);
            this.panel1.Controls.Add(this.designerToolBox);
            this.panel1.Controls.Add(this.toolWindowPanel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 26);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(592, 213);
            this.panel1.TabIndex = 11;
            // 
            // toolWindowSplitter
            // 
            this.toolWindowSplitter.Dock = System.Windows.Forms.DockStyle.Right;
            this.toolWindowSplitter.Location = new System.Drawing.Point(357, 0);
            this.toolWindowSplitter.MinSize = 100;
            this.toolWindowSplitter.Name = "toolWindowSplitter";
            this.toolWindowSplitter.Size = new System.Drawing.Size(3, 213);
            this.toolWindowSplitter.TabIndex = 14;
            this.toolWindowSplitter.TabStop = false;
            // 
            // toolWindowPanel
            // 
            this.toolWindowPanel.Controls.Add(this.toolWindowTabControl);
            this.toolWindowPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.toolWindowPanel.Location = new System.Drawing.Point(360, 0);
            this.toolWindowPanel.Name = "toolWindowPanel";
            this.toolWindowPanel.Padding = new System.Windows.Forms.Padding(2);
            this.toolWindowPanel.Size = new System.Drawing.Size(232, 213);
            this.toolWindowPanel.TabIndex = 12;
            // 
            // toolWindowTabControl
            // 
            this.toolWindowTabControl.Controls.Add(this.propertiesTabPage);
            this.toolWindowTabControl.Controls.Add(this.documentTreeTabPage);
            this.toolWindowTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolWindowTabControl.ItemSize = new System.Drawing.Size(58, 18);
            this.toolWindowTabControl.Location = new System.Drawing.Point(2, 2);
            this.toolWindowTabControl.Name = "toolWindowTabControl";
            this.toolWindowTabControl.SelectedIndex = 0;
            this.toolWindowTabControl.Size = new System.Drawing.Size(228, 209);
            this.toolWindowTabControl.TabIndex = 7;
            // 
            // propertiesTabPage
            // 
            this.propertiesTabPage.Controls.Add(this.objectsPropertyGrid);
            this.propertiesTabPage.Location = new System.Drawing.Point(4, 22);
            this.propertiesTabPage.Name = "propertiesTabPage";
            this.propertiesTabPage.Size = new System.Drawing.Size(220, 183);
            this.propertiesTabPage.TabIndex = 0;
            this.propertiesTabPage.Text = "Properties";
            this.propertiesTabPage.UseVisualStyleBackColor = true;
            // 
            // documentTreeTabPage
            // 
            this.documentTreeTabPage.Controls.Add(this.designerDocumentTree1);
            this.documentTreeTabPage.Location = new System.Drawing.Point(4, 22);
            this.documentTreeTabPage.Name = "documentTreeTabPage";
            this.documentTreeTabPage.Size = new System.Drawing.Size(220, 190);
            this.documentTreeTabPage.TabIndex = 3;
            this.documentTreeTabPage.Text = "Document Tree";
            this.documentTreeTabPage.UseVisualStyleBackColor = true;
            this.documentTreeTabPage.Visible = false;
            // 
            // reportDesigner
            // 
            this.reportDesigner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportDesigner.Document = null;
            this.reportDesigner.Location = new System.Drawing.Point(24, 0);
            this.reportDesigner.Name = "reportDesigner";
            this.reportDesigner.PageNumber = 0;
            this.reportDesigner.ShowRulers = false;
            this.reportDesigner.Size = new System.Drawing.Size(333, 213);
            this.reportDesigner.TabIndex = 13;
            // 
            // designerToolBox
            // 
            this.designerToolBox.Designer = this.reportDesigner;
            this.designerToolBox.Dock = System.Windows.Forms.DockStyle.Left;
            this.designerToolBox.Location = new System.Drawing.Point(0, 0);
            this.designerToolBox.Name = "designerToolBox";
            this.designerToolBox.Size = new System.Drawing.Size(24, 213);
            this.designerToolBox.TabIndex = 11;
            // 
            // objectsPropertyGrid
            // 
            this.objectsPropertyGrid.Designer = this.reportDesigner;
            this.objectsPropertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.objectsPropertyGrid.Location = new System.Drawing.Point(0, 0);
            this.objectsPropertyGrid.Name = "objectsPropertyGrid";
            this.objectsPropertyGrid.Padding = new System.Windows.Forms.Padding(2);
            this.objectsPropertyGrid.Size = new System.Drawing.Size(220, 183);
            this.objectsPropertyGrid.TabIndex = 4;
            // 
            // designerDocumentTree1
            // 
            this.designerDocumentTree1.Caption = "Cây Cấu Trúc Mẫu";
            this.designerDocumentTree1.Designer = this.reportDesigner;
            this.designerDocumentTree1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.designerDocumentTree1.Location = new System.Drawing.Point(0, 0);
            this.designerDocumentTree1.Name = "designerDocumentTree1";
            this.designerDocumentTree1.Size = new System.Drawing.Size(220, 190);
            this.designerDocumentTree1.TabIndex = 6;
            // 
            // designerStatusBar
            // 
            this.designerStatusBar.Designer = this.reportDesigner;
            this.designerStatusBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.designerStatusBar.Location = new System.Drawing.Point(0, 242);
            this.designerStatusBar.Name = "designerStatusBar";
            this.designerStatusBar.Size = new System.Drawing.Size(592, 24);
            this.designerStatusBar.TabIndex = 2;
            // 
            // designerToolBarControl1
            // 
            this.designerToolBarControl1.Designer = this.reportDesigner;
            this.designerToolBarControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.designerToolBarControl1.Location = new System.Drawing.Point(0, 0);
            this.designerToolBarControl1.Name = "designerToolBarControl1";
            this.designerToolBarControl1.Size = new System.Drawing.Size(592, 26);
            this.designerToolBarControl1.TabIndex = 3;
            // 
            // cl
            // 
            this.cl.Control = this;
            this.cl.Section = "MainForm";
            this.cl.Localize += new System.EventHandler(this.cl_Localize);
            // 
            // MainForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(592, 266);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.errrorListSplitter);
            this.Controls.Add(this.designerStatusBar);
            this.Controls.Add(this.designerToolBarControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Menu = this.mainMenu;
            this.MinimumSize = new System.Drawing.Size(400, 300);
            this.Name = "MainForm";
            this.ShowInTaskbar = false;
            this.Text = "Nhận Dạng Bài Thi";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Closing += new System.ComponentModel.CancelEventHandler(this.DesignerForm_Closing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyUp);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.panel1.ResumeLayout(false);
            this.toolWindowPanel.ResumeLayout(false);
            this.toolWindowTabControl.ResumeLayout(false);
            this.propertiesTabPage.ResumeLayout(false);
            this.documentTreeTabPage.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// The sender must be a MenuItem whose Index is a valid position in reportControls;
        /// otherwise the lookup throws.
        /// </summary>
        private void insertReportControl(object sender, System.EventArgs e)
		{
			Designer.InsertControl((Type) reportControls[(sender as MenuItem).Index]);
		}

		void IMainTool.SetStatusText(string text)
		{
		}

		private void PrepareActions()
		{
		}

		private void toolWindow_Click(object sender, System.EventArgs e)
		{
			ShowToolWindow = !ShowToolWindow;
		}

		/// <summary>
		/// Only init notifications refresh the tool window; other arguments are ignored.
		/// </summary>
		public virtual void UpdateTool(MainToolArgs arg)
		{
			if(arg.Init)
			{
				UpdateToolWindowVisible();
			}
		}

		/// <summary>
		/// With no document the whole tool window is disabled. For a non-template document the
		/// document tree tab is removed from the tab control.
		/// </summary>
		private void UpdateToolWindowVisible()
		{
			if (Designer.Document != null)
			{
				toolWindowPanel.Enabled = true;
				if(!Designer.Document.IsTemplate)
				{
					toolWindowTabControl.TabPages.Remove(documentTreeTabPage);
				}
			}
			else
			{
				toolWindowPanel.Enabled = false;
			}
		}
        #endregion Control Events

        /// <summary>
        /// Builds the title from the current exam and paper descriptions, adds menu icons taken
        /// from a toolbar's image list, and makes sure the data\templates folder exists.
        /// </summary>
        private void MainForm_Load(object sender, System.EventArgs e)
        {
			string strLogID = Config.RandString();
			
            this.Text = PubFuncs.FormatText("Nhận Dạng Bài Thi (Kỳ Thi: " + PublicVars.CurExamDescr + " - Môn Thi: " + PublicVars.CurPaperDescr + ")");

			mnuScanner.Text = PubFuncs.FormatText(mnuScanner.Text);
			mnuDoScan.Text = PubFuncs.FormatText(mnuDoScan.Text);

            PmtGraphicMenu gm = new PmtGraphicMenu();			
			// The font is only replaced when the code table equals "abc", compared
			// case-insensitively.
			if(PubVars.CodeTable.ToLower() == "abc")
				gm.Font = new Font("_tahoma", 8.0F);

            MainToolBar designerToolBar = new MainToolBar();
			gm.Init(mainMenu, designerToolBar.images);			
			gm.AddIcon(newMenuItem, 10);
			gm.AddIcon(openMenuItem, 9);
			gm.AddIcon(saveMenuItem, 12);
			gm.AddIcon(addPageMenuItem, 23);
			gm.AddIcon(deletePageMenuItem, 27);
			
			if(!Directory.Exists(PublicVars.CurDir + "\\data\\templates"))
			{
				try
				{
					// A failure to create the folder is swallowed, so the form still opens.
					Directory.CreateDirectory(PublicVars.CurDir + "\\data\\templates");
				}
				catch{}
			}
        }

		/// <summary>
		/// Keeps reopening a fresh Progress dialog for as long as the previous one reports
		/// Continued after it closes.
		/// </summary>
		private void DoScanning(object s, EventArgs e)
		{
			Progress p;
			do
			{
				p = new Progress();
				p.ShowDialog();
			}while(p.Continued);									
		}

		/// <summary>
		/// Opens a Progress dialog for the chosen .txt file; nothing happens if the picker is
		/// cancelled.
		/// </summary>
		private void DoViewing(object s, EventArgs e)
		{
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.Filter = "Text File|*.txt";
			if(dlg.ShowDialog() == DialogResult.OK)
			{
				Progress p = new Progress(dlg.FileName);
				p.ShowDialog();
			}
		}

		/// <summary>
		/// InitializeComponent attaches this handler to KeyDown, and KeyPreview lets the form see
		/// Escape before child controls. With a modified document open, Yes saves and No discards
		/// before the document is cleared, while Cancel leaves it open. With no document open,
		/// Escape closes the form, which runs the Closing check.
		/// </summary>
		private void MainForm_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyData==Keys.Escape)
			{
				if(Designer.Document!=null)
				{
					if (Designer.IsModified)
					{			
						DialogResult dr = MsgBox.Show("Mẫu chưa lưu, có lưu lại?", 
							PubVars.ProNameBrief, MsgBoxButton.YesNoCancel,MsgBoxIcon.Question);
						if (dr == DialogResult.Yes) 
						{
							Designer.SaveDocument();
						}
						else if (dr == DialogResult.Cancel) return;
					}

					Designer.Document = null;
				}
				else
					this.Close();

			}
		}

		private void showRulersMenuItem_Click(object sender, System.EventArgs e)
		{
		}

		private void mnuAnalyse_Click(object sender, System.EventArgs e)
		{
			DoScanFile dlg = new DoScanFile();
			dlg.ShowDialog(this);
		}

		/// <summary>
		/// F10 opens one modal Progress dialog owned by this form.
		/// </summary>
		private void mnuDoScan_Click(object sender, System.EventArgs e)
		{
			Progress dlg = new Progress();
			dlg.ShowDialog(this);
		}		
	}
}
