namespace dIVideo
{
    partial class frmAudio
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            GaltaRio.Lib.DI_LibBAL.Controls.VideoFrameBAL.Audio audio1 = new GaltaRio.Lib.DI_LibBAL.Controls.VideoFrameBAL.Audio();
            this.pnlMain = new GaltaRio.UC.DI_UCRTLControl.RTLPanel();
            this.pnlControl = new GaltaRio.UC.DI_UCRTLControl.RTLPanel();
            this.audioControl1 = new GaltaRio.UC.DI_UCVideoFrameControl.AudioControl();
            this.pnlBottom = new GaltaRio.UC.DI_UCRTLControl.RTLPanel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.pnlMain.SuspendLayout();
            this.pnlControl.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.pnlControl);
            this.pnlMain.Controls.Add(this.pnlBottom);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(496, 226);
            this.pnlMain.TabIndex = 0;
            // 
            // pnlControl
            // 
            this.pnlControl.AutoScroll = true;
            this.pnlControl.Controls.Add(this.audioControl1);
            this.pnlControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlControl.Location = new System.Drawing.Point(0, 0);
            this.pnlControl.Name = "pnlControl";
            this.pnlControl.Size = new System.Drawing.Size(496, 189);
            this.pnlControl.TabIndex = 2;
            this.pnlControl.Scroll += new System.Windows.Forms.ScrollEventHandler(this.pnlControl_Scroll);
            // 
            // audioControl1
            // 
            this.audioControl1.Dock = System.Windows.Forms.DockStyle.Top;
            audio1.AudioFileWPath = "";
            audio1.AudioIndex = 0;
            audio1.EndFrameNo = 0;
            audio1.StartFrameNo = 0;
            this.audioControl1.FrameAudioControl = audio1;
            this.audioControl1.FrameCount = 0;
            this.audioControl1.LastFrameUsed = 0;
            this.audioControl1.Location = new System.Drawing.Point(0, 0);
            this.audioControl1.Name = "audioControl1";
            this.audioControl1.Size = new System.Drawing.Size(496, 189);
            this.audioControl1.TabIndex = 0;
            this.audioControl1.Tag = "audioControl1";
            this.audioControl1.UndoFromFrameIndex = false;
            this.audioControl1.UndoToFrameIndex = false;
            this.audioControl1.StartFrameSelectedIndexChangedEvent += new GaltaRio.UC.DI_UCVideoFrameControl.StartFrameSelectedIndexChangedDelegate(this.audioControl1_StartFrameSelectedIndexChangedEvent);
            this.audioControl1.AddMoreEvent += new System.EventHandler(this.audioControl1_AddMoreEvent);
            this.audioControl1.EndFrameSelectedIndexChangedEvent += new GaltaRio.UC.DI_UCVideoFrameControl.EndFrameSelectedIndexChangedDelegate(this.audioControl1_EndFrameSelectedIndexChangedEvent);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Controls.Add(this.btnOk);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 189);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(496, 37);
            this.pnlBottom.TabIndex = 1;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(411, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(73, 21);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(332, 8);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(73, 21);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // frmAudio
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(496, 226);
            this.Controls.Add(this.pnlMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAudio";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Audio";
            this.Load += new System.EventHandler(this.frmAudio_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmAudio_FormClosing);
            this.pnlMain.ResumeLayout(false);
            this.pnlControl.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private GaltaRio.UC.DI_UCRTLControl.RTLPanel pnlMain;
        private GaltaRio.UC.DI_UCVideoFrameControl.AudioControl audioControl1;
        private GaltaRio.UC.DI_UCRTLControl.RTLPanel pnlBottom;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private GaltaRio.UC.DI_UCRTLControl.RTLPanel pnlControl;
    }
}
