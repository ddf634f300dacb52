// SKELETON: to be replaced.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GaltaRio.Lib.DI_LibBAL.Controls.ImageTrayControl;
using GaltaRio.Lib.DI_LibBAL.Controls.VideoFrameBAL;

namespace GaltaRio.UC.DI_UCVideoFrameControl
{
    public class AudioControl : UserControl
    {
        public Audio FrameAudioControl { get; set; }
        public int FrameCount { get; set; }
        public int LastFrameUsed { get; set; }
        public bool UndoFromFrameIndex { get; set; }
        public bool UndoToFrameIndex { get; set; }
        public bool DisabledAddMore { get; set; }
        public event EventHandler AddMoreEvent;
        public event StartFrameSelectedIndexChangedDelegate StartFrameSelectedIndexChangedEvent;
        public event EndFrameSelectedIndexChangedDelegate EndFrameSelectedIndexChangedEvent;
        public void LoadAudioControl() { }
        public void StopAudio() { }
    }
}
