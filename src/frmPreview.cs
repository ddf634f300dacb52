/*
 * Renders the given video into a sibling copy through the VideoEdit control, plays that copy, and
 * deletes it when the form closes. Callers set VideoFilePath, Duration and VideoSize before
 * showing the form, since Load reads them. Each Complete event from the control runs the
 * render-and-play step again.
 */
using System;
using System.Windows.Forms;
using System.IO;

using VIDEOEDITLib;
using GaltaRio.Lib.DI_LibBAL.Utility;

namespace dIVideo
{
    public partial class frmPreview : Form, ILanguage
    {
        private string _VideoFilePath;
        private int _Duration;
        private System.Drawing.Size _VideoSize = new System.Drawing.Size(500, 600);
        private string FileName = string.Empty;
        private ToolTip objToolTip = new System.Windows.Forms.ToolTip(); 

        public frmPreview()
        {
            InitializeComponent();
            axVideoEdit1.LicenseKey = "VIDEOEDIT_LICENSE_KEY";
        }

        public string VideoFilePath
        {
            get { return _VideoFilePath; }
            set { _VideoFilePath = value; }
        }

        public int Duration
        {
            get { return _Duration; }
            set { _Duration = value; }
        }

        public System.Drawing.Size VideoSize
        {
            get { return _VideoSize; }
            set { _VideoSize = value; }
        }     
       
        private void frmPreview_Load(object sender, EventArgs e)
        {
            // The window fits the video plus the bottom panel: the default 500 by 600 with the
            // 34-pixel panel gives 500 by 646.
            this.Size = new System.Drawing.Size(_VideoSize.Width, _VideoSize.Height + 12 + pnlBottom.Height);
            ApplyLanguageSettings();
            // The copy's name adds Preview before the extension, e.g. C:\App\Clip1.avi becomes
            // C:\App\Clip1Preview.avi.
            FileName = Path.Combine(Path.GetDirectoryName(VideoFilePath), Path.GetFileNameWithoutExtension(VideoFilePath) + "Preview" + Path.GetExtension(VideoFilePath));
            PlayVideo();
        }

        /// <summary>
        /// Playback starts only if Save reports success; any error, including a size outside Int16
        /// range in Convert.ToInt16, is swallowed and nothing plays.
        /// </summary>
        private void PlayVideo()
        {
            try
            {
                axVideoEdit1.FrameRate = 8;
                axVideoEdit1.OutputFileHeight = Convert.ToInt16(VideoSize.Height);
                axVideoEdit1.OutputFileWidth = Convert.ToInt16(VideoSize.Width);
                axVideoEdit1.InitControl();
                axVideoEdit1.OutputType = MYOUTPUT.OTYPE_AVI;
                axVideoEdit1.AddVideo(VideoFilePath, 0, Duration, 0);
                if (axVideoEdit1.Save(FileName) == true)
                {
                    axVideoEdit1.Preview();
                }
            }
            catch (Exception) { }
        }

        private void axVideoEdit1_Complete(object sender, EventArgs e)
        {
            PlayVideo();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Stop runs before the copy is deleted, and errors from either are ignored so closing is
        /// never blocked.
        /// </summary>
        private void frmPreview_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                axVideoEdit1.Stop();
                File.Delete(FileName);
            }
            catch (Exception) { }
            objToolTip.Dispose();
        }

        public void ApplyLanguageSettings()
        {
            this.Text = DILanguage.GetLanguageString("PREVIEW");
            objToolTip.Dispose();
            objToolTip = new System.Windows.Forms.ToolTip();
            objToolTip.SetToolTip(this.btnClose, DILanguage.GetLanguageString("CLOSE"));
        }
    }
}
