/*
 * The editor's frame strip, driven through the editor: a saved video's frames, the transition
 * and time boxes, deleting a frame, and what dropped images and pictures do to the frames.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using dIVideo;
using GaltaRio.Lib.DI_LibBAL.Controls.VideoFrameBAL;
using GaltaRio.Lib.DI_LibBAL.Utility;
using GaltaRio.UC.DI_UCToolbarControl;
using GaltaRio.UC.DI_UCVideoFrameControl;
using Xunit;

namespace diVideo.Tests
{
    public class VideoFrameControlTests
    {
        /// <summary>
        /// Opens the editor in Edit mode on a saved video, with path and mode set before Show. The
        /// caller disposes it.
        /// </summary>
        private static frmNewVideo OpenEditor(string videoFile)
        {
            frmNewVideo Editor = new frmNewVideo();
            Editor.EditableVideoFilePath = videoFile;
            Editor.VideoMode = VideoMode.Edit;
            Editor.Show();
            return Editor;
        }

        /// <summary>
        /// The frame strip is a private field of the editor.
        /// </summary>
        private static VideoFrameControl Strip(frmNewVideo editor)
        {
            return (VideoFrameControl)TestEnvironment.Field(editor, "videoFrameControl1");
        }

        [Fact]
        public void EditMode_ShowsTheSavedFrames_AndDeleteRemovesTheFrameAndItsFile()
        {
            TestEnvironment.Start();
            // Three frames, each a 320x240 PNG in the Holiday folder.
            string Video = TestEnvironment.MakeSavedVideo("Holiday", 3);
            string Folder = Path.Combine(Utility.ApplicationPath, "Holiday");
            using (frmNewVideo Editor = OpenEditor(Video))
            {
                VideoFrameControl Frames = Strip(Editor);
                Assert.Equal(3, Frames.VideoFrames.Count);
                // The strip takes its frame size from the saved frames.
                Assert.Equal(new Size(320, 240), Frames.VideoFrameSize);

                // The first frame is selected on load.
                TestEnvironment.Call(Editor, "VideoToolbar_ButtonClicked", ButtonTypes.Delete);
                // Deleting the selected first frame moves frame1.png to the front and renumbers
                // the indexes from 0.
                Assert.Equal(2, Frames.VideoFrames.Count);
                Assert.Equal("frame1.png", Path.GetFileName(Frames.VideoFrames[0].SelectedFilePathWithPath));
                Assert.Equal(new[] { 0, 1 }, new[] { Frames.VideoFrames[0].FrameIndex, Frames.VideoFrames[1].FrameIndex });
                // Only the deleted frame's file leaves the video folder.
                Assert.False(File.Exists(Path.Combine(Folder, "frame0.png")));
                Assert.True(File.Exists(Path.Combine(Folder, "frame1.png")));
            }
        }

        [Fact]
        public void Delete_KeepsAFileAnotherFrameStillUses()
        {
            TestEnvironment.Start();
            string Video = TestEnvironment.MakeSavedVideo("Holiday", 2);
            using (frmNewVideo Editor = OpenEditor(Video))
            {
                VideoFrameControl Frames = Strip(Editor);
                // Both frames now point at the same file, frame0.png.
                Frames.VideoFrames[1].SelectedFilePathWithPath = Frames.VideoFrames[0].SelectedFilePathWithPath;
                // Deletes the frame selected on load, the first one, with the video folder passed
                // as the place its files live.
                Frames.DeleteSelectedFrame(Path.Combine(Utility.ApplicationPath, "Holiday"));
                Assert.Single(Frames.VideoFrames);
                // The file is still used by the remaining frame, so it stays on disk.
                Assert.True(File.Exists(Frames.VideoFrames[0].SelectedFilePathWithPath));
            }
        }

        [Fact]
        public void TransitionBoxes_SetEveryFrame_AndADroppedImageBecomesANewFrameLikeThem()
        {
            TestEnvironment.Start();
            string Video = TestEnvironment.MakeSavedVideo("Holiday", 2);
            using (frmNewVideo Editor = OpenEditor(Video))
            {
                VideoFrameControl Frames = Strip(Editor);
                ((ComboBox)TestEnvironment.Field(Editor, "cmbTransition")).SelectedItem = "Rotate";
                ((NumericUpDown)TestEnvironment.Field(Editor, "nudTransition")).Value = 5;
                // The test expects the combo item "Rotate" to be stored as the transition name
                // "RadialWipe", together with the Rotate file name and the time of 5, on every
                // frame.
                foreach (VideoFrame Frame in Frames.VideoFrames)
                {
                    Assert.Equal("RadialWipe", Frame.FrameTransition);
                    Assert.Equal(ImageFileNames.ROTATE_TRANSITION, Frame.TransitionFileName);
                    Assert.Equal(5, Frame.TransitionTime);
                }

                // The dropped image has the same file name, frame0.png, as the saved first frame,
                // but lives in a Tray folder.
                string Dropped = TestEnvironment.MakeImage(Path.Combine(Utility.ApplicationPath, "Tray", "frame0.png"), Color.Red, 100, 80);
                // Position -1 appends, so the new frame becomes the third, at index 2.
                TestEnvironment.Call(Frames, "DropImage", Dropped, -1);
                VideoFrame Added = Frames.VideoFrames[2];
                // Named apart from the saved frame0.png, so saving into the video folder keeps both.
                Assert.Equal(Path.Combine(Utility.TempFolderPath, "frame0 (1).png"), Added.SelectedFilePathWithPath);
                // The copy exists in the temp folder, not only as a path.
                Assert.True(File.Exists(Added.SelectedFilePathWithPath));
                // The new frame takes the next index and the current time and transition. It takes
                // the strip's 320x240 size, not the image's own 100x80.
                Assert.Equal(new object[] { 2, 5, "RadialWipe", new Size(320, 240) },
                    new object[] { Added.FrameIndex, Added.TransitionTime, Added.FrameTransition, Added.FrameSize });

                ((ComboBox)TestEnvironment.Field(Editor, "cmbTransition")).SelectedIndex = 0;
                // Concatenation turns null into "", so this passes when each name is either null
                // or empty on every frame.
                Assert.All(Frames.VideoFrames, f => Assert.Equal("", f.FrameTransition + f.TransitionFileName));
            }
        }

        [Fact]
        public void DroppedPicture_IsATransitionOrAnEffectByWhatWasPickedLast()
        {
            TestEnvironment.Start();
            string Video = TestEnvironment.MakeSavedVideo("Holiday", 2);
            using (frmNewVideo Editor = OpenEditor(Video))
            {
                VideoFrameControl Frames = Strip(Editor);
                // Picking a transition makes it the last pick, so dropping on frame 1 sets a
                // transition there.
                Frames.Transition = "Iris";
                Frames.SelectedTransition = ImageFileNames.IRIS_TRANSITION;
                TestEnvironment.Call(Frames, "DropPicture", 1);
                // Setting an effect id makes the effect the last pick, so the drop on frame 0
                // gives it an effect and leaves its saved transition.
                Frames.EffectId = 9;
                TestEnvironment.Call(Frames, "DropPicture", 0);

                Assert.Equal("Iris", Frames.VideoFrames[1].FrameTransition);
                // An effect id of -1 shows that frame 1 received no effect.
                Assert.Equal(-1, Frames.VideoFrames[1].Effect.EffectID);
                Assert.Equal("Fade", Frames.VideoFrames[0].FrameTransition);
                Assert.Equal(9, Frames.VideoFrames[0].Effect.EffectID);
            }
        }
    }
}
