/*
 * Lists saved videos as first-frame thumbnails and routes toolbar and thumbnail clicks to create,
 * edit, delete or export them. A saved video is a file in the application folder paired with a
 * sibling folder of the same base name. GetVideoImages finds these pairs, and GetVideoFilePath
 * maps a thumbnail's folder back to its file. The FoundImageDirectory flag carries
 * GetVideoFilePath's success to its caller, which must test the flag and reset it. After each
 * dialog or deletion the thumbnail list is reloaded from disk so it matches the folder.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using GaltaRio.Lib.DI_LibBAL.Controls.VideoFrameBAL;
using GaltaRio.UC.DI_UCMessageBoxControl;
using GaltaRio.Lib.DI_LibBAL.Utility;
using GaltaRio.UC.DI_UCToolbarControl;
using GaltaRio.UC.DI_UCRTLControl;
using GaltaRio.UC.DI_UCVideoFrameControl;
using GaltaRio.Lib.DI_LibBAL.Controls.ImageTrayControl;
using GaltaRio.Lib.DI_LibBAL.UI.Presentations.Gallery.Search.DBBuild;

namespace dIVideo
{
    public partial class frmMain : RTLForm, ILanguage
    {
        #region Variable Declarations
        /// <summary>
        /// Set true by GetVideoFilePath when a matching video file is found; it is never cleared
        /// there, so each caller resets it after acting on it.
        /// </summary>
        bool FoundImageDirectory = false;
        /// <summary>
        /// Holds only the last video scanned by GetVideoImages; each pair found replaces it.
        /// </summary>
        DIVideoSource DIVideoSource = null;
        /// <summary>
        /// First-frame paths, one per video pair, in the order Directory.GetFiles returns the
        /// files; the thumbnail view is loaded from this list.
        /// </summary>
        List<string> FrameImage = new List<string>();
        #endregion

        public frmMain()
        {
            InitializeComponent();
            this.Text = Utility.DIVIDEO;
        }

        /// <summary>
        /// Rebuilds FrameImage from scratch and enables Delete and Export only when at least one
        /// video pair was found.
        /// </summary>
        private void GetVideoImages()
        {
            string AppPath = Utility.ApplicationPath;
            FrameImage = new List<string>();
            if (Directory.Exists(AppPath))
            {
                string[] dirs = Directory.GetFiles(AppPath);

                foreach (string file in dirs)
                {
                    // A file counts as a video only if a folder named after it without extension
                    // sits beside it, e.g. Clip1.avi with a Clip1 folder; lone files are skipped.
                    if (Directory.Exists(Path.Combine(AppPath, Path.GetFileNameWithoutExtension(file))))
                    {
                        DIVideoSource = new DIVideoSource(Path.Combine(AppPath, Path.GetFileNameWithoutExtension(file)) );
                        FrameImage.Add(DIVideoSource.GetFirstVideoFrame());
                    }
                }
            }
            // A missing or empty application folder leaves the count at zero, so both buttons end
            // up disabled.
            if (FrameImage.Count <= 0)
            {
                toolBarControl1.Buttons[ButtonTypes.DELETE].Enabled = false;
                toolBarControl1.Buttons[ButtonTypes.EXPORT].Enabled = false;
            }
            else
            {
                toolBarControl1.Buttons[ButtonTypes.DELETE].Enabled = true;
                toolBarControl1.Buttons[ButtonTypes.EXPORT].Enabled = true;
            }
        }

        /// <summary>
        /// Order matters: the toolbar is loaded before its buttons are touched, and GetVideoImages
        /// fills FrameImage before the view loads it.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            toolBarControl1.LoadToolBarControl();
            this.ApplyLanguageSettings();
            GetVideoImages();
            imagesViewControl1.ImagesType = ImageTrayType.VIDEOFRAME;
            imagesViewControl1.LoadControl(FrameImage);

            DisableToolbarButton();
            // Missing or unreadable logo and background images are ignored so the form still
            // opens.
            try
            {
                picLogo.Image = Image.FromFile(Path.Combine(Utility.GraphicsFolderPath, Utility.LOGO_IMAGENAME));
                this.pnlTop.BackgroundImage = Image.FromFile(Path.Combine(Utility.GraphicsFolderPath, Utility.BACKGROUND_IMAGENAME));
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Disables the image-editing buttons of the shared toolbar at load; the click handler
        /// below only ever turns these off again.
        /// </summary>
        private void DisableToolbarButton()
        {
            toolBarControl1.Buttons[ButtonTypes.REMOVE].Enabled = false;
            toolBarControl1.Buttons[ButtonTypes.UNDO].Enabled = false;
            toolBarControl1.Buttons[ButtonTypes.REDO].Enabled = false;
            toolBarControl1.Buttons[ButtonTypes.CROP].Enabled = false;
            toolBarControl1.Buttons[ButtonTypes.RESIZE].Enabled = false;
            toolBarControl1.Buttons[ButtonTypes.ADDTEXT].Enabled = false;
            toolBarControl1.Buttons[ButtonTypes.DRAW].Enabled = false;
            toolBarControl1.Buttons[ButtonTypes.BRIGHTNESS].Enabled = false;
            toolBarControl1.Buttons[ButtonTypes.PRINTIMAGE].Enabled = false;
        }

        /// <summary>
        /// New, Delete and Export run real actions; the other handled buttons just disable
        /// themselves, and buttons not listed do nothing.
        /// </summary>
        private void toolBarControl1_ButtonClicked(ButtonTypes ButtonType)
        {
            switch (ButtonType)
            {
                case ButtonTypes.NEW:
                    GenerateNewVideo();                    
                    break;

                case ButtonTypes.UNDO:
                    toolBarControl1.Buttons[ButtonTypes.UNDO].Enabled = false;
                    break;

                case ButtonTypes.REDO:
                     toolBarControl1.Buttons[ButtonTypes.REDO].Enabled = false;
                    break;

                case ButtonTypes.DELETE:
                    DeleteVideos();                    
                    break;

                case ButtonTypes.CROP:
                    toolBarControl1.Buttons[ButtonTypes.CROP].Enabled = false;
                    break;

                case ButtonTypes.RESIZE:
                    toolBarControl1.Buttons[ButtonTypes.RESIZE].Enabled = false;
                    break;

                case ButtonTypes.EXPORT:
                    ExportVideoToGallery();
                    break;

                case ButtonTypes.ADDTEXT:
                    toolBarControl1.Buttons[ButtonTypes.ADDTEXT].Enabled = false;
                    break;

                case ButtonTypes.DRAW:
                    toolBarControl1.Buttons[ButtonTypes.DRAW].Enabled = false;
                    break;

                case ButtonTypes.BRIGHTNESS:
                    toolBarControl1.Buttons[ButtonTypes.BRIGHTNESS].Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// Nothing happens unless items are checked and the user confirms a gallery folder; the
        /// folder of each checked item is mapped to its video file, which is then added under that
        /// gallery folder in the database.
        /// </summary>
        private void ExportVideoToGallery()
        {
            string GalleryFolderPath = string.Empty;
            if (imagesViewControl1.GetCheckedItems().Count > 0)
            {
                diVideo.frmGallryFolder objGallryFolder = new diVideo.frmGallryFolder();
                if (objGallryFolder.ShowDialog() == DialogResult.OK)
                {
                    GalleryFolderPath = objGallryFolder.SelectedGalleryFolder;
                    GalleryDBBuild objGalleryDBBuild = new GalleryDBBuild(Utility.GalleryDatabaseFileWPath);                 

                    foreach (string item in imagesViewControl1.GetCheckedItems())
                    {
                        string videoFilePath = GetVideoFilePath(Path.GetDirectoryName(item));
                        if (FoundImageDirectory)
                        {
                            objGalleryDBBuild.AddDIVideoToGallery(videoFilePath, GalleryFolderPath);
                        }
                        FoundImageDirectory = false;
                    }
                }
                objGallryFolder.Dispose();
            }
        }

        /// <summary>
        /// After the new-video dialog closes, the thumbnail list is rebuilt from disk so a saved
        /// video shows up; any exception in this sequence is swallowed.
        /// </summary>
        private void GenerateNewVideo()
        {
            try
            {
                frmNewVideo objNewVideo =new frmNewVideo();
                objNewVideo.ShowDialog();
                this.Refresh();
                objNewVideo.Dispose();
                objNewVideo = null;
                imagesViewControl1.Dispose();
                GetVideoImages();
                imagesViewControl1.LoadControl(FrameImage);
            }
            catch (Exception) { }
        }

        private void DeleteVideos()
        {
            if (imagesViewControl1.GetCheckedItems().Count > 0)
            {
                Msg_Buttons UserSelection = MessageBoxControl.ShowMsg(DIMessage.QMSG_DELETE_VIDEO, Msg_IconType.ICONEXCLAMATION, Msg_ButtonType.YES_NO);

                if (UserSelection == Msg_Buttons.YES)
                {
                    List<string> ItemsToDelete = imagesViewControl1.GetCheckedItems();
                    foreach (string item in ItemsToDelete)
                    {
                        string path = GetVideoFilePath(Path.GetDirectoryName(item));
                        // Only act on a real match; without one GetVideoFilePath returned the
                        // parent folder, which must not be deleted.
                        if (FoundImageDirectory)
                        {
                            File.Delete(path);
                            // Removes the frame folder paired with the file, e.g. C:\App\Clip1.avi
                            // takes C:\App\Clip1 and everything inside it.
                            Directory.Delete(Path.Combine(Path.GetDirectoryName(path), Path.GetFileNameWithoutExtension(path)), true);
                        }
                        // Reset per item so one match cannot let the next unmatched item through
                        // to the delete.
                        FoundImageDirectory = false;
                    }
                    imagesViewControl1.Dispose();
                    GetVideoImages();
                    imagesViewControl1.LoadControl(FrameImage);
                }
            }
        }

        /// <summary>
        /// Opens the clicked video in edit mode when its file is found, then reloads thumbnails and
        /// clears the flag; otherwise only a no-record message is shown.
        /// </summary>
        private void imagesViewControl1_ImageClicked(GaltaRio.UC.DI_UCThumbnailViewerControl.ThumbnailViewerControl sender, string imageFileNameWPath, string imageFolderPath)
        {
            string path = GetVideoFilePath(imageFolderPath);
            if (FoundImageDirectory)
            {
                frmNewVideo objNewVideo =new frmNewVideo();
                objNewVideo.EditableVideoFilePath = path;
                objNewVideo.VideoMode = VideoMode.Edit;
                objNewVideo.ShowDialog();
                this.Refresh();
                objNewVideo.Dispose();
                imagesViewControl1.Dispose();
                GetVideoImages();
                imagesViewControl1.LoadControl(FrameImage);
                FoundImageDirectory = false;
            }
            else
            {
                MessageBoxControl.ShowMsg(DIMessage.IMSG_VIDEO_NORECORD_TO_DISPLAY, Msg_IconType.ICONINFORMATION, Msg_ButtonType.OK);
            }

        }

        /// <summary>
        /// Maps a frame folder to its video file in the parent folder, splitting on the platform's
        /// separator. Example: C:\App\Clip1 gives parent C:\App, remainder \Clip1, last piece Clip1, and a file such as C:\App\Clip1.avi
        /// is returned with the flag set. With no match the parent folder path is returned and the
        /// flag is untouched; if a step throws, such as for a root with no parent, whatever path
        /// held at that point is returned, often empty.
        /// </summary>
        private string GetVideoFilePath(string imageFolderPath)
        {
            string path = string.Empty;
            try
            {
                path = Directory.GetParent(imageFolderPath).FullName;
                string folder = imageFolderPath.Replace(path, "");
                if (!string.IsNullOrEmpty(folder))
                {
                    string[] FolderParts = DICommon.SplitString(folder, Path.DirectorySeparatorChar.ToString());

                    foreach (string item in Directory.GetFiles(path))
                    {
                        // The first file whose base name equals the last folder piece wins,
                        // compared case-sensitively.
                        if (Path.GetFileNameWithoutExtension(item) == FolderParts[FolderParts.Length - 1])
                        {
                            FoundImageDirectory = true;
                            path = Path.Combine(path, Path.GetFileName(item));
                            break;
                        }
                    }
                }
            }
            catch (Exception) { }

            return path;
        }

        /// <summary>
        /// Apply language settings RTL or LTR
        /// </summary>
        public void ApplyLanguageSettings()
        {
            // Mirroring follows the current language on every call, but pnlMain.RightToLeft is
            // only ever switched to Yes here, never back.
            this.Mirrored = DILanguage.IsRTL;
            pnlMain.Mirrored = DILanguage.IsRTL;
            pnlTop.Mirrored = DILanguage.IsRTL;
            if ((DILanguage.IsRTL))
            {
                pnlMain.RightToLeft = RightToLeft.Yes;
            }
        }
    }
}
