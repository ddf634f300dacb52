/*
 * Asks for the gallery folder that exported videos go to: one of the gallery's folders (the
 * sub-folders of the folder holding the gallery database) or a new one named in the text box,
 * which is created on OK.
 */
using System;
using System.IO;
using System.Windows.Forms;
using GaltaRio.Lib.DI_LibBAL.Utility;
using GaltaRio.UC.DI_UCRTLControl;

namespace diVideo
{
    public partial class frmGallryFolder : RTLForm, ILanguage
    {
        #region Declaration
        private string _SelectedGalleryFolder = string.Empty;
        private string GalleryPath = Path.GetDirectoryName(dIVideo.Utility.GalleryDatabaseFileWPath);
        #endregion

        public frmGallryFolder()
        {
            InitializeComponent();
            ApplyLanguageSettings();
        }

        #region Properties

        /// <summary>
        /// The full path of the chosen or new gallery folder, set on OK.
        /// </summary>
        public string SelectedGalleryFolder
        {
            get { return _SelectedGalleryFolder; }
            set { _SelectedGalleryFolder = value; }
        }

        #endregion

        #region Private Method

        private void frmGallryFolder_Load(object sender, EventArgs e)
        {
            if (Directory.Exists(GalleryPath))
            {
                foreach (string Folder in Directory.GetDirectories(GalleryPath))
                {
                    lstFolders.Items.Add(Path.GetFileName(Folder));
                }
            }
        }

        /// <summary>
        /// A name in the text box wins over the folder chosen in the list; with neither the form stays open.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            string FolderName = txtNewFolder.Text.Trim();
            if (FolderName.Length == 0 && lstFolders.SelectedItem != null)
            {
                FolderName = lstFolders.SelectedItem.ToString();
            }
            if (FolderName.Length == 0)
            {
                return;
            }
            _SelectedGalleryFolder = Path.Combine(GalleryPath, FolderName);
            Directory.CreateDirectory(_SelectedGalleryFolder);
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        #endregion

        #region ILanguage Members

        public void ApplyLanguageSettings()
        {
            Mirrored = DILanguage.IsRTL;
            pnlMain.Mirrored = DILanguage.IsRTL;
            pnlBottom.Mirrored = DILanguage.IsRTL;
            GaltaRio.UC.Common.CommonUtility.ApplyFont(this);
            btnOk.Text = DILanguage.GetLanguageString("OK");
            btnCancel.Text = DILanguage.GetLanguageString("CANCEL");
        }

        #endregion
    }
}
