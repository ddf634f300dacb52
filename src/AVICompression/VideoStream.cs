// SKELETON: to be replaced.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GaltaRio.Lib.DI_LibBAL.Controls.ImageTrayControl;
using GaltaRio.Lib.DI_LibBAL.Controls.VideoFrameBAL;

namespace diVideo.AVICompression
{
    public class VideoStream
    {
        public VideoStream(string aviFile, bool a, bool b) { }
        public void CompressStream(string targetFile, string tempFolder, bool containSound) { }
        public void AddAudioStream(string wavFile, string tempFolder) { }
        public void Close(bool b) { }
    }
}
