/*
 * What the editor does from its links and buttons: Save As of a new video, the size box, playing,
 * previewing, the start on a folder of images, and the compressed save.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

using dIVideo;
using GaltaRio.Lib.DI_LibBAL.Controls.VideoFrameBAL;
using GaltaRio.Lib.DI_LibBAL.Utility;
using GaltaRio.UC.DI_UCImageTrayControl;
using GaltaRio.UC.DI_UCToolbarControl;
using GaltaRio.UC.DI_UCVideoFrameControl;

namespace diVideo.Tests
{
    public class EditorTests
    {
        /// <summary>
        /// Types the file's path into the save dialog and presses Save.
        /// </summary>
        private static Action<Form> SaveAs(string fileWPath)
        {
            return delegate(Form Dialog)
            {
                // The dialog's file-name box is taken to be the first combo box with empty text;
                // if no combo box is empty, First throws InvalidOperationException.
                TestEnvironment.Find<ComboBox>(Dialog).First(c => c.Text == "").Text = fileWPath;
                TestEnvironment.Find<Button>(Dialog).First(b => b.Text == "Save").PerformClick();
            };
        }

        private static void WaitFor(Func<bool> done)
        {
            // Pumps the message loop every 20 ms for at most 60 seconds, so work the form finishes
            // on its own thread can complete; the last check fails the test on a timeout instead
            // of hanging it.
            Stopwatch Watch = Stopwatch.StartNew();
            while (!done() && Watch.Elapsed.TotalSeconds < 60)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(done());
        }

        private static string Probe(string file, string entries)
        {
            // The compact writer with p=0 and nk=1 prints only the values, joined by '|' with one
            // line per stream, so width,height of a 320 by 240 video reads 320|240.
            Process Run = Process.Start(new ProcessStartInfo("ffprobe", "-v error -show_entries " + entries + " -of compact=p=0:nk=1 \"" + file + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            // Output is read to its end before WaitForExit, so a full pipe cannot stall ffprobe.
            string Output = Run.StandardOutput.ReadToEnd();
            Run.WaitForExit();
            return Output.Trim();
        }

        private static string MakeWav(string fileWPath, int seconds)
        {
            // Uses ffmpeg's lavfi sine source to make a tone of the given number of seconds; -y
            // overwrites an earlier file of the same name.
            Process.Start(new ProcessStartInfo("ffmpeg", "-loglevel error -y -f lavfi -i sine=duration=" + seconds + " \"" + fileWPath + "\"") { UseShellExecute = false }).WaitForExit();
            return fileWPath;
        }

        /// <summary>
        /// Makes the desktop's default player for video files a script that notes the file it is
        /// given in the file returned.
        /// </summary>
        private static string SetUpPlayer(string root)
        {
            string Player = Path.Combine(root, "player.sh");
            string Opened = Path.Combine(root, "opened.txt");
            // The script writes its first argument, the file it is asked to open, into opened.txt,
            // so a test can wait for that file and read the path from it.
            File.WriteAllText(Player, "#!/bin/sh\necho \"$1\" > \"" + Opened + "\"\n");
            Process.Start(new ProcessStartInfo("chmod", "+x \"" + Player + "\"") { UseShellExecute = false }).WaitForExit();
            Directory.CreateDirectory(Path.Combine(root, "applications"));
            File.WriteAllText(Path.Combine(root, "applications", "player.desktop"), "[Desktop Entry]\nType=Application\nName=Player\nExec=" + Player + " %f\n");
            // The desktop entry passes the file as %f, and mimeapps.list names that entry for
            // video/x-msvideo, which covers .avi, and for video/mpeg.
            File.WriteAllText(Path.Combine(root, "mimeapps.list"), "[Default Applications]\nvideo/x-msvideo=player.desktop\nvideo/mpeg=player.desktop\n");
            // Pointing XDG_CONFIG_HOME and XDG_DATA_HOME at root makes the lookup find
            // mimeapps.list and applications/player.desktop there; callers clear both variables in
            // a finally block.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", root);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", root);
            return Opened;
        }

        private static frmNewVideo Open(string videoFile)
        {
            frmNewVideo Editor = new frmNewVideo();
            // A path opens that video for editing and is set before Show; null opens an empty new
            // video.
            if (videoFile != null)
            {
                Editor.EditableVideoFilePath = videoFile;
                Editor.VideoMode = VideoMode.Edit;
            }
            Editor.Show();
            return Editor;
        }

        private static void Close(frmNewVideo editor)
        {
            // The OK press is registered before Close so that a message box the close shows gets
            // answered; waiting for IsDisposed lets the close finish through the message loop.
            TestEnvironment.Answer(TestEnvironment.Press("OK"));
            editor.Close();
            WaitFor(() => editor.IsDisposed);
        }

        [Fact]
        public void SaveAs_WritesTheVideoAndAFolderWithItsFramesTransitionEffectTimeAndSize()
        {
            string Root = TestEnvironment.Start();
            frmNewVideo Editor = Open(null);
            VideoFrameControl Strip = (VideoFrameControl)TestEnvironment.Field(Editor, "videoFrameControl1");
            ImageTrayControl Tray = (ImageTrayControl)TestEnvironment.Field(Editor, "imageTrayControl1");
            // Three 400 by 300 images in red, green and blue are each dropped onto the strip at
            // index -1, which gives three frames.
            foreach (Color Colour in new[] { Color.Red, Color.Green, Color.Blue })
            {
                Tray.SelectedImageFileName = TestEnvironment.MakeImage(Path.Combine(Root, "Pictures", Colour.Name + ".png"), Colour, 400, 300);
                TestEnvironment.Call(Strip, "DropImage", Tray.SelectedImageFileName, -1);
            }
            // What the pictures' MouseDown hands the strip before their drag starts.
            PictureBox Fade = (PictureBox)TestEnvironment.Field(Editor, "picFade");
            Strip.Transition = Fade.Tag.ToString();
            Strip.SelectedTransition = Fade.Image.Tag.ToString();
            // Frame 0 takes the fade; the rotate picture's tag is dropped on frame 1 and comes
            // back below as effect ID 9.
            TestEnvironment.Call(Strip, "DropPicture", 0);
            Strip.EffectId = Convert.ToInt32(((PictureBox)TestEnvironment.Field(Editor, "picRotate90")).Tag);
            TestEnvironment.Call(Strip, "DropPicture", 1);
            ((NumericUpDown)TestEnvironment.Field(Editor, "nudTransition")).Value = 2;
            ((ComboBox)TestEnvironment.Field(Editor, "cmbPagesetup")).SelectedIndex = 0;

            // Save As names Holiday in the application folder; the save runs while
            // VideoSaveProcess is true, so the test waits for it to turn false.
            TestEnvironment.Answer(SaveAs(Path.Combine(Utility.ApplicationPath, "Holiday")));
            TestEnvironment.Call(Editor, "lnlSaveAs_LinkClicked", null, null);
            WaitFor(() => !(bool)TestEnvironment.Field(Editor, "VideoSaveProcess"));
            Close(Editor);

            string Folder = Path.Combine(Utility.ApplicationPath, "Holiday");
            // Ordinal order puts upper case first: B, G and R (66, 71, 82) come before d (100), so
            // diVideo.xml comes last.
            Assert.Equal(new[] { "Blue.png", "Green.png", "Red.png", "diVideo.xml" }, Directory.GetFiles(Folder).Select(Path.GetFileName).OrderBy(f => f, StringComparer.Ordinal));
            VideoFrameCollection Saved = VideoFrameCollection.Load(Path.Combine(Folder, "diVideo.xml"));
            Assert.Equal("Fade", Saved[0].FrameTransition);
            Assert.Equal(9, Saved[1].Effect.EffectID);
            // Transition time 2 and page setup index 0 reach every frame, the page setup as a size
            // of 320 by 240.
            Assert.All(Saved, f => Assert.Equal(new object[] { 2, new Size(320, 240) }, new object[] { f.TransitionTime, f.FrameSize }));
            Assert.Equal("320|240", Probe(Path.Combine(Utility.ApplicationPath, "Holiday.avi"), "stream=width,height"));
            // Three frames at two seconds each give six seconds.
            Assert.Equal("6.000000", Probe(Path.Combine(Utility.ApplicationPath, "Holiday.avi"), "format=duration"));
        }

        [Fact]
        public void SaveAs_InAnotherFolder_KeepsTheFramesBesideTheVideo_WhereEditingFindsThem()
        {
            string Root = TestEnvironment.Start();
            frmNewVideo Editor = Open(TestEnvironment.MakeSavedVideo("Holiday", 2));
            // The target lies outside the application folder, so the frames must go beside it and
            // not into a Trip folder there.
            string Trip = Path.Combine(Directory.CreateDirectory(Path.Combine(Root, "Elsewhere")).FullName, "Trip.avi");
            TestEnvironment.Answer(SaveAs(Trip));
            TestEnvironment.Call(Editor, "lnlSaveAs_LinkClicked", null, null);
            WaitFor(() => !(bool)TestEnvironment.Field(Editor, "VideoSaveProcess"));
            Close(Editor);

            Assert.False(Directory.Exists(Path.Combine(Utility.ApplicationPath, "Trip")));
            // Reopening the moved video finds both frames, which shows that the editor looks for
            // them beside the video file.
            Editor = Open(Trip);
            Assert.Equal(2, ((VideoFrameControl)TestEnvironment.Field(Editor, "videoFrameControl1")).VideoFrames.Count);
            Close(Editor);
        }

        [Fact]
        public void ASaveThatFails_IsSaidToHaveFailed()
        {
            string Root = TestEnvironment.Start();
            // A background sound whose file has gone, so that its copy into the video's folder fails.
            frmNewVideo Editor = Open(TestEnvironment.MakeSavedVideo("Holiday", 2));
            ((VideoFrameControl)TestEnvironment.Field(Editor, "videoFrameControl1")).VideoFrames[0].BackgroundAudio.Add(new Audio(0, Path.Combine(Root, "gone.wav"), 1, 2));
            // Answer returns the texts of the message boxes shown; Single fails unless exactly one
            // was shown, and the failed save leaves no Trip.avi behind.
            var Said = TestEnvironment.Answer(SaveAs(Path.Combine(Utility.ApplicationPath, "Trip.avi")), TestEnvironment.Press("OK"));
            TestEnvironment.Call(Editor, "lnlSaveAs_LinkClicked", null, null);
            Assert.Equal("The video could not be saved.", Said.Single());
            Assert.False(File.Exists(Path.Combine(Utility.ApplicationPath, "Trip.avi")));
            Close(Editor);

            // A new video without frames: there is nothing to render.
            Editor = Open(null);
            // A video with no frames fails with the same single message.
            Said = TestEnvironment.Answer(SaveAs(Path.Combine(Utility.ApplicationPath, "Empty.avi")), TestEnvironment.Press("OK"));
            TestEnvironment.Call(Editor, "lnlSaveAs_LinkClicked", null, null);
            Assert.Equal("The video could not be saved.", Said.Single());
            Close(Editor);
        }

        [Fact]
        public void AWidthThatIsNoNumber_IsSaidToBeInvalid_AndTheDefaultIsPutBack()
        {
            TestEnvironment.Start();
            frmNewVideo Editor = Open(null);
            TextBox Width = (TextBox)TestEnvironment.Field(Editor, "txtWidth");
            var Said = TestEnvironment.Answer(TestEnvironment.Press("OK"));
            // The check runs as the text changes, with no click needed, and puts 500 back after
            // the message.
            Width.Text = "abc";
            Assert.Equal("Please enter a valid number.", Said.Single());
            Assert.Equal("500", Width.Text);
            Close(Editor);
        }

        [Fact]
        public void Play_ShowsTheFramesInTurn_AndStop_ShowsTheFirstFrameAgain()
        {
            TestEnvironment.Start();
            frmNewVideo Editor = Open(TestEnvironment.MakeSavedVideo("Holiday", 3));
            Control Player = (Control)TestEnvironment.Field(Editor, "axVideoEdit1");
            Control ImageEditor = (Control)TestEnvironment.Field(Editor, "pnlImageEditor");
            // Play starts playback and brings the player to child index 0, the front of its
            // parent's z-order; Stop brings the image editor to the front again, on page 1.
            TestEnvironment.Call(Editor, "VideoToolbar_ButtonClicked", ButtonTypes.Play);
            Assert.True((bool)TestEnvironment.Field(Editor, "IsVideoPlaying"));
            Assert.Equal(0, Player.Parent.Controls.GetChildIndex(Player));

            TestEnvironment.Call(Editor, "VideoToolbar_ButtonClicked", ButtonTypes.Stop);
            Assert.Equal(0, ImageEditor.Parent.Controls.GetChildIndex(ImageEditor));
            Assert.Equal(1, ((GaltaRio.UC.DI_UCDIImageEditor.DIImageEditorControl)TestEnvironment.Field(Editor, "diImageEditorControl1")).PageNo);
            Close(Editor);
        }

        [Fact]
        public void Preview_HandsTheRenderedFileToTheDefaultPlayer_AndFrmPreviewLeavesNoCopy()
        {
            string Root = TestEnvironment.Start();
            string Opened = SetUpPlayer(Root);
            try
            {
                string Video = TestEnvironment.MakeSavedVideo("Holiday", 2);
                frmNewVideo Editor = Open(Video);
                // The editor renders the preview into the temp folder and hands that file to the
                // default player, which records the path in opened.txt.
                TestEnvironment.Call(Editor, "lnlPreview_LinkClicked", null, null);
                WaitFor(() => File.Exists(Opened));
                string Rendered = File.ReadAllText(Opened).Trim();
                Assert.Equal(Utility.TempFolderPath, Path.GetDirectoryName(Rendered));
                Assert.Equal("320|240", Probe(Rendered, "stream=width,height"));
                Close(Editor);

                // Copying the rendered file over the saved video gives frmPreview a real video to
                // open; while it is shown, a HolidayPreview.avi copy sits in the application
                // folder, and closing it removes that copy.
                File.Copy(Rendered, Video, true);
                using (frmPreview Preview = new frmPreview())
                {
                    Preview.VideoFilePath = Video;
                    Preview.Duration = 2;
                    Preview.VideoSize = new Size(320, 240);
                    Preview.Show();
                    Assert.True(File.Exists(Path.Combine(Utility.ApplicationPath, "HolidayPreview.avi")));
                    Preview.Close();
                }
                Assert.False(File.Exists(Path.Combine(Utility.ApplicationPath, "HolidayPreview.avi")));
            }
            finally
            {
                // Both variables are unset so that later tests do not reach the test player.
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", null);
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", null);
            }
        }

        [Fact]
        public void FolderStart_BuildsAFrameForEachImageWithTheSizeTimeAndTransitionGiven()
        {
            string Root = TestEnvironment.Start();
            // A folder start is read from Utility's static settings when the editor opens with no
            // video file.
            Utility.FolderPath = Path.Combine(Root, "Pictures");
            TestEnvironment.MakeImage(Path.Combine(Utility.FolderPath, "b.png"), Color.Green, 400, 300);
            // b.png is made before a.png, yet the frames come out as a then b, so they follow name
            // order and not creation order; notes.txt is no image and gets no frame.
            TestEnvironment.MakeImage(Path.Combine(Utility.FolderPath, "a.png"), Color.Red, 400, 300);
            File.WriteAllText(Path.Combine(Utility.FolderPath, "notes.txt"), "not an image");
            Utility.ImageSize = new Size(320, 240);
            Utility.TransitionTime = 2;
            Utility.Transitions = "Fade";
            Program.GetTransitionImage(Utility.Transitions);
            try
            {
                frmNewVideo Editor = Open(null);
                VideoFrameCollection Frames = ((VideoFrameControl)TestEnvironment.Field(Editor, "videoFrameControl1")).VideoFrames;
                Assert.Equal(new[] { "a.png", "b.png" }, Frames.Select(f => Path.GetFileName(f.SelectedFilePathWithPath)));
                Assert.All(Frames, f => Assert.Equal(new object[] { 2, "Fade", ImageFileNames.FADE_TRANSITION, new Size(320, 240) },
                    new object[] { f.TransitionTime, f.FrameTransition, f.TransitionFileName, f.FrameSize }));
                // The frame's image file measures 320 by 240 though its source was 400 by 300.
                Assert.Equal(new Size(320, 240), Image.FromFile(Frames[1].SelectedFilePathWithPath).Size);
                Assert.Equal("320 * 240", ((ComboBox)TestEnvironment.Field(Editor, "cmbPagesetup")).Text);
                // A folder start also begins playing at once.
                Assert.True((bool)TestEnvironment.Field(Editor, "IsVideoPlaying"));
                Close(Editor);

                // An empty folder opens with no frames.
                Utility.FolderPath = Directory.CreateDirectory(Path.Combine(Root, "Empty")).FullName;
                Editor = Open(null);
                Assert.Empty(((VideoFrameControl)TestEnvironment.Field(Editor, "videoFrameControl1")).VideoFrames);
                Close(Editor);
            }
            finally
            {
                // These are reset whatever the outcome, so later tests in this process do not
                // inherit this folder, size, time and transition.
                Utility.FolderPath = string.Empty;
                Utility.ImageSize = new Size(500, 500);
                Utility.TransitionTime = 1;
                Program.GetTransitionImage(string.Empty);
            }
        }

        [Fact]
        public void CompressedSave_WritesASmallVideoWithItsSound_UnderTheNameChosen()
        {
            string Root = TestEnvironment.Start();
            string Video = TestEnvironment.MakeSavedVideo("Holiday", 3);
            frmNewVideo Editor = Open(Video);
            VideoFrameCollection Frames = ((VideoFrameControl)TestEnvironment.Field(Editor, "videoFrameControl1")).VideoFrames;
            // A 5 second tone is added to frame 0 as background sound for frames 1 to 3.
            Frames[0].BackgroundAudio.Add(new Audio(0, MakeWav(Path.Combine(Root, "song.wav"), 5), 1, 3));

            string Small = Path.Combine(Utility.ApplicationPath, "Small.wmv");
            TestEnvironment.Answer(SaveAs(Small));
            // The compressed save writes under the name typed into the save dialog, and the test
            // waits only until that file appears.
            TestEnvironment.Call(Editor, "lnlCompressedSave_LinkClicked", null, null);
            WaitFor(() => File.Exists(Small));
            long Written = new FileInfo(Small).Length;

            // A Preview after it hands on the preview alone and leaves the saved file as it is.
            string Opened = SetUpPlayer(Root);
            try
            {
                TestEnvironment.Call(Editor, "lnlPreview_LinkClicked", null, null);
                // The preview is done once the player has been handed a file and the editor's
                // cursor is back to the default.
                WaitFor(() => File.Exists(Opened) && Editor.Cursor == Cursors.Default);
                // An unchanged length shows that the preview did not write over the compressed
                // file.
                Assert.Equal(Written, new FileInfo(Small).Length);
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", null);
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", null);
            }
            Close(Editor);

            // The first line is the first stream, the video: mpeg4 at 320 by 240.
            Assert.Equal("mpeg4|320|240", Probe(Small, "stream=codec_name,width,height").Split('\n')[0]);
            Assert.Contains("audio", Probe(Small, "stream=codec_type"));
            // Though the tone lasts 5 seconds, the file's duration is 3.
            Assert.Equal("3.000000", Probe(Small, "format=duration"));
            // No intermediate Comp Small.avi or Sound.wav is left behind in the application or
            // temp folder.
            Assert.False(File.Exists(Path.Combine(Utility.ApplicationPath, "Comp Small.avi")));
            Assert.False(File.Exists(Path.Combine(Utility.TempFolderPath, "Sound.wav")));
        }
    }
}
