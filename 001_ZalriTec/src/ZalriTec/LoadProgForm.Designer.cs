namespace ZalriTec
{
    partial class LoadProgForm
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
            this.GbStop = new System.Windows.Forms.GroupBox();
            this.CbKill1 = new System.Windows.Forms.CheckBox();
            this.CbKill2 = new System.Windows.Forms.CheckBox();
            this.CbNumKill = new System.Windows.Forms.CheckBox();
            this.LbTasks = new System.Windows.Forms.Label();
            this.ClbTasks = new System.Windows.Forms.CheckedListBox();
            this.BtnUp = new System.Windows.Forms.Button();
            this.BtnDown = new System.Windows.Forms.Button();
            this.CbMotorOff = new System.Windows.Forms.CheckBox();
            this.BtnOk = new System.Windows.Forms.Button();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.GbStop.SuspendLayout();
            this.SuspendLayout();
            // 
            // GbStop
            // 
            this.GbStop.Controls.Add(this.CbKill1);
            this.GbStop.Controls.Add(this.CbKill2);
            this.GbStop.Controls.Add(this.CbNumKill);
            this.GbStop.Controls.Add(this.LbTasks);
            this.GbStop.Controls.Add(this.ClbTasks);
            this.GbStop.Controls.Add(this.BtnUp);
            this.GbStop.Controls.Add(this.BtnDown);
            this.GbStop.Controls.Add(this.CbMotorOff);
            this.GbStop.Location = new System.Drawing.Point(12, 12);
            this.GbStop.Name = "GbStop";
            this.GbStop.Size = new System.Drawing.Size(300, 236);
            this.GbStop.TabIndex = 0;
            this.GbStop.TabStop = false;
            this.GbStop.Text = "Stop before sending";
            // 
            // CbKill1
            // 
            this.CbKill1.AutoSize = true;
            this.CbKill1.Location = new System.Drawing.Point(12, 22);
            this.CbKill1.Name = "CbKill1";
            this.CbKill1.TabIndex = 0;
            this.CbKill1.Text = "Abort and kill foreground task 1";
            this.CbKill1.UseVisualStyleBackColor = true;
            // 
            // CbKill2
            // 
            this.CbKill2.AutoSize = true;
            this.CbKill2.Location = new System.Drawing.Point(12, 45);
            this.CbKill2.Name = "CbKill2";
            this.CbKill2.TabIndex = 1;
            this.CbKill2.Text = "Abort and kill foreground task 2";
            this.CbKill2.UseVisualStyleBackColor = true;
            // 
            // CbNumKill
            // 
            this.CbNumKill.AutoSize = true;
            this.CbNumKill.Location = new System.Drawing.Point(12, 68);
            this.CbNumKill.Name = "CbNumKill";
            this.CbNumKill.TabIndex = 2;
            this.CbNumKill.Text = "Abort and kill the NumPG";
            this.CbNumKill.UseVisualStyleBackColor = true;
            // 
            // LbTasks
            // 
            this.LbTasks.AutoSize = true;
            this.LbTasks.Location = new System.Drawing.Point(9, 96);
            this.LbTasks.Name = "LbTasks";
            this.LbTasks.TabIndex = 3;
            this.LbTasks.Text = "Abort and kill background tasks, in this order:";
            // 
            // ClbTasks
            // 
            this.ClbTasks.CheckOnClick = true;
            this.ClbTasks.FormattingEnabled = true;
            this.ClbTasks.Location = new System.Drawing.Point(12, 114);
            this.ClbTasks.Name = "ClbTasks";
            this.ClbTasks.Size = new System.Drawing.Size(196, 109);
            this.ClbTasks.TabIndex = 4;
            // 
            // BtnUp
            // 
            this.BtnUp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnUp.Location = new System.Drawing.Point(214, 114);
            this.BtnUp.Name = "BtnUp";
            this.BtnUp.Size = new System.Drawing.Size(75, 23);
            this.BtnUp.TabIndex = 5;
            this.BtnUp.Text = "Up";
            this.BtnUp.UseVisualStyleBackColor = true;
            this.BtnUp.Click += new System.EventHandler(this.BtnUp_Click);
            // 
            // BtnDown
            // 
            this.BtnDown.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnDown.Location = new System.Drawing.Point(214, 143);
            this.BtnDown.Name = "BtnDown";
            this.BtnDown.Size = new System.Drawing.Size(75, 23);
            this.BtnDown.TabIndex = 6;
            this.BtnDown.Text = "Down";
            this.BtnDown.UseVisualStyleBackColor = true;
            this.BtnDown.Click += new System.EventHandler(this.BtnDown_Click);
            // 
            // CbMotorOff
            // 
            this.CbMotorOff.AutoSize = true;
            this.CbMotorOff.Location = new System.Drawing.Point(12, 233);
            this.CbMotorOff.Name = "CbMotorOff";
            this.CbMotorOff.TabIndex = 7;
            this.CbMotorOff.Text = "Hold and switch motor power off first";
            this.CbMotorOff.UseVisualStyleBackColor = true;
            this.CbMotorOff.Visible = false;
            // 
            // BtnOk
            // 
            this.BtnOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnOk.Location = new System.Drawing.Point(156, 260);
            this.BtnOk.Name = "BtnOk";
            this.BtnOk.Size = new System.Drawing.Size(75, 23);
            this.BtnOk.TabIndex = 8;
            this.BtnOk.Text = "OK";
            this.BtnOk.UseVisualStyleBackColor = true;
            this.BtnOk.Click += new System.EventHandler(this.BtnOk_Click);
            // 
            // BtnCancel
            // 
            this.BtnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnCancel.Location = new System.Drawing.Point(237, 260);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(75, 23);
            this.BtnCancel.TabIndex = 9;
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.UseVisualStyleBackColor = true;
            // 
            // LoadProgForm
            // 
            this.AcceptButton = this.BtnOk;
            // Not scaled: the dialogs built on this one add their controls in the same units.
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.BtnCancel;
            this.ClientSize = new System.Drawing.Size(324, 295);
            this.Controls.Add(this.GbStop);
            this.Controls.Add(this.BtnOk);
            this.Controls.Add(this.BtnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoadProgForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Send programs to the robot";
            this.GbStop.ResumeLayout(false);
            this.GbStop.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        protected System.Windows.Forms.GroupBox GbStop;
        private System.Windows.Forms.CheckBox CbKill1;
        private System.Windows.Forms.CheckBox CbKill2;
        protected System.Windows.Forms.CheckBox CbNumKill;
        private System.Windows.Forms.Label LbTasks;
        private System.Windows.Forms.CheckedListBox ClbTasks;
        private System.Windows.Forms.Button BtnUp;
        private System.Windows.Forms.Button BtnDown;
        protected System.Windows.Forms.CheckBox CbMotorOff;
        protected System.Windows.Forms.Button BtnOk;
        protected System.Windows.Forms.Button BtnCancel;
    }
}
