namespace ZalriTec
{
    partial class LicenseForm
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
            this.LbLicense = new System.Windows.Forms.Label();
            this.TbLicense = new System.Windows.Forms.TextBox();
            this.BtnAccept = new System.Windows.Forms.Button();
            this.BtnDecline = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LbLicense
            // 
            this.LbLicense.AutoSize = true;
            this.LbLicense.Location = new System.Drawing.Point(12, 12);
            this.LbLicense.Name = "LbLicense";
            this.LbLicense.Size = new System.Drawing.Size(300, 13);
            this.LbLicense.Text = "Please read the terms of use before you use the program.";
            // 
            // TbLicense
            // 
            this.TbLicense.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TbLicense.BackColor = System.Drawing.SystemColors.Window;
            this.TbLicense.Location = new System.Drawing.Point(12, 34);
            this.TbLicense.Multiline = true;
            this.TbLicense.Name = "TbLicense";
            this.TbLicense.ReadOnly = true;
            this.TbLicense.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TbLicense.Size = new System.Drawing.Size(460, 250);
            this.TbLicense.TabIndex = 2;
            // 
            // BtnAccept
            // 
            this.BtnAccept.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnAccept.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnAccept.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BtnAccept.Location = new System.Drawing.Point(316, 296);
            this.BtnAccept.Name = "BtnAccept";
            this.BtnAccept.Size = new System.Drawing.Size(75, 25);
            this.BtnAccept.TabIndex = 0;
            this.BtnAccept.Text = "Accept";
            this.BtnAccept.UseVisualStyleBackColor = true;
            // 
            // BtnDecline
            // 
            this.BtnDecline.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnDecline.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnDecline.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnDecline.Location = new System.Drawing.Point(397, 296);
            this.BtnDecline.Name = "BtnDecline";
            this.BtnDecline.Size = new System.Drawing.Size(75, 25);
            this.BtnDecline.TabIndex = 1;
            this.BtnDecline.Text = "Decline";
            this.BtnDecline.UseVisualStyleBackColor = true;
            // 
            // LicenseForm
            // 
            this.AcceptButton = this.BtnAccept;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BtnDecline;
            this.ClientSize = new System.Drawing.Size(484, 333);
            this.Controls.Add(this.BtnDecline);
            this.Controls.Add(this.BtnAccept);
            this.Controls.Add(this.TbLicense);
            this.Controls.Add(this.LbLicense);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LicenseForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ZalriTec - Terms of use";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label LbLicense;
        private System.Windows.Forms.TextBox TbLicense;
        private System.Windows.Forms.Button BtnAccept;
        private System.Windows.Forms.Button BtnDecline;
    }
}
