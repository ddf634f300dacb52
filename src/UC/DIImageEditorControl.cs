/*
 * Shows the image of one video frame under a "<caption> <page no>" label, fitted to the size the
 * form gives or at its own size, and saves it into the target folder. The file is read into memory
 * when loaded, so saving over the same file works and the file is never kept open.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using GaltaRio.Lib.DI_LibBAL.Controls.ImageTrayControl;
using GaltaRio.UC.DI_UCImageTrayControl;

namespace GaltaRio.UC.DI_UCDIImageEditor
{
    public class DIImageEditorControl : UserControl
    {
        private string _PageLabelCaption = string.Empty;
        private int _PageNo;
        private bool _EnableDragDrop;
        private byte[] ImageData;
        private string LoadedFileNameWPath;

        private Label lblPage = new Label();
        private PictureBox picImage = new PictureBox();

        public DIImageEditorControl()
        {
            AutoScroll = true;
            lblPage.Location = new Point(4, 4);
            lblPage.AutoSize = true;
            picImage.Location = new Point(4, 24);
            picImage.Size = Size.Empty;
            picImage.SizeMode = PictureBoxSizeMode.StretchImage;
            picImage.DragEnter += new DragEventHandler(Image_DragEnter);
            picImage.DragDrop += new DragEventHandler(Image_DragDrop);
            DragEnter += new DragEventHandler(Image_DragEnter);
            DragDrop += new DragEventHandler(Image_DragDrop);
            Controls.Add(lblPage);
            Controls.Add(picImage);
        }

        #region Properties

        public string TempFolderPath { get; set; }

        /// <summary>
        /// Folder SaveImage writes into.
        /// </summary>
        public string TargetFolderPath { get; set; }

        public ImageTrayControl ImagesTrayControl { get; set; }

        public ImageTrayType TrayType { get; set; }

        public string PageLabelCaption
        {
            get { return _PageLabelCaption; }
            set { _PageLabelCaption = value; lblPage.Text = _PageLabelCaption + " " + _PageNo; }
        }

        public int PageNo
        {
            get { return _PageNo; }
            set { _PageNo = value; lblPage.Text = _PageLabelCaption + " " + _PageNo; }
        }

        /// <summary>
        /// True lets an image dragged from the tray be dropped here and shown.
        /// </summary>
        public bool EnableDragDrop
        {
            get { return _EnableDragDrop; }
            set
            {
                _EnableDragDrop = value;
                AllowDrop = value;
                picImage.AllowDrop = value;
            }
        }

        /// <summary>
        /// Largest size an image is shown at when LoadImage resizes.
        /// </summary>
        public Size MaxImageSize { get; set; }

        /// <summary>
        /// Size LoadImage fits the image into when it resizes.
        /// </summary>
        public Size ImageOriginalSize { get; set; }

        /// <summary>
        /// Path of the image loaded, then of the file SaveImage wrote.
        /// </summary>
        public string ImageFileNameWPath { get; set; }

        #endregion

        /// <summary>
        /// Shows an image file: fitted (keeping its proportions) into ImageOriginalSize and MaxImageSize
        /// when resize is true, at its own size otherwise.
        /// </summary>
        public void LoadImage(string path, bool resize)
        {
            byte[] Data = File.ReadAllBytes(path);
            Bitmap Shown;
            using (MemoryStream Stream = new MemoryStream(Data))
            using (Image Source = Image.FromStream(Stream))
            {
                Shown = new Bitmap(Source);
            }

            Size ShownSize = Shown.Size;
            if (resize)
            {
                Size Bounds = ImageOriginalSize.IsEmpty ? Shown.Size : ImageOriginalSize;
                if (!MaxImageSize.IsEmpty)
                {
                    Bounds = new Size(Math.Min(Bounds.Width, MaxImageSize.Width), Math.Min(Bounds.Height, MaxImageSize.Height));
                }
                double Scale = Math.Min(1.0, Math.Min((double)Bounds.Width / Shown.Width, (double)Bounds.Height / Shown.Height));
                ShownSize = new Size(Math.Max(1, (int)(Shown.Width * Scale)), Math.Max(1, (int)(Shown.Height * Scale)));
            }

            if (picImage.Image != null)
            {
                picImage.Image.Dispose();
            }
            picImage.Image = Shown;
            picImage.Size = ShownSize;
            ImageData = Data;
            LoadedFileNameWPath = path;
            ImageFileNameWPath = path;
        }

        /// <summary>
        /// Writes the image shown, as loaded, into TargetFolderPath under its own file name and sets
        /// ImageFileNameWPath to the written file. Does nothing when no image is loaded.
        /// </summary>
        public void SaveImage()
        {
            if (ImageData == null)
            {
                return;
            }
            string Folder = string.IsNullOrEmpty(TargetFolderPath) ? Path.GetDirectoryName(LoadedFileNameWPath) : TargetFolderPath;
            Directory.CreateDirectory(Folder);
            string Target = Path.Combine(Folder, Path.GetFileName(LoadedFileNameWPath));
            File.WriteAllBytes(Target, ImageData);
            ImageFileNameWPath = Target;
        }

        private void Image_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = e.Data.GetDataPresent(DataFormats.Text) ? DragDropEffects.Copy : DragDropEffects.None;
        }

        private void Image_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                LoadImage((string)e.Data.GetData(DataFormats.Text), true);
            }
            catch (Exception ex)
            {
                // Not an image file: the image shown stays.
            }
        }
    }
}
