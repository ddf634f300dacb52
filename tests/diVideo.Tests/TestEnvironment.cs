/*
 * Static helpers shared by the UI tests. Start points every Utility path at a new folder under the
 * system temp path and opens the language file. MakeSavedVideo writes under
 * Utility.ApplicationPath, so Start must run first in each test. Field, Call and Find reach
 * private fields, private methods and nested controls by reflection. Answer and Press queue
 * handlers, and a Windows Forms timer hands those handlers the modal forms as they open.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using dIVideo;
using GaltaRio.Lib.DI_LibBAL.Controls.VideoFrameBAL;
using GaltaRio.Lib.DI_LibBAL.Utility;
using GaltaRio.UC.DI_UCMessageBoxControl;

namespace diVideo.Tests
{
    /// <summary>
    /// Lays out a fresh program folder as Program.Main does, makes saved videos in it, and
    /// answers the dialogs that the forms open.
    /// </summary>
    internal static class TestEnvironment
    {
        /// <summary>
        /// Forms that have already had a handler, so a dialog still visible on a later tick is not
        /// handled twice. Entries are only added, so the list lasts across tests.
        /// </summary>
        private static List<Form> Handled = new List<Form>();
        /// <summary>
        /// Handlers waiting for dialogs, in the order the dialogs are expected. Start clears it, so
        /// handlers left over from one test never reach the next.
        /// </summary>
        private static Queue<Action<Form>> Pending = new Queue<Action<Form>>();
        /// <summary>
        /// Each Answer call replaces this list. A tick adds texts to whichever list is current, so
        /// they land in the list returned by the latest Answer.
        /// </summary>
        private static List<string> Messages = new List<string>();

        public static string Start()
        {
            Pending.Clear();
            // The "N" format gives 32 hex digits with no hyphens, so each call gets a fresh, empty
            // root.
            string Root = Path.Combine(Path.GetTempPath(), "diVideoTests", Guid.NewGuid().ToString("N"));
            Utility.ApplicationPath = Path.Combine(Root, "di Video");
            Utility.TempFolderPath = Path.Combine(Utility.ApplicationPath, "Temp");
            Utility.ImageEditorFolderPath = Path.Combine(Utility.TempFolderPath, "ImageEditor");
            Utility.GraphicsFolderPath = Path.Combine(Utility.ApplicationPath, "Graphics");
            Utility.GalleryDatabaseFileWPath = SubApplicationInfo.GetGalleryDatabaseFileNameWPath(Root);
            Utility.FolderPath = string.Empty;
            // The language file is looked up from the test assembly's base directory, not from the
            // temp root.
            Utility.LanguageFileNameWPath = SubApplicationInfo.GetLanguageFilePath(AppDomain.CurrentDomain.BaseDirectory);
            MessageBoxControl.XmlLanguageFilePath = Utility.LanguageFileNameWPath;
            DILanguage.Open(Utility.LanguageFileNameWPath);
            // CreateDirectory makes every missing parent, so this one call creates
            // ApplicationPath, Temp and ImageEditor. The Graphics folder is not created.
            Directory.CreateDirectory(Utility.ImageEditorFolderPath);
            // Keeps the pointer off the forms, so that no mouse message reaches a form being closed.
            Cursor.Position = new Point(0, 0);
            // The root is the parent of "di Video", so files a test puts directly in it lie
            // outside ApplicationPath.
            return Root;
        }

        public static string MakeImage(string path, Color color, int width, int height)
        {
            // Creates the parent folder first, so a path into a new frame or Tray folder works.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (Bitmap Image = new Bitmap(width, height))
            {
                using (Graphics G = Graphics.FromImage(Image))
                {
                    G.Clear(color);
                }
                // Always written as PNG, whatever extension the path has.
                Image.Save(path, System.Drawing.Imaging.ImageFormat.Png);
            }
            return path;
        }

        /// <summary>
        /// A saved video: the file in the di Video folder and a folder of its frames with diVideo.xml.
        /// </summary>
        public static string MakeSavedVideo(string name, int frames)
        {
            // The frame folder has the video's name and sits beside name.avi in ApplicationPath.
            string Folder = Path.Combine(Utility.ApplicationPath, name);
            VideoFrameCollection Frames = new VideoFrameCollection();
            for (int i = 0; i < frames; i++)
            {
                VideoFrame Frame = new VideoFrame();
                // The red channel is 40 * i, so frame i = 7 would give 280, which Color.FromArgb
                // rejects; callers stay at seven frames or fewer.
                Frame.SelectedFilePathWithPath = MakeImage(Path.Combine(Folder, "frame" + i + ".png"), Color.FromArgb(40 * i, 90, 200), 320, 240);
                Frame.FrameIndex = i;
                Frame.FrameSize = new Size(320, 240);
                Frame.FrameTransition = "Fade";
                Frame.TransitionFileName = ImageFileNames.FADE_TRANSITION;
                Frames.Add(Frame);
            }
            // The collection is written as diVideo.xml inside the frame folder.
            Frames.Save(Path.Combine(Folder, "diVideo.xml"));
            string VideoFile = Path.Combine(Utility.ApplicationPath, name + ".avi");
            // The file has zero bytes. The tests depend only on whether it exists.
            File.WriteAllBytes(VideoFile, new byte[0]);
            return VideoFile;
        }

        public static object Field(object owner, string name)
        {
            // Only non-public instance fields declared on the runtime type are searched. A wrong
            // name yields null from GetField and then a NullReferenceException.
            return owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        public static object Call(object owner, string name, params object[] args)
        {
            // An overloaded name throws AmbiguousMatchException. An exception inside the method
            // comes back wrapped in TargetInvocationException.
            return owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, args);
        }

        /// <summary>
        /// Walks depth first, yielding each parent before its children, and keeps searching inside
        /// controls that already matched. Results are produced lazily.
        /// </summary>
        public static IEnumerable<T> Find<T>(Control parent) where T : Control
        {
            foreach (Control Child in parent.Controls)
            {
                if (Child is T)
                {
                    yield return (T)Child;
                }
                foreach (T Item in Find<T>(Child))
                {
                    yield return Item;
                }
            }
        }

        /// <summary>
        /// Hands each dialog that opens, in turn, to the next handler, while the form under test
        /// runs its modal loops; Start drops the handlers a test left. Returns the list of
        /// message texts shown.
        /// </summary>
        public static List<string> Answer(params Action<Form>[] handlers)
        {
            // The list is returned at once and filled by later ticks.
            Messages = new List<string>();
            foreach (Action<Form> Handler in handlers)
            {
                Pending.Enqueue(Handler);
            }
            // A Windows Forms timer ticks on the UI thread through the message loop, so it keeps
            // ticking while a modal loop runs inside the handler under test.
            Timer Tick = new Timer();
            Tick.Interval = 300;
            Tick.Tick += delegate
            {
                foreach (Form Open in Application.OpenForms)
                {
                    // Only visible modal forms not yet handled are taken, so the form under test
                    // and any dialog already answered are skipped.
                    if (Pending.Count > 0 && Open.Modal && Open.Visible && !Handled.Contains(Open))
                    {
                        Handled.Add(Open);
                        // The texts are read before the handler runs, because the handler closes
                        // the box.
                        if (Open is MessageBoxForm)
                        {
                            foreach (Label Text in Find<Label>(Open))
                            {
                                Messages.Add(Text.Text);
                            }
                        }
                        Pending.Dequeue()(Open);
                        // At most one dialog is handled per tick. The next one waits 300 ms.
                        break;
                    }
                }
                // The timer stops once the queue is empty. This includes the case where Start
                // cleared the handlers a previous test left behind.
                if (Pending.Count == 0)
                {
                    Tick.Stop();
                }
            };
            Tick.Start();
            return Messages;
        }

        /// <summary>
        /// Presses the message box's button of that name (YES, NO, OK, CANCEL).
        /// </summary>
        public static Action<Form> Press(string button)
        {
            // Searches all nested controls by name. An unknown name makes the [0] index throw.
            return delegate(Form Dialog)
            {
                ((Button)Dialog.Controls.Find(button, true)[0]).PerformClick();
            };
        }
    }
}
