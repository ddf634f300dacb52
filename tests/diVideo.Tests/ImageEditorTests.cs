/*
 * The image editor and the image tray: the editor saving the shown frame when the form shows
 * another one, fitting an image to the size given, saving over its own file, and the tray
 * making thumbnails and leaving out files that are no images.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using dIVideo;
using GaltaRio.Lib.DI_LibBAL.Controls.VideoFrameBAL;
using GaltaRio.UC.DI_UCDIImageEditor;
using GaltaRio.UC.DI_UCImageTrayControl;
using GaltaRio.UC.DI_UCVideoFrameControl;
using Xunit;

namespace diVideo.Tests
{
    /// <summary>
    /// Each test first calls TestEnvironment.Start; the last three make their images in the folder
    /// it returns.
    /// </summary>
    public class ImageEditorTests
    {
        [Fact]
        public void ShowingAnotherFrame_SavesTheShownFrameIntoTheTempFolder()
        {
            TestEnvironment.Start();
            // The video needs at least two frames, because frames 0 and 1 are read below.
            string Video = TestEnvironment.MakeSavedVideo("Holiday", 2);
            frmNewVideo Editor = new frmNewVideo();
            Editor.EditableVideoFilePath = Video;
            Editor.VideoMode = VideoMode.Edit;
            using (Editor)
            {
                Editor.Show();
                // Both controls are looked up through TestEnvironment.Field by the names given, so
                // renaming those fields in the form breaks this test.
                VideoFrameControl Frames = (VideoFrameControl)TestEnvironment.Field(Editor, "videoFrameControl1");
                DIImageEditorControl ImageEditor = (DIImageEditorControl)TestEnvironment.Field(Editor, "diImageEditorControl1");
                string First = Frames.VideoFrames[0].SelectedFilePathWithPath;
                string Second = Frames.VideoFrames[1].SelectedFilePathWithPath;

                // The assertions expect this call to do four things: copy the first frame, shown
                // before, into Utility.TempFolderPath under its own file name; point frame 0 at
                // that copy; load the second frame into the editor; and show a label ending in the
                // number passed, here 2.
                TestEnvironment.Call(Editor, "ShowImageEditorControl", Second, true, 2);

                string Saved = Path.Combine(Utility.TempFolderPath, Path.GetFileName(First));
                Assert.Equal(Saved, Frames.VideoFrames[0].SelectedFilePathWithPath);
                // Equal bytes show the copy in the temp folder is the first frame's file as it
                // was.
                Assert.Equal(File.ReadAllBytes(First), File.ReadAllBytes(Saved));
                Assert.Equal(Second, ImageEditor.ImageFileNameWPath);
                Assert.Contains(TestEnvironment.Find<Label>(ImageEditor), Label => Label.Text.EndsWith(" 2"));
            }
        }

        [Fact]
        public void LoadImage_FitsTheImageKeepingItsProportions_OnlyWhenAskedTo()
        {
            string Root = TestEnvironment.Start();
            string Image = TestEnvironment.MakeImage(Path.Combine(Root, "wide.png"), Color.Red, 800, 400);
            using (DIImageEditorControl ImageEditor = new DIImageEditorControl())
            {
                PictureBox Shown = TestEnvironment.Find<PictureBox>(ImageEditor).Single();
                ImageEditor.MaxImageSize = new Size(500, 600);
                ImageEditor.ImageOriginalSize = new Size(500, 600);

                // With fitting asked for, 800 by 400 must fit 500 by 600 keeping 2:1. The width
                // limit gives the scale 500/800 = 0.625, so the result is 500 by 250.
                ImageEditor.LoadImage(Image, true);
                Assert.Equal(new Size(500, 250), Shown.Size);

                // Without fitting, the picture keeps its own 800 by 400, though that is wider than
                // MaxImageSize.
                ImageEditor.LoadImage(Image, false);
                Assert.Equal(new Size(800, 400), Shown.Size);
            }
        }

        [Fact]
        public void SaveImage_DoesNothingBeforeALoad_AndCanWriteOverTheLoadedFile()
        {
            string Root = TestEnvironment.Start();
            string Image = TestEnvironment.MakeImage(Path.Combine(Root, "frame.png"), Color.Blue, 60, 40);
            byte[] Original = File.ReadAllBytes(Image);
            using (DIImageEditorControl ImageEditor = new DIImageEditorControl())
            {
                ImageEditor.TargetFolderPath = Root;
                ImageEditor.ImageFileNameWPath = string.Empty;
                // Nothing is loaded yet, so saving must leave the path empty rather than name a
                // new file in TargetFolderPath.
                ImageEditor.SaveImage();
                Assert.Equal(string.Empty, ImageEditor.ImageFileNameWPath);

                ImageEditor.LoadImage(Image, true);
                // Saving a loaded, unedited image must keep its own path and leave the file's
                // bytes as they were.
                ImageEditor.SaveImage();
                Assert.Equal(Image, ImageEditor.ImageFileNameWPath);
                Assert.Equal(Original, File.ReadAllBytes(Image));
            }
        }

        [Fact]
        public void Tray_ShowsImagesAsThumbnailsOfTheirSize_AndLeavesOutOtherFiles()
        {
            string Root = TestEnvironment.Start();
            string Image = TestEnvironment.MakeImage(Path.Combine(Root, "a.png"), Color.Green, 300, 150);
            // The text file carries a .png name, so the tray can't leave it out by its extension
            // alone.
            string Text = Path.Combine(Root, "notes.png");
            File.WriteAllText(Text, "not an image");
            using (ImageTrayControl Tray = new ImageTrayControl())
            {
                Tray.AddImageFiles(new[] { Image, Text });
                // Single shows that the text file got no thumbnail of its own.
                PictureBox Thumbnail = TestEnvironment.Find<PictureBox>(Tray).Single();
                Assert.Equal(Image, Thumbnail.Tag);
                // The 300 by 150 image is expected at a third of its size, 100 by 50, keeping its
                // 2:1 proportions.
                Assert.Equal(new Size(100, 50), Thumbnail.Image.Size);
            }
        }
    }
}
