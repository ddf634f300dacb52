/*
 * Builds a video from a sequence of frames (still images or clips) with transitions, effects and
 * background audio, and renders it through the ActiveX video-editing control. The constructor and
 * Load prepare the frame collection, temp folders, palettes and page sizes, then either play at
 * once (Create mode) or open the first frame in the image editor. Save, Save As and Compressed
 * Save all go through CreateVideoFolder. That step copies media into a working folder, writes the
 * frame XML, builds the timeline in AddFramesToTimeline and calls the control's Save. The
 * control's Complete event then finishes the job: it opens the preview file externally, or
 * compresses the output and adds sound. The flags IsVideoPlaying, VideoSaveProcess, SaveFile,
 * ShowPreview and UseCompression pass state between the handlers, Complete and FormClosing.
 * CheckMediaProcess blocks new actions while a launched viewer process is still running.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using Microsoft.Win32;

using VIDEOEDITLib;

using AxVIDEOEDITLib;

using diVideo.AVICompression;
using SteepValley.Windows.Forms.ThemedControls;

using GaltaRio.Lib.DI_LibBAL;
using GaltaRio.Lib.DI_LibBAL.Controls.VideoFrameBAL;
using GaltaRio.Lib.DI_LibBAL.Controls.ImageTrayControl;
using GaltaRio.Lib.DI_LibBAL.Utility;
using GaltaRio.UC.DI_UCImageTrayControl;
using GaltaRio.UC.DI_UCMessageBoxControl;
using GaltaRio.UC.DI_UCRTLControl;
using GaltaRio.UC.DI_UCToolbarControl;
using GaltaRio.UC.DI_UCVideoFrameControl;



namespace dIVideo
{
    public partial class frmNewVideo : RTLForm, ILanguage
    {

        #region Variable Declarations

        /// <summary>
        /// Prefix for the intermediate uncompressed AVI, which sits in the output's folder; for
        /// example "D:\out\clip.wmv" renders first to "D:\out\Comp clip.avi".
        /// </summary>
        const string COMPRESSEDVIDEO = "Comp";

        /// <summary>
        /// Written only through the EditableVideoFilePath setter, which also copies it into
        /// VideoFileName.
        /// </summary>
        string _EditableVideoFilePath = string.Empty;
        /// <summary>
        /// Scratch .mpg name inside the temp folder, used by Play and Preview. It is built once in
        /// Load, and the tick count makes it distinct for each form instance.
        /// </summary>
        string TempFileName = string.Empty;
        /// <summary>
        /// Output path. While it is empty in Create or None mode, SaveVideo shows the Save As
        /// dialog instead of re-rendering directly.
        /// </summary>
        string VideoFileName = string.Empty;
        /// <summary>
        /// Folder beside the output file, named after it without the extension. Copied frames,
        /// audio and the frame XML are written here.
        /// </summary>
        string WorkingDirectory = string.Empty;
        /// <summary>
        /// Id of the viewer launched after a preview; -1 means none is tracked. FormClosing asks
        /// for close confirmation only when this is -1.
        /// </summary>
        int ProcessId = -1;

        /// <summary>
        /// Original pixel size of each frame image, keyed by path, so each image file is opened
        /// only once to read its dimensions.
        /// </summary>
        Dictionary<string, Size> PageImagesOriginalSize = new Dictionary<string, Size>();
        /// <summary>
        /// Frame currently loaded in the image editor. ShowImageEditorControl uses it to write
        /// edits back to the matching frame before loading another frame.
        /// </summary>
        string CurrentSelectedFileNameWPath = string.Empty;

        /// <summary>
        /// Decides whether Load auto-plays and whether SaveVideo needs a file dialog; it is set by
        /// the constructor or by the VideoMode setter.
        /// </summary>
        VideoMode _VideoMode;
        /// <summary>
        /// Toggle state for PauseVideo; it is true while the control is paused.
        /// </summary>
        bool Pause = false;
        /// <summary>
        /// True from the start of a render until Complete. Together with VideoSaveProcess it blocks
        /// the form from closing during a save.
        /// </summary>
        bool IsVideoPlaying;
        /// <summary>
        /// True only while a render to the output file is running; CreateVideoFolder sets it, and
        /// StopVideo, Complete or a save failure clears it.
        /// </summary>
        bool VideoSaveProcess;
        /// <summary>
        /// Set by the Preview link and consumed once in Complete, which then launches the external
        /// viewer.
        /// </summary>
        bool ShowPreview;
        /// <summary>
        /// Makes the Processing handler show the wait cursor during a save.
        /// </summary>
        bool SaveFile = false;
        /// <summary>
        /// Stays null until the first preview completes; CheckMediaProcess relies on that.
        /// </summary>
        Process VideoProcess;
        /// <summary>
        /// Running timeline position in AddFramesToTimeline; each frame's transition is placed at
        /// this value.
        /// </summary>
        int Time;

        /// <summary>
        /// Path of the intermediate render when compression is on; Complete compresses it into the
        /// final file and then deletes it.
        /// </summary>
        string UnCompressedVideo = string.Empty;
        /// <summary>
        /// Set only by the compressed-save link; every other action clears it. CreateVideoFolder
        /// reads it to choose the render target, and Complete reads it to decide whether to
        /// compress.
        /// </summary>
        bool UseCompression = false;
        /// <summary>
        /// A non-empty value tells Complete that the compressed output should receive a sound
        /// track.
        /// </summary>
        string AudioFilePath = string.Empty;

        /// <summary>
        /// Taken from the first frame in the constructor when frames exist; otherwise it stays at
        /// 500x600.
        /// </summary>
        Size VideoFrameSize = new Size(500, 600);        
        /// <summary>
        /// Fallback values written back into the width and height boxes when they hold invalid
        /// input.
        /// </summary>
        Size DefaultVideoFrameSize = new Size(500, 600);
        
        #endregion

        #region Form

        /// <summary>
        /// Initializes a new instance of the <see cref="frmNewVideo"/> class.
        /// </summary>
        public frmNewVideo()
        {
            // Must run first, because every later line uses controls that the designer code
            // creates.
            InitializeComponent();

            Text = Utility.DIVIDEO;

            // The video control's license key is assigned here in the constructor, before the
            // control is used for any work.
            axVideoEdit1.LicenseKey = "9210";
            // Applies header texts and right-to-left mirroring for the current language.
            ApplyLanguageSettings();

            // A non-empty shared folder path means prepared material exists. Only then are frames
            // built here and the mode set to Create.
            if (!string.IsNullOrEmpty(Utility.FolderPath))
            {
                DIVideoSource objSource = new DIVideoSource(string.Empty);
                // Builds the frame list from the shared settings: source folder, temp folder,
                // image size, transition time, transition names and per-frame transitions.
                videoFrameControl1.VideoFrames = objSource.BuildVideoFrameCollection(Utility.FolderPath, Utility.TempFolderPath,
                    Utility.ImageSize, Utility.TransitionTime, Utility.Transitions,
                    Utility.TransitionfileName, Utility.FrameTransitions);
                // This guard avoids indexing an empty collection; with no frames, VideoFrameSize
                // keeps its 500x600 default.
                if(videoFrameControl1.VideoFrames.Count > 0)
                {
                    VideoFrameSize = videoFrameControl1.VideoFrames[0].FrameSize;
                }

                _VideoMode = VideoMode.Create;
            }
            // Fills the transition combo here so its items exist before Load and before any user
            // selection.
            FillTransitions();
        }

        /// <summary>
        /// Write-only. A non-empty path becomes both the frame control's editable path and the
        /// output path, so SaveVideo skips the dialog, and it sets the working folder;
        /// "C:\v\trip.avi" gives "C:\v\trip". An empty value is stored, but nothing else changes.
        /// </summary>
        public string EditableVideoFilePath
        {
            set
            {
                _EditableVideoFilePath = value;
                if(!string.IsNullOrEmpty(value))
                {
                    videoFrameControl1.EditableVideoFilePath = _EditableVideoFilePath;
                    VideoFileName = _EditableVideoFilePath;
                    WorkingDirectory = Path.Combine(Path.GetDirectoryName(value), Path.GetFileNameWithoutExtension(value));
                }
            }
        }

        /// <summary>
        /// Write-only. It must be set before Load, which branches on the mode for auto-play,
        /// page-size selection and the caption.
        /// </summary>
        public VideoMode VideoMode
        {
            set
            {
                _VideoMode = value;
            }
        }

        /// <summary>
        /// Each tag holds the transition name that picTransitions_MouseDown hands to the frame
        /// control as Transition.
        /// </summary>
        private void SetTransitionsID()
        {
            picInsertDownLeft.Tag = "Pixelate";
            picBars.Tag = "ZigZag";
            picInsertDownRight.Tag = "Stretch";
            picCheckBoard.Tag = "CheckerBoard";
            picDissolve.Tag = "RandomDissolve";
            picFade.Tag = "Fade";
            picIris.Tag = "Iris";
            picRotate.Tag = "RadialWipe";
        }

        /// <summary>
        /// Assigns each palette image from imlTransitions by key and stores that key on Image.Tag.
        /// picTransitions_MouseDown passes this key on as SelectedTransition, so this must run
        /// before any drag starts.
        /// </summary>
        private void LoadTransitionImages()
        {
            picBars.Image = imlTransitions.Images[ImageFileNames.ZIG_ZAG_TRANSITION];
            picBars.Image.Tag = ImageFileNames.ZIG_ZAG_TRANSITION;
            picCheckBoard.Image = imlTransitions.Images[ImageFileNames.CHECKBOARD_TRANSITION];
            picCheckBoard.Image.Tag = ImageFileNames.CHECKBOARD_TRANSITION;
            picDissolve.Image = imlTransitions.Images[ImageFileNames.DISSOLVE_TRANSITION];
            picDissolve.Image.Tag = ImageFileNames.DISSOLVE_TRANSITION;
            picFade.Image = imlTransitions.Images[ImageFileNames.FADE_TRANSITION];
            picFade.Image.Tag = ImageFileNames.FADE_TRANSITION;
            picInsertDownLeft.Image = imlTransitions.Images[ImageFileNames.PIXEL_TRANSITION];
            picInsertDownLeft.Image.Tag = ImageFileNames.PIXEL_TRANSITION;
            picInsertDownRight.Image = imlTransitions.Images[ImageFileNames.SPIN_TRANSITION];
            picInsertDownRight.Image.Tag = ImageFileNames.SPIN_TRANSITION;
            picIris.Image = imlTransitions.Images[ImageFileNames.IRIS_TRANSITION];
            picIris.Image.Tag = ImageFileNames.IRIS_TRANSITION;
            picRotate.Image = imlTransitions.Images[ImageFileNames.ROTATE_TRANSITION];
            picRotate.Image.Tag = ImageFileNames.ROTATE_TRANSITION;
        }

        /// <summary>
        /// Same pattern for the effect palette. ImageList key lookup ignores case, so "Blur.png"
        /// finds the "Blur.PNG" entry.
        /// </summary>
        private void LoadEffectsImages()
        {
            picBlur.Image = imlEffects.Images["Blur.png"];
            picBlur.Image.Tag = "Blur.png";

            picBrightness.Image = imlEffects.Images["Brightness.PNG"];
            picBrightness.Image.Tag = "Brightness.PNG";

            picFadeToBlack.Image = imlEffects.Images["FadeToBlack.PNG"];
            picFadeToBlack.Image.Tag = "FadeToBlack.PNG";

            picAging.Image = imlEffects.Images["Film, Old.PNG"];
            picAging.Image.Tag = "Film, Old.PNG";

            picMirrorHorizontal.Image = imlEffects.Images["Mirror, Horizontal.PNG"];
            picMirrorHorizontal.Image.Tag = "Mirror, Horizontal.PNG";

            picPixellate.Image = imlEffects.Images["Pixellate.PNG"];
            picPixellate.Image.Tag = "Pixellate.PNG";

            picRotate180.Image = imlEffects.Images["Rotate 180.PNG"];
            picRotate180.Image.Tag = "Rotate 180.PNG";

            picRotate270.Image = imlEffects.Images["Rotate 270.PNG"];
            picRotate270.Image.Tag = "Rotate 270.PNG";

            picRotate90.Image = imlEffects.Images["Rotate 90.PNG"];
            picRotate90.Image.Tag = "Rotate 90.PNG";
        }

        /// <summary>
        /// Tags are effect ids stored as strings. picEffects_MouseDown converts them to int, and
        /// AddFramesToTimeline casts them to MYEFFECT. The value "-1" means no effect, which
        /// matches the EffectID != -1 checks there.
        /// </summary>
        private void SetEffectsID()
        {
            picBlur.Tag = "0";    
            picBrightness.Tag = "1";
            picFadeToBlack.Tag = "2";
            picAging.Tag = "3";
            picMirrorHorizontal.Tag = "5";
            picPixellate.Tag = "6";
            picRotate180.Tag = "10";
            picRotate270.Tag = "11";
            picRotate90.Tag = "9";
            picNone.Tag = "-1";
        }

        /// <summary>
        /// Sizes the form to 80% of the primary screen, with a 10% offset on each side, using
        /// integer arithmetic. On a 1920x1080 screen this gives 1536x864 at (192,108). ResizeForm
        /// later replaces this size.
        /// </summary>
        private void SetScreenSize()
        {
            int Width = Screen.PrimaryScreen.Bounds.Width - ((Screen.PrimaryScreen.Bounds.Width * 20) / 100);
            int Height = Screen.PrimaryScreen.Bounds.Height - ((Screen.PrimaryScreen.Bounds.Height * 20) / 100);
            int x = (Screen.PrimaryScreen.Bounds.Width * 10) / 100;
            int y = (Screen.PrimaryScreen.Bounds.Height * 10) / 100;
            this.Size = new Size(Width, Height);
            this.Location = new System.Drawing.Point(x, y);
        }

        /// <summary>
        /// Any exception from rendering is discarded, so a failed play leaves the form as it was.
        /// </summary>
        private void PlayVideo()
        {
            try
            {
                RenderAndPlayVideo();
            }
            catch(Exception ex)
            {}
        }

        /// <summary>
        /// Acts only while IsVideoPlaying is true. The first call pauses and the next call resumes
        /// with Play, so the Pause button toggles.
        /// </summary>
        private void PauseVideo()
        {
            try
            {
                if (IsVideoPlaying)
                {
                    if (Pause == false)
                    {
                        Pause = true;
                        axVideoEdit1.Pause();
                    }
                    else
                    {
                        Pause = false;
                        axVideoEdit1.Play();
                    }
                }
            }
            catch(Exception ex)
            {}
        }

        /// <summary>
        /// Clears both flags, which also lifts the block on closing the form during a save.
        /// </summary>
        private void StopVideo()
        {
            if (IsVideoPlaying)
            {
                IsVideoPlaying = false;
                VideoSaveProcess = false;
                axVideoEdit1.Stop();
            }
        }

        /// <summary>
        /// Shows the dialog only for a new, unnamed video. In Edit mode, or after an earlier save,
        /// it re-renders straight to VideoFileName.
        /// </summary>
        private void SaveVideo()
        {
            try
            {
                if ((_VideoMode == VideoMode.Create || _VideoMode == VideoMode.None) && string.IsNullOrEmpty(VideoFileName))
                {
                    SaveVideoFile();
                }
                else
                {
                    CreateVideoFolder();
                }
            }
            catch(Exception ex)
            {}
        }

        /// <summary>
        /// When the user cancels the dialog, the output path, working folder and caption all stay
        /// unchanged and nothing is rendered.
        /// </summary>
        private void SaveVideoFile()
        {
            dlgSaveAs.InitialDirectory = Utility.ApplicationPath;
            dlgSaveAs.Filter = "AVI files(*.avi)|*.avi|Audio files(*.wma)|*.wma|WMV files(*.wmv)|*.wmv";
            if (dlgSaveAs.ShowDialog() == DialogResult.OK)
            {
                VideoFileName = dlgSaveAs.FileName;
                WorkingDirectory = Path.Combine(Path.GetDirectoryName(VideoFileName), Path.GetFileNameWithoutExtension(VideoFileName));
                CreateVideoFolder();
                Text = "diVideo - " + Path.GetFileName(VideoFileName);
            }
        }

        /// <summary>
        /// Order matters here. The folder must exist before files are copied into it, the old
        /// output is deleted before Save writes a new one, and the media is copied before the
        /// timeline is built, so the timeline uses the copied paths.
        /// </summary>
        private void CreateVideoFolder()
        {
            try
            {
                if (!Directory.Exists(WorkingDirectory))
                {
                    Directory.CreateDirectory(WorkingDirectory);
                }

                if (File.Exists(VideoFileName))
                {
                    File.Delete(VideoFileName);
                }
                
                if(UseCompression)
                {
                    // The intermediate is always an .avi named with the prefix; "D:\out\clip.wmv"
                    // gives "D:\out\Comp clip.avi".
                    UnCompressedVideo = Path.Combine(Path.GetDirectoryName(VideoFileName), COMPRESSEDVIDEO + " " +
                        Path.GetFileNameWithoutExtension(VideoFileName) + ".avi");
                }
                

                //Change the target file path of diImageEditorControl
                diImageEditorControl1.TargetFolderPath = WorkingDirectory;

                // Both flags are raised before rendering starts, so FormClosing refuses to close
                // until Complete or StopVideo clears them.
                VideoSaveProcess = true;
                IsVideoPlaying = true;
                SaveVideoAndImages(WorkingDirectory);
                AddFramesToTimeline(VideoFileName);

                //Save the video only after creating the usefull folder path
                //Add both the file path in case of compressed avi file
                if(UseCompression)
                {
                    // With compression on, the control renders to the intermediate file, and
                    // Complete then writes the compressed result to VideoFileName.
                    axVideoEdit1.Save(UnCompressedVideo);
                }
                else
                {
                    axVideoEdit1.Save(VideoFileName);
                }
            }
            catch (Exception ex)
            {
                // Only the save flag is cleared here; the user is told that the save failed.
                VideoSaveProcess = false;
                MessageBoxControl.ShowMsg(DIMessage.MSG_SAVE_FAILED, Msg_IconType.Error, Msg_ButtonType.OKOnly);
            }
        }

        /// <summary>
        /// Gathers every frame file and background audio file into one folder and records the
        /// result as XML. Exceptions are rethrown, so CreateVideoFolder reports the failure.
        /// </summary>
        private void SaveVideoAndImages(string directoryPath)
        {
            try
            {
                foreach (VideoFrame Frame in videoFrameControl1.VideoFrames)
                {
                    if (!string.IsNullOrEmpty(Frame.SelectedFilePathWithPath))
                    {
                        // Comparison ignores case, so files already in the target folder are
                        // neither copied nor repointed. Existing copies are overwritten.
                        if (directoryPath.ToLower() != Path.GetDirectoryName(Frame.SelectedFilePathWithPath).ToLower())
                    {
                            File.Copy(Frame.SelectedFilePathWithPath, Path.Combine(directoryPath,
                            Path.GetFileName(Frame.SelectedFilePathWithPath)), true);
                            // Repointing the frame makes both the saved XML and the timeline use
                            // the copy.
                            Frame.SelectedFilePathWithPath = Path.Combine(directoryPath, Path.GetFileName(Frame.SelectedFilePathWithPath));
                        }
                    }                    
                    if (Frame.BackgroundAudio.Count > 0)
                    {
                        foreach (Audio objAudio in Frame.BackgroundAudio)
                        {
                            if (!string.IsNullOrEmpty(objAudio.AudioFileWPath))
                            {
                                // If a file with the same name is already in the folder, the audio
                                // is not copied and its path keeps pointing at the original.
                                if(!File.Exists(Path.Combine(directoryPath, Path.GetFileName(objAudio.AudioFileWPath))))
                            {
                                if (directoryPath.ToLower() != Path.GetDirectoryName(objAudio.AudioFileWPath).ToLower())
                                {
                                        File.Copy(objAudio.AudioFileWPath, Path.Combine(directoryPath, Path.GetFileName(objAudio.AudioFileWPath)), true);
                                        objAudio.AudioFileWPath = Path.Combine(directoryPath, Path.GetFileName(objAudio.AudioFileWPath));
                                    }
                                }
                            }
                        }
                    }
                }

                // Serialises the whole frame collection, with the updated paths, into the folder
                // under the DIVideoSource.VIDEO_XML file name.
                videoFrameControl1.VideoFrames.Save(Path.Combine(directoryPath, DIVideoSource.VIDEO_XML));
            }
            catch (Exception ex)
            {
                // A bare throw keeps the original stack trace for the caller's handler.
                throw;
            }
        }

        /// <summary>
        /// Builds the video control's timeline: output settings, then one entry per existing frame
        /// file with its optional effect and transition, then the background audio tracks.
        /// </summary>
        private void AddFramesToTimeline(string filenameWithPath)
        {
            try
            {
                // Saves pending edits in the image editor first, so the current frame's file on
                // disk is up to date. A failure here does not stop the build.
                diImageEditorControl1.SaveImage();
            }
            catch (Exception ex)
            {
                //temporary fix: Very specific case, if the Video is saved by calling another command 
                //E.g. Edit-> Save, Save As, Preview and the Image editor gets updated
            }
            
            // Time is where the next transition starts, i is where the next effect starts, and
            // offset is the length of each transition.
            Time = 0;
            int i = 0;
            int offset = 1;

            // The output size comes from the page setup via the frame control. Convert.ToInt16
            // throws OverflowException for values above 32767.
            axVideoEdit1.OutputFileHeight = Convert.ToInt16(videoFrameControl1.VideoFrameSize.Height);
            axVideoEdit1.OutputFileWidth = Convert.ToInt16(videoFrameControl1.VideoFrameSize.Width);
            axVideoEdit1.OutputType = VIDEOEDITLib.MYOUTPUT.AVIX;
            // Initialises the control after the output properties are set and before anything is
            // added to it.
            axVideoEdit1.InitControl();
            foreach (VideoFrame Frame in videoFrameControl1.VideoFrames)
            {
                // Frames whose file is missing are skipped completely and add no time.
                if (File.Exists(Frame.SelectedFilePathWithPath))
                {
                    // For a clip shorter than its transition, the clip length is extended by the
                    // transition time; VideoTime 2 with TransitionTime 3 becomes 5. The frame
                    // object itself is changed.
                    if (Frame.TransitionTime > Frame.VideoTime)
                    {
                        if (Path.GetExtension(Frame.SelectedFilePathWithPath) == ".avi" || Path.GetExtension(Frame.SelectedFilePathWithPath) == ".wmv" ||
                            Path.GetExtension(Frame.SelectedFilePathWithPath) == ".mpg")
                        {
                            Frame.VideoTime = Frame.VideoTime + Frame.TransitionTime;
                        }
                    }
                    // Four cases follow: clip with effect, still with effect, clip without effect
                    // and still without effect. With an effect, the entry is lengthened by
                    // EffectTime - 1; a still with TransitionTime 3 and EffectTime 2 is added for
                    // 4.
                    if (Frame.Effect.EffectID != -1 && (Path.GetExtension(Frame.SelectedFilePathWithPath) == ".avi" || Path.GetExtension(Frame.SelectedFilePathWithPath) == ".wmv" ||
                            Path.GetExtension(Frame.SelectedFilePathWithPath) == ".mpg"))
                    {
                        axVideoEdit1.AddVideo(Frame.SelectedFilePathWithPath, 0, Frame.VideoTime + Frame.Effect.EffectTime - 1, 0);
                        // The effect spans from i to i + EffectTime - 1; i = 6 with EffectTime 3
                        // covers 6 to 8. The four parameters come straight from the frame's
                        // effect.
                        axVideoEdit1.AddEffect((MYEFFECT)Frame.Effect.EffectID, i, i + Frame.Effect.EffectTime - 1, Frame.Effect.Param1, Frame.Effect.Param2,
                            Frame.Effect.Param3, Frame.Effect.Param4);
                        // Time first moves by the extra effect length here, and later by the
                        // frame's base length.
                        Time = Time + Frame.Effect.EffectTime - 1;
                    }
                    else if (Frame.Effect.EffectID != -1)
                    {
                        // A still image uses TransitionTime as its display length in place of
                        // VideoTime.
                        axVideoEdit1.AddVideo(Frame.SelectedFilePathWithPath, 0, Frame.TransitionTime + Frame.Effect.EffectTime - 1, 0);
                        axVideoEdit1.AddEffect((MYEFFECT)Frame.Effect.EffectID, i, i + Frame.Effect.EffectTime - 1, Frame.Effect.Param1, Frame.Effect.Param2,
                            Frame.Effect.Param3, Frame.Effect.Param4);
                        Time = Time + Frame.Effect.EffectTime - 1;
                    }
                    else if (Path.GetExtension(Frame.SelectedFilePathWithPath) == ".avi" || Path.GetExtension(Frame.SelectedFilePathWithPath) == ".wmv" ||
                        Path.GetExtension(Frame.SelectedFilePathWithPath) == ".mpg")
                    {
                        axVideoEdit1.AddVideo(Frame.SelectedFilePathWithPath, 0, Frame.VideoTime, 0);
                    }
                    else
                    {
                        axVideoEdit1.AddVideo(Frame.SelectedFilePathWithPath, 0, Frame.TransitionTime, 0);
                    }

                    // The named transition is looked up in the control's own list and placed at
                    // Time for offset units, before Time moves past this frame.
                    if (!string.IsNullOrEmpty(Frame.FrameTransition))
                    {
                        axVideoEdit1.AddTransition(axVideoEdit1.Transitions.FindTransition(Frame.FrameTransition), Time, Time + offset);
                    }

                    // Advances both positions. Two stills with TransitionTime 3, the first with
                    // EffectTime 2: after the first, Time = 1 + 3 = 4 and i = 3 + 2 - 1 = 4, so
                    // the second frame's transition and effect both start at 4.
                    if (Path.GetExtension(Frame.SelectedFilePathWithPath) == ".avi" || Path.GetExtension(Frame.SelectedFilePathWithPath) == ".wmv" ||
                        Path.GetExtension(Frame.SelectedFilePathWithPath) == ".mpg")
                    {
                        Time = Time + Frame.VideoTime;
                        i = i + Frame.VideoTime + (Frame.Effect.EffectID != -1 ? Frame.Effect.EffectTime - 1 : 0);
                    }
                    else
                    {
                        Time = Time + Frame.TransitionTime;
                        if (Frame.Effect.EffectID != -1)
                        {
                            i = i + Frame.TransitionTime + Frame.Effect.EffectTime - 1;
                        }
                        else
                        {
                            i = i + Frame.TransitionTime;
                        }
                    }
                    
                }
            }
            // Background audio is read only from the first frame. StartFrameNo and EndFrameNo are
            // 1-based, while FrameIndex is 0-based.
            foreach (Audio bgAudio in videoFrameControl1.VideoFrames[0].BackgroundAudio)
            {
                // Length sums the covered frames. For audio on frames 2 to 3 that covers
                // FrameIndex 1 and 2, a clip with VideoTime 4 and TransitionTime 3 plus a still
                // with TransitionTime 3 give 10.
                int length = 0;
                foreach (VideoFrame Frame in videoFrameControl1.VideoFrames)
                {
                    if (Frame.FrameIndex >= bgAudio.StartFrameNo - 1 && Frame.FrameIndex <= bgAudio.EndFrameNo - 1
                        && !string.IsNullOrEmpty(Frame.SelectedFilePathWithPath.Trim()))
                    {
                        // The last covered frame's path is stored here. Complete only checks
                        // whether the value is non-empty to decide that the output has sound.
                        AudioFilePath = Frame.SelectedFilePathWithPath.Trim();
                        if (Path.GetExtension(Frame.SelectedFilePathWithPath) == ".avi" || Path.GetExtension(Frame.SelectedFilePathWithPath) == ".wmv" ||
                            Path.GetExtension(Frame.SelectedFilePathWithPath) == ".mpg")
                        {
                            length = length + Frame.VideoTime + Frame.TransitionTime;
                        }
                        else
                        {
                            length = length + Frame.TransitionTime;
                        }
                    }
                }
                // Each track starts at 0 and runs for the summed length.
                axVideoEdit1.AddAudio(bgAudio.AudioFileWPath, 0, length);                            
            }
        }

        /// <summary>
        /// Unchecks the other two transport buttons for the one pressed. Any other value, including
        /// Save and SaveAs, unchecks all three.
        /// </summary>
        private void ToolbarChecked(RemoteToolbar remoteToolbar)
        {
            switch (remoteToolbar)
            {
                case RemoteToolbar.Play:
                    VideoToolbar.Buttons[ButtonTypes.Pause].Checked = false;
                    VideoToolbar.Buttons[ButtonTypes.Stop].Checked = false;
                    break;
                case RemoteToolbar.Pause:
                    VideoToolbar.Buttons[ButtonTypes.Play].Checked = false;
                    VideoToolbar.Buttons[ButtonTypes.Stop].Checked = false;
                    break;
                case RemoteToolbar.Stop:
                    VideoToolbar.Buttons[ButtonTypes.Play].Checked = false;
                    VideoToolbar.Buttons[ButtonTypes.Pause].Checked = false;
                    break;
                default:
                    VideoToolbar.Buttons[ButtonTypes.Play].Checked = false;
                    VideoToolbar.Buttons[ButtonTypes.Pause].Checked = false;
                    VideoToolbar.Buttons[ButtonTypes.Stop].Checked = false;
                    break;
            }
        }

        /// <summary>
        /// Loads the first frame into the editor with resizing on, labelled as page 1. Any
        /// exception is discarded.
        /// </summary>
        private void ShowFirstFrame()
        {
            try 
            {
                if (videoFrameControl1.VideoFrames[0] != null)
            {                    
                    ShowImageEditorControl(videoFrameControl1.VideoFrames[0].SelectedFilePathWithPath, true, 1);
            }
            }
            catch(Exception ex)
            {}
        }

        #endregion

        #region Transitions, PageSize

        /// <summary>
        /// Index 0 is the localised "none" entry; the other entries are fixed names that
        /// cmbTransition_SelectedIndexChanged passes on as text.
        /// </summary>
        private void FillTransitions()
        {
            cmbTransition.Items.Clear();
            cmbTransition.Items.Add(DILanguage.GetLanguageString("NONE"));
            cmbTransition.Items.Add("Pixellate");
            cmbTransition.Items.Add("CheckBoard");
            cmbTransition.Items.Add("Fade");
            cmbTransition.Items.Add("Iris");
            cmbTransition.Items.Add("Rotate");
            cmbTransition.Items.Add("Dissolve");
            cmbTransition.Items.Add("Spin");
            cmbTransition.Items.Add("Zig Zag");
            // The handler is detached while index 0 is selected. Otherwise filling the list would
            // apply "none" to every frame.
            cmbTransition.SelectedIndexChanged -= new EventHandler(cmbTransition_SelectedIndexChanged);
            cmbTransition.SelectedIndex = 0;
            cmbTransition.SelectedIndexChanged += new EventHandler(cmbTransition_SelectedIndexChanged);
        }

        /// <summary>
        /// ValueMember and DisplayMember are set before DataSource so that binding already uses
        /// them.
        /// </summary>
        private void FillPageSizes()
        {
            cmbPagesetup.ValueMember = "Value";
            cmbPagesetup.DisplayMember = "LanguageValue";
            // The handler is detached during binding, because binding selects the first row and
            // would otherwise resize the form too early.
            cmbPagesetup.SelectedValueChanged -= new EventHandler(cmbPagesetup_SelectedValueChanged);
            cmbPagesetup.DataSource = PageSizeDataTable();

            cmbPagesetup.SelectedValueChanged += new EventHandler(cmbPagesetup_SelectedValueChanged);
            // In Create mode the selection is left for SetPaperSize to pick the matching row. The
            // handler is reattached first, so setting index 0 here can run it.
            if (_VideoMode != VideoMode.Create)
            {
                cmbPagesetup.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Builds three rows. The two fixed sizes display as "W * H", which is later split on '*'.
        /// The "custom" row must stay last, because SetPaperSize selects the last item as the
        /// custom choice.
        /// </summary>
        private DataTable PageSizeDataTable()
        {
            DataTable Pagesize = new DataTable();
            try
            {
                Pagesize.Columns.Add("Value");
                Pagesize.Columns.Add("LanguageValue");
                DataRow dr = Pagesize.NewRow();
                dr[0] = "320 * 240";
                dr[1] = "320 * 240";
                Pagesize.Rows.Add(dr);
                dr = Pagesize.NewRow();
                dr[0] = "640 * 480";
                dr[1] = "640 * 480";
                Pagesize.Rows.Add(dr);
                dr = Pagesize.NewRow();
                dr[0] = "custom";
                dr[1] = DILanguage.GetLanguageString("ADVMAP_CUSTOM");
                Pagesize.Rows.Add(dr);
            }
            catch(Exception ex)
            {}
            return Pagesize;
        }

        /// <param name="pageSize"></param>
        private void SetPaperSize(Size pageSize)
        {
            // Selects the row whose size equals pageSize, or else falls back to the custom row
            // with the boxes filled. 640x480 selects row 1; 500x600 selects custom and writes 500
            // and 600.
            bool selected = false;
            for (int i = 0; i < cmbPagesetup.Items.Count; i++)
            {
                if (((DataTable)cmbPagesetup.DataSource).Rows[i]["Value"].ToString().ToLower() != "custom")
                {
                    // Splitting "320 * 240" gives "320 " and " 240"; Convert.ToInt32 accepts the
                    // surrounding spaces.
                    string[] item = DICommon.SplitString(cmbPagesetup.GetItemText(cmbPagesetup.Items[i]), "*");
                    if (Convert.ToInt32(item[0]) == pageSize.Width && Convert.ToInt32(item[1]) == pageSize.Height)
                    {
                        txtWidth.Enabled = false;
                        txtHeight.Enabled = false;
                        selected = true;
                        // Setting SelectedIndex raises SelectedValueChanged, which applies the
                        // frame size and resizes the form.
                        cmbPagesetup.SelectedIndex = i;
                        break;
                    }
                }
            }
            if (selected == false)
            {
                txtWidth.Enabled = true;
                txtHeight.Enabled = true;
                // Custom is selected before the boxes are filled. If the boxes are still empty,
                // the handler's conversion fails and is caught; TextChanged then applies the size
                // once both boxes hold numbers.
                cmbPagesetup.SelectedIndex = cmbPagesetup.Items.Count - 1;
                txtWidth.Text = pageSize.Width.ToString();
                txtHeight.Text = pageSize.Height.ToString();
            }
        }

        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbPagesetup_SelectedValueChanged(object sender, EventArgs e)
        {
            // Custom reads the size from the boxes; a preset parses the selected text. Both then
            // resize the form, and a conversion failure skips the resize.
            try
            {
                if (cmbPagesetup.SelectedItem != null)
                {
                    if (cmbPagesetup.SelectedValue.ToString().ToLower() == "custom")
                            {
                        txtWidth.Enabled = true;
                        txtHeight.Enabled = true;
                        videoFrameControl1.VideoFrameSize = new Size( Convert.ToInt32(txtWidth.Text), Convert.ToInt32(txtHeight.Text));
                            }
                    else
                            {
                        txtWidth.Enabled = false;
                        txtHeight.Enabled = false;
                        string[] Dimensions = DICommon.SplitString(cmbPagesetup.Text, "*");
                        videoFrameControl1.VideoFrameSize = new Size(Convert.ToInt32(Dimensions[0]), Convert.ToInt32(Dimensions[1]));                        
                    }
                        //resize image                    
                    ResizeForm();
                    }
                }
                catch (Exception ex)
                {}
            }

        /// <summary>
        /// Fits the form around the left panel, the image tray and the editor at its own size, and
        /// limits the height to the screen.
        /// </summary>
        private void ResizeForm()
        {
            bool screenCovered = false;

            // The editor is undocked so that its Width and Height are its own size and not the
            // panel's fill size.
            diImageEditorControl1.Dock = DockStyle.None;
            diImageEditorControl1.MaxImageSize = videoFrameControl1.VideoFrameSize;

            //set width
            Width = pnlLeft.Width + imageTrayControl1.Width + diImageEditorControl1.Width;
            //set height
            Height = diImageEditorControl1.Height + videoFrameControl1.Height + VideoToolbar.Height + 10;

            // The height is capped at the screen height minus 30; the width is not reduced.
            if (Screen.PrimaryScreen.Bounds.Height < Height)
            {
                screenCovered = true;
                Height = Screen.PrimaryScreen.Bounds.Height - 30;
            }
            if (Screen.PrimaryScreen.Bounds.Width < Width)
            {
                screenCovered = true;
            }

            // When the form overflows the screen, the editor stays undocked at the top left,
            // inside the auto-scrolling panel, and the form is pinned to the top. Otherwise the
            // form is centred; on a 1280x1024 screen a 1000x900 form goes to (140,62).
            if (screenCovered)
            {
                diImageEditorControl1.Location = new Point(0, 0);
                Location = new Point((Screen.PrimaryScreen.Bounds.Width - this.Width) / 2, 0);
                            }
                            else
                            {
                diImageEditorControl1.Dock = DockStyle.Fill;
                Location = new Point((Screen.PrimaryScreen.Bounds.Width - this.Width) / 2, (Screen.PrimaryScreen.Bounds.Height - this.Height) / 2);

                            }
                        }

        /// <returns></returns>
        private Size GetSelectedVideoSize()
        {
            // Treats the selected item as a paper size. The custom kind re-enables the boxes and
            // refills them from VideoFrameSize; any other kind takes its width and height.
            Size selectedSize;
            System.Drawing.Printing.PaperSize pg = (System.Drawing.Printing.PaperSize)cmbPagesetup.SelectedItem;
            if (pg.Kind == System.Drawing.Printing.PaperKind.Custom)
            {
                txtWidth.Enabled = true;
                txtHeight.Enabled = true;
                txtWidth.Text = VideoFrameSize.Width.ToString();
                txtHeight.Text = VideoFrameSize.Height.ToString();
                selectedSize = new Size(Convert.ToInt32(txtWidth.Text), Convert.ToInt32(txtHeight.Text));
            }
            else
            {
                txtWidth.Enabled = false;
                txtHeight.Enabled = false;
                selectedSize = new Size(pg.Width, pg.Height);
            }
            return selectedSize;
        }

        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtHeight_TextChanged(object sender, EventArgs e)
        {
            // Shared by both boxes. Width is checked first. Non-numeric text brings a message and
            // a reset to the default 500 or 600, which raises this handler again. When both boxes
            // are numeric, the frame size updates, but the form resizes only on Leave.
            try
            {
                //check whether the entered text is a valid number
                if (!string.IsNullOrEmpty(txtWidth.Text.Trim()) && !DICommon.IsNumeric(txtWidth.Text))
                {
                    MessageBoxControl.ShowMsg(DIMessage.MSG_INVALID_VALS, Msg_IconType.Error, Msg_ButtonType.OKOnly);
                    txtWidth.Text = DefaultVideoFrameSize.Width.ToString();                                    
                }
                else if (!string.IsNullOrEmpty(txtHeight.Text.Trim()) && !DICommon.IsNumeric(txtHeight.Text))
                {
                    MessageBoxControl.ShowMsg(DIMessage.MSG_INVALID_VALS, Msg_IconType.Error, Msg_ButtonType.OKOnly);
                    txtHeight.Text = DefaultVideoFrameSize.Height.ToString();
                }
                else if(!string.IsNullOrEmpty(txtWidth.Text.Trim()) && !string.IsNullOrEmpty(txtHeight.Text.Trim()))
                {
                    videoFrameControl1.VideoFrameSize = new Size(Convert.ToInt32(txtWidth.Text), Convert.ToInt32(txtHeight.Text));
                }
            }
            catch (OverflowException ex)
            {
                // On a numeric overflow, only the box that raised the event is reset, chosen by
                // its control name.
                if (((TextBox)sender).Name.ToLower() == "txtheight")
                {
                    MessageBoxControl.ShowMsg(DIMessage.MSG_INVALID_VALS, Msg_IconType.Error, Msg_ButtonType.OKOnly);
                    txtHeight.Text = DefaultVideoFrameSize.Height.ToString();                    
                }
                else if (((TextBox)sender).Name.ToLower() == "txtwidth")
                {
                    MessageBoxControl.ShowMsg(DIMessage.MSG_INVALID_VALS, Msg_IconType.Error, Msg_ButtonType.OKOnly);
                    txtWidth.Text = DefaultVideoFrameSize.Width.ToString();                    
                }
            }
            catch (Exception ex)
            {}
        }

        /// <summary>
        /// Shared Leave handler for both boxes; it resizes the form to the latest frame size.
        /// </summary>
        private void txtWidth_Leave(object sender, EventArgs e)
        {
            ResizeForm();
        }

        #endregion

        #region Form Events

        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmNewVideo_Load(object sender, EventArgs e)
        {
            try
            {
                // Without a shared folder path, the temp folder is deleted recursively and
                // recreated with the editor folder, clearing files left from an earlier session.
                // With a path, it is kept, because the constructor built the frames into it.
                if (string.IsNullOrEmpty(Utility.FolderPath))
                {
                    if (System.IO.Directory.Exists(Utility.TempFolderPath))
                    {
                        System.IO.Directory.Delete(Utility.TempFolderPath, true);
                    }
                    System.IO.Directory.CreateDirectory(Utility.TempFolderPath);
                    System.IO.Directory.CreateDirectory(Utility.ImageEditorFolderPath);
                }
            }
            catch (Exception ex)
            {
            }

            // The editor saves into the temp folder until CreateVideoFolder points it at the
            // working folder.
            xpTaskBoxAudio.IsExpanded = false;
            diImageEditorControl1.TempFolderPath = Utility.ImageEditorFolderPath;
            diImageEditorControl1.ImagesTrayControl = imageTrayControl1;
            diImageEditorControl1.TargetFolderPath = Utility.TempFolderPath;            
            diImageEditorControl1.PageLabelCaption = DILanguage.GetLanguageString("FRAME");
            diImageEditorControl1.PageNo = 0;
            diImageEditorControl1.EnableDragDrop = false;
            imageTrayControl1.TrayType = ImageTrayType.Transitions;
            SetScreenSize();

            // Images are loaded before the tags are set, and both before any drag, because
            // picTransitions_MouseDown reads Image.Tag.
            VideoToolbar.LoadToolBarControl();
            LoadTransitionImages();
            SetTransitionsID();
            LoadEffectsImages();
            SetEffectsID();

            FillPageSizes();

            // The frame control needs its image lists and temp folder before LoadVideoFrameControl
            // runs.
            videoFrameControl1.TransitionImageList = imlTransitions;
            videoFrameControl1.TransitionDefaultImage = imlDefaultTransition;
            // Month, day, hour, minute and ticks are joined without padding; the tick count keeps
            // the name distinct.
            TempFileName = "DIVideo " + DateTime.Now.Date.Month.ToString() + DateTime.Now.Date.Day.ToString() + DateTime.Now.Hour.ToString() + "-" + DateTime.Now.Minute.ToString() + "-" + DateTime.Now.Ticks.ToString() + ".mpg";
            videoFrameControl1.TempFolderPath = Utility.TempFolderPath;
            videoFrameControl1.LoadVideoFrameControl(imageTrayControl1, _VideoMode);
            // Edit mode shows the file name in the caption and opens the first frame.
            if (_VideoMode == VideoMode.Edit)
            {
                this.Text = "diVideo - " + Path.GetFileName(VideoFileName);
                ShowFirstFrame();                
            }

            //loads the image file path from the collection
            UpdateImagePath();
            //loads the audio file path from the collection
            AudioFilePath = GetAudioFilePath();

            // Create mode shows the form in the taskbar and starts playback. It sets the page size
            // only when frames exist, because SetPaperSize works from the frame control's size.
            if (_VideoMode == VideoMode.Create)
            {
                ShowInTaskbar = true;
                if (videoFrameControl1.VideoFrames.Count > 0)
                {
                    //Put this code under if condition , in case some error comes first time
                    SetPaperSize(videoFrameControl1.VideoFrameSize);
                }
                PlayVideo();
            }
            else 
            {
                SetPaperSize(videoFrameControl1.VideoFrameSize);
                pnlImageEditor.BringToFront();
            }
            // Runs after the page size is set, so the form fits the chosen frame size; afterwards
            // every task box is collapsed.
            ResizeForm();

            xptbsEffects.IsExpanded = false;
            xptbsPageSetup.IsExpanded = false;
            xptbsTransitions.IsExpanded = false;
            xptbsSave.IsExpanded = false;
            xpTaskBoxAudio.IsExpanded = false;
        }

        /// <summary>
        /// Repoints frames to same-named files in the temp folder, ignoring case. The break means
        /// each temp file repoints only the first matching frame, and frames with no match keep
        /// their paths.
        /// </summary>
        private void UpdateImagePath()
        {
            string[] files = Directory.GetFiles(Utility.TempFolderPath);
            foreach (string file in files)
            {
                foreach (VideoFrame frame in videoFrameControl1.VideoFrames)
                {
                    if (Path.GetFileName(frame.SelectedFilePathWithPath).ToLower() == Path.GetFileName(file).ToLower())
                    {
                        frame.SelectedFilePathWithPath = file;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Copies every non-XML file in the working folder into the temp folder, overwriting
        /// existing files; errors are discarded.
        /// </summary>
        private void CopyVideoImagesToTempLocation()
        {
            try
            {
                string[] files = Directory.GetFiles(WorkingDirectory);
                foreach (string file in files)
                {
                    if (Path.GetExtension(file).ToLower() != ".xml")
                    {
                        File.Copy(file, Path.Combine(Utility.TempFolderPath, Path.GetFileName(file)), true);
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Only still images are shown in the editor; .mpg, .wmv and .avi frames are ignored here.
        /// </summary>
        void videoFrameControl1_DisplayFrameEvent(string FrameFilePath, int VideoTime, bool ResizeImage, int frameNo)
        {
            if (Path.GetExtension(FrameFilePath) != ".mpg" && Path.GetExtension(FrameFilePath) != ".wmv"
                && Path.GetExtension(FrameFilePath) != ".avi")
            {
                ShowImageEditorControl(FrameFilePath, ResizeImage, frameNo);
            }
        }

        /// <summary>
        /// Before switching, saves the editor's image and repoints the frame that held the previous
        /// selection to the editor's current file, so edits survive the switch. It then stops
        /// playback and shows the editor.
        /// </summary>
        void ShowImageEditorControl(string frameFilePath, bool resizeImage, int frameNo)
        {
            try
            {
                if (!string.IsNullOrEmpty(CurrentSelectedFileNameWPath))
                {
                    diImageEditorControl1.SaveImage();
                    foreach (VideoFrame frame in videoFrameControl1.VideoFrames)
                    {
                        if (frame.SelectedFilePathWithPath.ToLower() == CurrentSelectedFileNameWPath.ToLower())
                        {
                            frame.SelectedFilePathWithPath = diImageEditorControl1.ImageFileNameWPath;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
                axVideoEdit1.Stop();
                pnlImageEditor.BringToFront();

                // The original size is read once per path. A read failure leaves no cache entry
                // and keeps the previous ImageOriginalSize, so the read is tried again next time.
                if (!PageImagesOriginalSize.ContainsKey(frameFilePath))
                {
                    try
                    {
                    using (FileStream fs = new FileStream(frameFilePath, FileMode.Open))
                    {
                    Image img = new Bitmap(fs);
                    fs.Close();
                    PageImagesOriginalSize.Add(frameFilePath, img.Size);
                    diImageEditorControl1.ImageOriginalSize = img.Size;
                    img.Dispose();
                    fs.Dispose();
                    }
                    }
                    catch(Exception ex)
                    {}
            }
            else
            {
                    diImageEditorControl1.ImageOriginalSize = PageImagesOriginalSize[frameFilePath];
                }
                diImageEditorControl1.PageLabelCaption = DILanguage.GetLanguageString("FRAME");
                diImageEditorControl1.PageNo = frameNo;
                // Recorded after loading starts, so the next call knows which frame to write edits
                // back to.
                CurrentSelectedFileNameWPath = frameFilePath;
                if (resizeImage)
                {
                    // If either dimension exceeds the maximum, both dimensions are replaced rather
                    // than scaled: a maximum of 500x600 and an image of 800x400 give 500x600.
                    if (diImageEditorControl1.MaxImageSize.Height < diImageEditorControl1.ImageOriginalSize.Height ||
                        diImageEditorControl1.MaxImageSize.Width < diImageEditorControl1.ImageOriginalSize.Width)
                {
                        diImageEditorControl1.ImageOriginalSize = diImageEditorControl1.MaxImageSize;
                }
                diImageEditorControl1.LoadImage(frameFilePath, true);
            }
            else
            {
                diImageEditorControl1.LoadImage(frameFilePath, false);
            }
        }

        /// <summary>
        /// Renders the timeline to the scratch .mpg and plays it in the control. Complete then
        /// fires with ShowPreview false, so it unchecks Play and returns to the first frame.
        /// </summary>
        private void RenderAndPlayVideo()
        {
            try
            {
                AddFramesToTimeline(Path.Combine(Utility.TempFolderPath, TempFileName));
                if (axVideoEdit1.Save(Path.Combine(Utility.TempFolderPath, TempFileName)))
                {
                    IsVideoPlaying = true;
                    Pause = false;
                    axVideoEdit1.BringToFront();
                    axVideoEdit1.Preview();
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <param name="sender"></param>
        /// <param name="e"></param>
                private void picTransitions_MouseDown(object sender, MouseEventArgs e)
        {
            // These three properties are set before DoDragDrop, which blocks until the drag ends,
            // so they already hold this palette entry when the drop happens.
            videoFrameControl1.Transition = ((PictureBox)sender).Tag.ToString();
            videoFrameControl1.SelectedTransition = ((PictureBox)sender).Image.Tag.ToString();
            videoFrameControl1.TransitionToolTip = toolTip1.GetToolTip((PictureBox)sender);
            ((PictureBox)sender).DoDragDrop(sender, DragDropEffects.Copy);
        }

        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picEffects_MouseDown(object sender, MouseEventArgs e)
        {
            // Converts the tag string to an id, where "-1" (the None picture) means no effect, and
            // then starts a copy drag.
            videoFrameControl1.EffectId = Convert.ToInt32(((PictureBox)sender).Tag);

            ((PictureBox)sender).DoDragDrop(sender, DragDropEffects.Copy);
        }

        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void axVideoEdit1_Complete(object sender, EventArgs e)
        {            
            // Runs after every render, whether for play, preview or save. Clearing these flags
            // lifts the block on closing and ends the wait-cursor state.
            IsVideoPlaying = false;
            VideoSaveProcess = false;
            SaveFile = false;
            Cursor = Cursors.Default;
            if (ShowPreview)
            {
                // For a preview, the scratch file is opened by an external program. Its id is
                // kept, so CheckMediaProcess blocks new actions and FormClosing skips the prompt
                // until that program exits.
                VideoProcess = new Process();
                ShowPreview = false;
                VideoProcess.StartInfo.FileName = "xdg-open";
                VideoProcess.StartInfo.Arguments = "\"" + Path.Combine(Utility.TempFolderPath, TempFileName) + "\"";
                VideoProcess.Start();
                ProcessId = VideoProcess.Id;
            }
            else
            {
                VideoToolbar.Buttons[ButtonTypes.Play].Checked = false;
                ShowFirstFrame();
            }
            // When the extensions match, the intermediate is compressed straight into the output
            // file. Otherwise it is compressed into an .avi beside it, sound is added, and the
            // file is renamed; "D:\out\clip.wmv" goes through "D:\out\clip.avi".
            if (UseCompression)
            {       
                Refresh();
                Cursor = Cursors.WaitCursor;
                bool containSound = false;
                bool rename = false;
                VideoStream stream = new VideoStream(UnCompressedVideo, true, true);
                if (!string.IsNullOrEmpty(AudioFilePath))
                {
                    containSound = true;
                }
                if(Path.GetExtension(UnCompressedVideo).ToLower() == Path.GetExtension(VideoFileName).ToLower())
                {
                    stream.CompressStream(VideoFileName, Utility.TempFolderPath, containSound);
                }
                else
                {
                    stream.CompressStream(Path.Combine(Path.GetDirectoryName(VideoFileName), Path.GetFileNameWithoutExtension(VideoFileName) + ".avi"
                    ), Utility.TempFolderPath, containSound);
                    rename = true;
                }
                stream.Close(true);
                try
                {
                    // The intermediate is removed once compressed; a failed delete is ignored.
                    File.Delete(UnCompressedVideo);
                }
                catch (Exception ex)
                {}

                // Sound is always added to the .avi-named path, before the rename, which is the
                // file just written when rename is true.
                AddSound(Path.Combine(Path.GetDirectoryName(VideoFileName), Path.GetFileNameWithoutExtension(VideoFileName) + ".avi"
                ), containSound);
                
                if(rename)
                {
                    File.Move(Path.Combine(Path.GetDirectoryName(VideoFileName), Path.GetFileNameWithoutExtension(VideoFileName) + ".avi"
                    ), Path.Combine(Path.GetDirectoryName(VideoFileName), Path.GetFileName(VideoFileName)));
                }
                try
                {
                    // Removes the temporary sound file from the temp folder after use.
                    if (File.Exists(Path.Combine(Utility.TempFolderPath, Utility.SoundFile)))
                    {
                        File.Delete(Path.Combine(Utility.TempFolderPath, Utility.SoundFile));
                    }
                }
                catch(Exception ex)
                {
                    
                }
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Only when the output has sound: the compressed file is reopened and the temp sound file
        /// is added as an audio stream.
        /// </summary>
        private void AddSound(string compressedFileWPath, bool containSound)
        {
            if (containSound)
            {
                VideoStream stream = new VideoStream(compressedFileWPath, true, true);
                stream.AddAudioStream(Path.Combine(Utility.TempFolderPath, Utility.SoundFile), Utility.TempFolderPath);
                stream.Close(true);
            }
        }

        /// <summary>
        /// Shows the wait cursor during a save or preview render; Complete restores it.
        /// </summary>
        void axVideoEdit1_Processing(object sender, _DVideoEditEvents_ProcessingEvent e)
        {
            if (ShowPreview || SaveFile)
            {
                Cursor = Cursors.WaitCursor;
            }
        }

        private void VideoToolbar_ButtonClicked(ButtonTypes ButtonType)
        {
            // Cleared for every button, so a later render never compresses unless it came from the
            // compressed-save link.
            UseCompression = false;
            switch (ButtonType)
            {
                case ButtonTypes.Play:
                    if (CheckMediaProcess())
                    {
                        ToolbarChecked(RemoteToolbar.Play);
                        PlayVideo();
                    }
                    break;
                // For a saved video the frame control is given the working folder path, built as
                // in CreateVideoFolder; for an unsaved one it gets an empty string.
                case ButtonTypes.Delete:                                         
                    if(string.IsNullOrEmpty(VideoFileName))
                    {
                        videoFrameControl1.DeleteSelectedFrame(string.Empty);
                    }
                    else
                    {
                        string fileName = Path.GetFileNameWithoutExtension(VideoFileName);
                        videoFrameControl1.DeleteSelectedFrame(Path.Combine(Path.GetDirectoryName(VideoFileName), fileName));
                    }
                    break;
                case ButtonTypes.Pause:
                    ToolbarChecked(RemoteToolbar.Pause);
                    PauseVideo();                    
                    break;
                case ButtonTypes.Stop:
                    ToolbarChecked(RemoteToolbar.Stop);
                    StopVideo();
                    // After stopping, the editor goes back to the first frame.
                    ShowFirstFrame();
                    break;
            }
        }

        /// <summary>
        /// Gated by CheckMediaProcess, so nothing renders while the preview viewer is open.
        /// </summary>
        private void lnlSave_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (CheckMediaProcess())
                {
                    UseCompression = false;
                    SaveFile = true;
                    SaveVideo(); 
                }
            }
            catch (Exception ex)
            {}
        }

        /// <summary>
        /// Always shows the dialog, even when an output path already exists.
        /// </summary>
        private void lnlSaveAs_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (CheckMediaProcess())
                {
                    UseCompression = false;
                    SaveFile = true;
                    SaveVideoFile();
                }
            }
            catch (Exception ex)
            {}
        }

        /// <summary>
        /// Closing is refused while the viewer runs or while a save render is in progress. The
        /// confirmation prompt appears only when no viewer is tracked.
        /// </summary>
        private void frmNewVideo_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
            if (!CheckMediaProcess())
            {
                e.Cancel = true;
            }
            }
            catch (Exception ex)
            {
                // If the check throws, the viewer is treated as gone, so the prompt still appears.
                ProcessId = -1;
            }
            if(VideoSaveProcess == true && IsVideoPlaying == true)
            {
                e.Cancel = true;
                return;
            }
            if (ProcessId == -1)
            {
                if (MessageBoxControl.ShowMsg(DIMessage.MSG_CONFIRM_CLOSE, Msg_IconType.Question, Msg_ButtonType.OKCancel) == Msg_Buttons.OK)
                {
                    e.Cancel = false;
                }
                else
                {
                e.Cancel = true;
            }
            }
        }

        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void nudTransition_ValueChanged(object sender, EventArgs e)
        {
            // The range is 1 to 50, with a default of 3; the value is applied to every frame at
            // once.
            videoFrameControl1.ChangeFramesTransitionTime(Convert.ToInt32(nudTransition.Value));
        }

        /// <summary>
        /// Applies the chosen transition name to every frame.
        /// </summary>
        private void cmbTransition_SelectedIndexChanged(object sender, EventArgs e)
        {
            //get transition image
            Program.GetTransitionImage(cmbTransition.Text);
            videoFrameControl1.ChangeFramesTransition(cmbTransition.Text, Utility.FrameTransitions, Utility.TransitionfileName);
        }

        /// <returns></returns>
        private bool CheckMediaProcess()
        {
            // Returns true when no launched viewer is running. Before the first preview,
            // VideoProcess is null, and the resulting exception is caught, leaving true. When the
            // viewer has exited, processes matching the default player are killed, followed by a
            // 200 ms pause.
            bool programNotRunning = true;
            try
            {
                if (VideoProcess.HasExited)
                    {
                    ProcessId = -1;
                    programNotRunning = true;
                    KillExternalMediaProcess();
                    System.Threading.Thread.Sleep(200);
                    }
                    else
                    {
                    programNotRunning = false;
                    MessageBoxControl.ShowMsg(DIMessage.MSG_INVALID_OPR, Msg_IconType.Error, Msg_ButtonType.OKOnly);                        
                }
            }
            catch (Exception ex)
            {
                ProcessId = -1;
                }
            return programNotRunning;
        }

        #region ILanguage Members

        /// <summary>
        /// Relabels the task boxes, links and labels from the language strings. For right-to-left
        /// languages the panels are mirrored and the bottom strip is set to right-to-left.
        /// </summary>
        public void ApplyLanguageSettings()
        {                        
            Mirrored = DILanguage.IsRTL;            
            xptbsEffects.HeaderText = DILanguage.GetLanguageString("EFFECTS");
            xptbsTransitions.HeaderText = DILanguage.GetLanguageString("TRANSITIONS");
            xptbsPageSetup.HeaderText = DILanguage.GetLanguageString("SCREEN_SETUP");
            xptbsSave.HeaderText = DILanguage.GetLanguageString("SAVE");
            xpTaskBoxAudio.HeaderText = DILanguage.GetLanguageString("AUDIO");
            lblHeight.Text = DILanguage.GetLanguageString("HEIGHT");
            lblWidth.Text = DILanguage.GetLanguageString("WIDTH");
            lnlSave.Text = DILanguage.GetLanguageString("SAVE");
            lnlSaveAs.Text = DILanguage.GetLanguageString("SAVEAS");
            lnlPreview.Text = DILanguage.GetLanguageString("PREVIEW");
            lblPageSetup.Text = DILanguage.GetLanguageString("SIZE");
            lnlCompressedSave.Text = DILanguage.GetLanguageString("SAVE_AS_COMPRESSED");
            if (DILanguage.IsRTL == true)
            {
                pnlBottom.Mirrored = true;                
                pnlMain.Mirrored = true;
                pnlTop.Mirrored = true;                
                pnlBottom.RightToLeft = RightToLeft.Yes;
            }
        }

        #endregion

        /// <summary>
        /// Same render path as RenderAndPlayVideo, but ShowPreview is set first, so Complete
        /// launches the external viewer instead of returning to the first frame.
        /// </summary>
        private void lnlPreview_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (CheckMediaProcess())
                {
                    UseCompression = false;
                    Cursor = Cursors.WaitCursor;
                    ShowFirstFrame();
                    ShowPreview = true;
                    AddFramesToTimeline(Path.Combine(Utility.TempFolderPath, TempFileName));
                    if (axVideoEdit1.Save(Path.Combine(Utility.TempFolderPath, TempFileName)))
                    {
                        IsVideoPlaying = true;
                        Pause = false;
                        axVideoEdit1.Preview();
                    }
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {}
        }

        /// <summary>
        /// Follows the registry association of the scratch file's extension. The empty value name s
        /// is the key's default value, giving the type's key, whose DefaultIcon value is split on
        /// backslashes. The last part containing "exe" has its ",index" suffix removed;
        /// "player.exe,0" gives "player.exe". Any failure returns an empty string.
        /// </summary>
        public string GetDefaultMediaPlayer()
        {
            string DefaultPlayer = string.Empty;
            try
            {
                string extension = Path.GetExtension(TempFileName);                 
                RegistryKey regKey = Registry.ClassesRoot.OpenSubKey(extension);
                string[] name = regKey.GetValueNames();

                foreach (string s in name)
                {
                    if (string.IsNullOrEmpty(s))
                    {
                        extension = regKey.GetValue(s).ToString();
                        regKey.Close();
                        regKey = Registry.ClassesRoot.OpenSubKey(extension);
                        name = regKey.GetSubKeyNames();
                        foreach (string ss in name)
                        {
                            if (ss.ToLower() == "DefaultIcon".ToLower())
                            {
                                RegistryKey regSubKey = regKey.OpenSubKey(ss);
                                name = regSubKey.GetValueNames();
                                foreach (string subs in name)
                                {
                                    string DefaultMediaPath = regSubKey.GetValue(s).ToString();

                                    //Split it with given argument 
                                    string[] DefaultMediaPathArr = DICommon.SplitString(DefaultMediaPath, "\\");

                                    //select the file name that contains exe in it
                                    foreach (string strFileName in DefaultMediaPathArr)
            {
                                        if (strFileName.Contains("exe"))
                                        {
                                            DefaultPlayer = strFileName;
                                            string[] DefaultMediaExe = DICommon.SplitString(strFileName, ",");
                                            // select the first value of splitted value , that will be the exe path
                                            DefaultPlayer = DefaultMediaExe[0];
                        }
                    }
                                }
                                regSubKey.Close();
                            }
                        }
                        break;
                    }
                }
                regKey.Close();
            }
            catch (Exception ex)
            {
                DefaultPlayer = string.Empty;
            }
            return DefaultPlayer;
        }

        /// <summary>
        /// Kills the first process whose name equals the player name with or without its extension;
        /// only one process is ended.
        /// </summary>
        private void KillExternalMediaProcess()
        {
            try
                {                
                    string defaultMediaPlayer = GetDefaultMediaPlayer();
                    foreach (Process proc in Process.GetProcesses())                    
                    {
                        if (proc.ProcessName.ToLower() == Path.GetFileNameWithoutExtension(defaultMediaPlayer).ToLower()
                            || proc.ProcessName.ToLower() == defaultMediaPlayer.ToLower())                        
                        {
                            proc.Kill();
                            break;
                        }
                    }
                }
                catch (Exception ex)
            {}            
        }
            
        /// <summary>
        /// On every paint, the height is matched to the toolbar and the localised label is drawn at
        /// (3,8); the using block disposes the font.
        /// </summary>
        private void picTransitionTime_Paint(object sender, PaintEventArgs e)
        {
            picTransitionTime.Size = new Size(picTransitionTime.Width, VideoToolbar.Height);
            using (Font drawFont = new System.Drawing.Font("Microsoft Sans Serif", 8))
        {
                e.Graphics.DrawString(DILanguage.GetLanguageString("TRANSITION_TIME"), drawFont, Brushes.Black, new Point(3, 8));
        }
        }

        private void picTransition_Paint(object sender, PaintEventArgs e)
        {
            picTransition.Size = new Size(picTransition.Width, VideoToolbar.Height);
            using (Font drawFont = new System.Drawing.Font("Microsoft Sans Serif", 8))
            {
                e.Graphics.DrawString(DILanguage.GetLanguageString("TRANSITIONS"), drawFont, Brushes.Black, new Point(3, 8));
            }
        }
            
        private void lnlCompressedSave_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Set before the gate, so CreateVideoFolder and Complete both see compression as on.
            UseCompression = true;
            try
            {
                if (CheckMediaProcess())
                {
                    SaveFile = true;
                    SaveVideoFile();
                }
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// Returns the first non-empty path found in each frame's first background audio entry. Any
        /// exception ends the search and returns the local variable's current value.
        /// </summary>
        private string GetAudioFilePath()
        {
            string AudioFilePath = string.Empty;
            try
        {
                foreach (VideoFrame frame in videoFrameControl1.VideoFrames)
                {
                    if (!string.IsNullOrEmpty(frame.BackgroundAudio[0].AudioFileWPath))
                {
                        AudioFilePath = frame.BackgroundAudio[0].AudioFileWPath;
                        break;
                    }
                }
            }
            catch (Exception ex)
            { }
            return AudioFilePath;
        }

        /// <summary>
        /// Opens the audio dialog when frames exist. The mode depends on whether the first frame
        /// already has audio; on OK the result is stored on the first frame, the only place
        /// AddFramesToTimeline reads background audio from.
        /// </summary>
        private void xpTaskBoxAudio_Click(object sender, EventArgs e)
        {
            try
            {                    
                if(videoFrameControl1.VideoFrames.Count > 0)
                {
                    frmAudio objAudio = new frmAudio();
                    objAudio.FrameCount = videoFrameControl1.VideoFrames.Count;
                    if (videoFrameControl1.VideoFrames[0].BackgroundAudio.Count == 0)
                    {                    
                        objAudio.AudioMode =  VideoMode.Custom;
                        objAudio.BgMusic = videoFrameControl1.VideoFrames[0].BackgroundAudio;
                    }
                    else
                    {                    
                        objAudio.AudioMode =  VideoMode.Nasa;
                        objAudio.BgMusic = videoFrameControl1.VideoFrames[0].BackgroundAudio;
                    }
                    if (objAudio.ShowDialog() == DialogResult.OK)
                    {
                        videoFrameControl1.VideoFrames[0].BackgroundAudio = objAudio.BgMusic;
                    }
                }
            }
            catch(Exception ex)
            {}            
        }

        #endregion

        /// <summary>
        /// Passed to ToolbarChecked; Save and SaveAs have no case there and so uncheck all
        /// transport buttons.
        /// </summary>
        public enum RemoteToolbar
        {
            Play = 0,
            Pause = 1,
            Stop = 2,
            Save = 3,
            SaveAs = 4
        }
    }
}
