namespace ZalriTec
{
    partial class PrepSysSendForm
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.LbData = new System.Windows.Forms.Label();
            this.TbData = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // LbData
            // 
            this.LbData.AutoSize = true;
            this.LbData.Location = new System.Drawing.Point(9, 12);
            this.LbData.Name = "LbData";
            this.LbData.TabIndex = 0;
            this.LbData.Text = "Content of the file:";
            // 
            // TbData
            // 
            this.TbData.Font = new System.Drawing.Font("Courier New", 8.25F);
            this.TbData.Location = new System.Drawing.Point(12, 30);
            this.TbData.Multiline = true;
            this.TbData.Name = "TbData";
            this.TbData.ReadOnly = true;
            this.TbData.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.TbData.Size = new System.Drawing.Size(360, 244);
            this.TbData.TabIndex = 1;
            this.TbData.WordWrap = false;
            // 
            // GbStop
            // 
            this.GbStop.Location = new System.Drawing.Point(378, 12);
            this.GbStop.Size = new System.Drawing.Size(300, 262);
            this.CbMotorOff.Visible = true;
            // 
            // PrepSysSendForm
            // 
            this.ClientSize = new System.Drawing.Size(690, 321);
            this.BtnOk.Location = new System.Drawing.Point(522, 286);
            this.BtnCancel.Location = new System.Drawing.Point(603, 286);
            this.Controls.Add(this.LbData);
            this.Controls.Add(this.TbData);
            this.Name = "PrepSysSendForm";
            this.Text = "Send an AS file to the robot";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label LbData;
        private System.Windows.Forms.TextBox TbData;
    }
}
