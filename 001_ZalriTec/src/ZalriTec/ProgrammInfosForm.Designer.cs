namespace ZalriTec
{
    partial class ProgrammInfosForm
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
            this.LbName = new System.Windows.Forms.Label();
            this.LbText = new System.Windows.Forms.Label();
            this.LbVersion = new System.Windows.Forms.Label();
            this.LbDate = new System.Windows.Forms.Label();
            this.BtnOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LbName
            // 
            this.LbName.AutoSize = true;
            this.LbName.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont.FontFamily, 14F, System.Drawing.FontStyle.Bold);
            this.LbName.Location = new System.Drawing.Point(12, 12);
            this.LbName.Name = "LbName";
            this.LbName.Size = new System.Drawing.Size(90, 24);
            this.LbName.Text = "ZalriTec";
            // 
            // LbText
            // 
            this.LbText.AutoSize = true;
            this.LbText.Location = new System.Drawing.Point(14, 46);
            this.LbText.Name = "LbText";
            this.LbText.Size = new System.Drawing.Size(300, 13);
            this.LbText.Text = "Edit, check and transfer AS robot programs.";
            // 
            // LbVersion
            // 
            this.LbVersion.AutoSize = true;
            this.LbVersion.Location = new System.Drawing.Point(14, 72);
            this.LbVersion.Name = "LbVersion";
            this.LbVersion.Size = new System.Drawing.Size(300, 13);
            this.LbVersion.Text = "Version";
            // 
            // LbDate
            // 
            this.LbDate.AutoSize = true;
            this.LbDate.Location = new System.Drawing.Point(14, 92);
            this.LbDate.Name = "LbDate";
            this.LbDate.Size = new System.Drawing.Size(300, 13);
            this.LbDate.Text = "Date:";
            // 
            // BtnOk
            // 
            this.BtnOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BtnOk.Location = new System.Drawing.Point(247, 124);
            this.BtnOk.Name = "BtnOk";
            this.BtnOk.Size = new System.Drawing.Size(75, 25);
            this.BtnOk.TabIndex = 0;
            this.BtnOk.Text = "OK";
            this.BtnOk.UseVisualStyleBackColor = true;
            // 
            // ProgrammInfosForm
            // 
            this.AcceptButton = this.BtnOk;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BtnOk;
            this.ClientSize = new System.Drawing.Size(334, 161);
            this.Controls.Add(this.BtnOk);
            this.Controls.Add(this.LbDate);
            this.Controls.Add(this.LbVersion);
            this.Controls.Add(this.LbText);
            this.Controls.Add(this.LbName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProgrammInfosForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Program info";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label LbName;
        private System.Windows.Forms.Label LbText;
        private System.Windows.Forms.Label LbVersion;
        private System.Windows.Forms.Label LbDate;
        private System.Windows.Forms.Button BtnOk;
    }
}
