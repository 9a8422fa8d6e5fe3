/*
 * Keeps one template open at a time, with a current page and at most one selected field, and draws
 * that page in white on gray, 20 px in from the scroll origin. A mouse press selects the topmost
 * field under the pointer, or starts a move, or starts a resize from the selected field's right or
 * bottom edge; the change is recorded only on release. Each committed change appends an XML
 * snapshot of the whole template to a history list, and undo or redo replaces the document with a
 * freshly deserialized snapshot. Changes end in UpdateAll, which re-enables the actions and
 * updates every registered tool window.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using PmtSoft.Windows.Forms;
using SelvaRa.Scanner.Define.Objects;
using SelvaRa.Scanner.Tools;
using SelvaRa.Scanner.Tools.GraphicTools;

namespace SelvaRa.Scanner.Define.Forms
{
    /// <summary>
    /// The template designer: shows the current page as a white sheet with its fields, selects,
    /// moves and resizes them with the mouse, and runs the named actions bound to the host's menus
    /// and tool bars. Undo and redo step through snapshots of the serialized document. Tool
    /// windows registered in Tools are updated whenever the document, page or selection changes.
    /// </summary>
    public class McDesigner : UserControl, IMcMainService
    {
        /// <summary>
        /// Gap between the scroll origin and the page on each side; painting, pointer coordinates
        /// and the scroll size all use it.
        /// </summary>
        private const int Margin0 = 20;
        private McTemplate document;
        private int pageNumber;
        private bool showRulers;
        private McControl selected;
        private DragMode drag = DragMode.None;
        private Point dragStart;
        private Rectangle dragBounds;
        /// <summary>
        /// XML snapshots of the template; historyIdx points to the snapshot that matches the
        /// current document.
        /// </summary>
        private List<string> history = new List<string>();
        private int historyIdx;
        /// <summary>
        /// Static, so a field copied in one designer can be pasted in any other. It holds a
        /// one-item collection as XML and stays null until the first copy.
        /// </summary>
        private static string copied;
        private XmlSerializationManager xml = new XmlSerializationManager();

        /// <summary>
        /// Tool windows add themselves here when given the designer, and each one gets UpdateTool
        /// on every UpdateAll.
        /// </summary>
        public readonly MainToolCollection Tools = new MainToolCollection();
        public readonly Dictionary<string, McAction> Actions = new Dictionary<string, McAction>();
        public string FileName = "";
        public bool IsModified;

        public McDesigner()
        {
            DoubleBuffered = true;
            AutoScroll = true;
            BackColor = Color.Gray;
            AddAction("NewDocument", NewDocument);
            AddAction("Open", Open);
            AddAction("Save", delegate { SaveDocument(); });
            AddAction("SaveAs", delegate { SaveDocumentAs(); });
            AddAction("AddPage", AddPage);
            AddAction("DeletePage", DeletePage);
            // Copying serializes the selection at that moment, so later edits to the field don't
            // change what gets pasted.
            AddAction("CopyObjects", delegate { copied = xml.ToXml(new McControlCollection { selected }); UpdateAll(false); });
            AddAction("PasteObjects", PasteObjects);
            AddAction("Undo", delegate { Restore(historyIdx - 1); });
            AddAction("Redo", delegate { Restore(historyIdx + 1); });
            // Like copy, delete is enabled only when there is a selection, so selected is not null
            // here.
            AddAction("DeleteObjects", delegate { CurrentPage.Controls.Remove(selected); selected = null; Commit(); });
            // Run once with no document, so every action except NewDocument and Open starts
            // disabled.
            UpdateActions();
        }

        private void AddAction(string name, EventHandler handler)
        {
            // Adding a name again replaces its action, which drops the old action's handlers and
            // bound controls.
            Actions[name] = new McAction();
            Actions[name].Execute += handler;
        }

        #region Properties
        public McTemplate Document
        {
            get { return document; }
            set
            {
                // Assigning a template starts afresh: first page, no selection, no file name,
                // unmodified, and a history whose only entry is the new template, so undo stays
                // off until a change is made.
                document = value;
                pageNumber = 0;
                selected = null;
                FileName = "";
                IsModified = false;
                history.Clear();
                historyIdx = 0;
                if (value != null)
                    history.Add(xml.ToXml(value));
                UpdateAll(true);
            }
        }

        public int PageNumber
        {
            get { return pageNumber; }
            set
            {
                // Clamped to the existing pages: with 3 pages, 5 gives 2 and -1 gives 0. Changing
                // the page always drops the selection.
                pageNumber = document == null ? 0 : Math.Max(0, Math.Min(value, document.Pages.Count - 1));
                selected = null;
                UpdateAll(false);
            }
        }

        public bool ShowRulers
        {
            get { return showRulers; }
            set { showRulers = value; Invalidate(); }
        }

        public McPage CurrentPage
        {
            // NewDocument and OpenDocument ensure at least one page exists, and DeletePage always
            // keeps one, so this index stays valid.
            get { return document == null ? null : document.Pages[pageNumber]; }
        }

        /// <summary>The selected control; null when the page itself is selected.</summary>
        public McControl ReportControl
        {
            get { return selected; }
            set { selected = value; UpdateAll(false); }
        }

        public static string TemplateDir
        {
            get { return PublicVars.CurDir + "\\Data\\Templates"; }
        }

        public Unit MeasureUnit
        {
            get { return Unit.Pixel; }
        }
        #endregion Properties

        #region Document
        /// <summary>Asks to save a modified document; false when the user cancels.</summary>
        public bool CheckSaveDocument()
        {
            if (document == null || !IsModified)
                return true;
            DialogResult dr = MsgBox.Show("Mẫu chưa lưu, có lưu lại?", PubVars.ProNameBrief, MsgBoxButton.YesNoCancel, MsgBoxIcon.Question);
            // Yes saves and returns the save's result, so cancelling the save dialog also cancels
            // here; No discards the changes, and Cancel stops.
            if (dr == DialogResult.Yes)
                return SaveDocument();
            return dr == DialogResult.No;
        }

        public bool SaveDocument()
        {
            if (document == null)
                return false;
            // Without a file name it goes through SaveDocumentAs, which sets FileName and calls
            // back here; a cancelled dialog returns false and leaves the document modified.
            if (FileName == "")
                return SaveDocumentAs();
            xml.Serialize(document, FileName);
            IsModified = false;
            UpdateAll(false);
            Tools.SetStatusText("Đã lưu mẫu " + FileName);
            return true;
        }

        public bool SaveDocumentAs()
        {
            if (document == null)
                return false;
            // The folder is created so the dialog can open in it.
            Directory.CreateDirectory(TemplateDir);
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "Mẫu nhận dạng (*.xml)|*.xml";
            dlg.InitialDirectory = TemplateDir;
            dlg.FileName = document.Name;
            if (dlg.ShowDialog() != DialogResult.OK)
                return false;
            FileName = dlg.FileName;
            return SaveDocument();
        }

        public bool OpenDocument(string file)
        {
            McTemplate tpl = (McTemplate)xml.DeSerialize(file);
            // A template with no pages is refused, because CurrentPage indexes Pages directly.
            if (tpl == null || tpl.Pages.Count == 0)
            {
                MsgBox.Show("Không đọc được file mẫu:\n" + file, PubVars.ProNameBrief);
                return false;
            }
            Document = tpl;
            // Set after Document, because that setter clears FileName.
            FileName = file;
            return true;
        }

        private void NewDocument(object sender, EventArgs e)
        {
            if (!CheckSaveDocument())
                return;
            McTemplate tpl = new McTemplate();
            // A new template starts with one blank page so that CurrentPage has something to
            // index.
            tpl.Pages.Add(new McPage());
            Document = tpl;
        }

        private void Open(object sender, EventArgs e)
        {
            if (!CheckSaveDocument())
                return;
            Directory.CreateDirectory(TemplateDir);
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Mẫu nhận dạng (*.xml)|*.xml";
            dlg.InitialDirectory = TemplateDir;
            if (dlg.ShowDialog() == DialogResult.OK)
                OpenDocument(dlg.FileName);
        }

        private void AddPage(object sender, EventArgs e)
        {
            document.Pages.Add(new McPage());
            // The new page becomes the current one.
            pageNumber = document.Pages.Count - 1;
            selected = null;
            Commit();
        }

        private void DeletePage(object sender, EventArgs e)
        {
            if (MsgBox.Show("Xóa trang " + (pageNumber + 1).ToString() + "?", PubVars.ProNameBrief, MsgBoxButton.YesNo, MsgBoxIcon.Question) != DialogResult.Yes)
                return;
            document.Pages.RemoveAt(pageNumber);
            // Deleting the last page steps back one: removing index 2 of 3 leaves index 1. The
            // action is enabled only with two or more pages, so one page always remains.
            pageNumber = Math.Min(pageNumber, document.Pages.Count - 1);
            selected = null;
            Commit();
        }

        private void PasteObjects(object sender, EventArgs e)
        {
            // Each paste deserializes a fresh copy, so pasting twice gives two separate fields,
            // both 10 px right of and below where the copied field stood.
            McControl c = xml.FromXml<McControlCollection>(copied)[0];
            c.Left += 10;
            c.Top += 10;
            CurrentPage.Controls.Add(c);
            selected = c;
            Commit();
        }

        /// <summary>Adds a control of the type to the current page and selects it.</summary>
        public McControl InsertControl(Type type)
        {
            McControl c = (McControl)Activator.CreateInstance(type);
            // Named from the page's field count plus one; with no document the number is 1, and
            // the insert below is then refused.
            c.Name = "Vùng " + (CurrentPage == null ? 1 : CurrentPage.Controls.Count + 1).ToString();
            return InsertControl(c);
        }

        public McControl InsertControl(McControl c)
        {
            // Returns null, adding nothing, when no template is open or when the page rejects this
            // kind of field.
            if (document == null || !CurrentPage.IsValidChild(c))
                return null;
            // Staggers new fields 10 px apart on both axes so they don't cover each other. With 3
            // fields on the page, the next goes to (50, 50); after 20 fields it wraps back to (20,
            // 20).
            c.Left = c.Top = 20 + 10 * (CurrentPage.Controls.Count % 20);
            CurrentPage.Controls.Add(c);
            selected = c;
            Commit();
            return c;
        }

        /// <summary>Records the document after a change as the newest undo step.</summary>
        private void Commit()
        {
            // Any redo steps after the current one are dropped. For example, with 5 snapshots and
            // historyIdx at 2 after two undos, entries 3 and 4 are removed, the new snapshot
            // becomes entry 3, and Redo is disabled.
            history.RemoveRange(historyIdx + 1, history.Count - historyIdx - 1);
            history.Add(xml.ToXml(document));
            historyIdx = history.Count - 1;
            IsModified = true;
            UpdateAll(false);
        }

        private void Restore(int idx)
        {
            historyIdx = idx;
            // The document becomes a new object, so the old selection and any reference a tool
            // held no longer belong to it; that is why selected is cleared.
            document = xml.FromXml<McTemplate>(history[idx]);
            pageNumber = Math.Min(pageNumber, document.Pages.Count - 1);
            selected = null;
            // Marked as modified even when stepping back to the saved state.
            IsModified = true;
            UpdateAll(false);
        }

        public void ObjectPropertyChanged(object component, string name, object oldValue, object newValue)
        {
            // The arguments are not used; every reported change simply records a snapshot.
            Commit();
        }

        public void ObjectBindingChanged(object component, string name, string oldValue, string newValue)
        {
            Commit();
        }

        public new object GetService(Type serviceType)
        {
            // Returns the designer itself for any service type it implements, such as
            // IMcMainService; other requests go to the base control.
            return serviceType.IsInstanceOfType(this) ? this : base.GetService(serviceType);
        }

        private void UpdateActions()
        {
            bool doc = document != null;
            foreach (string name in new string[] { "Save", "SaveAs", "AddPage" })
                Actions[name].Enabled = doc;
            Actions["DeletePage"].Enabled = doc && document.Pages.Count > 1;
            // Copy and delete need a selection, paste needs an earlier copy, undo needs a step
            // behind historyIdx, and redo a step ahead of it.
            Actions["CopyObjects"].Enabled = Actions["DeleteObjects"].Enabled = doc && selected != null;
            Actions["PasteObjects"].Enabled = doc && copied != null;
            Actions["Undo"].Enabled = doc && historyIdx > 0;
            Actions["Redo"].Enabled = doc && historyIdx < history.Count - 1;
        }

        private void UpdateAll(bool init)
        {
            UpdateActions();
            // The scroll area is the page plus the margin on both sides.
            if (document != null)
                AutoScrollMinSize = new Size(document.PageWidth + 2 * Margin0, document.PageHeight + 2 * Margin0);
            Invalidate();
            MainToolArgs arg = new MainToolArgs();
            arg.Init = init;
            // init is true only when a new template is assigned through Document.
            foreach (IMainTool tool in Tools)
                tool.UpdateTool(arg);
        }
        #endregion Document

        #region Drawing and mouse
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (document == null)
                return;
            Graphics g = e.Graphics;
            // Moves the origin to the page's top-left corner, following the scroll position.
            g.TranslateTransform(AutoScrollPosition.X + Margin0, AutoScrollPosition.Y + Margin0);
            g.FillRectangle(Brushes.White, 0, 0, document.PageWidth, document.PageHeight);
            if (showRulers)
            {
                // Ticks every 10 px, twice as long every 50 px, drawn into the margin above and to
                // the left of the page.
                for (int x = 0; x <= document.PageWidth; x += 10)
                    g.DrawLine(Pens.Black, x, -(x % 50 == 0 ? 10 : 5), x, 0);
                for (int y = 0; y <= document.PageHeight; y += 10)
                    g.DrawLine(Pens.Black, -(y % 50 == 0 ? 10 : 5), y, 0, y);
            }
            foreach (McControl c in CurrentPage.Controls)
            {
                Pen pen = c == selected ? Pens.Blue : Pens.DarkGray;
                g.DrawRectangle(pen, c.Bounds);
                // The name is drawn one text line above the field.
                g.DrawString(c.Name, Font, Brushes.DarkBlue, c.Left, c.Top - Font.Height);
                McField f = c as McField;
                // Answer-sheet fields also show one circle per row and choice, each placed by
                // GetBubble.
                if (f != null)
                    for (int i = 0; i < f.Number; i++)
                        for (int k = 0; k < f.Choices; k++)
                            g.DrawEllipse(Pens.Black, f.GetBubble(i, k));
                // The selected field gets a 6 px handle centred on its bottom-right corner.
                if (c == selected)
                    g.FillRectangle(Brushes.Blue, c.Left + c.Width - 3, c.Top + c.Height - 3, 6, 6);
            }
        }

        private Point ToPage(Point p)
        {
            // Reverses the paint transform. AutoScrollPosition is negative when scrolled, so when
            // scrolled 100 px down, a click at client y 150 lands on page y 150 + 100 - 20 = 230.
            return new Point(p.X - AutoScrollPosition.X - Margin0, p.Y - AutoScrollPosition.Y - Margin0);
        }

        private DragMode HitTest(Point p, out McControl hit)
        {
            hit = null;
            if (document == null)
                return DragMode.None;
            // The selected field's right and bottom edges are checked first, within 4 px and along
            // their full length plus 4, so a resize can start just outside the field; hitting both
            // edges at once means the corner.
            if (selected != null)
            {
                Rectangle r = selected.Bounds;
                bool right = Math.Abs(p.X - r.Right) <= 4 && p.Y >= r.Top && p.Y <= r.Bottom + 4;
                bool bottom = Math.Abs(p.Y - r.Bottom) <= 4 && p.X >= r.Left && p.X <= r.Right + 4;
                hit = selected;
                if (right && bottom) return DragMode.ReSizeBR;
                if (right) return DragMode.ReSizeR;
                if (bottom) return DragMode.ReSizeB;
            }
            // Searched from the end because later fields are painted on top, so the topmost field
            // under the point wins.
            for (int i = CurrentPage.Controls.Count - 1; i >= 0; i--)
            {
                hit = CurrentPage.Controls[i];
                if (hit.Bounds.Contains(p))
                    return DragMode.Move;
            }
            hit = null;
            return DragMode.None;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Taking focus lets the Delete and page keys reach OnKeyDown.
            Focus();
            if (e.Button != MouseButtons.Left || document == null)
                return;
            McControl hit;
            dragStart = ToPage(e.Location);
            drag = HitTest(dragStart, out hit);
            // The press also sets the selection, so clicking empty page area selects nothing and
            // the grid then shows the template.
            selected = hit;
            if (selected != null)
                dragBounds = selected.Bounds;
            UpdateAll(false);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Point p = ToPage(e.Location);
            McControl hit;
            if (drag == DragMode.None)
            {
                // With no drag in progress, this only picks the cursor for whatever lies under the
                // pointer.
                DragMode m = HitTest(p, out hit);
                Cursor = m == DragMode.ReSizeBR ? Cursors.SizeNWSE : m == DragMode.ReSizeR ? Cursors.SizeWE : m == DragMode.ReSizeB ? Cursors.SizeNS : m == DragMode.Move ? Cursors.SizeAll : Cursors.Default;
                return;
            }
            int dx = p.X - dragStart.X, dy = p.Y - dragStart.Y;
            Rectangle r = dragBounds;
            if (drag == DragMode.Move)
                r.Offset(dx, dy);
            if (drag == DragMode.ReSizeR || drag == DragMode.ReSizeBR)
                r.Width = Math.Max(10, r.Width + dx);
            if (drag == DragMode.ReSizeB || drag == DragMode.ReSizeBR)
                r.Height = Math.Max(10, r.Height + dy);
            selected.Bounds = r;
            // Only repaints; the tools and the history are updated on release.
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Records one undo step per drag, and none for a plain click that changed nothing.
            if (drag != DragMode.None && selected.Bounds != dragBounds)
                Commit();
            drag = DragMode.None;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (document == null)
                return;
            // Delete goes through its action and so obeys that action's enabled state; the page
            // keys use PageNumber, which clamps at the first and last page.
            if (e.KeyCode == Keys.Delete && selected != null)
                Actions["DeleteObjects"].DoExecute();
            else if (e.KeyCode == Keys.PageDown)
                PageNumber++;
            else if (e.KeyCode == Keys.PageUp)
                PageNumber--;
        }
        #endregion Drawing and mouse
    }

    /// <summary>
    /// A named command of the designer: runs its Execute handlers when a bound menu item,
    /// tool bar button or control is clicked, and enables or disables them with itself.
    /// </summary>
    public class McAction
    {
        private List<object> controls = new List<object>();
        private bool enabled = true;

        public event EventHandler Execute;

        public bool Enabled
        {
            get { return enabled; }
            set
            {
                // The state is pushed to every bound menu item, tool bar button or control.
                enabled = value;
                foreach (object c in controls)
                {
                    if (c is MenuItem) ((MenuItem)c).Enabled = value;
                    else if (c is ToolBarButton) ((ToolBarButton)c).Enabled = value;
                    else if (c is Control) ((Control)c).Enabled = value;
                }
            }
        }

        /// <summary>A tool bar button is run by its tool bar, through its Tag.</summary>
        public void BindControl(object control)
        {
            controls.Add(control);
            // Tool bar buttons have no Click event, so the action is stored in their Tag and
            // MainToolBar.OnButtonClick runs it.
            if (control is MenuItem) ((MenuItem)control).Click += delegate { DoExecute(); };
            else if (control is ToolBarButton) ((ToolBarButton)control).Tag = this;
            else if (control is Control) ((Control)control).Click += delegate { DoExecute(); };
            // Brings the newly bound control into line with the current state.
            Enabled = enabled;
        }

        public void DoExecute()
        {
            // Nothing runs while the action is disabled, so every path that calls this, such as a
            // key press, follows the same state as the buttons.
            if (enabled && Execute != null)
                Execute(this, EventArgs.Empty);
        }
    }

    public class MainToolCollection : List<IMainTool>
    {
        /// <summary>
        /// Hides List.Add so that it returns the tool it was given.
        /// </summary>
        public new IMainTool Add(IMainTool tool)
        {
            base.Add(tool);
            return tool;
        }

        public void SetStatusText(string text)
        {
            // Sends the text to each registered tool; MainPropertyGrid and TemplateTree ignore it,
            // while MainStatusBar shows it.
            foreach (IMainTool tool in this)
                tool.SetStatusText(text);
        }
    }
}
