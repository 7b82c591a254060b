namespace ZalriTec
{
    partial class ForumForm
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

        private void InitializeComponent()
        {
            this.LbForum = new System.Windows.Forms.Label();
            this.TbAddress = new System.Windows.Forms.TextBox();
            this.BtnOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LbForum
            // 
            this.LbForum.Location = new System.Drawing.Point(12, 12);
            this.LbForum.Name = "LbForum";
            this.LbForum.Size = new System.Drawing.Size(360, 40);
            this.LbForum.Text = "Questions, answers and tips about ZalriTec and AS programs are exchanged in the user forum:";
            // 
            // TbAddress
            // 
            this.TbAddress.Location = new System.Drawing.Point(15, 58);
            this.TbAddress.Name = "TbAddress";
            this.TbAddress.ReadOnly = true;
            this.TbAddress.Size = new System.Drawing.Size(357, 20);
            this.TbAddress.TabIndex = 1;
            this.TbAddress.Text = "https://forum.example/zalritec";
            // 
            // BtnOk
            // 
            this.BtnOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BtnOk.Location = new System.Drawing.Point(297, 92);
            this.BtnOk.Name = "BtnOk";
            this.BtnOk.Size = new System.Drawing.Size(75, 25);
            this.BtnOk.TabIndex = 0;
            this.BtnOk.Text = "OK";
            this.BtnOk.UseVisualStyleBackColor = true;
            // 
            // ForumForm
            // 
            this.AcceptButton = this.BtnOk;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BtnOk;
            this.ClientSize = new System.Drawing.Size(384, 129);
            this.Controls.Add(this.BtnOk);
            this.Controls.Add(this.TbAddress);
            this.Controls.Add(this.LbForum);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ForumForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Forum";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label LbForum;
        private System.Windows.Forms.TextBox TbAddress;
        private System.Windows.Forms.Button BtnOk;
    }
}
