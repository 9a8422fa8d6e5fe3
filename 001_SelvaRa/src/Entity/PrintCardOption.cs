using System;
using Microsoft.Office.Interop.Word;

namespace SelvaRa.Entity
{
    /// <summary>
    /// Options of the answer cards (Print.PrintCard): the shading of the answer-key cells and the
    /// page break between versions.
    /// </summary>
    public class PrintCardOption
    {
        /// <summary>Swaps the two shadings: the right answer is left light and the others are shaded.</summary>
        public static bool AnsColored = false;
        public static WdColor AnswerColor = WdColor.wdColorGray50;
        public static WdColor NotAnswerColor = WdColor.wdColorWhite;
        /// <summary>Each version on a page of its own (otherwise two versions a page).</summary>
        public static bool BreakPage = false;
    }
}
