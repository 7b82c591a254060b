namespace ZalriTec
{
    partial class DisconnectForm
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
            this.CbSysData = new System.Windows.Forms.CheckBox();
            this.CbVarData = new System.Windows.Forms.CheckBox();
            this.CbCleanSigNameList = new System.Windows.Forms.CheckBox();
            this.CbPrjDocu = new System.Windows.Forms.CheckBox();
            this.CbMessagesOff = new System.Windows.Forms.CheckBox();
            this.BtnOk = new System.Windows.Forms.Button();
            this.BtnIgnore = new System.Windows.Forms.Button();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // CbSysData
            // 
            this.CbSysData.AutoSize = true;
            this.CbSysData.Location = new System.Drawing.Point(12, 12);
            this.CbSysData.Name = "CbSysData";
            this.CbSysData.TabIndex = 0;
            this.CbSysData.Text = "Load the system data from the robot into the project";
            this.CbSysData.UseVisualStyleBackColor = true;
            // 
            // CbVarData
            // 
            this.CbVarData.AutoSize = true;
            this.CbVarData.Location = new System.Drawing.Point(12, 35);
            this.CbVarData.Name = "CbVarData";
            this.CbVarData.TabIndex = 1;
            this.CbVarData.Text = "Update the project's points and variables from the robot";
            this.CbVarData.UseVisualStyleBackColor = true;
            // 
            // CbCleanSigNameList
            // 
            this.CbCleanSigNameList.AutoSize = true;
            this.CbCleanSigNameList.Location = new System.Drawing.Point(12, 58);
            this.CbCleanSigNameList.Name = "CbCleanSigNameList";
            this.CbCleanSigNameList.TabIndex = 2;
            this.CbCleanSigNameList.Text = "Clean the robot's list of signal names";
            this.CbCleanSigNameList.UseVisualStyleBackColor = true;
            // 
            // CbPrjDocu
            // 
            this.CbPrjDocu.AutoSize = true;
            this.CbPrjDocu.Location = new System.Drawing.Point(12, 81);
            this.CbPrjDocu.Name = "CbPrjDocu";
            this.CbPrjDocu.TabIndex = 3;
            this.CbPrjDocu.Text = "Send the project documentation to the robot";
            this.CbPrjDocu.UseVisualStyleBackColor = true;
            // 
            // CbMessagesOff
            // 
            this.CbMessagesOff.AutoSize = true;
            this.CbMessagesOff.Location = new System.Drawing.Point(12, 104);
            this.CbMessagesOff.Name = "CbMessagesOff";
            this.CbMessagesOff.TabIndex = 4;
            this.CbMessagesOff.Text = "Switch the robot's messages off (MESSAGES OFF)";
            this.CbMessagesOff.UseVisualStyleBackColor = true;
            // 
            // BtnOk
            // 
            this.BtnOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BtnOk.Location = new System.Drawing.Point(120, 140);
            this.BtnOk.Name = "BtnOk";
            this.BtnOk.Size = new System.Drawing.Size(75, 23);
            this.BtnOk.TabIndex = 5;
            this.BtnOk.Text = "Disconnect";
            this.BtnOk.UseVisualStyleBackColor = true;
            // 
            // BtnIgnore
            // 
            this.BtnIgnore.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnIgnore.DialogResult = System.Windows.Forms.DialogResult.Ignore;
            this.BtnIgnore.Location = new System.Drawing.Point(201, 140);
            this.BtnIgnore.Name = "BtnIgnore";
            this.BtnIgnore.Size = new System.Drawing.Size(75, 23);
            this.BtnIgnore.TabIndex = 6;
            this.BtnIgnore.Text = "Skip steps";
            this.BtnIgnore.UseVisualStyleBackColor = true;
            // 
            // BtnCancel
            // 
            this.BtnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnCancel.Location = new System.Drawing.Point(282, 140);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(75, 23);
            this.BtnCancel.TabIndex = 7;
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.UseVisualStyleBackColor = true;
            // 
            // DisconnectForm
            // 
            this.AcceptButton = this.BtnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BtnCancel;
            this.ClientSize = new System.Drawing.Size(369, 175);
            this.Controls.Add(this.CbSysData);
            this.Controls.Add(this.CbVarData);
            this.Controls.Add(this.CbCleanSigNameList);
            this.Controls.Add(this.CbPrjDocu);
            this.Controls.Add(this.CbMessagesOff);
            this.Controls.Add(this.BtnOk);
            this.Controls.Add(this.BtnIgnore);
            this.Controls.Add(this.BtnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DisconnectForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Disconnect";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.CheckBox CbSysData;
        private System.Windows.Forms.CheckBox CbVarData;
        private System.Windows.Forms.CheckBox CbCleanSigNameList;
        private System.Windows.Forms.CheckBox CbPrjDocu;
        private System.Windows.Forms.CheckBox CbMessagesOff;
        private System.Windows.Forms.Button BtnOk;
        private System.Windows.Forms.Button BtnIgnore;
        private System.Windows.Forms.Button BtnCancel;
    }
}
