/*
 * Background audio through the Audio dialog and its entries, and export to the gallery.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using dIVideo;
using GaltaRio.Lib.DI_LibBAL.Controls.VideoFrameBAL;
using GaltaRio.Lib.DI_LibBAL.UI.Presentations.Gallery.Search.DBBuild;
using GaltaRio.UC.DI_UCVideoFrameControl;
using Xunit;

/// <summary>
/// Drives the Audio dialog and the gallery classes through their private controls and handlers via
/// reflection, then checks what they store.
/// </summary>
public class AudioAndGalleryTests
{
    /// <summary>
    /// This folder is shared by every test here and kept across runs, so a test clears whatever
    /// would skew its counts.
    /// </summary>
    private static readonly string Temp = Path.Combine(Path.GetTempPath(), "AudioAndGalleryTests");

    /// <summary>
    /// Reads a private instance field by reflection; an unknown name makes GetField return null,
    /// and the call then throws NullReferenceException.
    /// </summary>
    private static T Get<T>(object o, string name)
    {
        return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
    }

    /// <summary>
    /// Runs a private click handler with the object itself as sender and EventArgs.Empty as
    /// arguments.
    /// </summary>
    private static void Call(object o, string name)
    {
        o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { o, EventArgs.Empty });
    }

    /// <summary>
    /// Everything is set before Show, which is when a form first raises Load; four frames match the
    /// collection the first test builds.
    /// </summary>
    private static frmAudio OpenAudio(AudioCollection bgMusic, VideoMode mode)
    {
        frmAudio Form = new frmAudio();
        Form.FrameCount = 4;
        Form.AudioMode = mode;
        Form.BgMusic = bgMusic;
        Form.Show();
        return Form;
    }

    private static AudioControl Entry(frmAudio form, int no)
    {
        // Entries are named audioControl1, audioControl2 and so on inside the private pnlControl
        // panel; a number with no entry gives null.
        return (AudioControl)Get<Panel>(form, "pnlControl").Controls["audioControl" + no];
    }

    /// <summary>
    /// Start is set before end, because a start beyond the current end is put back, as
    /// StartAfterEndIsUndone shows.
    /// </summary>
    private static void SetEntry(AudioControl ctr, string file, int start, int end)
    {
        ctr.FrameAudioControl.AudioFileWPath = file;
        Get<ComboBox>(ctr, "cmbStart").SelectedItem = start;
        Get<ComboBox>(ctr, "cmbEnd").SelectedItem = end;
    }

    [Fact]
    public void TwoEntriesAreKeptSavedAndShownAgainAndCancelKeepsThem()
    {
        VideoFrameCollection Frames = new VideoFrameCollection();
        for (int i = 0; i < 4; i++)
        {
            Frames.Add(new VideoFrame { FrameIndex = i });
        }
        frmAudio Form = OpenAudio(Frames[0].BackgroundAudio, VideoMode.Custom);
        SetEntry(Entry(Form, 1), "/a/one.wav", 1, 2);
        // Add More on entry 1 adds entry 2, whose start list holds only the frames after entry 1's
        // end: an end of 2 out of four frames leaves 3 and 4.
        Entry(Form, 1).GetType().GetMethod("lnkAddMore_LinkClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Entry(Form, 1), new object[] { null, null });
        Assert.Equal(new object[] { 3, 4 }, Get<ComboBox>(Entry(Form, 2), "cmbStart").Items.Cast<object>());
        SetEntry(Entry(Form, 2), "/a/two.wav", 3, 4);
        Call(Form, "btnOk_Click");
        // Save writes what the frame holds, so the result of OK is copied back into it.
        Frames[0].BackgroundAudio = Form.BgMusic;
        Form.Close();

        Directory.CreateDirectory(Temp);
        string Xml = Path.Combine(Temp, DIVideoSource.VIDEO_XML);
        Frames.Save(Xml);
        AudioCollection Saved = VideoFrameCollection.Load(Xml)[0].BackgroundAudio;
        Assert.Equal(2, Saved.Count);
        Assert.Equal("/a/one.wav 1 2", Saved[0].AudioFileWPath + " " + Saved[0].StartFrameNo + " " + Saved[0].EndFrameNo);
        Assert.Equal("/a/two.wav 3 4", Saved[1].AudioFileWPath + " " + Saved[1].StartFrameNo + " " + Saved[1].EndFrameNo);

        Form = OpenAudio(Saved, VideoMode.Nasa);
        Assert.Equal(2, Get<ComboBox>(Entry(Form, 1), "cmbEnd").SelectedItem);
        // The file box shows the name without its folder, so /a/two.wav shows as two.wav.
        Assert.Equal("two.wav", Get<TextBox>(Entry(Form, 2), "txtFile").Text);
        Assert.Equal(3, Get<ComboBox>(Entry(Form, 2), "cmbStart").SelectedItem);
        Assert.Equal(4, Get<ComboBox>(Entry(Form, 2), "cmbEnd").SelectedItem);
        Get<ComboBox>(Entry(Form, 2), "cmbEnd").SelectedItem = 3;
        // Cancel leaves the collection passed in as it was, so the end chosen as 3 is dropped.
        Call(Form, "btnCancel_Click");
        Form.Close();
        Assert.Equal(4, Saved[1].EndFrameNo);
    }

    [Fact]
    public void StartAfterEndIsUndone()
    {
        frmAudio Form = OpenAudio(new AudioCollection(), VideoMode.Custom);
        SetEntry(Entry(Form, 1), "/a/one.wav", 1, 2);
        // A start of 3 after an end of 2 is refused: the entry and the combo box both go back to
        // 1.
        Get<ComboBox>(Entry(Form, 1), "cmbStart").SelectedItem = 3;
        Assert.Equal(1, Entry(Form, 1).FrameAudioControl.StartFrameNo);
        Assert.Equal(1, Get<ComboBox>(Entry(Form, 1), "cmbStart").SelectedItem);
        Form.Close();
    }

    [Fact]
    public void ExportCopiesVideosAndRecordsThem()
    {
        string Videos = Path.Combine(Temp, "Videos");
        string Folder = Path.Combine(Temp, "Gallery", "Trips");
        string Db = Path.Combine(Temp, "Gallery", "Gallery.xml");
        Directory.CreateDirectory(Videos);
        Directory.CreateDirectory(Folder);
        // Deleting the database first keeps the count of two records true on later runs;
        // File.Delete ignores a missing file.
        File.Delete(Db);
        GalleryDBBuild Build = new GalleryDBBuild(Db);
        foreach (string Name in new[] { "First.avi", "Second.avi" })
        {
            File.WriteAllText(Path.Combine(Videos, Name), Name);
            // Each call copies the video into the gallery folder and appends a Video record under
            // /Gallery, in call order; the content check shows which file was copied.
            Build.AddDIVideoToGallery(Path.Combine(Videos, Name), Folder);
        }
        Assert.Equal("Second.avi", File.ReadAllText(Path.Combine(Folder, "Second.avi")));
        XmlDocument Doc = new XmlDocument();
        Doc.Load(Db);
        XmlNodeList Records = Doc.SelectNodes("/Gallery/Video");
        Assert.Equal(2, Records.Count);
        Assert.Equal("First.avi", ((XmlElement)Records[0]).GetAttribute("FileName"));
        Assert.Equal(Folder, ((XmlElement)Records[1]).GetAttribute("GalleryFolder"));
    }

    [Fact]
    public void GalleryFolderListsFoldersAndCreatesANewOneOnOk()
    {
        string Gallery = Path.Combine(Temp, "Gallery2");
        if (Directory.Exists(Gallery))
        {
            // The folder is removed first, so Old is the only folder listed and New is made by
            // this run.
            Directory.Delete(Gallery, true);
        }
        Directory.CreateDirectory(Path.Combine(Gallery, "Old"));
        // Folders are listed beside the gallery database set here, and this static setting stays
        // set after the test.
        dIVideo.Utility.GalleryDatabaseFileWPath = Path.Combine(Gallery, "Gallery.xml");
        diVideo.frmGallryFolder Form = new diVideo.frmGallryFolder();
        Form.Show();
        Assert.Equal(new object[] { "Old" }, Get<ListBox>(Form, "lstFolders").Items.Cast<object>());
        Get<TextBox>(Form, "txtNewFolder").Text = "New";
        Call(Form, "btnOk_Click");
        Assert.Equal(DialogResult.OK, Form.DialogResult);
        Assert.Equal(Path.Combine(Gallery, "New"), Form.SelectedGalleryFolder);
        Assert.True(Directory.Exists(Form.SelectedGalleryFolder));
        Form.Close();
    }
}
