namespace dIVideo
{
    partial class frmNewVideo
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNewVideo));
            this.pnlMain = new GaltaRio.UC.DI_UCRTLControl.RTLPanel();
            this.pnlTop = new GaltaRio.UC.DI_UCRTLControl.RTLPanel();
            this.pnlVideo = new GaltaRio.UC.DI_UCRTLControl.RTLPanel();
            this.axVideoEdit1 = new AxVIDEOEDITLib.AxVideoEdit();
            this.pnlImageEditor = new GaltaRio.UC.DI_UCRTLControl.RTLPanel();
            this.diImageEditorControl1 = new GaltaRio.UC.DI_UCDIImageEditor.DIImageEditorControl();
            this.picFrame = new System.Windows.Forms.PictureBox();
            this.pnlRight = new GaltaRio.UC.DI_UCRTLControl.RTLPanel();
            this.imageTrayControl1 = new GaltaRio.UC.DI_UCImageTrayControl.ImageTrayControl();
            this.pnlLeft = new GaltaRio.UC.DI_UCRTLControl.RTLPanel();
            this.xptbsSave = new SteepValley.Windows.Forms.ThemedControls.XPTaskBoxSpecial();
            this.lnlCompressedSave = new System.Windows.Forms.LinkLabel();
            this.lnlPreview = new System.Windows.Forms.LinkLabel();
            this.lnlSaveAs = new System.Windows.Forms.LinkLabel();
            this.lnlSave = new System.Windows.Forms.LinkLabel();
            this.xpTaskBoxAudio = new SteepValley.Windows.Forms.ThemedControls.XPTaskBoxSpecial();
            this.xptbsEffects = new SteepValley.Windows.Forms.ThemedControls.XPTaskBoxSpecial();
            this.rtlPanel1 = new GaltaRio.UC.DI_UCRTLControl.RTLPanel();
            this.picNone = new System.Windows.Forms.PictureBox();
            this.picRotate90 = new System.Windows.Forms.PictureBox();
            this.picFadeToBlack = new System.Windows.Forms.PictureBox();
            this.picRotate270 = new System.Windows.Forms.PictureBox();
            this.picBlur = new System.Windows.Forms.PictureBox();
            this.picRotate180 = new System.Windows.Forms.PictureBox();
            this.picBrightness = new System.Windows.Forms.PictureBox();
            this.picPixellate = new System.Windows.Forms.PictureBox();
            this.picAging = new System.Windows.Forms.PictureBox();
            this.picMirrorHorizontal = new System.Windows.Forms.PictureBox();
            this.xptbsTransitions = new SteepValley.Windows.Forms.ThemedControls.XPTaskBoxSpecial();
            this.pnlTransitions = new GaltaRio.UC.DI_UCRTLControl.RTLPanel();
            this.picIris = new System.Windows.Forms.PictureBox();
            this.picRotate = new System.Windows.Forms.PictureBox();
            this.picInsertDownRight = new System.Windows.Forms.PictureBox();
            this.picInsertDownLeft = new System.Windows.Forms.PictureBox();
            this.picFade = new System.Windows.Forms.PictureBox();
            this.picDissolve = new System.Windows.Forms.PictureBox();
            this.picCheckBoard = new System.Windows.Forms.PictureBox();
            this.picBars = new System.Windows.Forms.PictureBox();
            this.xptbsPageSetup = new SteepValley.Windows.Forms.ThemedControls.XPTaskBoxSpecial();
            this.pnlPagesetup = new GaltaRio.UC.DI_UCRTLControl.RTLPanel();
            this.lblHeight = new System.Windows.Forms.Label();
            this.lblWidth = new System.Windows.Forms.Label();
            this.txtHeight = new System.Windows.Forms.TextBox();
            this.txtWidth = new System.Windows.Forms.TextBox();
            this.cmbPagesetup = new System.Windows.Forms.ComboBox();
            this.lblPageSetup = new System.Windows.Forms.Label();
            this.pnlBottom = new GaltaRio.UC.DI_UCRTLControl.RTLPanel();
            this.picTransition = new System.Windows.Forms.PictureBox();
            this.picTransitionTime = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.nudTransition = new System.Windows.Forms.NumericUpDown();
            this.cmbTransition = new System.Windows.Forms.ComboBox();
            this.videoFrameControl1 = new GaltaRio.UC.DI_UCVideoFrameControl.VideoFrameControl();
            this.VideoToolbar = new GaltaRio.UC.DI_UCToolbarControl.ToolBarControl();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.dlgSaveAs = new System.Windows.Forms.SaveFileDialog();
            this.imlTransitions = new System.Windows.Forms.ImageList(this.components);
            this.imlEffects = new System.Windows.Forms.ImageList(this.components);
            this.imlDefaultTransition = new System.Windows.Forms.ImageList(this.components);
            this.dlgOpen = new System.Windows.Forms.OpenFileDialog();
            this.pnlMain.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.pnlVideo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axVideoEdit1)).BeginInit();
            this.pnlImageEditor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFrame)).BeginInit();
            this.pnlRight.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.xptbsSave.SuspendLayout();
            this.xptbsEffects.SuspendLayout();
            this.rtlPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picNone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRotate90)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFadeToBlack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRotate270)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBlur)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRotate180)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBrightness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPixellate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAging)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMirrorHorizontal)).BeginInit();
            this.xptbsTransitions.SuspendLayout();
            this.pnlTransitions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIris)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRotate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picInsertDownRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picInsertDownLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDissolve)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCheckBoard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBars)).BeginInit();
            this.xptbsPageSetup.SuspendLayout();
            this.pnlPagesetup.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTransition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTransitionTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTransition)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.pnlTop);
            this.pnlMain.Controls.Add(this.pnlBottom);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(825, 746);
            this.pnlMain.TabIndex = 0;
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.pnlVideo);
            this.pnlTop.Controls.Add(this.pnlRight);
            this.pnlTop.Controls.Add(this.pnlLeft);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(825, 556);
            this.pnlTop.TabIndex = 3;
            // 
            // pnlVideo
            // 
            this.pnlVideo.Controls.Add(this.axVideoEdit1);
            this.pnlVideo.Controls.Add(this.pnlImageEditor);
            this.pnlVideo.Controls.Add(this.picFrame);
            this.pnlVideo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlVideo.Location = new System.Drawing.Point(153, 0);
            this.pnlVideo.Name = "pnlVideo";
            this.pnlVideo.Size = new System.Drawing.Size(457, 556);
            this.pnlVideo.TabIndex = 5;
            // 
            // axVideoEdit1
            // 
            this.axVideoEdit1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axVideoEdit1.Enabled = true;
            this.axVideoEdit1.Location = new System.Drawing.Point(0, 0);
            this.axVideoEdit1.Name = "axVideoEdit1";
            this.axVideoEdit1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axVideoEdit1.OcxState")));
            this.axVideoEdit1.Size = new System.Drawing.Size(457, 556);
            this.axVideoEdit1.TabIndex = 2;
            this.axVideoEdit1.Processing += new AxVIDEOEDITLib._DVideoEditEvents_ProcessingEventHandler(this.axVideoEdit1_Processing);
            this.axVideoEdit1.Complete += new System.EventHandler(this.axVideoEdit1_Complete);
            // 
            // pnlImageEditor
            // 
            this.pnlImageEditor.AutoScroll = true;
            this.pnlImageEditor.Controls.Add(this.diImageEditorControl1);
            this.pnlImageEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlImageEditor.Location = new System.Drawing.Point(0, 0);
            this.pnlImageEditor.Name = "pnlImageEditor";
            this.pnlImageEditor.Size = new System.Drawing.Size(457, 556);
            this.pnlImageEditor.TabIndex = 5;
            // 
            // diImageEditorControl1
            // 
            this.diImageEditorControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.diImageEditorControl1.EnableDragDrop = true;
            this.diImageEditorControl1.ImageFileNameWPath = "";
            this.diImageEditorControl1.ImageOriginalSize = new System.Drawing.Size(0, 0);
            this.diImageEditorControl1.ImagesTrayControl = null;
            this.diImageEditorControl1.Location = new System.Drawing.Point(0, 0);
            this.diImageEditorControl1.MaxImageSize = new System.Drawing.Size(500, 600);
            this.diImageEditorControl1.Name = "diImageEditorControl1";
            this.diImageEditorControl1.Size = new System.Drawing.Size(457, 556);
            this.diImageEditorControl1.TabIndex = 4;
            this.diImageEditorControl1.TargetFolderPath = null;
            this.diImageEditorControl1.TrayType = GaltaRio.Lib.DI_LibBAL.Controls.ImageTrayControl.ImageTrayType.Transitions;
            // 
            // picFrame
            // 
            this.picFrame.BackColor = System.Drawing.Color.Black;
            this.picFrame.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picFrame.Location = new System.Drawing.Point(0, 0);
            this.picFrame.Name = "picFrame";
            this.picFrame.Size = new System.Drawing.Size(457, 556);
            this.picFrame.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picFrame.TabIndex = 3;
            this.picFrame.TabStop = false;
            // 
            // pnlRight
            // 
            this.pnlRight.Controls.Add(this.imageTrayControl1);
            this.pnlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlRight.Location = new System.Drawing.Point(610, 0);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Size = new System.Drawing.Size(215, 556);
            this.pnlRight.TabIndex = 1;
            // 
            // imageTrayControl1
            // 
            this.imageTrayControl1.ClientLeftImagePanel = null;
            this.imageTrayControl1.ClientRightImagePanel = null;
            this.imageTrayControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imageTrayControl1.Location = new System.Drawing.Point(0, 0);
            this.imageTrayControl1.Name = "imageTrayControl1";
            this.imageTrayControl1.SelectedImageFileName = null;
            this.imageTrayControl1.Size = new System.Drawing.Size(215, 556);
            this.imageTrayControl1.TabIndex = 0;
            this.imageTrayControl1.TempFolderPath = "";
            this.imageTrayControl1.ThumbnailImageSize = new System.Drawing.Size(100, 100);
            this.imageTrayControl1.TrayType = GaltaRio.Lib.DI_LibBAL.Controls.ImageTrayControl.ImageTrayType.Images;
            // 
            // pnlLeft
            // 
            this.pnlLeft.AutoScroll = true;
            this.pnlLeft.Controls.Add(this.xptbsSave);
            this.pnlLeft.Controls.Add(this.xpTaskBoxAudio);
            this.pnlLeft.Controls.Add(this.xptbsEffects);
            this.pnlLeft.Controls.Add(this.xptbsTransitions);
            this.pnlLeft.Controls.Add(this.xptbsPageSetup);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(153, 556);
            this.pnlLeft.TabIndex = 0;
            // 
            // xptbsSave
            // 
            this.xptbsSave.AutoScroll = true;
            this.xptbsSave.BackColor = System.Drawing.Color.Transparent;
            this.xptbsSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("xptbsSave.BackgroundImage")));
            this.xptbsSave.Controls.Add(this.lnlCompressedSave);
            this.xptbsSave.Controls.Add(this.lnlPreview);
            this.xptbsSave.Controls.Add(this.lnlSaveAs);
            this.xptbsSave.Controls.Add(this.lnlSave);
            this.xptbsSave.Dock = System.Windows.Forms.DockStyle.Top;
            this.xptbsSave.HeaderText = "Save";
            this.xptbsSave.Icon = ((System.Drawing.Icon)(resources.GetObject("xptbsSave.Icon")));
            this.xptbsSave.Location = new System.Drawing.Point(0, 714);
            this.xptbsSave.Name = "xptbsSave";
            this.xptbsSave.Padding = new System.Windows.Forms.Padding(4, 44, 4, 4);
            this.xptbsSave.Size = new System.Drawing.Size(136, 130);
            this.xptbsSave.TabIndex = 12;
            this.xptbsSave.ThemeFormat.BodyColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.xptbsSave.ThemeFormat.BodyFont = new System.Drawing.Font("Tahoma", 8F);
            this.xptbsSave.ThemeFormat.BodyTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(93)))), ((int)(((byte)(198)))));
            this.xptbsSave.ThemeFormat.BorderColor = System.Drawing.Color.White;
            this.xptbsSave.ThemeFormat.ChevronDown = ((System.Drawing.Bitmap)(resources.GetObject("resource.ChevronDown")));
            this.xptbsSave.ThemeFormat.ChevronDownHighlight = ((System.Drawing.Bitmap)(resources.GetObject("resource.ChevronDownHighlight")));
            this.xptbsSave.ThemeFormat.ChevronUp = ((System.Drawing.Bitmap)(resources.GetObject("resource.ChevronUp")));
            this.xptbsSave.ThemeFormat.ChevronUpHighlight = ((System.Drawing.Bitmap)(resources.GetObject("resource.ChevronUpHighlight")));
            this.xptbsSave.ThemeFormat.HeaderFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.xptbsSave.ThemeFormat.HeaderTextColor = System.Drawing.Color.Black;
            this.xptbsSave.ThemeFormat.HeaderTextHighlightColor = System.Drawing.Color.Gray;
            this.xptbsSave.ThemeFormat.LeftHeaderColor = System.Drawing.Color.White;
            this.xptbsSave.ThemeFormat.RightHeaderColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(208)))), ((int)(((byte)(208)))));
            // 
            // lnlCompressedSave
            // 
            this.lnlCompressedSave.AutoSize = true;
            this.lnlCompressedSave.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnlCompressedSave.LinkColor = System.Drawing.Color.Black;
            this.lnlCompressedSave.Location = new System.Drawing.Point(11, 106);
            this.lnlCompressedSave.Name = "lnlCompressedSave";
            this.lnlCompressedSave.Size = new System.Drawing.Size(114, 13);
            this.lnlCompressedSave.TabIndex = 7;
            this.lnlCompressedSave.TabStop = true;
            this.lnlCompressedSave.Text = "Save As (Compressed)";
            this.lnlCompressedSave.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnlCompressedSave_LinkClicked);
            // 
            // lnlPreview
            // 
            this.lnlPreview.AutoSize = true;
            this.lnlPreview.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnlPreview.LinkColor = System.Drawing.Color.Black;
            this.lnlPreview.Location = new System.Drawing.Point(11, 51);
            this.lnlPreview.Name = "lnlPreview";
            this.lnlPreview.Size = new System.Drawing.Size(45, 13);
            this.lnlPreview.TabIndex = 6;
            this.lnlPreview.TabStop = true;
            this.lnlPreview.Text = "Preview";
            this.lnlPreview.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnlPreview_LinkClicked);
            // 
            // lnlSaveAs
            // 
            this.lnlSaveAs.AutoSize = true;
            this.lnlSaveAs.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnlSaveAs.LinkColor = System.Drawing.Color.Black;
            this.lnlSaveAs.Location = new System.Drawing.Point(11, 87);
            this.lnlSaveAs.Name = "lnlSaveAs";
            this.lnlSaveAs.Size = new System.Drawing.Size(47, 13);
            this.lnlSaveAs.TabIndex = 4;
            this.lnlSaveAs.TabStop = true;
            this.lnlSaveAs.Text = "Save As";
            this.lnlSaveAs.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnlSaveAs_LinkClicked);
            // 
            // lnlSave
            // 
            this.lnlSave.AutoSize = true;
            this.lnlSave.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnlSave.LinkColor = System.Drawing.Color.Black;
            this.lnlSave.Location = new System.Drawing.Point(11, 69);
            this.lnlSave.Name = "lnlSave";
            this.lnlSave.Size = new System.Drawing.Size(32, 13);
            this.lnlSave.TabIndex = 2;
            this.lnlSave.TabStop = true;
            this.lnlSave.Text = "Save";
            this.lnlSave.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnlSave_LinkClicked);
            // 
            // xpTaskBoxAudio
            // 
            this.xpTaskBoxAudio.AutoScroll = true;
            this.xpTaskBoxAudio.BackColor = System.Drawing.Color.Transparent;
            this.xpTaskBoxAudio.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("xpTaskBoxAudio.BackgroundImage")));
            this.xpTaskBoxAudio.Dock = System.Windows.Forms.DockStyle.Top;
            this.xpTaskBoxAudio.HeaderText = "Audio";
            this.xpTaskBoxAudio.Icon = ((System.Drawing.Icon)(resources.GetObject("xpTaskBoxAudio.Icon")));
            this.xpTaskBoxAudio.Location = new System.Drawing.Point(0, 676);
            this.xpTaskBoxAudio.Name = "xpTaskBoxAudio";
            this.xpTaskBoxAudio.Padding = new System.Windows.Forms.Padding(4, 44, 4, 4);
            this.xpTaskBoxAudio.Size = new System.Drawing.Size(136, 38);
            this.xpTaskBoxAudio.TabIndex = 13;
            this.xpTaskBoxAudio.ThemeFormat.BodyColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.xpTaskBoxAudio.ThemeFormat.BodyFont = new System.Drawing.Font("Tahoma", 8F);
            this.xpTaskBoxAudio.ThemeFormat.BodyTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(93)))), ((int)(((byte)(198)))));
            this.xpTaskBoxAudio.ThemeFormat.BorderColor = System.Drawing.Color.White;
            this.xpTaskBoxAudio.ThemeFormat.ChevronDown = ((System.Drawing.Bitmap)(resources.GetObject("resource.ChevronDown1")));
            this.xpTaskBoxAudio.ThemeFormat.ChevronDownHighlight = ((System.Drawing.Bitmap)(resources.GetObject("resource.ChevronDownHighlight1")));
            this.xpTaskBoxAudio.ThemeFormat.ChevronUp = ((System.Drawing.Bitmap)(resources.GetObject("resource.ChevronUp1")));
            this.xpTaskBoxAudio.ThemeFormat.ChevronUpHighlight = ((System.Drawing.Bitmap)(resources.GetObject("resource.ChevronUpHighlight1")));
            this.xpTaskBoxAudio.ThemeFormat.HeaderFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.xpTaskBoxAudio.ThemeFormat.HeaderTextColor = System.Drawing.Color.Black;
            this.xpTaskBoxAudio.ThemeFormat.HeaderTextHighlightColor = System.Drawing.Color.Gray;
            this.xpTaskBoxAudio.ThemeFormat.LeftHeaderColor = System.Drawing.Color.White;
            this.xpTaskBoxAudio.ThemeFormat.RightHeaderColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(208)))), ((int)(((byte)(208)))));
            this.xpTaskBoxAudio.Click += new System.EventHandler(this.xpTaskBoxAudio_Click);
            // 
            // xptbsEffects
            // 
            this.xptbsEffects.AllowDrop = true;
            this.xptbsEffects.BackColor = System.Drawing.Color.Transparent;
            this.xptbsEffects.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("xptbsEffects.BackgroundImage")));
            this.xptbsEffects.Controls.Add(this.rtlPanel1);
            this.xptbsEffects.Dock = System.Windows.Forms.DockStyle.Top;
            this.xptbsEffects.HeaderText = "Effects";
            this.xptbsEffects.Icon = ((System.Drawing.Icon)(resources.GetObject("xptbsEffects.Icon")));
            this.xptbsEffects.Location = new System.Drawing.Point(0, 386);
            this.xptbsEffects.Name = "xptbsEffects";
            this.xptbsEffects.Padding = new System.Windows.Forms.Padding(4, 44, 4, 4);
            this.xptbsEffects.Size = new System.Drawing.Size(136, 290);
            this.xptbsEffects.TabIndex = 10;
            this.xptbsEffects.ThemeFormat.BodyColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.xptbsEffects.ThemeFormat.BodyFont = new System.Drawing.Font("Tahoma", 8F);
            this.xptbsEffects.ThemeFormat.BodyTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(93)))), ((int)(((byte)(198)))));
            this.xptbsEffects.ThemeFormat.BorderColor = System.Drawing.Color.White;
            this.xptbsEffects.ThemeFormat.ChevronDown = ((System.Drawing.Bitmap)(resources.GetObject("resource.ChevronDown2")));
            this.xptbsEffects.ThemeFormat.ChevronDownHighlight = ((System.Drawing.Bitmap)(resources.GetObject("resource.ChevronDownHighlight2")));
            this.xptbsEffects.ThemeFormat.ChevronUp = ((System.Drawing.Bitmap)(resources.GetObject("resource.ChevronUp2")));
            this.xptbsEffects.ThemeFormat.ChevronUpHighlight = ((System.Drawing.Bitmap)(resources.GetObject("resource.ChevronUpHighlight2")));
            this.xptbsEffects.ThemeFormat.HeaderFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.xptbsEffects.ThemeFormat.HeaderTextColor = System.Drawing.Color.Black;
            this.xptbsEffects.ThemeFormat.HeaderTextHighlightColor = System.Drawing.Color.Gray;
            this.xptbsEffects.ThemeFormat.LeftHeaderColor = System.Drawing.Color.White;
            this.xptbsEffects.ThemeFormat.RightHeaderColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(208)))), ((int)(((byte)(208)))));
            // 
            // rtlPanel1
            // 
            this.rtlPanel1.AllowDrop = true;
            this.rtlPanel1.AutoScroll = true;
            this.rtlPanel1.Controls.Add(this.picNone);
            this.rtlPanel1.Controls.Add(this.picRotate90);
            this.rtlPanel1.Controls.Add(this.picFadeToBlack);
            this.rtlPanel1.Controls.Add(this.picRotate270);
            this.rtlPanel1.Controls.Add(this.picBlur);
            this.rtlPanel1.Controls.Add(this.picRotate180);
            this.rtlPanel1.Controls.Add(this.picBrightness);
            this.rtlPanel1.Controls.Add(this.picPixellate);
            this.rtlPanel1.Controls.Add(this.picAging);
            this.rtlPanel1.Controls.Add(this.picMirrorHorizontal);
            this.rtlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtlPanel1.Location = new System.Drawing.Point(4, 44);
            this.rtlPanel1.Name = "rtlPanel1";
            this.rtlPanel1.Size = new System.Drawing.Size(128, 242);
            this.rtlPanel1.TabIndex = 4;
            // 
            // picNone
            // 
            this.picNone.BackColor = System.Drawing.Color.Silver;
            this.picNone.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picNone.Location = new System.Drawing.Point(78, 192);
            this.picNone.Name = "picNone";
            this.picNone.Size = new System.Drawing.Size(60, 40);
            this.picNone.TabIndex = 18;
            this.picNone.TabStop = false;
            this.picNone.Tag = "";
            this.toolTip1.SetToolTip(this.picNone, "None");
            this.picNone.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picEffects_MouseDown);
            // 
            // picRotate90
            // 
            this.picRotate90.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picRotate90.Image = ((System.Drawing.Image)(resources.GetObject("picRotate90.Image")));
            this.picRotate90.Location = new System.Drawing.Point(8, 192);
            this.picRotate90.Name = "picRotate90";
            this.picRotate90.Size = new System.Drawing.Size(60, 40);
            this.picRotate90.TabIndex = 17;
            this.picRotate90.TabStop = false;
            this.picRotate90.Tag = "";
            this.toolTip1.SetToolTip(this.picRotate90, "Rotate 90");
            this.picRotate90.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picEffects_MouseDown);
            // 
            // picFadeToBlack
            // 
            this.picFadeToBlack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picFadeToBlack.Image = ((System.Drawing.Image)(resources.GetObject("picFadeToBlack.Image")));
            this.picFadeToBlack.Location = new System.Drawing.Point(8, 54);
            this.picFadeToBlack.Name = "picFadeToBlack";
            this.picFadeToBlack.Size = new System.Drawing.Size(60, 40);
            this.picFadeToBlack.TabIndex = 11;
            this.picFadeToBlack.TabStop = false;
            this.picFadeToBlack.Tag = "";
            this.toolTip1.SetToolTip(this.picFadeToBlack, "Fade To Black");
            this.picFadeToBlack.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picEffects_MouseDown);
            // 
            // picRotate270
            // 
            this.picRotate270.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picRotate270.Image = ((System.Drawing.Image)(resources.GetObject("picRotate270.Image")));
            this.picRotate270.Location = new System.Drawing.Point(78, 146);
            this.picRotate270.Name = "picRotate270";
            this.picRotate270.Size = new System.Drawing.Size(60, 40);
            this.picRotate270.TabIndex = 16;
            this.picRotate270.TabStop = false;
            this.picRotate270.Tag = "";
            this.toolTip1.SetToolTip(this.picRotate270, "Rotate 270");
            this.picRotate270.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picEffects_MouseDown);
            // 
            // picBlur
            // 
            this.picBlur.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picBlur.Image = ((System.Drawing.Image)(resources.GetObject("picBlur.Image")));
            this.picBlur.Location = new System.Drawing.Point(8, 8);
            this.picBlur.Name = "picBlur";
            this.picBlur.Size = new System.Drawing.Size(60, 40);
            this.picBlur.TabIndex = 8;
            this.picBlur.TabStop = false;
            this.picBlur.Tag = "";
            this.toolTip1.SetToolTip(this.picBlur, "Blur");
            this.picBlur.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picEffects_MouseDown);
            // 
            // picRotate180
            // 
            this.picRotate180.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picRotate180.Image = ((System.Drawing.Image)(resources.GetObject("picRotate180.Image")));
            this.picRotate180.Location = new System.Drawing.Point(8, 146);
            this.picRotate180.Name = "picRotate180";
            this.picRotate180.Size = new System.Drawing.Size(60, 40);
            this.picRotate180.TabIndex = 15;
            this.picRotate180.TabStop = false;
            this.picRotate180.Tag = "";
            this.toolTip1.SetToolTip(this.picRotate180, "Rotate 180");
            this.picRotate180.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picEffects_MouseDown);
            // 
            // picBrightness
            // 
            this.picBrightness.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picBrightness.Image = ((System.Drawing.Image)(resources.GetObject("picBrightness.Image")));
            this.picBrightness.Location = new System.Drawing.Point(78, 8);
            this.picBrightness.Name = "picBrightness";
            this.picBrightness.Size = new System.Drawing.Size(60, 40);
            this.picBrightness.TabIndex = 9;
            this.picBrightness.TabStop = false;
            this.picBrightness.Tag = "";
            this.toolTip1.SetToolTip(this.picBrightness, "Brightness");
            this.picBrightness.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picEffects_MouseDown);
            // 
            // picPixellate
            // 
            this.picPixellate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picPixellate.Image = ((System.Drawing.Image)(resources.GetObject("picPixellate.Image")));
            this.picPixellate.Location = new System.Drawing.Point(78, 100);
            this.picPixellate.Name = "picPixellate";
            this.picPixellate.Size = new System.Drawing.Size(60, 40);
            this.picPixellate.TabIndex = 14;
            this.picPixellate.TabStop = false;
            this.picPixellate.Tag = "";
            this.toolTip1.SetToolTip(this.picPixellate, "Pixellate");
            this.picPixellate.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picEffects_MouseDown);
            // 
            // picAging
            // 
            this.picAging.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picAging.Image = ((System.Drawing.Image)(resources.GetObject("picAging.Image")));
            this.picAging.Location = new System.Drawing.Point(78, 54);
            this.picAging.Name = "picAging";
            this.picAging.Size = new System.Drawing.Size(60, 40);
            this.picAging.TabIndex = 12;
            this.picAging.TabStop = false;
            this.picAging.Tag = "";
            this.toolTip1.SetToolTip(this.picAging, "Film Aging");
            this.picAging.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picEffects_MouseDown);
            // 
            // picMirrorHorizontal
            // 
            this.picMirrorHorizontal.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picMirrorHorizontal.Image = ((System.Drawing.Image)(resources.GetObject("picMirrorHorizontal.Image")));
            this.picMirrorHorizontal.Location = new System.Drawing.Point(8, 100);
            this.picMirrorHorizontal.Name = "picMirrorHorizontal";
            this.picMirrorHorizontal.Size = new System.Drawing.Size(60, 40);
            this.picMirrorHorizontal.TabIndex = 13;
            this.picMirrorHorizontal.TabStop = false;
            this.picMirrorHorizontal.Tag = "";
            this.toolTip1.SetToolTip(this.picMirrorHorizontal, "Mirror Horizontal");
            this.picMirrorHorizontal.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picEffects_MouseDown);
            // 
            // xptbsTransitions
            // 
            this.xptbsTransitions.AllowDrop = true;
            this.xptbsTransitions.BackColor = System.Drawing.Color.Transparent;
            this.xptbsTransitions.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("xptbsTransitions.BackgroundImage")));
            this.xptbsTransitions.Controls.Add(this.pnlTransitions);
            this.xptbsTransitions.Dock = System.Windows.Forms.DockStyle.Top;
            this.xptbsTransitions.HeaderText = "Transitions";
            this.xptbsTransitions.Icon = ((System.Drawing.Icon)(resources.GetObject("xptbsTransitions.Icon")));
            this.xptbsTransitions.Location = new System.Drawing.Point(0, 141);
            this.xptbsTransitions.Name = "xptbsTransitions";
            this.xptbsTransitions.Padding = new System.Windows.Forms.Padding(4, 44, 4, 4);
            this.xptbsTransitions.Size = new System.Drawing.Size(136, 245);
            this.xptbsTransitions.TabIndex = 2;
            this.xptbsTransitions.ThemeFormat.BodyColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.xptbsTransitions.ThemeFormat.BodyFont = new System.Drawing.Font("Tahoma", 8F);
            this.xptbsTransitions.ThemeFormat.BodyTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(93)))), ((int)(((byte)(198)))));
            this.xptbsTransitions.ThemeFormat.BorderColor = System.Drawing.Color.White;
            this.xptbsTransitions.ThemeFormat.ChevronDown = ((System.Drawing.Bitmap)(resources.GetObject("resource.ChevronDown3")));
            this.xptbsTransitions.ThemeFormat.ChevronDownHighlight = ((System.Drawing.Bitmap)(resources.GetObject("resource.ChevronDownHighlight3")));
            this.xptbsTransitions.ThemeFormat.ChevronUp = ((System.Drawing.Bitmap)(resources.GetObject("resource.ChevronUp3")));
            this.xptbsTransitions.ThemeFormat.ChevronUpHighlight = ((System.Drawing.Bitmap)(resources.GetObject("resource.ChevronUpHighlight3")));
            this.xptbsTransitions.ThemeFormat.HeaderFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.xptbsTransitions.ThemeFormat.HeaderTextColor = System.Drawing.Color.Black;
            this.xptbsTransitions.ThemeFormat.HeaderTextHighlightColor = System.Drawing.Color.Gray;
            this.xptbsTransitions.ThemeFormat.LeftHeaderColor = System.Drawing.Color.White;
            this.xptbsTransitions.ThemeFormat.RightHeaderColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(208)))), ((int)(((byte)(208)))));
            // 
            // pnlTransitions
            // 
            this.pnlTransitions.AllowDrop = true;
            this.pnlTransitions.AutoScroll = true;
            this.pnlTransitions.Controls.Add(this.picIris);
            this.pnlTransitions.Controls.Add(this.picRotate);
            this.pnlTransitions.Controls.Add(this.picInsertDownRight);
            this.pnlTransitions.Controls.Add(this.picInsertDownLeft);
            this.pnlTransitions.Controls.Add(this.picFade);
            this.pnlTransitions.Controls.Add(this.picDissolve);
            this.pnlTransitions.Controls.Add(this.picCheckBoard);
            this.pnlTransitions.Controls.Add(this.picBars);
            this.pnlTransitions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTransitions.Location = new System.Drawing.Point(4, 44);
            this.pnlTransitions.Name = "pnlTransitions";
            this.pnlTransitions.Size = new System.Drawing.Size(128, 197);
            this.pnlTransitions.TabIndex = 4;
            // 
            // picIris
            // 
            this.picIris.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picIris.Image = ((System.Drawing.Image)(resources.GetObject("picIris.Image")));
            this.picIris.Location = new System.Drawing.Point(78, 148);
            this.picIris.Name = "picIris";
            this.picIris.Size = new System.Drawing.Size(60, 40);
            this.picIris.TabIndex = 7;
            this.picIris.TabStop = false;
            this.picIris.Tag = "";
            this.toolTip1.SetToolTip(this.picIris, "Iris");
            this.picIris.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picTransitions_MouseDown);
            // 
            // picRotate
            // 
            this.picRotate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picRotate.Image = ((System.Drawing.Image)(resources.GetObject("picRotate.Image")));
            this.picRotate.Location = new System.Drawing.Point(8, 148);
            this.picRotate.Name = "picRotate";
            this.picRotate.Size = new System.Drawing.Size(60, 40);
            this.picRotate.TabIndex = 6;
            this.picRotate.TabStop = false;
            this.picRotate.Tag = "";
            this.toolTip1.SetToolTip(this.picRotate, "Rotate");
            this.picRotate.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picTransitions_MouseDown);
            // 
            // picInsertDownRight
            // 
            this.picInsertDownRight.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picInsertDownRight.Image = ((System.Drawing.Image)(resources.GetObject("picInsertDownRight.Image")));
            this.picInsertDownRight.Location = new System.Drawing.Point(78, 102);
            this.picInsertDownRight.Name = "picInsertDownRight";
            this.picInsertDownRight.Size = new System.Drawing.Size(60, 40);
            this.picInsertDownRight.TabIndex = 5;
            this.picInsertDownRight.TabStop = false;
            this.picInsertDownRight.Tag = "";
            this.toolTip1.SetToolTip(this.picInsertDownRight, "Spin");
            this.picInsertDownRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picTransitions_MouseDown);
            // 
            // picInsertDownLeft
            // 
            this.picInsertDownLeft.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picInsertDownLeft.Image = ((System.Drawing.Image)(resources.GetObject("picInsertDownLeft.Image")));
            this.picInsertDownLeft.Location = new System.Drawing.Point(8, 102);
            this.picInsertDownLeft.Name = "picInsertDownLeft";
            this.picInsertDownLeft.Size = new System.Drawing.Size(60, 40);
            this.picInsertDownLeft.TabIndex = 4;
            this.picInsertDownLeft.TabStop = false;
            this.picInsertDownLeft.Tag = "";
            this.toolTip1.SetToolTip(this.picInsertDownLeft, "Pixellate");
            this.picInsertDownLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picTransitions_MouseDown);
            // 
            // picFade
            // 
            this.picFade.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picFade.Image = ((System.Drawing.Image)(resources.GetObject("picFade.Image")));
            this.picFade.Location = new System.Drawing.Point(78, 56);
            this.picFade.Name = "picFade";
            this.picFade.Size = new System.Drawing.Size(60, 40);
            this.picFade.TabIndex = 3;
            this.picFade.TabStop = false;
            this.picFade.Tag = "";
            this.toolTip1.SetToolTip(this.picFade, "Fade");
            this.picFade.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picTransitions_MouseDown);
            // 
            // picDissolve
            // 
            this.picDissolve.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picDissolve.Image = ((System.Drawing.Image)(resources.GetObject("picDissolve.Image")));
            this.picDissolve.Location = new System.Drawing.Point(8, 56);
            this.picDissolve.Name = "picDissolve";
            this.picDissolve.Size = new System.Drawing.Size(60, 40);
            this.picDissolve.TabIndex = 2;
            this.picDissolve.TabStop = false;
            this.picDissolve.Tag = "";
            this.toolTip1.SetToolTip(this.picDissolve, "Dissolve");
            this.picDissolve.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picTransitions_MouseDown);
            // 
            // picCheckBoard
            // 
            this.picCheckBoard.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picCheckBoard.Image = ((System.Drawing.Image)(resources.GetObject("picCheckBoard.Image")));
            this.picCheckBoard.Location = new System.Drawing.Point(78, 10);
            this.picCheckBoard.Name = "picCheckBoard";
            this.picCheckBoard.Size = new System.Drawing.Size(60, 40);
            this.picCheckBoard.TabIndex = 1;
            this.picCheckBoard.TabStop = false;
            this.picCheckBoard.Tag = "";
            this.toolTip1.SetToolTip(this.picCheckBoard, "CheckBoard");
            this.picCheckBoard.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picTransitions_MouseDown);
            // 
            // picBars
            // 
            this.picBars.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picBars.Image = ((System.Drawing.Image)(resources.GetObject("picBars.Image")));
            this.picBars.Location = new System.Drawing.Point(8, 10);
            this.picBars.Name = "picBars";
            this.picBars.Size = new System.Drawing.Size(60, 40);
            this.picBars.TabIndex = 0;
            this.picBars.TabStop = false;
            this.picBars.Tag = "";
            this.toolTip1.SetToolTip(this.picBars, "Zig Zag");
            this.picBars.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picTransitions_MouseDown);
            // 
            // xptbsPageSetup
            // 
            this.xptbsPageSetup.AllowDrop = true;
            this.xptbsPageSetup.BackColor = System.Drawing.Color.Transparent;
            this.xptbsPageSetup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("xptbsPageSetup.BackgroundImage")));
            this.xptbsPageSetup.Controls.Add(this.pnlPagesetup);
            this.xptbsPageSetup.Dock = System.Windows.Forms.DockStyle.Top;
            this.xptbsPageSetup.HeaderText = "Screen Setup";
            this.xptbsPageSetup.Icon = ((System.Drawing.Icon)(resources.GetObject("xptbsPageSetup.Icon")));
            this.xptbsPageSetup.Location = new System.Drawing.Point(0, 0);
            this.xptbsPageSetup.Name = "xptbsPageSetup";
            this.xptbsPageSetup.Padding = new System.Windows.Forms.Padding(4, 44, 4, 4);
            this.xptbsPageSetup.Size = new System.Drawing.Size(136, 141);
            this.xptbsPageSetup.TabIndex = 11;
            this.xptbsPageSetup.ThemeFormat.BodyColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.xptbsPageSetup.ThemeFormat.BodyFont = new System.Drawing.Font("Tahoma", 8F);
            this.xptbsPageSetup.ThemeFormat.BodyTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(93)))), ((int)(((byte)(198)))));
            this.xptbsPageSetup.ThemeFormat.BorderColor = System.Drawing.Color.White;
            this.xptbsPageSetup.ThemeFormat.ChevronDown = ((System.Drawing.Bitmap)(resources.GetObject("resource.ChevronDown4")));
            this.xptbsPageSetup.ThemeFormat.ChevronDownHighlight = ((System.Drawing.Bitmap)(resources.GetObject("resource.ChevronDownHighlight4")));
            this.xptbsPageSetup.ThemeFormat.ChevronUp = ((System.Drawing.Bitmap)(resources.GetObject("resource.ChevronUp4")));
            this.xptbsPageSetup.ThemeFormat.ChevronUpHighlight = ((System.Drawing.Bitmap)(resources.GetObject("resource.ChevronUpHighlight4")));
            this.xptbsPageSetup.ThemeFormat.HeaderFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.xptbsPageSetup.ThemeFormat.HeaderTextColor = System.Drawing.Color.Black;
            this.xptbsPageSetup.ThemeFormat.HeaderTextHighlightColor = System.Drawing.Color.Gray;
            this.xptbsPageSetup.ThemeFormat.LeftHeaderColor = System.Drawing.Color.White;
            this.xptbsPageSetup.ThemeFormat.RightHeaderColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(208)))), ((int)(((byte)(208)))));
            // 
            // pnlPagesetup
            // 
            this.pnlPagesetup.AutoScroll = true;
            this.pnlPagesetup.Controls.Add(this.lblHeight);
            this.pnlPagesetup.Controls.Add(this.lblWidth);
            this.pnlPagesetup.Controls.Add(this.txtHeight);
            this.pnlPagesetup.Controls.Add(this.txtWidth);
            this.pnlPagesetup.Controls.Add(this.cmbPagesetup);
            this.pnlPagesetup.Controls.Add(this.lblPageSetup);
            this.pnlPagesetup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPagesetup.Location = new System.Drawing.Point(4, 44);
            this.pnlPagesetup.Name = "pnlPagesetup";
            this.pnlPagesetup.Size = new System.Drawing.Size(128, 93);
            this.pnlPagesetup.TabIndex = 0;
            // 
            // lblHeight
            // 
            this.lblHeight.AutoSize = true;
            this.lblHeight.Location = new System.Drawing.Point(76, 54);
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.Size = new System.Drawing.Size(38, 13);
            this.lblHeight.TabIndex = 5;
            this.lblHeight.Text = "Height";
            // 
            // lblWidth
            // 
            this.lblWidth.AutoSize = true;
            this.lblWidth.Location = new System.Drawing.Point(7, 54);
            this.lblWidth.Name = "lblWidth";
            this.lblWidth.Size = new System.Drawing.Size(35, 13);
            this.lblWidth.TabIndex = 4;
            this.lblWidth.Text = "Width";
            // 
            // txtHeight
            // 
            this.txtHeight.Location = new System.Drawing.Point(79, 70);
            this.txtHeight.Name = "txtHeight";
            this.txtHeight.Size = new System.Drawing.Size(59, 20);
            this.txtHeight.TabIndex = 3;
            this.txtHeight.TextChanged += new System.EventHandler(this.txtHeight_TextChanged);
            this.txtHeight.Leave += new System.EventHandler(this.txtWidth_Leave);
            // 
            // txtWidth
            // 
            this.txtWidth.Location = new System.Drawing.Point(9, 70);
            this.txtWidth.Name = "txtWidth";
            this.txtWidth.Size = new System.Drawing.Size(59, 20);
            this.txtWidth.TabIndex = 2;
            this.txtWidth.TextChanged += new System.EventHandler(this.txtHeight_TextChanged);
            this.txtWidth.Leave += new System.EventHandler(this.txtWidth_Leave);
            // 
            // cmbPagesetup
            // 
            this.cmbPagesetup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPagesetup.FormattingEnabled = true;
            this.cmbPagesetup.Location = new System.Drawing.Point(9, 26);
            this.cmbPagesetup.Name = "cmbPagesetup";
            this.cmbPagesetup.Size = new System.Drawing.Size(129, 21);
            this.cmbPagesetup.TabIndex = 1;
            this.cmbPagesetup.SelectedValueChanged += new System.EventHandler(this.cmbPagesetup_SelectedValueChanged);
            // 
            // lblPageSetup
            // 
            this.lblPageSetup.AutoSize = true;
            this.lblPageSetup.Location = new System.Drawing.Point(7, 7);
            this.lblPageSetup.Name = "lblPageSetup";
            this.lblPageSetup.Size = new System.Drawing.Size(27, 13);
            this.lblPageSetup.TabIndex = 0;
            this.lblPageSetup.Text = "Size";
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.picTransition);
            this.pnlBottom.Controls.Add(this.picTransitionTime);
            this.pnlBottom.Controls.Add(this.pictureBox1);
            this.pnlBottom.Controls.Add(this.nudTransition);
            this.pnlBottom.Controls.Add(this.cmbTransition);
            this.pnlBottom.Controls.Add(this.videoFrameControl1);
            this.pnlBottom.Controls.Add(this.VideoToolbar);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 556);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(825, 190);
            this.pnlBottom.TabIndex = 2;
            // 
            // picTransition
            // 
            this.picTransition.BackColor = System.Drawing.Color.Transparent;
            this.picTransition.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picTransition.BackgroundImage")));
            this.picTransition.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picTransition.Location = new System.Drawing.Point(277, 0);
            this.picTransition.Name = "picTransition";
            this.picTransition.Size = new System.Drawing.Size(60, 30);
            this.picTransition.TabIndex = 9;
            this.picTransition.TabStop = false;
            this.picTransition.Paint += new System.Windows.Forms.PaintEventHandler(this.picTransition_Paint);
            // 
            // picTransitionTime
            // 
            this.picTransitionTime.BackColor = System.Drawing.Color.Transparent;
            this.picTransitionTime.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picTransitionTime.BackgroundImage")));
            this.picTransitionTime.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picTransitionTime.Location = new System.Drawing.Point(138, 0);
            this.picTransitionTime.Name = "picTransitionTime";
            this.picTransitionTime.Size = new System.Drawing.Size(90, 30);
            this.picTransitionTime.TabIndex = 8;
            this.picTransitionTime.TabStop = false;
            this.picTransitionTime.Paint += new System.Windows.Forms.PaintEventHandler(this.picTransitionTime_Paint);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(131, 2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(1, 24);
            this.pictureBox1.TabIndex = 7;
            this.pictureBox1.TabStop = false;
            // 
            // nudTransition
            // 
            this.nudTransition.Location = new System.Drawing.Point(233, 4);
            this.nudTransition.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.nudTransition.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudTransition.Name = "nudTransition";
            this.nudTransition.Size = new System.Drawing.Size(38, 20);
            this.nudTransition.TabIndex = 6;
            this.nudTransition.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.nudTransition.ValueChanged += new System.EventHandler(this.nudTransition_ValueChanged);
            // 
            // cmbTransition
            // 
            this.cmbTransition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTransition.FormattingEnabled = true;
            this.cmbTransition.Location = new System.Drawing.Point(346, 4);
            this.cmbTransition.Name = "cmbTransition";
            this.cmbTransition.Size = new System.Drawing.Size(133, 21);
            this.cmbTransition.TabIndex = 3;
            this.cmbTransition.SelectedIndexChanged += new System.EventHandler(this.cmbTransition_SelectedIndexChanged);
            // 
            // videoFrameControl1
            // 
            this.videoFrameControl1.AllowDrop = true;
            this.videoFrameControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.videoFrameControl1.EffectId = -1;
            this.videoFrameControl1.Location = new System.Drawing.Point(0, 30);
            this.videoFrameControl1.Name = "videoFrameControl1";
            this.videoFrameControl1.SelectedTransition = "";
            this.videoFrameControl1.Size = new System.Drawing.Size(825, 160);
            this.videoFrameControl1.TabIndex = 0;
            this.videoFrameControl1.TempFolderPath = "";
            this.videoFrameControl1.VideoFrames = null;
            this.videoFrameControl1.VideoFrameSize = new System.Drawing.Size(500, 600);
            this.videoFrameControl1.DisplayFrameEvent += new GaltaRio.UC.DI_UCVideoFrameControl.DisplayFrameDelegate(this.videoFrameControl1_DisplayFrameEvent);
            // 
            // VideoToolbar
            // 
            this.VideoToolbar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.VideoToolbar.ButtonSpacing = 4;
            this.VideoToolbar.Dock = System.Windows.Forms.DockStyle.Top;
            this.VideoToolbar.Location = new System.Drawing.Point(0, 0);
            this.VideoToolbar.Name = "VideoToolbar";
            this.VideoToolbar.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.VideoToolbar.Size = new System.Drawing.Size(825, 30);
            this.VideoToolbar.TabIndex = 1;
            this.VideoToolbar.Type = GaltaRio.UC.DI_UCToolbarControl.ToolBarType.Video;
            this.VideoToolbar.ButtonClicked += new GaltaRio.UC.DI_UCToolbarControl.ToolBarControl.ButtonClickedDelegate(this.VideoToolbar_ButtonClicked);
            // 
            // imlTransitions
            // 
            this.imlTransitions.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlTransitions.ImageStream")));
            this.imlTransitions.TransparentColor = System.Drawing.Color.Transparent;
            this.imlTransitions.Images.SetKeyName(0, "zig zag.JPG");
            this.imlTransitions.Images.SetKeyName(1, "Checkboard.PNG");
            this.imlTransitions.Images.SetKeyName(2, "Dissolve.PNG");
            this.imlTransitions.Images.SetKeyName(3, "Fade.PNG");
            this.imlTransitions.Images.SetKeyName(4, "pixellate.JPG");
            this.imlTransitions.Images.SetKeyName(5, "spin.JPG");
            this.imlTransitions.Images.SetKeyName(6, "Iris.PNG");
            this.imlTransitions.Images.SetKeyName(7, "Rotate.PNG");
            this.imlTransitions.Images.SetKeyName(8, "Transition.PNG");
            // 
            // imlEffects
            // 
            this.imlEffects.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlEffects.ImageStream")));
            this.imlEffects.TransparentColor = System.Drawing.Color.Transparent;
            this.imlEffects.Images.SetKeyName(0, "Blur.PNG");
            this.imlEffects.Images.SetKeyName(1, "Brightness.PNG");
            this.imlEffects.Images.SetKeyName(2, "FadeToBlack.PNG");
            this.imlEffects.Images.SetKeyName(3, "Film, Old.PNG");
            this.imlEffects.Images.SetKeyName(4, "Mirror, Horizontal.PNG");
            this.imlEffects.Images.SetKeyName(5, "Pixellate.PNG");
            this.imlEffects.Images.SetKeyName(6, "Rotate 180.PNG");
            this.imlEffects.Images.SetKeyName(7, "Rotate 270.PNG");
            this.imlEffects.Images.SetKeyName(8, "Rotate 90.PNG");
            // 
            // imlDefaultTransition
            // 
            this.imlDefaultTransition.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlDefaultTransition.ImageStream")));
            this.imlDefaultTransition.TransparentColor = System.Drawing.Color.Transparent;
            this.imlDefaultTransition.Images.SetKeyName(0, "Transition.PNG");
            // 
            // dlgOpen
            // 
            this.dlgOpen.FileName = "openFileDialog1";
            // 
            // frmNewVideo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(825, 746);
            this.Controls.Add(this.pnlMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "frmNewVideo";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "diVideo";
            this.Load += new System.EventHandler(this.frmNewVideo_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmNewVideo_FormClosing);
            this.pnlMain.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.pnlVideo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.axVideoEdit1)).EndInit();
            this.pnlImageEditor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picFrame)).EndInit();
            this.pnlRight.ResumeLayout(false);
            this.pnlLeft.ResumeLayout(false);
            this.xptbsSave.ResumeLayout(false);
            this.xptbsSave.PerformLayout();
            this.xptbsEffects.ResumeLayout(false);
            this.rtlPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picNone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRotate90)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFadeToBlack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRotate270)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBlur)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRotate180)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBrightness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPixellate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAging)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMirrorHorizontal)).EndInit();
            this.xptbsTransitions.ResumeLayout(false);
            this.pnlTransitions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picIris)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRotate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picInsertDownRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picInsertDownLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDissolve)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCheckBoard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBars)).EndInit();
            this.xptbsPageSetup.ResumeLayout(false);
            this.pnlPagesetup.ResumeLayout(false);
            this.pnlPagesetup.PerformLayout();
            this.pnlBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picTransition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTransitionTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTransition)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private GaltaRio.UC.DI_UCRTLControl.RTLPanel pnlMain;
        private GaltaRio.UC.DI_UCRTLControl.RTLPanel pnlTop;
        private GaltaRio.UC.DI_UCRTLControl.RTLPanel pnlRight;
        private GaltaRio.UC.DI_UCRTLControl.RTLPanel pnlLeft;
        private GaltaRio.UC.DI_UCRTLControl.RTLPanel pnlBottom;
        private GaltaRio.UC.DI_UCImageTrayControl.ImageTrayControl imageTrayControl1;
        private GaltaRio.UC.DI_UCVideoFrameControl.VideoFrameControl videoFrameControl1;
        internal SteepValley.Windows.Forms.ThemedControls.XPTaskBoxSpecial xptbsTransitions;
        private System.Windows.Forms.PictureBox picFade;
        private System.Windows.Forms.PictureBox picDissolve;
        private System.Windows.Forms.PictureBox picCheckBoard;
        private System.Windows.Forms.PictureBox picBars;
        private GaltaRio.UC.DI_UCRTLControl.RTLPanel pnlTransitions;
        private System.Windows.Forms.PictureBox picIris;
        private System.Windows.Forms.PictureBox picRotate;
        private System.Windows.Forms.PictureBox picInsertDownRight;
        private System.Windows.Forms.PictureBox picInsertDownLeft;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.SaveFileDialog dlgSaveAs;
        private System.Windows.Forms.ImageList imlTransitions;
        private AxVIDEOEDITLib.AxVideoEdit axVideoEdit1;
        private System.Windows.Forms.PictureBox picFrame;
        private GaltaRio.UC.DI_UCToolbarControl.ToolBarControl VideoToolbar;
        internal SteepValley.Windows.Forms.ThemedControls.XPTaskBoxSpecial xptbsEffects;
        private GaltaRio.UC.DI_UCRTLControl.RTLPanel rtlPanel1;
        private System.Windows.Forms.PictureBox picFadeToBlack;
        private System.Windows.Forms.PictureBox picRotate270;
        private System.Windows.Forms.PictureBox picBlur;
        private System.Windows.Forms.PictureBox picRotate180;
        private System.Windows.Forms.PictureBox picBrightness;
        private System.Windows.Forms.PictureBox picPixellate;
        private System.Windows.Forms.PictureBox picAging;
        private System.Windows.Forms.PictureBox picMirrorHorizontal;
        private System.Windows.Forms.ImageList imlEffects;
        private System.Windows.Forms.PictureBox picNone;
        private System.Windows.Forms.PictureBox picRotate90;
        internal SteepValley.Windows.Forms.ThemedControls.XPTaskBoxSpecial xptbsPageSetup;
        private GaltaRio.UC.DI_UCRTLControl.RTLPanel pnlPagesetup;
        private System.Windows.Forms.ComboBox cmbPagesetup;
        private System.Windows.Forms.Label lblPageSetup;
        private System.Windows.Forms.Label lblHeight;
        private System.Windows.Forms.Label lblWidth;
        private System.Windows.Forms.TextBox txtHeight;
        private System.Windows.Forms.TextBox txtWidth;
        internal SteepValley.Windows.Forms.ThemedControls.XPTaskBoxSpecial xptbsSave;
        internal System.Windows.Forms.LinkLabel lnlSaveAs;
        internal System.Windows.Forms.LinkLabel lnlSave;
        internal System.Windows.Forms.LinkLabel lnlPreview;
        private GaltaRio.UC.DI_UCDIImageEditor.DIImageEditorControl diImageEditorControl1;
        private GaltaRio.UC.DI_UCRTLControl.RTLPanel pnlVideo;
        private GaltaRio.UC.DI_UCRTLControl.RTLPanel pnlImageEditor;
        private System.Windows.Forms.ImageList imlDefaultTransition;
        private System.Windows.Forms.ComboBox cmbTransition;
        private System.Windows.Forms.NumericUpDown nudTransition;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox picTransitionTime;
        private System.Windows.Forms.PictureBox picTransition;
        internal System.Windows.Forms.LinkLabel lnlCompressedSave;
        internal SteepValley.Windows.Forms.ThemedControls.XPTaskBoxSpecial xpTaskBoxAudio;
        private System.Windows.Forms.OpenFileDialog dlgOpen;
    }
}
