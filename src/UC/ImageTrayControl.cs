/*
 * The tray of images a video is made from: a button to add image files and a scrolling list of
 * their thumbnails. Pressing the mouse on a thumbnail selects its file and starts a drag carrying
 * the file path as text and the tray itself (whose SelectedImageFileName is that path).
 * The images are read into memory, so the files are never kept open.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using GaltaRio.Lib.DI_LibBAL.Controls.ImageTrayControl;
using GaltaRio.UC.Common;

namespace GaltaRio.UC.DI_UCImageTrayControl
{
    public class ImageTrayControl : UserControl
    {
        private Button btnBrowse = new Button();
        private FlowLayoutPanel pnlThumbnails = new FlowLayoutPanel();

        public ImageTrayControl()
        {
            btnBrowse.Text = "Add images...";
            btnBrowse.Dock = DockStyle.Top;
            btnBrowse.Height = 28;
            btnBrowse.Click += new EventHandler(btnBrowse_Click);

            pnlThumbnails.Dock = DockStyle.Fill;
            pnlThumbnails.AutoScroll = true;
            pnlThumbnails.FlowDirection = FlowDirection.TopDown;
            pnlThumbnails.WrapContents = false;

            Controls.Add(pnlThumbnails);
            Controls.Add(btnBrowse);
        }

        public ImageTrayType TrayType { get; set; }

        public string TempFolderPath { get; set; }

        /// <summary>
        /// Size of the thumbnails added from now on.
        /// </summary>
        public Size ThumbnailImageSize { get; set; } = new Size(100, 100);

        /// <summary>
        /// Path of the image file last pressed on in the tray.
        /// </summary>
        public string SelectedImageFileName { get; set; }

        public Panel ClientLeftImagePanel { get; set; }

        public Panel ClientRightImagePanel { get; set; }

        /// <summary>
        /// Adds a thumbnail for each image file; files that are not readable images are left out.
        /// </summary>
        public void AddImageFiles(IEnumerable<string> fileNamesWPath)
        {
            foreach (string FileNameWPath in fileNamesWPath)
            {
                Image Thumbnail;
                try
                {
                    Thumbnail = CommonUtility.LoadThumbnail(FileNameWPath, ThumbnailImageSize);
                }
                catch (Exception ex)
                {
                    continue;
                }

                PictureBox picThumbnail = new PictureBox();
                picThumbnail.Size = new Size(ThumbnailImageSize.Width + 6, ThumbnailImageSize.Height + 6);
                picThumbnail.Padding = new Padding(3);
                picThumbnail.SizeMode = PictureBoxSizeMode.CenterImage;
                picThumbnail.Image = Thumbnail;
                picThumbnail.Tag = FileNameWPath;
                picThumbnail.Cursor = Cursors.Hand;
                picThumbnail.MouseDown += new MouseEventHandler(picThumbnail_MouseDown);
                pnlThumbnails.Controls.Add(picThumbnail);
            }
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlgOpen = new OpenFileDialog())
            {
                dlgOpen.Multiselect = true;
                dlgOpen.Filter = "Image files|*.jpg;*.jpeg;*.png;*.bmp;*.gif";
                if (dlgOpen.ShowDialog() == DialogResult.OK)
                {
                    AddImageFiles(dlgOpen.FileNames);
                }
            }
        }

        private void picThumbnail_MouseDown(object sender, MouseEventArgs e)
        {
            PictureBox picThumbnail = (PictureBox)sender;
            SelectedImageFileName = (string)picThumbnail.Tag;
            foreach (Control Item in pnlThumbnails.Controls)
            {
                Item.BackColor = Item == picThumbnail ? SystemColors.Highlight : Color.Transparent;
            }

            DataObject Data = new DataObject();
            Data.SetData(DataFormats.Text, SelectedImageFileName);
            Data.SetData(typeof(ImageTrayControl), this);
            picThumbnail.DoDragDrop(Data, DragDropEffects.Copy);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (Control Item in pnlThumbnails.Controls)
                {
                    Image Thumbnail = ((PictureBox)Item).Image;
                    if (Thumbnail != null)
                    {
                        Thumbnail.Dispose();
                    }
                }
            }
            base.Dispose(disposing);
        }
    }
}
