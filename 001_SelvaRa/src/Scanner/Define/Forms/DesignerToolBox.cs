/*
 * Puts three buttons, each with a tool tip, on a panel. A click builds a new answer-sheet field
 * from that button's preset kind, answer type, direction and counts, sizes it at 25 px per cell,
 * and hands it to the designer, which places and selects it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SelvaRa.Scanner.Define.Objects;

namespace SelvaRa.Scanner.Define.Forms
{
    /// <summary>
    /// The designer's tool box: one button per kind of field (student number, paper code, answer
    /// block), each placing a field of that kind on the current page.
    /// </summary>
    public class DesignerToolBox : Panel
    {
        /// <summary>
        /// Clicks made while this is null are ignored.
        /// </summary>
        public McDesigner Designer;
        private ToolTip tip = new ToolTip();

        public DesignerToolBox()
        {
            AddTool("TL", "Vùng trả lời", FieldNames.Traloi, TypeAnswer.Chucai, FieldDirection.Ngang, 10, 4);
            AddTool("MĐ", "Mã đề", FieldNames.Made, TypeAnswer.Chuso, FieldDirection.Doc, 3, 10);
            AddTool("SBD", "Số báo danh", FieldNames.SBD, TypeAnswer.Chuso, FieldDirection.Doc, 6, 10);
        }

        private void AddTool(string text, string name, FieldNames field, TypeAnswer type, FieldDirection dir, int number, int choices)
        {
            Button b = new Button();
            b.Text = text;
            b.Font = new Font("Tahoma", 6F);
            b.Height = 24;
            b.Dock = DockStyle.Top;
            b.FlatStyle = FlatStyle.Flat;
            tip.SetToolTip(b, name);
            b.Click += delegate
            {
                if (Designer == null)
                    return;
                McField f = new McField();
                f.Name = name;
                f.FieldName = field;
                f.TypeAnswer = type;
                f.Direction = dir;
                f.Number = number;
                f.Choices = choices;
                // When the field runs across, Choices sets the width and Number the height; when
                // it runs down, the roles swap. The answer block (across, 10 rows, 4 choices) is
                // 100 by 250 px, and the paper code (down, 3 digits, 10 choices) is 75 by 250.
                f.Width = 25 * (dir == FieldDirection.Ngang ? choices : number);
                f.Height = 25 * (dir == FieldDirection.Ngang ? number : choices);
                // The designer adds nothing when no template is open or when the page rejects the
                // field.
                Designer.InsertControl(f);
            };
            Controls.Add(b);
        }
    }
}
