// SKELETON: to be replaced.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace VIDEOEDITLib
{
    public enum MYOUTPUT { OTYPE_AVI, AVIX }
    public enum MYEFFECT { Blur = 0, Brightness = 1, FadeToBlack = 2, Aging = 3, MirrorHorizontal = 5, Pixellate = 6, Rotate90 = 9, Rotate180 = 10, Rotate270 = 11 }
    public class Transition { public string Name; }
    public class Transitions { public Transition FindTransition(string name) { return new Transition { Name = name }; } }
}

namespace AxVIDEOEDITLib
{
    public class _DVideoEditEvents_ProcessingEvent : EventArgs { }
    public delegate void _DVideoEditEvents_ProcessingEventHandler(object sender, _DVideoEditEvents_ProcessingEvent e);

    public class AxVideoEdit : Control, ISupportInitialize
    {
        public string LicenseKey { get; set; }
        public int FrameRate { get; set; }
        public short OutputFileWidth { get; set; }
        public short OutputFileHeight { get; set; }
        public VIDEOEDITLib.MYOUTPUT OutputType { get; set; }
        public AxHost.State OcxState { get; set; }
        public VIDEOEDITLib.Transitions Transitions { get { return new VIDEOEDITLib.Transitions(); } }
        public event EventHandler Complete;
        public event _DVideoEditEvents_ProcessingEventHandler Processing;
        public void InitControl() { }
        public void AddVideo(string file, int start, int end, int x) { }
        public void AddEffect(VIDEOEDITLib.MYEFFECT effect, int from, int to, int p1, int p2, int p3, int p4) { }
        public void AddTransition(VIDEOEDITLib.Transition t, int from, int to) { }
        public void AddAudio(string file, int start, int end) { }
        public bool Save(string file) { return false; }
        public void Preview() { }
        public void Play() { }
        public void Pause() { }
        public void Stop() { }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
