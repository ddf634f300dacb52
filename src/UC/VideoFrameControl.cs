/*
 * The video editor's frame strip: the video's frames in order, each shown with its transition
 * picture and its image's thumbnail. Images dropped from the image tray add frames (or replace
 * the image of the frame they land on); transition and effect pictures dropped on a frame set
 * that frame's transition or effect. Clicking a frame selects it and asks the editor to show it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using GaltaRio.Lib.DI_LibBAL.Controls.VideoFrameBAL;
using GaltaRio.Lib.DI_LibBAL.Utility;
using GaltaRio.UC.Common;
using GaltaRio.UC.DI_UCImageTrayControl;

namespace GaltaRio.UC.DI_UCVideoFrameControl
{
    public delegate void DisplayFrameDelegate(string frameFilePath, int videoTime, bool resizeImage, int frameNo);
    public delegate void StartFrameSelectedIndexChangedDelegate(int startFrameNo);
    public delegate void EndFrameSelectedIndexChangedDelegate(int endFrameNo);

    public class VideoFrameControl : UserControl
    {
        private const int THUMBNAIL_WIDTH = 120;
        private const int THUMBNAIL_HEIGHT = 90;
        private const int TRANSITION_SIZE = 40;

        private FlowLayoutPanel pnlFrames;
        private ToolTip FrameToolTip = new ToolTip();
        private VideoFrameCollection _VideoFrames = new VideoFrameCollection();
        private Size _VideoFrameSize;
        private string _Transition = string.Empty;
        private int _EffectId = -1;
        // True when the picture being dragged is a transition (Transition was set last), false for an effect.
        private bool TransitionDragged;
        // What new frames get: the last values given to ChangeFramesTransitionTime and ChangeFramesTransition.
        private int FramesTransitionTime = 3;
        private string FramesTransition = string.Empty;
        private string FramesTransitionFileName = string.Empty;
        // Tooltip texts of the transition pictures, by picture key.
        private Dictionary<string, string> TransitionNames = new Dictionary<string, string>();
        private int SelectedIndex = -1;

        /// <summary>
        /// Raised when a frame is selected: its file, clip time, true, and its number from 1.
        /// </summary>
        public event DisplayFrameDelegate DisplayFrameEvent;

        public VideoFrameControl()
        {
            pnlFrames = new FlowLayoutPanel();
            pnlFrames.Dock = DockStyle.Fill;
            pnlFrames.AutoScroll = true;
            pnlFrames.WrapContents = false;
            pnlFrames.FlowDirection = FlowDirection.LeftToRight;
            pnlFrames.BackColor = Color.White;
            AcceptDrop(pnlFrames);
            Controls.Add(pnlFrames);
        }

        #region Properties

        /// <summary>
        /// The video's frames; null gives an empty collection. A collection with frames sets
        /// VideoFrameSize from its first frame. Shown by LoadVideoFrameControl.
        /// </summary>
        public VideoFrameCollection VideoFrames
        {
            get { return _VideoFrames; }
            set
            {
                _VideoFrames = value ?? new VideoFrameCollection();
                if (_VideoFrames.Count > 0 && !_VideoFrames[0].FrameSize.IsEmpty)
                {
                    _VideoFrameSize = _VideoFrames[0].FrameSize;
                }
            }
        }

        /// <summary>
        /// The video's size, kept in every frame's FrameSize.
        /// </summary>
        public Size VideoFrameSize
        {
            get { return _VideoFrameSize; }
            set
            {
                _VideoFrameSize = value;
                foreach (VideoFrame Frame in _VideoFrames)
                {
                    Frame.FrameSize = value;
                }
            }
        }

        /// <summary>
        /// The video file being edited; its frames are read from the folder of the same name beside it.
        /// </summary>
        public string EditableVideoFilePath { get; set; }

        /// <summary>
        /// Folder the dropped images are copied into.
        /// </summary>
        public string TempFolderPath { get; set; }

        /// <summary>
        /// The transition pictures, by the keys frames keep in TransitionFileName.
        /// </summary>
        public ImageList TransitionImageList { get; set; }

        /// <summary>
        /// Its first image is shown for a frame without transition.
        /// </summary>
        public ImageList TransitionDefaultImage { get; set; }

        /// <summary>
        /// The video-editing control's name of the transition being dragged.
        /// </summary>
        public string Transition
        {
            get { return _Transition; }
            set
            {
                _Transition = value;
                TransitionDragged = true;
            }
        }

        /// <summary>
        /// The picture key of the transition being dragged.
        /// </summary>
        public string SelectedTransition { get; set; }

        /// <summary>
        /// The tooltip of the transition being dragged.
        /// </summary>
        public string TransitionToolTip { get; set; }

        /// <summary>
        /// The effect being dragged; -1 for none.
        /// </summary>
        public int EffectId
        {
            get { return _EffectId; }
            set
            {
                _EffectId = value;
                TransitionDragged = false;
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Shows the frames: in edit mode (EditableVideoFilePath set) those saved in the video's
        /// folder, else VideoFrames as set. Images are dropped here from the tray.
        /// </summary>
        public void LoadVideoFrameControl(ImageTrayControl tray, VideoMode mode)
        {
            if (!string.IsNullOrEmpty(EditableVideoFilePath))
            {
                string Folder = Path.Combine(Path.GetDirectoryName(EditableVideoFilePath), Path.GetFileNameWithoutExtension(EditableVideoFilePath));
                VideoFrames = new DIVideoSource(Folder).GetVideoFrames();
            }
            SelectedIndex = _VideoFrames.Count > 0 ? 0 : -1;
            ShowFrames();
        }

        /// <summary>
        /// Removes the selected frame. With a video folder given, its image is deleted from that
        /// folder unless another frame uses a file of the same name.
        /// </summary>
        public void DeleteSelectedFrame(string videoFolder)
        {
            if (SelectedIndex < 0 || SelectedIndex >= _VideoFrames.Count)
            {
                return;
            }
            VideoFrame Frame = _VideoFrames[SelectedIndex];
            _VideoFrames.RemoveAt(SelectedIndex);
            // The video's audio is kept on the first frame.
            if (SelectedIndex == 0 && _VideoFrames.Count > 0)
            {
                _VideoFrames[0].BackgroundAudio = Frame.BackgroundAudio;
            }
            for (int i = 0; i < _VideoFrames.Count; i++)
            {
                _VideoFrames[i].FrameIndex = i;
            }
            if (!string.IsNullOrEmpty(videoFolder) && !string.IsNullOrEmpty(Frame.SelectedFilePathWithPath))
            {
                string FileName = Path.GetFileName(Frame.SelectedFilePathWithPath);
                string FileWPath = Path.Combine(videoFolder, FileName);
                if (!FileNameUsed(FileName) && File.Exists(FileWPath))
                {
                    File.Delete(FileWPath);
                }
            }
            DisposeTile(pnlFrames.Controls[SelectedIndex]);
            SelectedIndex = -1;
            UpdateTiles();
        }

        /// <summary>
        /// Sets the seconds every frame is shown, also for frames added later.
        /// </summary>
        public void ChangeFramesTransitionTime(int time)
        {
            FramesTransitionTime = time;
            foreach (VideoFrame Frame in _VideoFrames)
            {
                Frame.TransitionTime = time;
            }
        }

        /// <summary>
        /// Sets every frame's transition, also for frames added later: frameTransition is the
        /// video-editing control's name (empty for none), transitionFileName its picture's key and
        /// text its tooltip.
        /// </summary>
        public void ChangeFramesTransition(string text, string frameTransition, string transitionFileName)
        {
            FramesTransition = frameTransition ?? string.Empty;
            FramesTransitionFileName = string.IsNullOrEmpty(FramesTransition) ? string.Empty : transitionFileName ?? string.Empty;
            if (!string.IsNullOrEmpty(FramesTransitionFileName))
            {
                TransitionNames[FramesTransitionFileName] = text;
            }
            foreach (VideoFrame Frame in _VideoFrames)
            {
                Frame.FrameTransition = FramesTransition;
                Frame.TransitionFileName = FramesTransitionFileName;
            }
            UpdateTiles();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                while (pnlFrames.Controls.Count > 0)
                {
                    DisposeTile(pnlFrames.Controls[0]);
                }
                FrameToolTip.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Strip

        private void ShowFrames()
        {
            pnlFrames.SuspendLayout();
            while (pnlFrames.Controls.Count > 0)
            {
                DisposeTile(pnlFrames.Controls[0]);
            }
            for (int i = 0; i < _VideoFrames.Count; i++)
            {
                pnlFrames.Controls.Add(CreateTile());
            }
            UpdateTiles();
            pnlFrames.ResumeLayout();
        }

        /// <summary>
        /// A frame's place on the strip: its transition picture, its thumbnail and its number below.
        /// </summary>
        private Panel CreateTile()
        {
            Panel Tile = new Panel();
            Tile.Size = new Size(TRANSITION_SIZE + THUMBNAIL_WIDTH + 12, THUMBNAIL_HEIGHT + 26);
            Tile.Margin = new Padding(2);

            PictureBox picTransition = new PictureBox();
            picTransition.Bounds = new Rectangle(4, 4 + (THUMBNAIL_HEIGHT - TRANSITION_SIZE) / 2, TRANSITION_SIZE, TRANSITION_SIZE);
            picTransition.SizeMode = PictureBoxSizeMode.StretchImage;
            picTransition.BorderStyle = BorderStyle.FixedSingle;

            PictureBox picFrame = new PictureBox();
            picFrame.Bounds = new Rectangle(TRANSITION_SIZE + 8, 4, THUMBNAIL_WIDTH, THUMBNAIL_HEIGHT);
            picFrame.SizeMode = PictureBoxSizeMode.CenterImage;
            picFrame.BorderStyle = BorderStyle.FixedSingle;
            picFrame.BackColor = Color.White;

            Label lblFrame = new Label();
            lblFrame.Bounds = new Rectangle(TRANSITION_SIZE + 8, THUMBNAIL_HEIGHT + 6, THUMBNAIL_WIDTH, 16);
            lblFrame.TextAlign = ContentAlignment.MiddleCenter;

            Tile.Controls.Add(picTransition);
            Tile.Controls.Add(picFrame);
            Tile.Controls.Add(lblFrame);
            foreach (Control Item in new Control[] { Tile, picTransition, picFrame, lblFrame })
            {
                AcceptDrop(Item);
                Item.MouseClick += new MouseEventHandler(Frame_MouseClick);
            }
            return Tile;
        }

        private void DisposeTile(Control tile)
        {
            Image Thumbnail = ((PictureBox)tile.Controls[1]).Image;
            tile.Dispose();
            if (Thumbnail != null)
            {
                Thumbnail.Dispose();
            }
        }

        /// <summary>
        /// Brings every tile in line with its frame; a thumbnail is read again only when its
        /// frame's file or that file's time changed.
        /// </summary>
        private void UpdateTiles()
        {
            for (int i = 0; i < _VideoFrames.Count && i < pnlFrames.Controls.Count; i++)
            {
                VideoFrame Frame = _VideoFrames[i];
                Control Tile = pnlFrames.Controls[i];
                PictureBox picTransition = (PictureBox)Tile.Controls[0];
                PictureBox picFrame = (PictureBox)Tile.Controls[1];
                Label lblFrame = (Label)Tile.Controls[2];

                picTransition.Image = GetTransitionImage(Frame);
                string Name;
                if (!TransitionNames.TryGetValue(Frame.TransitionFileName ?? string.Empty, out Name))
                {
                    Name = string.IsNullOrEmpty(Frame.FrameTransition) ? DILanguage.GetLanguageString("NONE") : Frame.FrameTransition;
                }
                FrameToolTip.SetToolTip(picTransition, Name);

                string ThumbnailKey = File.Exists(Frame.SelectedFilePathWithPath) ?
                    Frame.SelectedFilePathWithPath + "|" + File.GetLastWriteTimeUtc(Frame.SelectedFilePathWithPath).Ticks : string.Empty;
                if (!ThumbnailKey.Equals(picFrame.Tag))
                {
                    Image Old = picFrame.Image;
                    picFrame.Image = LoadThumbnail(Frame.SelectedFilePathWithPath);
                    picFrame.Tag = ThumbnailKey;
                    if (Old != null)
                    {
                        Old.Dispose();
                    }
                }
                FrameToolTip.SetToolTip(picFrame, Path.GetFileName(Frame.SelectedFilePathWithPath));

                lblFrame.Text = DILanguage.GetLanguageString("FRAME") + " " + (i + 1);
                Tile.BackColor = i == SelectedIndex ? SystemColors.Highlight : Color.White;
                lblFrame.ForeColor = i == SelectedIndex ? SystemColors.HighlightText : SystemColors.ControlText;
            }
        }

        private Image GetTransitionImage(VideoFrame frame)
        {
            if (!string.IsNullOrEmpty(frame.TransitionFileName) && TransitionImageList != null && TransitionImageList.Images.ContainsKey(frame.TransitionFileName))
            {
                return TransitionImageList.Images[frame.TransitionFileName];
            }
            if (TransitionDefaultImage != null && TransitionDefaultImage.Images.Count > 0)
            {
                return TransitionDefaultImage.Images[0];
            }
            return null;
        }

        /// <summary>
        /// The image scaled into the thumbnail, the file left free;
        /// null for a file that is no image (a clip).
        /// </summary>
        private static Image LoadThumbnail(string fileWPath)
        {
            try
            {
                return CommonUtility.LoadThumbnail(fileWPath, new Size(THUMBNAIL_WIDTH, THUMBNAIL_HEIGHT));
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// The frame whose tile holds the control, -1 for none.
        /// </summary>
        private int IndexOfTile(Control control)
        {
            while (control != null && control.Parent != pnlFrames)
            {
                control = control.Parent;
            }
            return control == null ? -1 : pnlFrames.Controls.GetChildIndex(control);
        }

        private bool FileNameUsed(string fileName)
        {
            foreach (VideoFrame Frame in _VideoFrames)
            {
                if (string.Equals(Path.GetFileName(Frame.SelectedFilePathWithPath), fileName, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        private void SelectFrame(int index)
        {
            if (index < 0 || index >= _VideoFrames.Count)
            {
                return;
            }
            SelectedIndex = index;
            pnlFrames.ScrollControlIntoView(pnlFrames.Controls[index]);
            VideoFrame Frame = _VideoFrames[index];
            if (DisplayFrameEvent != null)
            {
                DisplayFrameEvent(Frame.SelectedFilePathWithPath, Frame.VideoTime, true, index + 1);
            }
            // After the editor has shown the frame, which may have saved the previous frame's image.
            UpdateTiles();
        }

        private void Frame_MouseClick(object sender, MouseEventArgs e)
        {
            SelectFrame(IndexOfTile((Control)sender));
        }

        #endregion

        #region Drag and drop

        private void AcceptDrop(Control control)
        {
            control.AllowDrop = true;
            control.DragEnter += new DragEventHandler(Frames_DragOver);
            control.DragOver += new DragEventHandler(Frames_DragOver);
            control.DragDrop += new DragEventHandler(Frames_DragDrop);
        }

        /// <summary>
        /// The image file a drop carries: the tray's selected image, or a path as text.
        /// </summary>
        private static string GetDroppedFile(IDataObject data)
        {
            if (data.GetDataPresent(typeof(ImageTrayControl)))
            {
                return ((ImageTrayControl)data.GetData(typeof(ImageTrayControl))).SelectedImageFileName;
            }
            if (data.GetDataPresent(DataFormats.Text))
            {
                return data.GetData(DataFormats.Text) as string;
            }
            return null;
        }

        private void Frames_DragOver(object sender, DragEventArgs e)
        {
            bool OnFrame = IndexOfTile((Control)sender) >= 0;
            if ((e.Data.GetDataPresent(typeof(PictureBox)) && OnFrame) || !string.IsNullOrEmpty(GetDroppedFile(e.Data)))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void Frames_DragDrop(object sender, DragEventArgs e)
        {
            int Index = IndexOfTile((Control)sender);
            if (e.Data.GetDataPresent(typeof(PictureBox)))
            {
                if (Index >= 0)
                {
                    DropPicture(Index);
                }
                return;
            }
            string FileWPath = GetDroppedFile(e.Data);
            if (!string.IsNullOrEmpty(FileWPath) && File.Exists(FileWPath))
            {
                DropImage(FileWPath, Index);
            }
        }

        /// <summary>
        /// Gives the frame the transition or the effect being dragged.
        /// </summary>
        private void DropPicture(int index)
        {
            VideoFrame Frame = _VideoFrames[index];
            if (TransitionDragged)
            {
                Frame.FrameTransition = Transition ?? string.Empty;
                Frame.TransitionFileName = SelectedTransition ?? string.Empty;
                if (!string.IsNullOrEmpty(Frame.TransitionFileName))
                {
                    TransitionNames[Frame.TransitionFileName] = TransitionToolTip;
                }
            }
            else
            {
                Frame.Effect = new Effect();
                Frame.Effect.EffectID = EffectId;
            }
            UpdateTiles();
        }

        /// <summary>
        /// Copies the image into the temp folder and puts it on the frame at index, or on a new
        /// frame at the end when index is -1; then shows that frame.
        /// </summary>
        private void DropImage(string fileWPath, int index)
        {
            string Target = CopyToTempFolder(fileWPath);
            if (index >= 0)
            {
                _VideoFrames[index].SelectedFilePathWithPath = Target;
            }
            else
            {
                VideoFrame Frame = new VideoFrame();
                Frame.SelectedFilePathWithPath = Target;
                Frame.TransitionTime = FramesTransitionTime;
                Frame.FrameTransition = FramesTransition;
                Frame.TransitionFileName = FramesTransitionFileName;
                Frame.FrameSize = _VideoFrameSize;
                Frame.FrameIndex = _VideoFrames.Count;
                _VideoFrames.Add(Frame);
                pnlFrames.Controls.Add(CreateTile());
                index = Frame.FrameIndex;
            }
            SelectFrame(index);
        }

        /// <summary>
        /// The image's copy in the temp folder, under a name no other file there or frame uses.
        /// </summary>
        private string CopyToTempFolder(string fileWPath)
        {
            if (string.IsNullOrEmpty(TempFolderPath))
            {
                return fileWPath;
            }
            string Target = Path.Combine(TempFolderPath, Path.GetFileName(fileWPath));
            if (string.Equals(Path.GetFullPath(fileWPath), Path.GetFullPath(Target), StringComparison.OrdinalIgnoreCase))
            {
                return Target;
            }
            int Number = 1;
            while (File.Exists(Target) || FileNameUsed(Path.GetFileName(Target)))
            {
                Target = Path.Combine(TempFolderPath, Path.GetFileNameWithoutExtension(fileWPath) + " (" + Number + ")" + Path.GetExtension(fileWPath));
                Number++;
            }
            Directory.CreateDirectory(TempFolderPath);
            File.Copy(fileWPath, Target);
            return Target;
        }

        #endregion
    }
}
