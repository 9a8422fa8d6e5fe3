using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Xml.Serialization;

namespace SelvaRa.Scanner.Define.Objects
{
    /// <summary>
    /// An answer-sheet template: the size of its pages (pixels of the sheet as drawn in the
    /// designer; a scanned image is scaled to it) and its pages, each holding its fields.
    /// </summary>
    public class McTemplate
    {
        [XmlIgnore, Browsable(false)]
        public bool IsTemplate = true;
        [DisplayName("Tên mẫu")]
        public string Name { get; set; } = "";
        [DisplayName("Chiều rộng trang")]
        public int PageWidth { get; set; } = 827;
        [DisplayName("Chiều cao trang")]
        public int PageHeight { get; set; } = 1169;
        public List<McPage> Pages = new List<McPage>();
    }

    /// <summary>
    /// One page of a template: one scanned image of a sheet.
    /// </summary>
    public class McPage : IContainerControl
    {
        [DisplayName("Tên trang")]
        public string Name { get; set; } = "";
        [Browsable(false)]
        public McControlCollection Controls { get; } = new McControlCollection();

        public bool IsValidChild(McControl c)
        {
            return c is McField;
        }
    }

    /// <summary>
    /// A region placed on a page, in page pixels.
    /// </summary>
    [XmlInclude(typeof(McField))]
    public class McControl
    {
        [Category("Vùng"), DisplayName("Tên")]
        public string Name { get; set; } = "";
        [Category("Vị trí"), DisplayName("Trái")]
        public int Left { get; set; }
        [Category("Vị trí"), DisplayName("Trên")]
        public int Top { get; set; }
        [Category("Vị trí"), DisplayName("Rộng")]
        public int Width { get; set; } = 100;
        [Category("Vị trí"), DisplayName("Cao")]
        public int Height { get; set; } = 100;

        [XmlIgnore, Browsable(false)]
        public Rectangle Bounds
        {
            get { return new Rectangle(Left, Top, Width, Height); }
            set { Left = value.X; Top = value.Y; Width = value.Width; Height = value.Height; }
        }
    }

    public class McControlCollection : List<McControl>
    {
    }

    /// <summary>
    /// A block of bubbles: Number items (questions, or digits of a code), each with Choices
    /// bubbles. Ngang puts an item on a row with its choices across; Doc puts an item in a column
    /// with its choices down. Recognised, it gives one character per item (the choice's symbol,
    /// "-" for none marked, "*" for more than one) and then BlankNumber spaces.
    /// </summary>
    public class McField : McControl
    {
        [Category("Vùng"), DisplayName("Loại vùng")]
        public FieldNames FieldName { get; set; } = FieldNames.Traloi;
        [Category("Vùng"), DisplayName("Số câu/ký tự")]
        public int Number { get; set; } = 10;
        [Category("Vùng"), DisplayName("Số ký tự trống")]
        public int BlankNumber { get; set; }
        [Category("Vùng"), DisplayName("Số lựa chọn")]
        public int Choices { get; set; } = 4;
        [Category("Vùng"), DisplayName("Hướng")]
        public FieldDirection Direction { get; set; } = FieldDirection.Ngang;
        [Category("Vùng"), DisplayName("Kiểu trả lời")]
        public TypeAnswer TypeAnswer { get; set; } = TypeAnswer.Chucai;

        /// <summary>The bubble of a choice of an item, in page pixels.</summary>
        public RectangleF GetBubble(int item, int choice)
        {
            bool across = Direction == FieldDirection.Ngang;
            float w = (float)Width / Math.Max(1, across ? Choices : Number);
            float h = (float)Height / Math.Max(1, across ? Number : Choices);
            float d = Math.Min(w, h) * 0.7f;
            return new RectangleF(Left + (across ? choice : item) * w + (w - d) / 2, Top + (across ? item : choice) * h + (h - d) / 2, d, d);
        }

        public char Symbol(int choice)
        {
            if (TypeAnswer == TypeAnswer.Chucai)
                return (char)('A' + choice);
            if (TypeAnswer == TypeAnswer.Co_khong)
                return choice == 0 ? 'C' : 'K';
            return (char)('0' + choice % 10);
        }
    }
}
