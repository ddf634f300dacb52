namespace dIVideo
{
    partial class frmPreview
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPreview));
            this.axVideoEdit1 = new AxVIDEOEDITLib.AxVideoEdit();
            this.pnlMain = new GaltaRio.UC.DI_UCRTLControl.RTLPanel();
            this.pnlBottom = new GaltaRio.UC.DI_UCRTLControl.RTLPanel();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.axVideoEdit1)).BeginInit();
            this.pnlMain.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // axVideoEdit1
            // 
            this.axVideoEdit1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axVideoEdit1.Enabled = true;
            this.axVideoEdit1.Location = new System.Drawing.Point(0, 0);
            this.axVideoEdit1.Name = "axVideoEdit1";
            this.axVideoEdit1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axVideoEdit1.OcxState")));
            this.axVideoEdit1.Size = new System.Drawing.Size(676, 458);
            this.axVideoEdit1.TabIndex = 0;
            this.axVideoEdit1.Complete += new System.EventHandler(this.axVideoEdit1_Complete);
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.pnlBottom);
            this.pnlMain.Controls.Add(this.axVideoEdit1);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(676, 458);
            this.pnlMain.TabIndex = 1;
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.btnClose);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 424);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(676, 34);
            this.pnlBottom.TabIndex = 1;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(590, 7);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(73, 21);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmPreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(676, 458);
            this.Controls.Add(this.pnlMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPreview";
            this.Text = "Preview";
            this.Load += new System.EventHandler(this.frmPreview_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPreview_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.axVideoEdit1)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private AxVIDEOEDITLib.AxVideoEdit axVideoEdit1;
        private GaltaRio.UC.DI_UCRTLControl.RTLPanel pnlMain;
        private GaltaRio.UC.DI_UCRTLControl.RTLPanel pnlBottom;
        private System.Windows.Forms.Button btnClose;
    }
}
