using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Serialization;

namespace SelvaRa.Scanner.Define.Objects
{
    /// <summary>
    /// An answer-sheet template: its pages, each holding the regions (controls) placed on it.
    /// </summary>
    public class McTemplate
    {
        public List<McPage> Pages = new List<McPage>();
    }

    /// <summary>
    /// One page of a template.
    /// </summary>
    public class McPage
    {
        public McControlCollection Controls = new McControlCollection();
    }

    /// <summary>
    /// A region placed on a page.
    /// </summary>
    public class McControl
    {
        public string Name = "";
        public RectangleF Bounds;
    }

    public class McControlCollection : List<McControl>
    {
    }
}
