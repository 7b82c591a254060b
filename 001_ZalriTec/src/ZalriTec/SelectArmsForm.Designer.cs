namespace ZalriTec
{
    partial class SelectArmsForm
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
            this.CbLowerArm = new System.Windows.Forms.CheckBox();
            this.CbUpperArm = new System.Windows.Forms.CheckBox();
            this.BtnOk = new System.Windows.Forms.Button();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // CbLowerArm
            // 
            this.CbLowerArm.AutoSize = true;
            this.CbLowerArm.Checked = true;
            this.CbLowerArm.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CbLowerArm.Location = new System.Drawing.Point(12, 12);
            this.CbLowerArm.Name = "CbLowerArm";
            this.CbLowerArm.TabIndex = 0;
            this.CbLowerArm.Text = "Lower arm (arm 1)";
            this.CbLowerArm.UseVisualStyleBackColor = true;
            // 
            // CbUpperArm
            // 
            this.CbUpperArm.AutoSize = true;
            this.CbUpperArm.Checked = true;
            this.CbUpperArm.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CbUpperArm.Location = new System.Drawing.Point(12, 35);
            this.CbUpperArm.Name = "CbUpperArm";
            this.CbUpperArm.TabIndex = 1;
            this.CbUpperArm.Text = "Upper arm (arm 2)";
            this.CbUpperArm.UseVisualStyleBackColor = true;
            // 
            // BtnOk
            // 
            this.BtnOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BtnOk.Location = new System.Drawing.Point(30, 68);
            this.BtnOk.Name = "BtnOk";
            this.BtnOk.Size = new System.Drawing.Size(75, 23);
            this.BtnOk.TabIndex = 2;
            this.BtnOk.Text = "OK";
            this.BtnOk.UseVisualStyleBackColor = true;
            // 
            // BtnCancel
            // 
            this.BtnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnCancel.Location = new System.Drawing.Point(111, 68);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(75, 23);
            this.BtnCancel.TabIndex = 3;
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.UseVisualStyleBackColor = true;
            // 
            // SelectArmsForm
            // 
            this.AcceptButton = this.BtnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BtnCancel;
            this.ClientSize = new System.Drawing.Size(198, 103);
            this.Controls.Add(this.CbLowerArm);
            this.Controls.Add(this.CbUpperArm);
            this.Controls.Add(this.BtnOk);
            this.Controls.Add(this.BtnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectArmsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Arms";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.CheckBox CbLowerArm;
        private System.Windows.Forms.CheckBox CbUpperArm;
        private System.Windows.Forms.Button BtnOk;
        private System.Windows.Forms.Button BtnCancel;
    }
}
