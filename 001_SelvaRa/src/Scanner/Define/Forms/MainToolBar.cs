/*
 * Builds a flat tool bar whose buttons are created when the designer is assigned, one per entry of
 * a fixed name-and-caption table. Each button is bound to the designer's action of that name, and
 * a click is routed back to that action through the button's Tag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SelvaRa.Scanner.Define.Forms
{
    /// <summary>
    /// The designer's tool bar: buttons bound to its actions. Its images (placeholders) also
    /// serve the host's menu icons.
    /// </summary>
    public class MainToolBar : ToolBar
    {
        public ImageList images = new ImageList();
        private McDesigner designer;
        private static string[,] buttons =
        {
            { "NewDocument", "Tạo" }, { "Open", "Mở" }, { "Save", "Lưu" }, { "AddPage", "Thêm trang" },
            { "DeletePage", "Xóa trang" }, { "Undo", "Phục hồi" }, { "Redo", "Hủy phục hồi" }, { "DeleteObjects", "Xóa vùng" }
        };

        public MainToolBar()
        {
            // Twenty-eight blank 16x16 images are made up front, so any index from 0 to 27 into
            // the list is valid.
            for (int i = 0; i < 28; i++)
                images.Images.Add(new Bitmap(16, 16));
            Appearance = ToolBarAppearance.Flat;
            TextAlign = ToolBarTextAlign.Right;
            Wrappable = false;
        }

        public McDesigner Designer
        {
            get { return designer; }
            set
            {
                designer = value;
                for (int i = 0; i < buttons.GetLength(0); i++)
                {
                    ToolBarButton b = new ToolBarButton(buttons[i, 1]);
                    Buttons.Add(b);
                    // Every name in the table must already be in Actions, or the dictionary lookup
                    // throws.
                    value.Actions[buttons[i, 0]].BindControl(b);
                }
            }
        }

        protected override void OnButtonClick(ToolBarButtonClickEventArgs e)
        {
            base.OnButtonClick(e);
            McAction action = e.Button.Tag as McAction;
            // Buttons with no action in their Tag do nothing.
            if (action != null)
                action.DoExecute();
        }
    }
}
