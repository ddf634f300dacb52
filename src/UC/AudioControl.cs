/*
 * One background-audio entry of the Audio dialog: an audio file, played on demand, and the
 * frames (counted from 1) it spans, chosen from the frames after LastFrameUsed up to FrameCount.
 * The entry is edited in FrameAudioControl; "Add more" asks the dialog for another entry.
 */
using System;
using System.Drawing;
using System.IO;
using System.Media;
using System.Windows.Forms;
using GaltaRio.Lib.DI_LibBAL.Controls.VideoFrameBAL;

namespace GaltaRio.UC.DI_UCVideoFrameControl
{
    /// <summary>
    /// Holds a copy of one Audio entry and edits it through two frame lists. Each frame choice is
    /// written into the copy, then reported through an event. While handling that event, the dialog
    /// may set UndoFromFrameIndex or UndoToFrameIndex, and the handler then restores the previous
    /// frame. The dialog reads the edited copy back through FrameAudioControl.
    /// </summary>
    public class AudioControl : UserControl
    {
        #region Declaration
        /// <summary>
        /// Replaced by a copy on each LoadAudioControl, so browse and frame choices change only
        /// this object, never the entry the caller passed in.
        /// </summary>
        private Audio _FrameAudioControl = new Audio();
        private int _FrameCount;
        private int _LastFrameUsed;
        private bool _UndoFromFrameIndex;
        private bool _UndoToFrameIndex;
        /// <summary>
        /// True while the control sets the list selections itself. The SelectedIndexChanged
        /// handlers then return at once, so these changes neither overwrite the entry nor raise the
        /// frame events.
        /// </summary>
        private bool Loading;
        /// <summary>
        /// The player of the file playing now, or null. StopAudio stops and disposes it, so at most
        /// one file plays per control.
        /// </summary>
        private SoundPlayer Player;

        private Label lblFile = new Label();
        private TextBox txtFile = new TextBox();
        private Button btnBrowse = new Button();
        private Button btnPlay = new Button();
        private Button btnStop = new Button();
        private Label lblStart = new Label();
        private ComboBox cmbStart = new ComboBox();
        private Label lblEnd = new Label();
        private ComboBox cmbEnd = new ComboBox();
        private LinkLabel lnkAddMore = new LinkLabel();
        #endregion

        /// <summary>
        /// Raised with this control as sender, so the dialog can tell which entry asked for
        /// another.
        /// </summary>
        public event EventHandler AddMoreEvent;
        /// <summary>
        /// Invoked with the newly chosen start frame; the entry already holds it when the handler
        /// runs.
        /// </summary>
        public event StartFrameSelectedIndexChangedDelegate StartFrameSelectedIndexChangedEvent;
        public event EndFrameSelectedIndexChangedDelegate EndFrameSelectedIndexChangedEvent;

        public AudioControl()
        {
            FlowLayoutPanel pnlFile = new FlowLayoutPanel();
            FlowLayoutPanel pnlFrames = new FlowLayoutPanel();
            lblFile.Text = "Audio file";
            txtFile.ReadOnly = true;
            txtFile.Width = 220;
            btnBrowse.Text = "...";
            btnBrowse.Click += new EventHandler(btnBrowse_Click);
            btnPlay.Text = "Play";
            btnPlay.Click += new EventHandler(btnPlay_Click);
            btnStop.Text = "Stop";
            btnStop.Click += new EventHandler(btnStop_Click);
            lblStart.Text = "Start frame";
            cmbStart.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbStart.Width = 60;
            cmbStart.SelectedIndexChanged += new EventHandler(cmbStart_SelectedIndexChanged);
            lblEnd.Text = "End frame";
            cmbEnd.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbEnd.Width = 60;
            cmbEnd.SelectedIndexChanged += new EventHandler(cmbEnd_SelectedIndexChanged);
            lnkAddMore.Text = "Add more";
            lnkAddMore.LinkClicked += new LinkLabelLinkClickedEventHandler(lnkAddMore_LinkClicked);
            foreach (Label Caption in new Label[] { lblFile, lblStart, lblEnd, lnkAddMore })
            {
                Caption.AutoSize = true;
                Caption.Anchor = AnchorStyles.Left;
            }
            foreach (Button Command in new Button[] { btnBrowse, btnPlay, btnStop })
            {
                Command.Size = new Size(30, 23);
                Command.AutoSize = true;
            }
            pnlFile.Controls.AddRange(new Control[] { lblFile, txtFile, btnBrowse, btnPlay, btnStop });
            pnlFrames.Controls.AddRange(new Control[] { lblStart, cmbStart, lblEnd, cmbEnd, lnkAddMore });
            // The frames row is added first, so with both rows docked at the top it sits beneath
            // the file row. It stays Controls[0], the row OnLayout measures.
            foreach (FlowLayoutPanel Row in new FlowLayoutPanel[] { pnlFrames, pnlFile })
            {
                Row.Dock = DockStyle.Top;
                Row.AutoSize = true;
                Row.WrapContents = false;
                Controls.Add(Row);
            }
        }

