// SKELETON: to be replaced.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GaltaRio.Lib.DI_LibBAL.Controls.ImageTrayControl;
using GaltaRio.Lib.DI_LibBAL.Controls.VideoFrameBAL;

namespace GaltaRio.UC.DI_UCDIImageEditor
{
    public class DIImageEditorControl : UserControl
    {
        public string TempFolderPath { get; set; }
        public string TargetFolderPath { get; set; }
        public GaltaRio.UC.DI_UCImageTrayControl.ImageTrayControl ImagesTrayControl { get; set; }
        public ImageTrayType TrayType { get; set; }
        public string PageLabelCaption { get; set; }
        public int PageNo { get; set; }
        public bool EnableDragDrop { get; set; }
        public Size MaxImageSize { get; set; }
        public Size ImageOriginalSize { get; set; }
        public string ImageFileNameWPath { get; set; }
        public void LoadImage(string path, bool resize) { }
        public void SaveImage() { }
    }
}
