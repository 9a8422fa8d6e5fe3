/*
 * Shows one sheet's scans page by page. Setting ListFiles or Template loads a page through
 * ShowPage, which swaps the bitmap on the SheetView and updates the title; PageUp and PageDown
 * call it with the next or previous page. SheetView paints the page in template coordinates,
 * scaled to fit the window on every resize, with the template's fields and bubbles drawn on top.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SelvaRa.Scanner.Define.Objects;
using SelvaRa.Scanner.Tools;

namespace SelvaRa.Marker
{
    /// <summary>
    /// Shows the scanned images of a sheet (ListFiles, one per page of the template) with the
    /// fields of its recognition template drawn over them. PageUp/PageDown turn the pages.
    /// </summary>
    public class ViewForm : Form
    {
        public SheetView Designer = new SheetView();
        private string[] listFiles = new string[0];
        private string template = "";

        public ViewForm()
        {
            Text = "Xem ảnh bài thi";
            Size = new Size(700, 800);
            Designer.Dock = DockStyle.Fill;
            Controls.Add(Designer);
            // KeyPreview lets the form see PageUp and PageDown even while the SheetView has focus.
            KeyPreview = true;
            KeyDown += new KeyEventHandler(ViewForm_KeyDown);
        }

        public string[] ListFiles
        {
            get { return listFiles; }
            set
            {
                // Null is treated as no files, and page 0 is shown right away.
                listFiles = value ?? new string[0];
                ShowPage(0);
            }
        }

        /// <summary>The template file; a missing or unreadable one shows the images alone.</summary>
        public string Template
        {
            get { return template; }
            set
            {
                template = value;
                // A missing file, or one that does not deserialize to an McTemplate, leaves
                // Document null, so only the images are drawn.
                Designer.Document = File.Exists(value) ? new XmlSerializationManager().DeSerialize(value) as McTemplate : null;
                ShowPage(Designer.PageNumber);
            }
        }

        private void ShowPage(int page)
        {
            // The upper bound is at least 1, so with no files page 0 still shows the white page
            // and the template fields.
            if (page < 0 || page >= Math.Max(1, listFiles.Length)) return;
            Designer.PageNumber = page;
            // The previous bitmap is disposed before being replaced, which releases its file and
            // memory.
            if (Designer.Image != null) Designer.Image.Dispose();
            Designer.Image = null;
            string file = page < listFiles.Length ? listFiles[page] : null;
            try
            {
                // A file that cannot be loaded leaves Image null, and the page is still drawn
                // blank.
                if (file != null) Designer.Image = new Bitmap(file.Replace('\\', Path.DirectorySeparatorChar));
            }
            catch
            {
            }
            // For example, with three files on page index 1, the title ends in "(trang 2/3)".
            Text = "Xem ảnh bài thi - " + Path.GetFileName(file ?? "").Replace('\\', '/') + " (trang " + (page + 1).ToString() + "/" + Math.Max(1, listFiles.Length).ToString() + ")";
            Designer.Invalidate();
        }

        private void ViewForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.PageDown) ShowPage(Designer.PageNumber + 1);
            else if (e.KeyCode == Keys.PageUp) ShowPage(Designer.PageNumber - 1);
        }

        /// <summary>
        /// The page as the template lays it out: the image scaled to the page size, the fields and
        /// their bubbles over it. WholePageEvent fits the whole page in the window.
        /// </summary>
        public class SheetView : Panel
        {
            public McTemplate Document;
            public Image Image;
            public int PageNumber;
            public float Zoom = 1f;

            public SheetView()
            {
                DoubleBuffered = true;
                AutoScroll = true;
                BackColor = Color.Gray;
                Resize += new EventHandler(WholePageEvent);
            }

            public McPage Page
            {
                // Null when there is no template or the page number is past its pages, which
                // leaves only the image.
                get { return Document != null && PageNumber < Document.Pages.Count ? Document.Pages[PageNumber] : null; }
            }

            private Size PageSize
            {
                // The size comes from the template first, then from the image, and otherwise is a
                // fixed 827 × 1169.
                get { return Document != null ? new Size(Document.PageWidth, Document.PageHeight) : Image != null ? Image.Size : new Size(827, 1169); }
            }

            public void WholePageEvent(object sender, EventArgs e)
            {
                Size s = PageSize;
                // Fits the page inside the client area less a 20-pixel margin, never going below
                // 0.05. An 827 × 1169 page in a 680 × 760 client gives min(660/827, 740/1169) ≈
                // 0.633.
                Zoom = Math.Max(0.05f, Math.Min((float)(ClientSize.Width - 20) / s.Width, (float)(ClientSize.Height - 20) / s.Height));
                AutoScrollMinSize = new Size((int)(s.Width * Zoom) + 20, (int)(s.Height * Zoom) + 20);
                Invalidate();
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                Graphics g = e.Graphics;
                // Translates by the scroll offset plus the 10-pixel margin, then scales, so
                // everything below is drawn in page units.
                g.TranslateTransform(AutoScrollPosition.X + 10, AutoScrollPosition.Y + 10);
                g.ScaleTransform(Zoom, Zoom);
                Rectangle r = new Rectangle(Point.Empty, PageSize);
                g.FillRectangle(Brushes.White, r);
                if (Image != null) g.DrawImage(Image, r);
                if (Page == null) return;
                foreach (McControl c in Page.Controls)
                {
                    g.DrawRectangle(Pens.Red, c.Bounds);
                    // Each control's name is drawn just above its box.
                    g.DrawString(c.Name, Font, Brushes.Red, c.Left, c.Top - Font.Height);
                    // Fields also draw one ellipse per row and choice, at the rectangle GetBubble
                    // gives.
                    McField f = c as McField;
                    if (f != null)
                        for (int i = 0; i < f.Number; i++)
                            for (int k = 0; k < f.Choices; k++)
                                g.DrawEllipse(Pens.Blue, f.GetBubble(i, k));
                }
            }
        }
    }
}