        /// <summary>
        /// The control is as high as its two rows, whatever height it is given.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            // The bottom of the lower row plus a 4-pixel margin.
            Height = Controls[0].Bottom + 4;
        }

        #region Properties

        /// <summary>
        /// The audio entry being edited; LoadAudioControl takes a copy of it, so the caller's entry
        /// is left as it was until the dialog reads this one back.
        /// </summary>
        public Audio FrameAudioControl
        {
            get { return _FrameAudioControl; }
            set { _FrameAudioControl = value; }
        }

        /// <summary>
        /// The last frame offered, counted from 1.
        /// </summary>
        public int FrameCount
        {
            get { return _FrameCount; }
            set { _FrameCount = value; }
        }

        /// <summary>
        /// The frame before the first one offered; 0 offers all frames.
        /// </summary>
        public int LastFrameUsed
        {
            get { return _LastFrameUsed; }
            set { _LastFrameUsed = value; }
        }

        /// <summary>
        /// Set by the dialog while handling StartFrameSelectedIndexChangedEvent when the start
        /// frame chosen lies outside this entry's frames; the choice is then undone.
        /// </summary>
        public bool UndoFromFrameIndex
        {
            get { return _UndoFromFrameIndex; }
            set { _UndoFromFrameIndex = value; }
        }

        /// <summary>
        /// Set by the dialog while handling EndFrameSelectedIndexChangedEvent when the end frame
        /// chosen comes before this entry's start; the choice is then undone.
        /// </summary>
        public bool UndoToFrameIndex
        {
            get { return _UndoToFrameIndex; }
            set { _UndoToFrameIndex = value; }
        }

        /// <summary>
        /// Inverse of the link's Enabled state: true greys out "Add more".
        /// </summary>
        public bool DisabledAddMore
        {
            get { return !lnkAddMore.Enabled; }
            set { lnkAddMore.Enabled = !value; }
        }

        #endregion

        #region Public Method

        /// <summary>
        /// Offers the frames after LastFrameUsed up to FrameCount and shows the entry's file and frames.
        /// </summary>
        public void LoadAudioControl()
        {
            Loading = true;
            // Copies the entry so that later edits reach the caller's object only once the dialog
            // reads FrameAudioControl back.
            _FrameAudioControl = new Audio(_FrameAudioControl.AudioIndex, _FrameAudioControl.AudioFileWPath, _FrameAudioControl.StartFrameNo, _FrameAudioControl.EndFrameNo);
            cmbStart.Items.Clear();
            cmbEnd.Items.Clear();
            // With LastFrameUsed 3 and FrameCount 6, both lists offer 4, 5 and 6. If LastFrameUsed
            // is at or above FrameCount, both lists stay empty.
            for (int FrameNo = _LastFrameUsed + 1; FrameNo <= _FrameCount; FrameNo++)
            {
                cmbStart.Items.Add(FrameNo);
                cmbEnd.Items.Add(FrameNo);
            }
            // Items are boxed ints, so IndexOf compares by value. A frame that is not offered,
            // such as 0 in a new entry, gives -1 and leaves the list unselected.
            cmbStart.SelectedIndex = cmbStart.Items.IndexOf(_FrameAudioControl.StartFrameNo);
            cmbEnd.SelectedIndex = cmbEnd.Items.IndexOf(_FrameAudioControl.EndFrameNo);
            txtFile.Text = Path.GetFileName(_FrameAudioControl.AudioFileWPath);
            // Cleared only after both selections are set, so the changes made above did not reach
            // the handlers.
            Loading = false;
        }

