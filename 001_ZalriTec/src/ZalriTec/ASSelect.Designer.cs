namespace ZalriTec
{
    partial class ASSelect
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.GbParts = new System.Windows.Forms.GroupBox();
            this.ClbParts = new System.Windows.Forms.CheckedListBox();
            this.BtnAll = new System.Windows.Forms.Button();
            this.BtnNone = new System.Windows.Forms.Button();
            this.CbDeleteUnused = new System.Windows.Forms.CheckBox();
            this.GbParts.SuspendLayout();
            this.SuspendLayout();
            // 
            // GbParts
            // 
            this.GbParts.Controls.Add(this.ClbParts);
            this.GbParts.Controls.Add(this.BtnAll);
            this.GbParts.Controls.Add(this.BtnNone);
            this.GbParts.Location = new System.Drawing.Point(12, 12);
            this.GbParts.Name = "GbParts";
            this.GbParts.Size = new System.Drawing.Size(220, 262);
            this.GbParts.TabIndex = 0;
            this.GbParts.TabStop = false;
            this.GbParts.Text = "Parts of the AS file";
            // 
            // ClbParts
            // 
            this.ClbParts.CheckOnClick = true;
            this.ClbParts.FormattingEnabled = true;
            this.ClbParts.Location = new System.Drawing.Point(12, 20);
            this.ClbParts.Name = "ClbParts";
            this.ClbParts.Size = new System.Drawing.Size(196, 199);
            this.ClbParts.TabIndex = 0;
            // 
            // BtnAll
            // 
            this.BtnAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnAll.Location = new System.Drawing.Point(12, 228);
            this.BtnAll.Name = "BtnAll";
            this.BtnAll.Size = new System.Drawing.Size(75, 23);
            this.BtnAll.TabIndex = 1;
            this.BtnAll.Text = "All";
            this.BtnAll.UseVisualStyleBackColor = true;
            this.BtnAll.Click += new System.EventHandler(this.BtnAll_Click);
            // 
            // BtnNone
            // 
            this.BtnNone.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnNone.Location = new System.Drawing.Point(93, 228);
            this.BtnNone.Name = "BtnNone";
            this.BtnNone.Size = new System.Drawing.Size(75, 23);
            this.BtnNone.TabIndex = 2;
            this.BtnNone.Text = "None";
            this.BtnNone.UseVisualStyleBackColor = true;
            this.BtnNone.Click += new System.EventHandler(this.BtnNone_Click);
            // 
            // GbStop
            // 
            this.GbStop.Location = new System.Drawing.Point(238, 12);
            this.GbStop.Size = new System.Drawing.Size(300, 262);
            this.CbMotorOff.Visible = true;
            // 
            // CbDeleteUnused
            // 
            this.CbDeleteUnused.AutoSize = true;
            this.CbDeleteUnused.Location = new System.Drawing.Point(12, 282);
            this.CbDeleteUnused.Name = "CbDeleteUnused";
            this.CbDeleteUnused.TabIndex = 1;
            this.CbDeleteUnused.Text = "Afterwards list what the robot holds and the project does not use";
            this.CbDeleteUnused.UseVisualStyleBackColor = true;
            // 
            // ASSelect
            // 
            this.ClientSize = new System.Drawing.Size(550, 341);
            this.BtnOk.Location = new System.Drawing.Point(382, 306);
            this.BtnCancel.Location = new System.Drawing.Point(463, 306);
            this.Controls.Add(this.GbParts);
            this.Controls.Add(this.CbDeleteUnused);
            this.Name = "ASSelect";
            this.Text = "Send the AS file to the robot";
            this.GbParts.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox GbParts;
        private System.Windows.Forms.CheckedListBox ClbParts;
        private System.Windows.Forms.Button BtnAll;
        private System.Windows.Forms.Button BtnNone;
        private System.Windows.Forms.CheckBox CbDeleteUnused;
    }
}
