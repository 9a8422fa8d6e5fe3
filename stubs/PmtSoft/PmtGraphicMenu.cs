// Replacement of the PmtSoft graphic menu: draws the items of a MainMenu/ContextMenu itself, with an
// icon column filled from an ImageList and the text in a chosen font.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace PmtSoft.Windows.Forms
{
    public class PmtGraphicMenu
    {
        private readonly Dictionary<MenuItem, int> icons = new Dictionary<MenuItem, int>();
        private ImageList images;
        private const int IconWidth = 24;

        /// <summary>Font of the item texts; the system menu font when null.</summary>
        public Font Font { get; set; }

        public void Init(Menu menu)
        {
            Init(menu, null);
        }

        /// <summary>Makes every drop-down item of the menu owner-drawn; a MainMenu's bar items stay as they are.</summary>
        public void Init(Menu menu, ImageList imageList)
        {
            images = imageList;
            foreach (MenuItem item in menu.MenuItems)
            {
                if (menu is MainMenu) Hook(item.MenuItems);
                else Hook(new[] { item });
            }
        }

        /// <summary>Shows image <paramref name="imageIndex"/> of the Init ImageList beside the item.</summary>
        public void AddIcon(MenuItem item, int imageIndex)
        {
            icons[item] = imageIndex;
        }

        private void Hook(System.Collections.IEnumerable items)
        {
            foreach (MenuItem item in items)
            {
                item.OwnerDraw = true;
                item.MeasureItem -= Measure;
                item.DrawItem -= Draw;
                item.MeasureItem += Measure;
                item.DrawItem += Draw;
                Hook(item.MenuItems);
            }
        }

        private Font ItemFont { get { return Font ?? SystemInformation.MenuFont; } }

        private void Measure(object sender, MeasureItemEventArgs e)
        {
            MenuItem item = (MenuItem)sender;
            if (item.Text == "-") { e.ItemHeight = 7; e.ItemWidth = IconWidth; return; }
            Size s = TextRenderer.MeasureText(Label(item), ItemFont);
            e.ItemWidth = IconWidth + s.Width + 24;
            e.ItemHeight = Math.Max(s.Height + 6, 22);
        }

        private void Draw(object sender, DrawItemEventArgs e)
        {
            MenuItem item = (MenuItem)sender;
            Graphics g = e.Graphics;
            Rectangle r = e.Bounds;
            bool sel = (e.State & DrawItemState.Selected) != 0 && item.Enabled;
            using (SolidBrush b = new SolidBrush(Color.FromArgb(233, 240, 250))) g.FillRectangle(b, r);
            using (SolidBrush b = new SolidBrush(Color.FromArgb(186, 209, 240))) g.FillRectangle(b, r.X, r.Y, IconWidth, r.Height);
            if (item.Text == "-")
            {
                using (Pen p = new Pen(Color.FromArgb(152, 187, 213))) g.DrawLine(p, r.X + IconWidth + 4, r.Y + r.Height / 2, r.Right - 2, r.Y + r.Height / 2);
                return;
            }
            if (sel)
            {
                Rectangle s = new Rectangle(r.X + 1, r.Y + 1, r.Width - 3, r.Height - 3);
                using (SolidBrush b = new SolidBrush(Color.FromArgb(255, 214, 78))) g.FillRectangle(b, s);
                using (Pen p = new Pen(Color.FromArgb(196, 177, 118))) g.DrawRectangle(p, s);
            }
            int idx;
            if (images != null && icons.TryGetValue(item, out idx) && idx >= 0 && idx < images.Images.Count)
            {
                Image img = images.Images[idx];
                int x = r.X + (IconWidth - img.Width) / 2, y = r.Y + (r.Height - img.Height) / 2;
                if (item.Enabled) g.DrawImage(img, x, y, img.Width, img.Height);
                else ControlPaint.DrawImageDisabled(g, img, x, y, Color.Transparent);
            }
            else if (item.Checked)
                TextRenderer.DrawText(g, "\u2713", ItemFont, new Rectangle(r.X, r.Y, IconWidth, r.Height), Color.Black, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            Rectangle tr = new Rectangle(r.X + IconWidth + 6, r.Y, r.Width - IconWidth - 8, r.Height);
            TextRenderer.DrawText(g, Label(item), ItemFont, tr, item.Enabled ? Color.Navy : SystemColors.GrayText,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.ExpandTabs);
        }

        private static string Label(MenuItem item)
        {
            string shortcut = item.ShowShortcut && item.Shortcut != Shortcut.None ? "\t" + new KeysConverter().ConvertToString((Keys)item.Shortcut) : "";
            return item.Text + shortcut;
        }
    }
}
