namespace ZalriTec
{
    partial class ExecProgForm
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.GbStart = new System.Windows.Forms.GroupBox();
            this.RbFore1 = new System.Windows.Forms.RadioButton();
            this.RbFore2 = new System.Windows.Forms.RadioButton();
            this.RbBack = new System.Windows.Forms.RadioButton();
            this.NudBack = new System.Windows.Forms.NumericUpDown();
            this.CbErrorReset = new System.Windows.Forms.CheckBox();
            this.CbMotorOn = new System.Windows.Forms.CheckBox();
            this.GbStart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NudBack)).BeginInit();
            this.SuspendLayout();
            // 
            // GbStart
            // 
            this.GbStart.Controls.Add(this.RbFore1);
            this.GbStart.Controls.Add(this.RbFore2);
            this.GbStart.Controls.Add(this.RbBack);
            this.GbStart.Controls.Add(this.NudBack);
            this.GbStart.Location = new System.Drawing.Point(12, 12);
            this.GbStart.Name = "GbStart";
            this.GbStart.Size = new System.Drawing.Size(220, 98);
            this.GbStart.TabIndex = 0;
            this.GbStart.TabStop = false;
            this.GbStart.Text = "Start the program in";
            // 
            // RbFore1
            // 
            this.RbFore1.AutoSize = true;
            this.RbFore1.Location = new System.Drawing.Point(12, 22);
            this.RbFore1.Name = "RbFore1";
            this.RbFore1.TabIndex = 0;
            this.RbFore1.Text = "Foreground task 1";
            this.RbFore1.UseVisualStyleBackColor = true;
            // 
            // RbFore2
            // 
            this.RbFore2.AutoSize = true;
            this.RbFore2.Location = new System.Drawing.Point(12, 45);
            this.RbFore2.Name = "RbFore2";
            this.RbFore2.TabIndex = 1;
            this.RbFore2.Text = "Foreground task 2";
            this.RbFore2.UseVisualStyleBackColor = true;
            // 
            // RbBack
            // 
            this.RbBack.AutoSize = true;
            this.RbBack.Location = new System.Drawing.Point(12, 68);
            this.RbBack.Name = "RbBack";
            this.RbBack.TabIndex = 2;
            this.RbBack.Text = "Background task";
            this.RbBack.UseVisualStyleBackColor = true;
            // 
            // NudBack
            // 
            this.NudBack.Location = new System.Drawing.Point(140, 66);
            this.NudBack.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.NudBack.Name = "NudBack";
            this.NudBack.Size = new System.Drawing.Size(50, 20);
            this.NudBack.TabIndex = 3;
            this.NudBack.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // CbErrorReset
            // 
            this.CbErrorReset.AutoSize = true;
            this.CbErrorReset.Checked = true;
            this.CbErrorReset.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CbErrorReset.Location = new System.Drawing.Point(24, 122);
            this.CbErrorReset.Name = "CbErrorReset";
            this.CbErrorReset.TabIndex = 1;
            this.CbErrorReset.Text = "Reset errors first";
            this.CbErrorReset.UseVisualStyleBackColor = true;
            // 
            // CbMotorOn
            // 
            this.CbMotorOn.AutoSize = true;
            this.CbMotorOn.Checked = true;
            this.CbMotorOn.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CbMotorOn.Location = new System.Drawing.Point(24, 145);
            this.CbMotorOn.Name = "CbMotorOn";
            this.CbMotorOn.TabIndex = 2;
            this.CbMotorOn.Text = "Switch motor power on first";
            this.CbMotorOn.UseVisualStyleBackColor = true;
            // 
            // GbStop
            // 
            this.GbStop.Location = new System.Drawing.Point(238, 12);
            // 
            // ExecProgForm
            // 
            this.ClientSize = new System.Drawing.Size(550, 295);
            this.BtnOk.Location = new System.Drawing.Point(382, 260);
            this.BtnCancel.Location = new System.Drawing.Point(463, 260);
            this.Controls.Add(this.GbStart);
            this.Controls.Add(this.CbErrorReset);
            this.Controls.Add(this.CbMotorOn);
            this.Name = "ExecProgForm";
            this.Text = "Execute program";
            this.GbStart.ResumeLayout(false);
            this.GbStart.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NudBack)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox GbStart;
        private System.Windows.Forms.RadioButton RbFore1;
        private System.Windows.Forms.RadioButton RbFore2;
        private System.Windows.Forms.RadioButton RbBack;
        private System.Windows.Forms.NumericUpDown NudBack;
        private System.Windows.Forms.CheckBox CbErrorReset;
        private System.Windows.Forms.CheckBox CbMotorOn;
    }
}
