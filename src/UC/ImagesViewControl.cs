/*
 * Thumbnails of image files, each with a check box; a click on a thumbnail raises ImageClicked.
 * The images are read into memory, so the files stay free to move or delete.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using GaltaRio.Lib.DI_LibBAL.Controls.ImageTrayControl;
using GaltaRio.UC.DI_UCThumbnailViewerControl;

namespace GaltaRio.UC.DI_UCImagesViewControl
{
    /// <summary>
    /// Shows a scrolling grid of image thumbnails, one ThumbnailViewerControl per path given to
    /// LoadControl, each with a check box labelled with the name of the folder holding its image. A
    /// click on any thumbnail is passed on as ImagesViewControl's ImageClicked, which adds the
    /// image's path and folder. GetCheckedItems gathers the paths whose boxes are ticked.
    /// LoadControl first releases the previous thumbnails through the control's own Dispose, so the
    /// control can be reloaded any number of times. Each thumbnail's bitmap is a copy held in
    /// memory, and the thumbnail frees it when disposed.
    /// </summary>
    public enum ImageViewType
    {
        THUMBNAIL
    }

    /// <summary>
    /// Gives the handler the clicked thumbnail together with its image's full path and the folder
    /// that path lies in.
    /// </summary>
    public delegate void ImageClickedDelegate(ThumbnailViewerControl sender, string imageFileNameWPath, string imageFolderPath);

    public class ImagesViewControl : UserControl
    {
        public event ImageClickedDelegate ImageClicked;

        private ImageViewType _ViewType;
        private ImageTrayType _ImagesType;
        private FlowLayoutPanel pnlThumbnails = new FlowLayoutPanel();

        public ImagesViewControl()
        {
            pnlThumbnails.Dock = DockStyle.Fill;
            pnlThumbnails.AutoScroll = true;
            Controls.Add(pnlThumbnails);
        }

        public ImageViewType ViewType
        {
            get { return _ViewType; }
            set { _ViewType = value; }
        }

        public ImageTrayType ImagesType
        {
            get { return _ImagesType; }
            set { _ImagesType = value; }
        }

        /// <summary>
        /// Shows a thumbnail for each path, in the order given.
        /// </summary>
        public void LoadControl(List<string> imageFileNamesWPath)
        {
            // Clears and frees the thumbnails of the previous load first; this calls the Dispose
            // declared below, which keeps the control itself alive, so a repeated load replaces
            // the thumbnails instead of appending to them.
            Dispose();
            foreach (string FileNameWPath in imageFileNamesWPath)
            {
                ThumbnailViewerControl Thumbnail = new ThumbnailViewerControl(FileNameWPath);
                Thumbnail.ImageClicked += delegate(ThumbnailViewerControl sender)
                {
                    if (ImageClicked != null)
                    {
                        // Relayed only when a handler is attached, with the folder added: for
                        // C:\Pics\Trip\a.jpg the handler gets C:\Pics\Trip.
                        ImageClicked(sender, sender.ImageFileNameWPath, Path.GetDirectoryName(sender.ImageFileNameWPath));
                    }
                };
                pnlThumbnails.Controls.Add(Thumbnail);
            }
        }

        /// <summary>
        /// The paths of the checked thumbnails.
        /// </summary>
        public List<string> GetCheckedItems()
        {
            List<string> Items = new List<string>();
            // Casts every child to ThumbnailViewerControl, which holds because LoadControl is the
            // only code here that adds children; the result keeps the load order.
            foreach (ThumbnailViewerControl Thumbnail in pnlThumbnails.Controls)
            {
                if (Thumbnail.Checked)
                {
                    Items.Add(Thumbnail.ImageFileNameWPath);
                }
            }
            return Items;
        }

        /// <summary>
        /// Releases the thumbnails shown; the control stays on its form for the next LoadControl.
        /// </summary>
        public new void Dispose()
        {
            // Declared with new, so it runs only when called on an ImagesViewControl reference; a
            // call through Control or IDisposable reaches the base Dispose instead. Each pass
            // takes the first child out of the panel before disposing it, so the loop ends when
            // the panel is empty.
            while (pnlThumbnails.Controls.Count > 0)
            {
                Control Thumbnail = pnlThumbnails.Controls[0];
                pnlThumbnails.Controls.RemoveAt(0);
                Thumbnail.Dispose();
            }
        }
    }
}

namespace GaltaRio.UC.DI_UCThumbnailViewerControl
{
    public delegate void ThumbnailClickedDelegate(ThumbnailViewerControl sender);

    /// <summary>
    /// One thumbnail: the image, its check box and its file name.
    /// </summary>
    public class ThumbnailViewerControl : UserControl
    {
        public event ThumbnailClickedDelegate ImageClicked;

        private string _ImageFileNameWPath;
        private PictureBox picThumbnail = new PictureBox();
        private CheckBox chkSelect = new CheckBox();

        public ThumbnailViewerControl(string imageFileNameWPath)
        {
            _ImageFileNameWPath = imageFileNameWPath;
            Size = new Size(130, 140);
            Margin = new Padding(6);
            picThumbnail.Location = new Point(5, 5);
            picThumbnail.Size = new Size(120, 105);
            picThumbnail.SizeMode = PictureBoxSizeMode.Zoom;
            picThumbnail.BorderStyle = BorderStyle.FixedSingle;
            picThumbnail.Cursor = Cursors.Hand;
            // A missing or unreadable file, or a null path, leaves the picture empty instead of
            // failing the load; the check box and the click still work.
            try
            {
                // Image.FromStream needs its stream for the whole life of the image, so the pixels
                // are copied into a new Bitmap before both usings close, and the file is not kept
                // open afterwards.
                using (MemoryStream Stream = new MemoryStream(File.ReadAllBytes(imageFileNameWPath)))
                using (Image Source = Image.FromStream(Stream))
                {
                    picThumbnail.Image = new Bitmap(Source);
                }
            }
            catch (System.Exception)
            {
            }
            picThumbnail.Click += delegate(object sender, System.EventArgs e)
            {
                if (ImageClicked != null)
                {
                    ImageClicked(this);
                }
            };
            chkSelect.Location = new Point(5, 114);
            chkSelect.Size = new Size(120, 20);
            if (!string.IsNullOrEmpty(imageFileNameWPath))
            {
                // The check box shows the name of the folder holding the image, not the file's
                // name: C:\Pics\Trip\a.jpg gives Trip.
                chkSelect.Text = Path.GetFileName(Path.GetDirectoryName(imageFileNameWPath));
            }
            Controls.Add(picThumbnail);
            Controls.Add(chkSelect);
        }

        public string ImageFileNameWPath
        {
            get { return _ImageFileNameWPath; }
        }

        public bool Checked
        {
            get { return chkSelect.Checked; }
            set { chkSelect.Checked = value; }
        }

        protected override void Dispose(bool disposing)
        {
            // Frees the in-memory bitmap this control created, then clears the reference so the
            // picture box is not left holding a disposed image.
            if (disposing && picThumbnail.Image != null)
            {
                picThumbnail.Image.Dispose();
                picThumbnail.Image = null;
            }
            base.Dispose(disposing);
        }
    }
}
