namespace ZalriTec.Feedback
{
    partial class UpdateForm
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

        private void InitializeComponent()
        {
            this.LbInfo = new System.Windows.Forms.Label();
            this.LbVersion = new System.Windows.Forms.Label();
            this.CbSkipVersion = new System.Windows.Forms.CheckBox();
            this.BtnDownload = new System.Windows.Forms.Button();
            this.BtnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LbInfo
            // 
            this.LbInfo.AutoSize = true;
            this.LbInfo.Location = new System.Drawing.Point(12, 12);
            this.LbInfo.Name = "LbInfo";
            this.LbInfo.Size = new System.Drawing.Size(300, 13);
            this.LbInfo.Text = "A new version of ZalriTec is available on the update server.";
            // 
            // LbVersion
            // 
            this.LbVersion.Location = new System.Drawing.Point(12, 36);
            this.LbVersion.Name = "LbVersion";
            this.LbVersion.Size = new System.Drawing.Size(360, 32);
            // 
            // CbSkipVersion
            // 
            this.CbSkipVersion.AutoSize = true;
            this.CbSkipVersion.Location = new System.Drawing.Point(15, 76);
            this.CbSkipVersion.Name = "CbSkipVersion";
            this.CbSkipVersion.Size = new System.Drawing.Size(220, 17);
            this.CbSkipVersion.TabIndex = 2;
            this.CbSkipVersion.Text = "Do not remind me of this version";
            this.CbSkipVersion.UseVisualStyleBackColor = true;
            // 
            // BtnDownload
            // 
            this.BtnDownload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnDownload.Location = new System.Drawing.Point(216, 106);
            this.BtnDownload.Name = "BtnDownload";
            this.BtnDownload.Size = new System.Drawing.Size(75, 25);
            this.BtnDownload.TabIndex = 0;
            this.BtnDownload.Text = "Download...";
            this.BtnDownload.UseVisualStyleBackColor = true;
            this.BtnDownload.Click += new System.EventHandler(this.BtnDownload_Click);
            // 
            // BtnClose
            // 
            this.BtnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnClose.Location = new System.Drawing.Point(297, 106);
            this.BtnClose.Name = "BtnClose";
            this.BtnClose.Size = new System.Drawing.Size(75, 25);
            this.BtnClose.TabIndex = 1;
            this.BtnClose.Text = "Close";
            this.BtnClose.UseVisualStyleBackColor = true;
            this.BtnClose.Click += new System.EventHandler(this.BtnClose_Click);
            // 
            // UpdateForm
            // 
            this.AcceptButton = this.BtnDownload;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BtnClose;
            this.ClientSize = new System.Drawing.Size(384, 143);
            this.Controls.Add(this.BtnClose);
            this.Controls.Add(this.BtnDownload);
            this.Controls.Add(this.CbSkipVersion);
            this.Controls.Add(this.LbVersion);
            this.Controls.Add(this.LbInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UpdateForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "New version";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.UpdateForm_FormClosed);
            this.Shown += new System.EventHandler(this.UpdateForm_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label LbInfo;
        private System.Windows.Forms.Label LbVersion;
        private System.Windows.Forms.CheckBox CbSkipVersion;
        private System.Windows.Forms.Button BtnDownload;
        private System.Windows.Forms.Button BtnClose;
    }
}
