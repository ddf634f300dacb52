/*
 * A form and a panel that lay their children out right to left when Mirrored is set.
 */
using System;
using System.Drawing;
using System.IO;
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

        /// <summary>
        /// The image file scaled to fit the box, keeping its proportions; the file is read into
        /// memory first, so it stays free. Throws when the file is no image.
        /// </summary>
        public static Image LoadThumbnail(string fileWPath, Size box)
        {
            using (MemoryStream Stream = new MemoryStream(File.ReadAllBytes(fileWPath)))
            using (Image Source = Image.FromStream(Stream))
            {
                double Scale = Math.Min((double)box.Width / Source.Width, (double)box.Height / Source.Height);
                return new Bitmap(Source, Math.Max(1, (int)(Source.Width * Scale)), Math.Max(1, (int)(Source.Height * Scale)));
            }
        }
    }
}
