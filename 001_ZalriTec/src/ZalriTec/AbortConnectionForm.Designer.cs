namespace ZalriTec
{
    partial class AbortConnectionForm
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
            this.RbBreakLoops = new System.Windows.Forms.RadioButton();
            this.RbReconnect = new System.Windows.Forms.RadioButton();
            this.RbAbortConnection = new System.Windows.Forms.RadioButton();
            this.BtnOk = new System.Windows.Forms.Button();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // RbBreakLoops
            // 
            this.RbBreakLoops.AutoSize = true;
            this.RbBreakLoops.Checked = true;
            this.RbBreakLoops.Location = new System.Drawing.Point(12, 12);
            this.RbBreakLoops.Name = "RbBreakLoops";
            this.RbBreakLoops.TabIndex = 0;
            this.RbBreakLoops.TabStop = true;
            this.RbBreakLoops.Text = "Cancel the running transfer or command";
            this.RbBreakLoops.UseVisualStyleBackColor = true;
            // 
            // RbReconnect
            // 
            this.RbReconnect.AutoSize = true;
            this.RbReconnect.Location = new System.Drawing.Point(12, 35);
            this.RbReconnect.Name = "RbReconnect";
            this.RbReconnect.TabIndex = 1;
            this.RbReconnect.Text = "Cancel it, disconnect and connect again";
            this.RbReconnect.UseVisualStyleBackColor = true;
            // 
            // RbAbortConnection
            // 
            this.RbAbortConnection.AutoSize = true;
            this.RbAbortConnection.Location = new System.Drawing.Point(12, 58);
            this.RbAbortConnection.Name = "RbAbortConnection";
            this.RbAbortConnection.TabIndex = 2;
            this.RbAbortConnection.Text = "Restart the communication and connect again";
            this.RbAbortConnection.UseVisualStyleBackColor = true;
            // 
            // BtnOk
            // 
            this.BtnOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BtnOk.Location = new System.Drawing.Point(174, 92);
            this.BtnOk.Name = "BtnOk";
            this.BtnOk.Size = new System.Drawing.Size(75, 23);
            this.BtnOk.TabIndex = 3;
            this.BtnOk.Text = "OK";
            this.BtnOk.UseVisualStyleBackColor = true;
            // 
            // BtnCancel
            // 
            this.BtnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnCancel.Location = new System.Drawing.Point(255, 92);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(75, 23);
            this.BtnCancel.TabIndex = 4;
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.UseVisualStyleBackColor = true;
            // 
            // AbortConnectionForm
            // 
            this.AcceptButton = this.BtnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BtnCancel;
            this.ClientSize = new System.Drawing.Size(342, 127);
            this.Controls.Add(this.RbBreakLoops);
            this.Controls.Add(this.RbReconnect);
            this.Controls.Add(this.RbAbortConnection);
            this.Controls.Add(this.BtnOk);
            this.Controls.Add(this.BtnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AbortConnectionForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Abort connection";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.RadioButton RbBreakLoops;
        private System.Windows.Forms.RadioButton RbReconnect;
        private System.Windows.Forms.RadioButton RbAbortConnection;
        private System.Windows.Forms.Button BtnOk;
        private System.Windows.Forms.Button BtnCancel;
    }
}
