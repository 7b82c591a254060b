namespace ZalriTec.Feedback
{
    partial class CheckForUpdatesForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CheckForUpdatesForm));
            this.label1 = new System.Windows.Forms.Label();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.LbResult = new System.Windows.Forms.Label();
            this.BtnReleaseNotes = new System.Windows.Forms.Button();
            this.SaveFileDlg = new System.Windows.Forms.SaveFileDialog();
            this.LbUpdateServer = new System.Windows.Forms.LinkLabel();
            this.PgbDownload = new System.Windows.Forms.ProgressBar();
            this.BtnLoadSetup = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // BtnCancel
            // 
            resources.ApplyResources(this.BtnCancel, "BtnCancel");
            this.BtnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.UseVisualStyleBackColor = true;
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // LbResult
            // 
            resources.ApplyResources(this.LbResult, "LbResult");
            this.LbResult.Name = "LbResult";
            // 
            // BtnReleaseNotes
            // 
            resources.ApplyResources(this.BtnReleaseNotes, "BtnReleaseNotes");
            this.BtnReleaseNotes.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnReleaseNotes.Name = "BtnReleaseNotes";
            this.BtnReleaseNotes.UseVisualStyleBackColor = true;
            this.BtnReleaseNotes.Click += new System.EventHandler(this.BtnReleaseNotes_Click);
            // 
            // SaveFileDlg
            // 
            resources.ApplyResources(this.SaveFileDlg, "SaveFileDlg");
            // 
            // LbUpdateServer
            // 
            resources.ApplyResources(this.LbUpdateServer, "LbUpdateServer");
            this.LbUpdateServer.Name = "LbUpdateServer";
            this.LbUpdateServer.TabStop = true;
            this.LbUpdateServer.Click += new System.EventHandler(this.LbUpdateServer_Click);
            // 
            // PgbDownload
            // 
            resources.ApplyResources(this.PgbDownload, "PgbDownload");
            this.PgbDownload.Name = "PgbDownload";
            // 
            // BtnLoadSetup
            // 
            resources.ApplyResources(this.BtnLoadSetup, "BtnLoadSetup");
            this.BtnLoadSetup.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnLoadSetup.Name = "BtnLoadSetup";
            this.BtnLoadSetup.UseVisualStyleBackColor = true;
            this.BtnLoadSetup.Click += new System.EventHandler(this.BtnLoadSetup_Click);
            // 
            // CheckForUpdatesForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.BtnLoadSetup);
            this.Controls.Add(this.PgbDownload);
            this.Controls.Add(this.LbUpdateServer);
            this.Controls.Add(this.BtnReleaseNotes);
            this.Controls.Add(this.LbResult);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "CheckForUpdatesForm";
            this.Shown += new System.EventHandler(this.CheckForUpdatesForm_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button BtnCancel;
        private System.Windows.Forms.Label LbResult;
        private System.Windows.Forms.Button BtnReleaseNotes;
        private System.Windows.Forms.SaveFileDialog SaveFileDlg;
        private System.Windows.Forms.LinkLabel LbUpdateServer;
        private System.Windows.Forms.ProgressBar PgbDownload;
        private System.Windows.Forms.Button BtnLoadSetup;
    }
}
