// SKELETON: to be replaced.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GaltaRio.Lib.DI_LibBAL.Controls.ImageTrayControl;
using GaltaRio.Lib.DI_LibBAL.Controls.VideoFrameBAL;

namespace GaltaRio.UC.DI_UCImageTrayControl
{
    public class ImageTrayControl : UserControl
    {
        public ImageTrayType TrayType { get; set; }
        public string TempFolderPath { get; set; }
        public Size ThumbnailImageSize { get; set; }
        public string SelectedImageFileName { get; set; }
        public Panel ClientLeftImagePanel { get; set; }
        public Panel ClientRightImagePanel { get; set; }
    }
}
