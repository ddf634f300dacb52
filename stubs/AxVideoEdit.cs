/*
 * Stand-in for an outside video-editing control (a renderer) that cannot be had here. It keeps a
 * timeline of clips, effects, transitions and sound spans and hands the rendering to ffmpeg (found
 * on PATH), which writes an uncompressed AVI. Effects and transitions are only kept in the
 * timeline, not drawn. Preview shows the last render's frames, at a low rate, in the control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace VIDEOEDITLib
{
    /// <summary>
    /// The output type; both are written as AVI whatever the file's extension.
    /// </summary>
    public enum MYOUTPUT { OTYPE_AVI, AVIX }

    /// <summary>
    /// Effects, by the ids frmNewVideo gives its effect pictures.
    /// </summary>
    public enum MYEFFECT { Blur = 0, Brightness = 1, FadeToBlack = 2, Aging = 3, MirrorHorizontal = 5, Pixellate = 6, Rotate90 = 9, Rotate180 = 10, Rotate270 = 11 }

    public class Transition
    {
        public string Name;
    }

    public class Transitions
    {
        /// <summary>
        /// The transition of that name.
        /// </summary>
        public Transition FindTransition(string name)
        {
            return new Transition { Name = name };
        }
    }
}

namespace AxVIDEOEDITLib
{
    public class _DVideoEditEvents_ProcessingEvent : EventArgs { }
    public delegate void _DVideoEditEvents_ProcessingEventHandler(object sender, _DVideoEditEvents_ProcessingEvent e);

    public class AxVideoEdit : Control, ISupportInitialize
    {
        /// <summary>
        /// A span of the timeline: a clip, a sound, an effect or a transition.
        /// </summary>
        private class Span
        {
            public string File;
            public object Item;
            public int Start;
            public int End;
            public int[] Params;
        }

        private const int DefaultFrameRate = 15;
        private const int PreviewRate = 5;

        private readonly List<Span> Clips = new List<Span>();
        private readonly List<Span> Sounds = new List<Span>();
        private readonly List<Span> Marks = new List<Span>();
        private readonly VIDEOEDITLib.Transitions _Transitions = new VIDEOEDITLib.Transitions();
        private readonly Timer PlayTimer = new Timer();
        private string LastRender;
        private string FramesFolder;
        private string[] Frames;
        private int FrameIndex;
        private Image Picture;

        public AxVideoEdit()
        {
            BackColor = Color.Black;
            DoubleBuffered = true;
            ResizeRedraw = true;
            PlayTimer.Interval = 1000 / PreviewRate;
            PlayTimer.Tick += PlayTimer_Tick;
        }

        public string LicenseKey { get; set; }

        /// <summary>
        /// Frames per second of the output; 15 when never set.
        /// </summary>
        public int FrameRate { get; set; }

        public short OutputFileWidth { get; set; }

        public short OutputFileHeight { get; set; }

        public VIDEOEDITLib.MYOUTPUT OutputType { get; set; }

        public AxHost.State OcxState { get; set; }

        public VIDEOEDITLib.Transitions Transitions
        {
            get { return _Transitions; }
        }

        /// <summary>
        /// Raised after a Save has finished (unless a Preview started since is playing), and when a
        /// playback reaches its end.
        /// </summary>
        public event EventHandler Complete;

        /// <summary>
        /// Raised while Save renders.
        /// </summary>
        public event _DVideoEditEvents_ProcessingEventHandler Processing;

        /// <summary>
        /// Empties the timeline.
        /// </summary>
        public void InitControl()
        {
            Clips.Clear();
            Sounds.Clear();
            Marks.Clear();
        }

        /// <summary>
        /// Appends a clip: an image shown for end - start seconds, or that span of a video file
        /// (.avi, .wmv, .mpg). x is not used.
        /// </summary>
        public void AddVideo(string file, int start, int end, int x)
        {
            if (end > start)
            {
                Clips.Add(new Span { File = file, Start = start, End = end });
            }
        }

        public void AddEffect(VIDEOEDITLib.MYEFFECT effect, int from, int to, int p1, int p2, int p3, int p4)
        {
            Marks.Add(new Span { Item = effect, Start = from, End = to, Params = new int[] { p1, p2, p3, p4 } });
        }

        public void AddTransition(VIDEOEDITLib.Transition t, int from, int to)
        {
            Marks.Add(new Span { Item = t, Start = from, End = to });
        }

        /// <summary>
        /// Appends the span from start to end seconds of the file to the sound track.
        /// </summary>
        public void AddAudio(string file, int start, int end)
        {
            if (end > start)
            {
                Sounds.Add(new Span { File = file, Start = start, End = end });
            }
        }

        /// <summary>
        /// Renders the timeline into an uncompressed AVI; Complete follows once this has returned.
        /// </summary>
        /// <returns>Whether the file was written.</returns>
        public bool Save(string file)
        {
            Stop();
            if (Processing != null)
            {
                Processing(this, new _DVideoEditEvents_ProcessingEvent());
            }
            if (Clips.Count == 0)
            {
                return false;
            }
            int Rate = FrameRate > 0 ? FrameRate : DefaultFrameRate;
            int OutWidth = OutputFileWidth > 0 ? OutputFileWidth : 320;
            int OutHeight = OutputFileHeight > 0 ? OutputFileHeight : 240;
            string Fit = string.Format("scale={0}:{1}:force_original_aspect_ratio=decrease,pad={0}:{1}:(ow-iw)/2:(oh-ih)/2,setsar=1,fps={2}", OutWidth, OutHeight, Rate);
            StringBuilder Inputs = new StringBuilder();
            StringBuilder Graph = new StringBuilder();
            int Total = 0;
            for (int i = 0; i < Clips.Count; i++)
            {
                Span Clip = Clips[i];
                int Length = Clip.End - Clip.Start;
                string Extension = Path.GetExtension(Clip.File).ToLower();
                if (Extension == ".avi" || Extension == ".wmv" || Extension == ".mpg")
                {
                    // A file shorter than the span holds its last frame to the span's end.
                    Inputs.AppendFormat(" -ss {0} -t {1} -i \"{2}\"", Clip.Start, Length, Clip.File);
                    Graph.AppendFormat("[{0}:v]setpts=PTS-STARTPTS,{1},tpad=stop_mode=clone:stop_duration={2},trim=duration={2},format=bgr24[v{0}];", i, Fit, Length);
                }
                else
                {
                    Inputs.AppendFormat(" -loop 1 -framerate {0} -t {1} -i \"{2}\"", Rate, Length, Clip.File);
                    Graph.AppendFormat("[{0}:v]{1},format=bgr24[v{0}];", i, Fit);
                }
                Total += Length;
            }
            for (int i = 0; i < Clips.Count; i++)
            {
                Graph.AppendFormat("[v{0}]", i);
            }
            Graph.AppendFormat("concat=n={0}:v=1:a=0[v]", Clips.Count);
            string Maps = " -map [v] -c:v rawvideo";
            if (Sounds.Count > 0)
            {
                for (int j = 0; j < Sounds.Count; j++)
                {
                    Inputs.AppendFormat(" -ss {0} -t {1} -i \"{2}\"", Sounds[j].Start, Sounds[j].End - Sounds[j].Start, Sounds[j].File);
                    Graph.AppendFormat(";[{0}:a]aformat=sample_fmts=s16:sample_rates=44100:channel_layouts=stereo,apad=whole_dur={2}[a{1}]", Clips.Count + j, j, Sounds[j].End - Sounds[j].Start);
                }
                Graph.Append(";");
                for (int j = 0; j < Sounds.Count; j++)
                {
                    Graph.AppendFormat("[a{0}]", j);
                }
                // Padded with silence here, cut to the video's length by -t.
                Graph.AppendFormat("concat=n={0}:v=0:a=1,apad[a]", Sounds.Count);
                Maps += " -map [a] -c:a pcm_s16le";
            }
            try
            {
                string Error = RunFfmpeg(string.Format("{0} -filter_complex \"{1}\"{2} -t {3} -f avi \"{4}\"", Inputs, Graph, Maps, Total, file));
                if (Error != null)
                {
                    return false;
                }
            }
            catch (Exception)
            {
                // ffmpeg could not be started.
                return false;
            }
            LastRender = file;
            if (!IsHandleCreated)
            {
                CreateHandle();
            }
            BeginInvoke(new MethodInvoker(SaveDone));
            return true;
        }

        /// <summary>
        /// Plays the last render in the control's area.
        /// </summary>
        public void Preview()
        {
            Stop();
            if (LastRender == null)
            {
                return;
            }
            FramesFolder = Path.Combine(Path.GetTempPath(), "VideoEditPreview " + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(FramesFolder);
            RunFfmpeg(string.Format(" -i \"{0}\" -vf fps={1} -q:v 3 \"{2}\"", LastRender, PreviewRate, Path.Combine(FramesFolder, "%05d.jpg")));
            Frames = Directory.GetFiles(FramesFolder, "*.jpg");
            if (Frames.Length == 0)
            {
                Stop();
                return;
            }
            Array.Sort(Frames, StringComparer.Ordinal);
            FrameIndex = 0;
            ShowFrame();
            PlayTimer.Start();
        }

        /// <summary>
        /// Resumes a paused playback.
        /// </summary>
        public void Play()
        {
            if (Frames != null)
            {
                PlayTimer.Start();
            }
        }

        public void Pause()
        {
            PlayTimer.Stop();
        }

        /// <summary>
        /// Ends the playback without raising Complete.
        /// </summary>
        public void Stop()
        {
            PlayTimer.Stop();
            Frames = null;
            if (Picture != null)
            {
                Picture.Dispose();
                Picture = null;
            }
            if (FramesFolder != null)
            {
                try
                {
                    Directory.Delete(FramesFolder, true);
                }
                catch (IOException)
                {
                }
                FramesFolder = null;
            }
            Invalidate();
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Picture != null)
            {
                float Ratio = Math.Min((float)ClientSize.Width / Picture.Width, (float)ClientSize.Height / Picture.Height);
                int DrawWidth = (int)(Picture.Width * Ratio);
                int DrawHeight = (int)(Picture.Height * Ratio);
                e.Graphics.DrawImage(Picture, (ClientSize.Width - DrawWidth) / 2, (ClientSize.Height - DrawHeight) / 2, DrawWidth, DrawHeight);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Stop();
                PlayTimer.Dispose();
            }
            base.Dispose(disposing);
        }

        private void SaveDone()
        {
            // A playback started after the Save raises Complete at its own end.
            if (Frames == null && Complete != null)
            {
                Complete(this, EventArgs.Empty);
            }
        }

        private void PlayTimer_Tick(object sender, EventArgs e)
        {
            FrameIndex++;
            if (FrameIndex >= Frames.Length)
            {
                Stop();
                if (Complete != null)
                {
                    Complete(this, EventArgs.Empty);
                }
                return;
            }
            ShowFrame();
        }

        /// <summary>
        /// Loads the current frame through memory so its file stays free.
        /// </summary>
        private void ShowFrame()
        {
            Image Old = Picture;
            using (MemoryStream Stream = new MemoryStream(File.ReadAllBytes(Frames[FrameIndex])))
            using (Image Loaded = Image.FromStream(Stream))
            {
                Picture = new Bitmap(Loaded);
            }
            if (Old != null)
            {
                Old.Dispose();
            }
            Invalidate();
        }

        /// <summary>
        /// Runs ffmpeg and returns its error output when it fails, else null.
        /// </summary>
        private static string RunFfmpeg(string arguments)
        {
            ProcessStartInfo Info = new ProcessStartInfo("ffmpeg", "-hide_banner -nostdin -loglevel error -y " + arguments);
            Info.UseShellExecute = false;
            Info.CreateNoWindow = true;
            Info.RedirectStandardError = true;
            using (Process Ffmpeg = Process.Start(Info))
            {
                string Error = Ffmpeg.StandardError.ReadToEnd();
                Ffmpeg.WaitForExit();
                return Ffmpeg.ExitCode == 0 ? null : Error;
            }
        }
    }
}
