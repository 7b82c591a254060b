namespace ZalriTec
{
    partial class QuickConnectForm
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
            this.LbConName = new System.Windows.Forms.Label();
            this.TbConName = new System.Windows.Forms.TextBox();
            this.LbIpCom = new System.Windows.Forms.Label();
            this.TbIpCom = new System.Windows.Forms.TextBox();
            this.LbPortRate = new System.Windows.Forms.Label();
            this.TbPortRate = new System.Windows.Forms.TextBox();
            this.BtnOk = new System.Windows.Forms.Button();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LbConName
            // 
            this.LbConName.AutoSize = true;
            this.LbConName.Location = new System.Drawing.Point(9, 15);
            this.LbConName.Name = "LbConName";
            this.LbConName.TabIndex = 0;
            this.LbConName.Text = "Name:";
            // 
            // TbConName
            // 
            this.TbConName.Location = new System.Drawing.Point(140, 12);
            this.TbConName.Name = "TbConName";
            this.TbConName.Size = new System.Drawing.Size(160, 20);
            this.TbConName.TabIndex = 1;
            // 
            // LbIpCom
            // 
            this.LbIpCom.AutoSize = true;
            this.LbIpCom.Location = new System.Drawing.Point(9, 41);
            this.LbIpCom.Name = "LbIpCom";
            this.LbIpCom.TabIndex = 2;
            this.LbIpCom.Text = "IP address / COM port:";
            // 
            // TbIpCom
            // 
            this.TbIpCom.Location = new System.Drawing.Point(140, 38);
            this.TbIpCom.Name = "TbIpCom";
            this.TbIpCom.Size = new System.Drawing.Size(160, 20);
            this.TbIpCom.TabIndex = 3;
            // 
            // LbPortRate
            // 
            this.LbPortRate.AutoSize = true;
            this.LbPortRate.Location = new System.Drawing.Point(9, 67);
            this.LbPortRate.Name = "LbPortRate";
            this.LbPortRate.TabIndex = 4;
            this.LbPortRate.Text = "Port / baud rate:";
            // 
            // TbPortRate
            // 
            this.TbPortRate.Location = new System.Drawing.Point(140, 64);
            this.TbPortRate.Name = "TbPortRate";
            this.TbPortRate.Size = new System.Drawing.Size(160, 20);
            this.TbPortRate.TabIndex = 5;
            // 
            // BtnOk
            // 
            this.BtnOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BtnOk.Location = new System.Drawing.Point(144, 98);
            this.BtnOk.Name = "BtnOk";
            this.BtnOk.Size = new System.Drawing.Size(75, 23);
            this.BtnOk.TabIndex = 6;
            this.BtnOk.Text = "Connect";
            this.BtnOk.UseVisualStyleBackColor = true;
            // 
            // BtnCancel
            // 
            this.BtnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnCancel.Location = new System.Drawing.Point(225, 98);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(75, 23);
            this.BtnCancel.TabIndex = 7;
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.UseVisualStyleBackColor = true;
            // 
            // QuickConnectForm
            // 
            this.AcceptButton = this.BtnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BtnCancel;
            this.ClientSize = new System.Drawing.Size(312, 133);
            this.Controls.Add(this.LbConName);
            this.Controls.Add(this.TbConName);
            this.Controls.Add(this.LbIpCom);
            this.Controls.Add(this.TbIpCom);
            this.Controls.Add(this.LbPortRate);
            this.Controls.Add(this.TbPortRate);
            this.Controls.Add(this.BtnOk);
            this.Controls.Add(this.BtnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "QuickConnectForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Connect to the robot";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label LbConName;
        private System.Windows.Forms.TextBox TbConName;
        private System.Windows.Forms.Label LbIpCom;
        private System.Windows.Forms.TextBox TbIpCom;
        private System.Windows.Forms.Label LbPortRate;
        private System.Windows.Forms.TextBox TbPortRate;
        private System.Windows.Forms.Button BtnOk;
        private System.Windows.Forms.Button BtnCancel;
    }
}
