namespace ZalriTec
{
    partial class SetBaseForm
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
            this.LbIdent = new System.Windows.Forms.Label();
            this.CbIdent = new System.Windows.Forms.ComboBox();
            this.LbArm = new System.Windows.Forms.Label();
            this.CbArm = new System.Windows.Forms.ComboBox();
            this.BtnOk = new System.Windows.Forms.Button();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LbIdent
            // 
            this.LbIdent.AutoSize = true;
            this.LbIdent.Location = new System.Drawing.Point(9, 15);
            this.LbIdent.Name = "LbIdent";
            this.LbIdent.TabIndex = 0;
            this.LbIdent.Text = "Base:";
            // 
            // CbIdent
            // 
            this.CbIdent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbIdent.FormattingEnabled = true;
            this.CbIdent.Location = new System.Drawing.Point(60, 12);
            this.CbIdent.Name = "CbIdent";
            this.CbIdent.Size = new System.Drawing.Size(170, 21);
            this.CbIdent.TabIndex = 1;
            // 
            // LbArm
            // 
            this.LbArm.AutoSize = true;
            this.LbArm.Location = new System.Drawing.Point(9, 42);
            this.LbArm.Name = "LbArm";
            this.LbArm.TabIndex = 2;
            this.LbArm.Text = "Arm:";
            // 
            // CbArm
            // 
            this.CbArm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbArm.FormattingEnabled = true;
            this.CbArm.Items.AddRange(new object[] {
            "Arm 1 (lower arm)",
            "Arm 2 (upper arm)"});
            this.CbArm.Location = new System.Drawing.Point(60, 39);
            this.CbArm.Name = "CbArm";
            this.CbArm.Size = new System.Drawing.Size(170, 21);
            this.CbArm.TabIndex = 3;
            // 
            // BtnOk
            // 
            this.BtnOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnOk.Location = new System.Drawing.Point(74, 74);
            this.BtnOk.Name = "BtnOk";
            this.BtnOk.Size = new System.Drawing.Size(75, 23);
            this.BtnOk.TabIndex = 4;
            this.BtnOk.Text = "Set";
            this.BtnOk.UseVisualStyleBackColor = true;
            this.BtnOk.Click += new System.EventHandler(this.BtnOk_Click);
            // 
            // BtnCancel
            // 
            this.BtnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnCancel.Location = new System.Drawing.Point(155, 74);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(75, 23);
            this.BtnCancel.TabIndex = 5;
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.UseVisualStyleBackColor = true;
            // 
            // SetBaseForm
            // 
            this.AcceptButton = this.BtnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BtnCancel;
            this.ClientSize = new System.Drawing.Size(242, 109);
            this.Controls.Add(this.LbIdent);
            this.Controls.Add(this.CbIdent);
            this.Controls.Add(this.LbArm);
            this.Controls.Add(this.CbArm);
            this.Controls.Add(this.BtnOk);
            this.Controls.Add(this.BtnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetBaseForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Set the current base";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        protected System.Windows.Forms.Label LbIdent;
        private System.Windows.Forms.ComboBox CbIdent;
        private System.Windows.Forms.Label LbArm;
        private System.Windows.Forms.ComboBox CbArm;
        private System.Windows.Forms.Button BtnOk;
        private System.Windows.Forms.Button BtnCancel;
    }
}
