// SKELETON: to be replaced.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GaltaRio.Lib.DI_LibBAL.Controls.ImageTrayControl;
using GaltaRio.Lib.DI_LibBAL.Controls.VideoFrameBAL;

namespace GaltaRio.Lib.DI_LibBAL.UI.Presentations.Gallery.Search.DBBuild
{
    public class GalleryDBBuild
    {
        public GalleryDBBuild(string galleryDatabaseFile) { }
        public void AddDIVideoToGallery(string videoFilePath, string galleryFolderPath) { }
    }
}
