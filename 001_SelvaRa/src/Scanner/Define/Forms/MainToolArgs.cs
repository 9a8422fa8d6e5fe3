using System;

namespace SelvaRa.Scanner.Define.Forms
{
    /// <summary>
    /// What the designer hands its tool windows when they are updated.
    /// </summary>
    public class MainToolArgs : EventArgs
    {
        public bool Init;
    }

    public class PageOrderEventArgs : EventArgs
    {
    }
}
