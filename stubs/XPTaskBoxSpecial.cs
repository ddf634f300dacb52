/*
 * Stand-in for an outside themed task-box control: a panel with a header (gradient, icon, text,
 * chevron) drawn at its top. A click on the header folds the panel to its header or unfolds it to
 * the height it was given, and raises Click; the body's children sit below the Padding.Top.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace SteepValley.Windows.Forms.ThemedControls
{
    /// <summary>
    /// Colours, fonts and chevron images of a task box.
    /// </summary>
    public class ThemeFormat
    {
        public Color BodyColor = Color.FromArgb(247, 247, 247);
        public Color BodyTextColor = Color.Black;
        public Color BorderColor = Color.White;
        public Color HeaderTextColor = Color.Black;
        public Color HeaderTextHighlightColor = Color.Gray;
        public Color LeftHeaderColor = Color.White;
        public Color RightHeaderColor = Color.FromArgb(208, 208, 208);
        public Font BodyFont = new Font("Tahoma", 8F);
        public Font HeaderFont = new Font("Tahoma", 8F, FontStyle.Bold);
        public Bitmap ChevronDown, ChevronDownHighlight, ChevronUp, ChevronUpHighlight;
    }

    public class XPTaskBoxSpecial : Panel
    {
        // Space above the header (between boxes) and the header's own height.
        const int GAP = 12;
        const int HEADER_HEIGHT = 26;

        private ThemeFormat _ThemeFormat = new ThemeFormat();
        private string _HeaderText = string.Empty;
        private Icon _Icon;
        private bool _IsExpanded = true;
        private int ExpandedHeight;
        private bool HeaderHot;
        private int MouseDownY;

        public XPTaskBoxSpecial()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
        }

        public string HeaderText
        {
            get { return _HeaderText; }
            set { _HeaderText = value; Invalidate(); }
        }

        public Icon Icon
        {
            get { return _Icon; }
            set { _Icon = value; Invalidate(); }
        }

        public ThemeFormat ThemeFormat
        {
            get { return _ThemeFormat; }
        }

        /// <summary>
        /// False shows the header only; true gives back the height the box had when it was folded.
        /// </summary>
        public bool IsExpanded
        {
            get { return _IsExpanded; }
            set
            {
                if (value == _IsExpanded)
                {
                    return;
                }
                _IsExpanded = value;
                SuspendLayout();
                if (value)
                {
                    Height = ExpandedHeight;
                }
                else
                {
                    ExpandedHeight = Height;
                    Height = GAP + HEADER_HEIGHT;
                }
                // Hidden children keep a folded box from scrolling to them.
                foreach (Control Child in Controls)
                {
                    Child.Visible = value;
                }
                ResumeLayout();
                Invalidate();
            }
        }

        private bool InHeader(int y)
        {
            return y >= GAP && y < GAP + HEADER_HEIGHT;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            MouseDownY = e.Y;
            base.OnMouseDown(e);
        }

        /// <summary>
        /// Only a click on the header toggles the box and reaches the Click handlers.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            MouseEventArgs Mouse = e as MouseEventArgs;
            if (InHeader(Mouse != null ? Mouse.Y : MouseDownY))
            {
                IsExpanded = !IsExpanded;
                base.OnClick(e);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (InHeader(e.Y) != HeaderHot)
            {
                HeaderHot = !HeaderHot;
                Cursor = HeaderHot ? Cursors.Hand : Cursors.Default;
                Invalidate(new Rectangle(0, GAP, Width, HEADER_HEIGHT));
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (HeaderHot)
            {
                HeaderHot = false;
                Cursor = Cursors.Default;
                Invalidate(new Rectangle(0, GAP, Width, HEADER_HEIGHT));
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Width <= 0)
            {
                return;
            }
            Graphics g = e.Graphics;
            Rectangle Header = new Rectangle(0, GAP, Width, HEADER_HEIGHT);
            if (_IsExpanded && Height > GAP + HEADER_HEIGHT)
            {
                Rectangle Body = new Rectangle(0, GAP + HEADER_HEIGHT, Width - 1, Height - GAP - HEADER_HEIGHT - 1);
                using (SolidBrush BodyBrush = new SolidBrush(_ThemeFormat.BodyColor))
                using (Pen BorderPen = new Pen(_ThemeFormat.BorderColor))
                {
                    g.FillRectangle(BodyBrush, Body);
                    g.DrawRectangle(BorderPen, Body);
                }
            }
            using (LinearGradientBrush HeaderBrush = new LinearGradientBrush(Header, _ThemeFormat.LeftHeaderColor, _ThemeFormat.RightHeaderColor, LinearGradientMode.Horizontal))
            {
                g.FillRectangle(HeaderBrush, Header);
            }

            int TextLeft = 6;
            if (_Icon != null)
            {
                g.DrawIcon(_Icon, new Rectangle(4, GAP + (HEADER_HEIGHT - 16) / 2, 16, 16));
                TextLeft = 24;
            }
            Color TextColor = HeaderHot ? _ThemeFormat.HeaderTextHighlightColor : _ThemeFormat.HeaderTextColor;
            Rectangle TextRect = new Rectangle(TextLeft, GAP, Width - TextLeft - 24, HEADER_HEIGHT);
            TextRenderer.DrawText(g, _HeaderText, _ThemeFormat.HeaderFont, TextRect, TextColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine);

            Bitmap Chevron = _IsExpanded ? (HeaderHot ? _ThemeFormat.ChevronUpHighlight : _ThemeFormat.ChevronUp)
                : (HeaderHot ? _ThemeFormat.ChevronDownHighlight : _ThemeFormat.ChevronDown);
            if (Chevron != null)
            {
                g.DrawImage(Chevron, Width - Chevron.Width - 4, GAP + (HEADER_HEIGHT - Chevron.Height) / 2, Chevron.Width, Chevron.Height);
            }
            else
            {
                // A plain arrow when the theme has no chevron images: up when open, down when folded.
                int x = Width - 14, y = GAP + HEADER_HEIGHT / 2;
                Point[] Arrow = _IsExpanded
                    ? new Point[] { new Point(x - 4, y + 2), new Point(x + 4, y + 2), new Point(x, y - 2) }
                    : new Point[] { new Point(x - 4, y - 2), new Point(x + 4, y - 2), new Point(x, y + 2) };
                using (SolidBrush ArrowBrush = new SolidBrush(TextColor))
                {
                    g.FillPolygon(ArrowBrush, Arrow);
                }
            }
        }
    }
}
