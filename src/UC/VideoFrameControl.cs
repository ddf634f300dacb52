// SKELETON: to be replaced.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GaltaRio.Lib.DI_LibBAL.Controls.ImageTrayControl;
using GaltaRio.Lib.DI_LibBAL.Controls.VideoFrameBAL;

namespace GaltaRio.UC.DI_UCVideoFrameControl
{
    public delegate void DisplayFrameDelegate(string frameFilePath, int videoTime, bool resizeImage, int frameNo);
    public delegate void StartFrameSelectedIndexChangedDelegate(int startFrameNo);
    public delegate void EndFrameSelectedIndexChangedDelegate(int endFrameNo);

    public class VideoFrameControl : UserControl
    {
        public VideoFrameCollection VideoFrames { get; set; }
        public Size VideoFrameSize { get; set; }
        public string EditableVideoFilePath { get; set; }
        public string TempFolderPath { get; set; }
        public ImageList TransitionImageList { get; set; }
        public ImageList TransitionDefaultImage { get; set; }
        public string Transition { get; set; }
        public string SelectedTransition { get; set; }
        public string TransitionToolTip { get; set; }
        public int EffectId { get; set; }
        public event DisplayFrameDelegate DisplayFrameEvent;
        public void LoadVideoFrameControl(GaltaRio.UC.DI_UCImageTrayControl.ImageTrayControl tray, VideoMode mode) { }
        public void DeleteSelectedFrame(string videoFolder) { }
        public void ChangeFramesTransitionTime(int time) { }
        public void ChangeFramesTransition(string text, string frameTransition, string transitionFileName) { }
    }
}
