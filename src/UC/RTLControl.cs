/*
 * A form and a panel that lay their children out right to left when Mirrored is set.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GaltaRio.UC.DI_UCRTLControl
{
    public class RTLForm : Form
    {
        private bool _Mirrored;

        public bool Mirrored
        {
            get { return _Mirrored; }
            set
            {
                _Mirrored = value;
                RightToLeft = value ? RightToLeft.Yes : RightToLeft.No;
                RightToLeftLayout = value;
            }
        }
    }

    public class RTLPanel : Panel
    {
        private bool _Mirrored;

        public bool Mirrored
        {
            get { return _Mirrored; }
            set
            {
                _Mirrored = value;
                RightToLeft = value ? RightToLeft.Yes : RightToLeft.Inherit;
            }
        }
    }
}

namespace GaltaRio.UC.Common
{
    public static class CommonUtility
    {
        /// <summary>
        /// Gives the form and its children the desktop's message font.
        /// </summary>
        public static void ApplyFont(Form form)
        {
            form.Font = SystemFonts.MessageBoxFont ?? form.Font;
        }
    }
}
