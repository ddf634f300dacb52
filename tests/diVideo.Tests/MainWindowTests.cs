/*
 * Tests for the main window, which shows one thumbnail per saved video and enables toolbar buttons
 * to match. Each test calls TestEnvironment.Start, lays out saved videos, shows frmMain, and reads
 * its private child controls through reflection. The delete and thumbnail-click handlers are
 * invoked directly. TestEnvironment.Answer is called before each handler, because the handler
 * opens a modal dialog and only returns once the queued answer has closed it.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

using dIVideo;
using GaltaRio.UC.DI_UCImagesViewControl;
using GaltaRio.UC.DI_UCThumbnailViewerControl;
using GaltaRio.UC.DI_UCToolbarControl;
using GaltaRio.UC.DI_UCVideoFrameControl;

namespace diVideo.Tests
{
    public class MainWindowTests
    {
        /// <summary>
        /// Searches every level below the private imagesViewControl1 for thumbnail controls. It is
        /// called again after each action because a delete changes the set, and the list is copied
        /// so the count is fixed when taken.
        /// </summary>
        private static List<ThumbnailViewerControl> Thumbnails(frmMain form)
        {
            return TestEnvironment.Find<ThumbnailViewerControl>((Control)TestEnvironment.Field(form, "imagesViewControl1")).ToList();
        }

        /// <summary>
        /// The toolbar is a private field, so it is reached by reflection.
        /// </summary>
        private static ToolBarControl Toolbar(frmMain form)
        {
            return (ToolBarControl)TestEnvironment.Field(form, "toolBarControl1");
        }

        [Fact]
        public void Load_ShowsAThumbnailForEachSavedVideo_AndEnablesDeleteAndExportOnlyThen()
        {
            TestEnvironment.Start();
            // A first window over the empty folder that Start made, with no saved videos yet.
            using (frmMain Empty = new frmMain())
            {
                Empty.Show();
                Assert.Empty(Thumbnails(Empty));
                Assert.False(Toolbar(Empty).Buttons[ButtonTypes.DELETE].Enabled);
                Assert.False(Toolbar(Empty).Buttons[ButtonTypes.EXPORT].Enabled);
            }
            TestEnvironment.MakeSavedVideo("Holiday", 2);
            TestEnvironment.MakeSavedVideo("Party", 1);
            // A loose file with no frame folder of the same name; the count of 2 below shows it
            // gets no thumbnail.
            File.WriteAllText(Path.Combine(Utility.ApplicationPath, "notes.txt"), "no folder beside it");
            using (frmMain Form = new frmMain())
            {
                Form.Show();
                Assert.Equal(2, Thumbnails(Form).Count);
                Assert.True(Toolbar(Form).Buttons[ButtonTypes.NEW].Enabled);
                Assert.True(Toolbar(Form).Buttons[ButtonTypes.DELETE].Enabled);
                Assert.True(Toolbar(Form).Buttons[ButtonTypes.EXPORT].Enabled);
                // Crop stays disabled in the main window even when videos exist.
                Assert.False(Toolbar(Form).Buttons[ButtonTypes.CROP].Enabled);
            }
        }

        [Fact]
        public void Delete_AsksFirst_AndOnYesRemovesOnlyTheCheckedVideo()
        {
            TestEnvironment.Start();
            string Holiday = TestEnvironment.MakeSavedVideo("Holiday", 2);
            string Party = TestEnvironment.MakeSavedVideo("Party", 1);
            using (frmMain Form = new frmMain())
            {
                Form.Show();
                // Only Holiday is checked, so Party must survive the delete.
                Thumbnails(Form).First(t => t.ImageFileNameWPath.Contains("Holiday")).Checked = true;
                // The answer is queued before the call, because the handler blocks in the message
                // box's modal loop until the timer presses NO. Asked fills with the box's label
                // texts.
                List<string> Asked = TestEnvironment.Answer(TestEnvironment.Press("NO"));
                TestEnvironment.Call(Form, "toolBarControl1_ButtonClicked", ButtonTypes.DELETE);
                // Single also requires that the box has no other label with text.
                Assert.Equal("Delete the selected videos?", Asked.Single());
                // NO leaves the file and both thumbnails in place.
                Assert.True(File.Exists(Holiday));
                Assert.Equal(2, Thumbnails(Form).Count);

                // The returned list is not needed this time; only the YES press matters.
                TestEnvironment.Answer(TestEnvironment.Press("YES"));
                TestEnvironment.Call(Form, "toolBarControl1_ButtonClicked", ButtonTypes.DELETE);
                Assert.False(File.Exists(Holiday));
                // The frame folder beside the video file goes too, not just the .avi.
                Assert.False(Directory.Exists(Path.Combine(Utility.ApplicationPath, "Holiday")));
                Assert.True(File.Exists(Party));
                // The thumbnails are rebuilt after the delete, and only Party's is left.
                Assert.Single(Thumbnails(Form));
            }
        }

        [Fact]
        public void ThumbnailClick_OpensTheEditorOnThatVideo_OrSaysThereIsNone()
        {
            TestEnvironment.Start();
            TestEnvironment.MakeSavedVideo("Holiday", 3);
            using (frmMain Form = new frmMain())
            {
                Form.Show();
                ThumbnailViewerControl Thumbnail = Thumbnails(Form).Single();
                // Starts at -1 so that the assertion fails if the editor never opens.
                int FramesShown = -1;
                // Receives the modal editor. It reads how many frames the editor loaded, queues OK
                // for the next dialog that opens, then closes the editor.
                TestEnvironment.Answer(delegate(Form Editor)
                {
                    FramesShown = ((VideoFrameControl)TestEnvironment.Field(Editor, "videoFrameControl1")).VideoFrames.Count;
                    TestEnvironment.Answer(TestEnvironment.Press("OK"));
                    Editor.Close();
                });
                // The arguments are the thumbnail as sender, its image path, and that path's
                // folder.
                TestEnvironment.Call(Form, "imagesViewControl1_ImageClicked", Thumbnail, Thumbnail.ImageFileNameWPath, Path.GetDirectoryName(Thumbnail.ImageFileNameWPath));
                Assert.Equal(3, FramesShown);

                // The frame folder stays but the video file is gone, so the same click now brings
                // the message below instead of the editor.
                File.Delete(Path.Combine(Utility.ApplicationPath, "Holiday.avi"));
                List<string> Said = TestEnvironment.Answer(TestEnvironment.Press("OK"));
                TestEnvironment.Call(Form, "imagesViewControl1_ImageClicked", Thumbnail, Thumbnail.ImageFileNameWPath, Path.GetDirectoryName(Thumbnail.ImageFileNameWPath));
                Assert.Equal("There is no video to display.", Said.Single());
            }
        }
    }
}
