namespace ZalriTec
{
    partial class MonitorspeedForm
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
            this.LbSpeed1 = new System.Windows.Forms.Label();
            this.NudSpeed1 = new System.Windows.Forms.NumericUpDown();
            this.LbSpeed2 = new System.Windows.Forms.Label();
            this.NudSpeed2 = new System.Windows.Forms.NumericUpDown();
            this.BtnOk = new System.Windows.Forms.Button();
            this.BtnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.NudSpeed1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NudSpeed2)).BeginInit();
            this.SuspendLayout();
            // 
            // LbSpeed1
            // 
            this.LbSpeed1.AutoSize = true;
            this.LbSpeed1.Location = new System.Drawing.Point(9, 14);
            this.LbSpeed1.Name = "LbSpeed1";
            this.LbSpeed1.TabIndex = 0;
            this.LbSpeed1.Text = "Monitor speed (%):";
            // 
            // NudSpeed1
            // 
            this.NudSpeed1.Location = new System.Drawing.Point(130, 12);
            this.NudSpeed1.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.NudSpeed1.Name = "NudSpeed1";
            this.NudSpeed1.Size = new System.Drawing.Size(56, 20);
            this.NudSpeed1.TabIndex = 1;
            this.NudSpeed1.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // LbSpeed2
            // 
            this.LbSpeed2.AutoSize = true;
            this.LbSpeed2.Location = new System.Drawing.Point(9, 40);
            this.LbSpeed2.Name = "LbSpeed2";
            this.LbSpeed2.TabIndex = 2;
            this.LbSpeed2.Text = "Arm 2 (%):";
            // 
            // NudSpeed2
            // 
            this.NudSpeed2.Location = new System.Drawing.Point(130, 38);
            this.NudSpeed2.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.NudSpeed2.Name = "NudSpeed2";
            this.NudSpeed2.Size = new System.Drawing.Size(56, 20);
            this.NudSpeed2.TabIndex = 3;
            this.NudSpeed2.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // BtnOk
            // 
            this.BtnOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnOk.Location = new System.Drawing.Point(30, 70);
            this.BtnOk.Name = "BtnOk";
            this.BtnOk.Size = new System.Drawing.Size(75, 23);
            this.BtnOk.TabIndex = 4;
            this.BtnOk.Text = "OK";
            this.BtnOk.UseVisualStyleBackColor = true;
            this.BtnOk.Click += new System.EventHandler(this.BtnOk_Click);
            // 
            // BtnCancel
            // 
            this.BtnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnCancel.Location = new System.Drawing.Point(111, 70);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(75, 23);
            this.BtnCancel.TabIndex = 5;
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.UseVisualStyleBackColor = true;
            // 
            // MonitorspeedForm
            // 
            this.AcceptButton = this.BtnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BtnCancel;
            this.ClientSize = new System.Drawing.Size(198, 105);
            this.Controls.Add(this.LbSpeed1);
            this.Controls.Add(this.NudSpeed1);
            this.Controls.Add(this.LbSpeed2);
            this.Controls.Add(this.NudSpeed2);
            this.Controls.Add(this.BtnOk);
            this.Controls.Add(this.BtnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MonitorspeedForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Monitor speed";
            ((System.ComponentModel.ISupportInitialize)(this.NudSpeed1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NudSpeed2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label LbSpeed1;
        private System.Windows.Forms.NumericUpDown NudSpeed1;
        private System.Windows.Forms.Label LbSpeed2;
        private System.Windows.Forms.NumericUpDown NudSpeed2;
        private System.Windows.Forms.Button BtnOk;
        private System.Windows.Forms.Button BtnCancel;
    }
}
