// SKELETON: to be replaced.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SteepValley.Windows.Forms.ThemedControls
{
    public class ThemeFormat
    {
        public Color BodyColor, BodyTextColor, BorderColor, HeaderTextColor, HeaderTextHighlightColor, LeftHeaderColor, RightHeaderColor;
        public Font BodyFont, HeaderFont;
        public Bitmap ChevronDown, ChevronDownHighlight, ChevronUp, ChevronUpHighlight;
    }
    public class XPTaskBoxSpecial : Panel
    {
        public string HeaderText { get; set; }
        public Icon Icon { get; set; }
        public bool IsExpanded { get; set; }
        public ThemeFormat ThemeFormat { get; } = new ThemeFormat();
    }
}
