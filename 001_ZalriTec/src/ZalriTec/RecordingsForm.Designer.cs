namespace ZalriTec
{
    partial class RecordingsForm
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
            this.label1 = new System.Windows.Forms.Label();
            this.TbFile = new System.Windows.Forms.TextBox();
            this.BtnBrowse = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.EdInterval = new System.Windows.Forms.NumericUpDown();
            this.BtnOk = new System.Windows.Forms.Button();
            this.BtnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.EdInterval)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Text = "Record the inspection values to the CSV file:";
            // 
            // TbFile
            // 
            this.TbFile.Location = new System.Drawing.Point(12, 34);
            this.TbFile.Name = "TbFile";
            this.TbFile.Size = new System.Drawing.Size(300, 20);
            this.TbFile.TabIndex = 0;
            // 
            // BtnBrowse
            // 
            this.BtnBrowse.Location = new System.Drawing.Point(318, 32);
            this.BtnBrowse.Name = "BtnBrowse";
            this.BtnBrowse.Size = new System.Drawing.Size(30, 23);
            this.BtnBrowse.TabIndex = 1;
            this.BtnBrowse.Text = "...";
            this.BtnBrowse.UseVisualStyleBackColor = true;
            this.BtnBrowse.Click += new System.EventHandler(this.BtnBrowse_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 70);
            this.label2.Name = "label2";
            this.label2.Text = "Interval (ms):";
            // 
            // EdInterval
            // 
            this.EdInterval.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            this.EdInterval.Location = new System.Drawing.Point(110, 68);
            this.EdInterval.Maximum = new decimal(new int[] { 60000, 0, 0, 0 });
            this.EdInterval.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            this.EdInterval.Name = "EdInterval";
            this.EdInterval.Size = new System.Drawing.Size(80, 20);
            this.EdInterval.TabIndex = 2;
            this.EdInterval.Value = new decimal(new int[] { 500, 0, 0, 0 });
            // 
            // BtnOk
            // 
            this.BtnOk.Location = new System.Drawing.Point(178, 104);
            this.BtnOk.Name = "BtnOk";
            this.BtnOk.Size = new System.Drawing.Size(80, 25);
            this.BtnOk.TabIndex = 3;
            this.BtnOk.Text = "OK";
            this.BtnOk.UseVisualStyleBackColor = true;
            this.BtnOk.Click += new System.EventHandler(this.BtnOk_Click);
            // 
            // BtnCancel
            // 
            this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnCancel.Location = new System.Drawing.Point(268, 104);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(80, 25);
            this.BtnCancel.TabIndex = 4;
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.UseVisualStyleBackColor = true;
            // 
            // RecordingsForm
            // 
            this.AcceptButton = this.BtnOk;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BtnCancel;
            this.ClientSize = new System.Drawing.Size(360, 141);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.TbFile);
            this.Controls.Add(this.BtnBrowse);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.EdInterval);
            this.Controls.Add(this.BtnOk);
            this.Controls.Add(this.BtnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RecordingsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Record inspection values";
            this.Load += new System.EventHandler(this.RecordingsForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.EdInterval)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox TbFile;
        private System.Windows.Forms.Button BtnBrowse;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown EdInterval;
        private System.Windows.Forms.Button BtnOk;
        private System.Windows.Forms.Button BtnCancel;
    }
}
