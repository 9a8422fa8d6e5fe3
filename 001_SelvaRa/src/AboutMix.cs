using System;

namespace SelvaRa
{
    /// <summary>
    /// The about box of the McMix edition: the same product information as the other edition's.
    /// </summary>
    public class AboutMix : Scanner.About
    {
    }
}
