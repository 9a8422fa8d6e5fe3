using System;

namespace SelvaRa.Scanner.Tools
{
    /// <summary>
    /// Marks a type that the template designer leaves out of its property documentation.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public class ExcludeDocumentationAttribute : Attribute
    {
    }
}

namespace SelvaRa.Scanner.Tools.GraphicTools
{
    /// <summary>
    /// Unit in which the template designer measures positions and sizes.
    /// </summary>
    public enum Unit
    {
        Pixel,
        Millimeter,
        Inch
    }
}
