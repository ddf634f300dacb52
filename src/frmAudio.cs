/*
 * Edits a list of background audio clips, each shown as an AudioControl stacked in pnlControl with
 * a start and end frame. The caller sets FrameCount, AudioMode and BgMusic before showing the
 * form, because Load builds the controls from them; after OK, BgMusic is replaced with one Audio
 * per control. Controls are found by a Tag starting with "audioControl": the designer's control is
 * audioControl1, and each added one gets the next number. Every control shares the same handlers,
 * so AddMore on any of them appends a clip, and a frame change in any of them updates the undo
 * flags of all.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GaltaRio.Lib.DI_LibBAL.Utility;
using GaltaRio.Lib.DI_LibBAL.Controls.VideoFrameBAL;
using GaltaRio.UC.DI_UCRTLControl;
using GaltaRio.UC.DI_UCVideoFrameControl;
namespace dIVideo
{
    public partial class frmAudio : RTLForm, ILanguage
    {
        #region Declaration
        private const string AUDIOCONTROL = "audioControl";
        /// <summary>
        /// Starts empty, so Nasa mode with no clips set loads nothing into the controls.
        /// </summary>
        private AudioCollection _BgMusic = new AudioCollection();
        private int _FrameCount;
        private VideoMode _AudioMode;
        /// <summary>
        /// Starts at 2 because the designer's control already uses the suffix 1. It is incremented
        /// on each insert so that names and tags stay distinct.
        /// </summary>
        private int AudioIndex = 2;

        #endregion

        public frmAudio()
        {
            InitializeComponent();
            ApplyLanguageSettings();
        }

        #region Properties

        /// <summary>
        /// Total frames a clip can span. It is the range for the first control in Custom and Hydro
        /// modes and for every clip added with AddMore.
        /// </summary>
        public int FrameCount
        {
            get { return _FrameCount; }
            set { _FrameCount = value; }
        }

        /// <summary>
        /// Holds the input clips for Nasa mode and, after OK, the clips read back from the
        /// controls.
        /// </summary>
        public AudioCollection BgMusic
        {
            get { return _BgMusic; }
            set { _BgMusic = value; }
        }

        public VideoMode AudioMode
        {
            get { return _AudioMode; }
            set { _AudioMode = value; }
        }

        #endregion

        #region Private Method
        /// <summary>
        /// Loading the Background music in Audio Control.
        /// </summary>
        private void LoadAudioControl()
        {
            // Custom and Hydro show one empty control spanning all frames, while Nasa builds one
            // control per stored clip. Any other mode leaves audioControl1 as the designer set it.
            switch(_AudioMode)
            { 
                case VideoMode.Custom:                    
                    #region Custom
                    audioControl1.FrameCount = _FrameCount;
                    audioControl1.LastFrameUsed = 0;
                    audioControl1.LoadAudioControl();
                    break;
                    #endregion
                case VideoMode.Hydro:
                    #region Hydro
                    audioControl1.FrameCount = _FrameCount;
                    audioControl1.LastFrameUsed = 0;
                    audioControl1.LoadAudioControl();                   
                    break;
                    #endregion
                // Each clip after the first gets a control whose frame count is its own end frame,
                // with used frames ending where the previous clip ends. For clips ending at 10, 25
                // and 40, the controls get (10, 0), (25, 10) and (40, 25).
                case VideoMode.Nasa:
                    #region Nasa
                    if (_BgMusic.Count > 0)
                    {
                        audioControl1.FrameAudioControl = _BgMusic[0];
                        audioControl1.FrameCount = _BgMusic[0].EndFrameNo;
                        audioControl1.LastFrameUsed = 0;
                        audioControl1.LoadAudioControl();
                    }
                    for (int i = 1; i < _BgMusic.Count; i++)
                    {
                        InsertAudioControl(_BgMusic[i], _BgMusic[i].EndFrameNo, _BgMusic[i-1].EndFrameNo);
                    }
                    break;
                    #endregion
            }
        }

        //Getting the Maximum end frame used by the audio controls.
        private int GetMaxFrame()
        {
            // Returns 0 when no audio control exists. An exception, such as a control with no Tag,
            // stops the scan and returns the largest end frame found so far.
            int MaxFrame = 0;
            try 
            {
                foreach (Control ctr in pnlControl.Controls)
                {
                    if (ctr.Tag.ToString().StartsWith(AUDIOCONTROL))
                    {
                        if (MaxFrame < ((AudioControl)ctr).FrameAudioControl.EndFrameNo)
                        {
                            MaxFrame = ((AudioControl)ctr).FrameAudioControl.EndFrameNo;
                        }
                    }
                }
            }
            catch (Exception)
            {             
            }
            return MaxFrame;
        }

        /// <summary>
        /// Adding the new Audio Control.
        /// </summary>
        private void InsertAudioControl(Audio audioFrame, int frameCount, int lastFrameUsed)
        {
            try
            {
                // The control is added to the panel before its properties are set and
                // LoadAudioControl is called.
                AudioControl ctr = new AudioControl();
                this.pnlControl.Controls.Add(ctr);
                ctr.FrameAudioControl = audioFrame;
                ctr.FrameCount = frameCount;
                ctr.LastFrameUsed = lastFrameUsed;
                ctr.Size = audioControl1.Size;
                audioControl1.Location = new Point(0, audioControl1.Size.Height + 1);
                ctr.Dock = DockStyle.Top;
                // Name and Tag carry the shared prefix so that GetMaxFrame, the frame handlers and
                // btnOk include this control.
                ctr.Name = AUDIOCONTROL + AudioIndex;
                ctr.Tag = AUDIOCONTROL + AudioIndex;
                ctr.LoadAudioControl();
                // BringToFront moves the control to index 0 of pnlControl.Controls, so the newest
                // control comes first in that collection. With top docking, it is laid out below
                // the older ones.
                ctr.BringToFront();
                ctr.AddMoreEvent += new EventHandler(audioControl1_AddMoreEvent);
                ctr.StartFrameSelectedIndexChangedEvent += new StartFrameSelectedIndexChangedDelegate(audioControl1_StartFrameSelectedIndexChangedEvent);
                ctr.EndFrameSelectedIndexChangedEvent += new EndFrameSelectedIndexChangedDelegate(audioControl1_EndFrameSelectedIndexChangedEvent);
                AudioIndex++;
                System.Threading.Thread.Sleep(10);
                // Scrolls to the end so the new control is in view.
                this.pnlControl.VerticalScroll.Value = this.pnlControl.VerticalScroll.Maximum;
            }
            catch (Exception)
            { 
            }
        }

        /// <summary>
        /// disable AddMore button from second last control
        /// </summary>
        private void DisabledAudioAddMore()
        {
            AudioControl prevAudioCtr = null;
            for (int i = 0; i < this.pnlControl.Controls.Count; i++)
            {
                if (!string.IsNullOrEmpty(this.pnlControl.Controls[i].Tag.ToString()) && this.pnlControl.Controls[i].Tag.ToString().StartsWith(AUDIOCONTROL))
                {
                    if (prevAudioCtr == null)
                    {
                        prevAudioCtr = ((AudioControl)this.pnlControl.Controls[i]);
                    }
                    else
                    {
                        if (i > 0)
                        {
                            if (prevAudioCtr.FrameAudioControl.StartFrameNo - ((AudioControl)this.pnlControl.Controls[i]).FrameAudioControl.EndFrameNo == 1)
                            {
                                prevAudioCtr.DisabledAddMore = true;
                            }
                            prevAudioCtr = ((AudioControl)this.pnlControl.Controls[i]);
                        }
                    }
                }
            }
            if (prevAudioCtr != null)
            {
                prevAudioCtr.DisabledAddMore = true;
                this.Refresh();
            }
        }

        private void frmAudio_Load(object sender, EventArgs e)
        {
            LoadAudioControl();
        }

        private void frmAudio_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops playback in every AudioControl, tagged or not, so no clip keeps playing after
            // the dialog closes.
            foreach (Control ctr in pnlControl.Controls)
            {
                if (ctr is AudioControl)
                {
                    ((AudioControl)ctr).StopAudio();
                }
            }
        }

        private void audioControl1_AddMoreEvent(object sender, EventArgs e)
        {
            // The new clip may use the whole frame range, with frames up to the highest end frame
            // counted as used. If the controls end at 12 and 30, it starts with 30 frames used.
            InsertAudioControl(new Audio(), _FrameCount, GetMaxFrame());
        }

        private void audioControl1_StartFrameSelectedIndexChangedEvent(int startFrameno)
        {
            foreach (Control ctr in pnlControl.Controls)
            {
                if (ctr.Tag.ToString().StartsWith(AUDIOCONTROL))
                {
                    // Controls whose start or end is still 0 are skipped, and the control that
                    // raised the event is updated like any other.
                    if (((AudioControl)ctr).FrameAudioControl.StartFrameNo > 0 && ((AudioControl)ctr).FrameAudioControl.EndFrameNo > 0)
                    {
                        // UndoFromFrameIndex is cleared only when the chosen start lies inside the
                        // control's range, both ends included. For a clip from 5 to 12, start 8
                        // gives false and start 15 gives true.
                        if (startFrameno >= ((AudioControl)ctr).FrameAudioControl.StartFrameNo && startFrameno <= ((AudioControl)ctr).FrameAudioControl.EndFrameNo)
                        {
                            ((AudioControl)ctr).UndoFromFrameIndex = false;
                        }
                        else
                        {
                            ((AudioControl)ctr).UndoFromFrameIndex = true;
                        }
                    }
                }
            }
        }

        private void audioControl1_EndFrameSelectedIndexChangedEvent(int endFrameno)
        {
            foreach (Control ctr in pnlControl.Controls)
            {
                if (ctr.Tag.ToString().StartsWith(AUDIOCONTROL))
                {
                    if (((AudioControl)ctr).FrameAudioControl.StartFrameNo > 0 && ((AudioControl)ctr).FrameAudioControl.EndFrameNo > 0)
                    {
                        // UndoToFrameIndex is cleared when the chosen end is at or after the
                        // control's start. For a clip starting at 5, end 3 sets it to true and end
                        // 7 sets it to false.
                        if (endFrameno >= ((AudioControl)ctr).FrameAudioControl.StartFrameNo)
                        {
                            ((AudioControl)ctr).UndoToFrameIndex = false;
                        }
                        else
                        {
                            ((AudioControl)ctr).UndoToFrameIndex = true;
                        }
                    }
                }
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // A new collection replaces the old one, so the result holds only what the controls
            // now show, with indexes numbered from 0.
            _BgMusic = new AudioCollection();
            // Walking from the last index back visits controls oldest first, because each insert
            // moved the newest control to index 0. The clip list therefore keeps insertion order,
            // with audioControl1 first.
            for (int i = pnlControl.Controls.Count - 1; i >= 0; i--)
            {
                if (!string.IsNullOrEmpty(pnlControl.Controls[i].Tag.ToString()) && pnlControl.Controls[i].Tag.ToString().StartsWith(AUDIOCONTROL))
                {
                    AudioControl ctr = (AudioControl)pnlControl.Controls[i];
                    _BgMusic.Add(new Audio(_BgMusic.Count, ctr.FrameAudioControl.AudioFileWPath, ctr.FrameAudioControl.StartFrameNo, ctr.FrameAudioControl.EndFrameNo));
                }
            }
            // Setting DialogResult on a modally shown form closes it with that result.
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void pnlControl_Scroll(object sender, ScrollEventArgs e)
        {
            // Applies the scroll position reported by the event to the panel.
            pnlControl.VerticalScroll.Value = e.NewValue;
        }

        #endregion

        #region ILanguage Members

        public void ApplyLanguageSettings()
        {
            // Mirrors the form and its outer and bottom panels for right-to-left languages. This
            // runs from the constructor after InitializeComponent, so the controls already exist.
            Mirrored = DILanguage.IsRTL;
            pnlMain.Mirrored = DILanguage.IsRTL;
            pnlBottom.Mirrored = DILanguage.IsRTL;
            GaltaRio.UC.Common.CommonUtility.ApplyFont(this);
            System.Windows.Forms.ToolTip tooltip = new ToolTip();
            this.Text = DILanguage.GetLanguageString("AUDIO");
            tooltip.SetToolTip(this.btnOk, DILanguage.GetLanguageString("OK"));
            tooltip.SetToolTip(this.btnCancel, DILanguage.GetLanguageString("CANCEL"));
        }
        #endregion
    }
}
