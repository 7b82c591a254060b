namespace ZalriTec
{
    partial class KillForegroundForm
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
            this.LbTasks = new System.Windows.Forms.Label();
            this.ClbTasks = new System.Windows.Forms.CheckedListBox();
            this.GbMode = new System.Windows.Forms.GroupBox();
            this.RbAbort = new System.Windows.Forms.RadioButton();
            this.RbKill = new System.Windows.Forms.RadioButton();
            this.BtnOk = new System.Windows.Forms.Button();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.GbMode.SuspendLayout();
            this.SuspendLayout();
            // 
            // LbTasks
            // 
            this.LbTasks.AutoSize = true;
            this.LbTasks.Location = new System.Drawing.Point(9, 12);
            this.LbTasks.Name = "LbTasks";
            this.LbTasks.TabIndex = 0;
            this.LbTasks.Text = "Stop these tasks:";
            // 
            // ClbTasks
            // 
            this.ClbTasks.CheckOnClick = true;
            this.ClbTasks.FormattingEnabled = true;
            this.ClbTasks.Location = new System.Drawing.Point(12, 30);
            this.ClbTasks.Name = "ClbTasks";
            this.ClbTasks.Size = new System.Drawing.Size(200, 124);
            this.ClbTasks.TabIndex = 1;
            // 
            // GbMode
            // 
            this.GbMode.Controls.Add(this.RbAbort);
            this.GbMode.Controls.Add(this.RbKill);
            this.GbMode.Location = new System.Drawing.Point(12, 160);
            this.GbMode.Name = "GbMode";
            this.GbMode.Size = new System.Drawing.Size(200, 70);
            this.GbMode.TabIndex = 2;
            this.GbMode.TabStop = false;
            this.GbMode.Text = "Stop by";
            // 
            // RbAbort
            // 
            this.RbAbort.AutoSize = true;
            this.RbAbort.Checked = true;
            this.RbAbort.Location = new System.Drawing.Point(12, 20);
            this.RbAbort.Name = "RbAbort";
            this.RbAbort.TabIndex = 0;
            this.RbAbort.TabStop = true;
            this.RbAbort.Text = "Abort";
            this.RbAbort.UseVisualStyleBackColor = true;
            // 
            // RbKill
            // 
            this.RbKill.AutoSize = true;
            this.RbKill.Location = new System.Drawing.Point(12, 43);
            this.RbKill.Name = "RbKill";
            this.RbKill.TabIndex = 1;
            this.RbKill.Text = "Abort and kill";
            this.RbKill.UseVisualStyleBackColor = true;
            // 
            // BtnOk
            // 
            this.BtnOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnOk.Location = new System.Drawing.Point(56, 240);
            this.BtnOk.Name = "BtnOk";
            this.BtnOk.Size = new System.Drawing.Size(75, 23);
            this.BtnOk.TabIndex = 3;
            this.BtnOk.Text = "OK";
            this.BtnOk.UseVisualStyleBackColor = true;
            this.BtnOk.Click += new System.EventHandler(this.BtnOk_Click);
            // 
            // BtnCancel
            // 
            this.BtnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnCancel.Location = new System.Drawing.Point(137, 240);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(75, 23);
            this.BtnCancel.TabIndex = 4;
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.UseVisualStyleBackColor = true;
            // 
            // KillForegroundForm
            // 
            this.AcceptButton = this.BtnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BtnCancel;
            this.ClientSize = new System.Drawing.Size(224, 275);
            this.Controls.Add(this.LbTasks);
            this.Controls.Add(this.ClbTasks);
            this.Controls.Add(this.GbMode);
            this.Controls.Add(this.BtnOk);
            this.Controls.Add(this.BtnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "KillForegroundForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Stop foreground tasks";
            this.GbMode.ResumeLayout(false);
            this.GbMode.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label LbTasks;
        private System.Windows.Forms.CheckedListBox ClbTasks;
        private System.Windows.Forms.GroupBox GbMode;
        private System.Windows.Forms.RadioButton RbAbort;
        private System.Windows.Forms.RadioButton RbKill;
        private System.Windows.Forms.Button BtnOk;
        private System.Windows.Forms.Button BtnCancel;
    }
}