        /// <summary>
        /// Can be called when nothing is playing. Disposing and nulling the player lets
        /// btnPlay_Click start afresh.
        /// </summary>
        public void StopAudio()
        {
            if (Player != null)
            {
                Player.Stop();
                Player.Dispose();
                Player = null;
            }
        }

        #endregion

        #region Private Method

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlgOpen = new OpenFileDialog())
            {
                dlgOpen.Filter = "Audio files(*.wav;*.mp3;*.wma)|*.wav;*.mp3;*.wma";
                if (dlgOpen.ShowDialog() == DialogResult.OK)
                {
                    // Stops the old file before the entry points at the new one, so playback never
                    // outlives its entry.
                    StopAudio();
                    _FrameAudioControl.AudioFileWPath = dlgOpen.FileName;
                    txtFile.Text = Path.GetFileName(dlgOpen.FileName);
                }
            }
        }

        /// <summary>
        /// Plays a wav file; other types are not played.
        /// </summary>
        private void btnPlay_Click(object sender, EventArgs e)
        {
            // Stops any playback first. A missing file, an empty path or a non-wav extension
            // leaves nothing playing, since SoundPlayer plays wav only.
            StopAudio();
            if (Path.GetExtension(_FrameAudioControl.AudioFileWPath).ToLower() == ".wav" && File.Exists(_FrameAudioControl.AudioFileWPath))
            {
                try
                {
                    Player = new SoundPlayer(_FrameAudioControl.AudioFileWPath);
                    Player.Play();
                }
                catch (Exception)
                {
                }
            }
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            StopAudio();
        }

        private void cmbStart_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index -1 arrives when Items.Clear empties the list; there is no frame to store then.
            if (Loading || cmbStart.SelectedIndex < 0)
            {
                return;
            }
            // Kept so the choice can be undone if the dialog rejects it.
            int PreviousFrameNo = _FrameAudioControl.StartFrameNo;
            _FrameAudioControl.StartFrameNo = (int)cmbStart.SelectedItem;
            // The dialog checks the new start against the other entries here and may set
            // UndoFromFrameIndex before control returns.
            if (StartFrameSelectedIndexChangedEvent != null)
            {
                StartFrameSelectedIndexChangedEvent(_FrameAudioControl.StartFrameNo);
            }
            if (_UndoFromFrameIndex)
            {
                // Loading keeps the restored selection from re-entering this handler and raising
                // the event again. The flag is reset so that the next choice is judged anew. If
                // the previous frame was 0, IndexOf gives -1 and the list is left unselected.
                Loading = true;
                _FrameAudioControl.StartFrameNo = PreviousFrameNo;
                cmbStart.SelectedIndex = cmbStart.Items.IndexOf(PreviousFrameNo);
                _UndoFromFrameIndex = false;
                Loading = false;
            }
        }

        private void cmbEnd_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Loading || cmbEnd.SelectedIndex < 0)
            {
                return;
            }
            // Same undo pattern as the start list, driven by UndoToFrameIndex. For example, start
            // 5 and a chosen end of 4: if the dialog sets the flag, the end frame goes back to its
            // previous value.
            int PreviousFrameNo = _FrameAudioControl.EndFrameNo;
            _FrameAudioControl.EndFrameNo = (int)cmbEnd.SelectedItem;
            if (EndFrameSelectedIndexChangedEvent != null)
            {
                EndFrameSelectedIndexChangedEvent(_FrameAudioControl.EndFrameNo);
            }
            if (_UndoToFrameIndex)
            {
                Loading = true;
                _FrameAudioControl.EndFrameNo = PreviousFrameNo;
                cmbEnd.SelectedIndex = cmbEnd.Items.IndexOf(PreviousFrameNo);
                _UndoToFrameIndex = false;
                Loading = false;
            }
        }

        private void lnkAddMore_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (AddMoreEvent != null)
            {
                AddMoreEvent(this, EventArgs.Empty);
            }
        }

        #endregion
    }
}
