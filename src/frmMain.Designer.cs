namespace dIVideo
{
    partial class frmMain
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.pnlMain = new GaltaRio.UC.DI_UCRTLControl.RTLPanel();
            this.imagesViewControl1 = new GaltaRio.UC.DI_UCImagesViewControl.ImagesViewControl();
            this.toolBarControl1 = new GaltaRio.UC.DI_UCToolbarControl.ToolBarControl();
            this.pnlTop = new GaltaRio.UC.DI_UCRTLControl.RTLPanel();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.pnlMain.SuspendLayout();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.imagesViewControl1);
            this.pnlMain.Controls.Add(this.toolBarControl1);
            this.pnlMain.Controls.Add(this.pnlTop);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(768, 366);
            this.pnlMain.TabIndex = 0;
            // 
            // imagesViewControl1
            // 
            this.imagesViewControl1.BackColor = System.Drawing.Color.Transparent;
            this.imagesViewControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imagesViewControl1.Location = new System.Drawing.Point(0, 118);
            this.imagesViewControl1.Name = "imagesViewControl1";
            this.imagesViewControl1.Size = new System.Drawing.Size(768, 248);
            this.imagesViewControl1.TabIndex = 1;
            this.imagesViewControl1.ViewType = GaltaRio.UC.DI_UCImagesViewControl.ImageViewType.THUMBNAIL;
            this.imagesViewControl1.ImageClicked += new GaltaRio.UC.DI_UCImagesViewControl.ImageClickedDelegate(this.imagesViewControl1_ImageClicked);
            // 
            // toolBarControl1
            // 
            this.toolBarControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.toolBarControl1.ButtonSpacing = 12;
            this.toolBarControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.toolBarControl1.Location = new System.Drawing.Point(0, 71);
            this.toolBarControl1.Name = "toolBarControl1";
            this.toolBarControl1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.toolBarControl1.Size = new System.Drawing.Size(768, 47);
            this.toolBarControl1.TabIndex = 0;
            this.toolBarControl1.Type = GaltaRio.UC.DI_UCToolbarControl.ToolBarType.VIDEO;
            this.toolBarControl1.ButtonClicked += new GaltaRio.UC.DI_UCToolbarControl.ToolBarControl.ButtonClickedDelegate(this.toolBarControl1_ButtonClicked);
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.picLogo);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(768, 71);
            this.pnlTop.TabIndex = 2;
            // 
            // picLogo
            // 
            this.picLogo.BackColor = System.Drawing.Color.Transparent;
            this.picLogo.Dock = System.Windows.Forms.DockStyle.Left;
            this.picLogo.Location = new System.Drawing.Point(0, 0);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(226, 71);
            this.picLogo.TabIndex = 0;
            this.picLogo.TabStop = false;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(768, 366);
            this.Controls.Add(this.pnlMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "di Video";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.pnlMain.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private GaltaRio.UC.DI_UCRTLControl.RTLPanel pnlMain;
        private GaltaRio.UC.DI_UCImagesViewControl.ImagesViewControl imagesViewControl1;
        private GaltaRio.UC.DI_UCToolbarControl.ToolBarControl toolBarControl1;
        private GaltaRio.UC.DI_UCRTLControl.RTLPanel pnlTop;
        private System.Windows.Forms.PictureBox picLogo;
    }
}
