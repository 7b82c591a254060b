namespace ZalriTec
{
    partial class SelectProgramsForm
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
            this.LbProgs = new System.Windows.Forms.Label();
            this.ClbProgs = new System.Windows.Forms.CheckedListBox();
            this.BtnAll = new System.Windows.Forms.Button();
            this.BtnNone = new System.Windows.Forms.Button();
            this.BtnOk = new System.Windows.Forms.Button();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LbProgs
            // 
            this.LbProgs.AutoSize = true;
            this.LbProgs.Location = new System.Drawing.Point(9, 12);
            this.LbProgs.Name = "LbProgs";
            this.LbProgs.TabIndex = 0;
            this.LbProgs.Text = "Programs:";
            // 
            // ClbProgs
            // 
            this.ClbProgs.CheckOnClick = true;
            this.ClbProgs.FormattingEnabled = true;
            this.ClbProgs.HorizontalScrollbar = true;
            this.ClbProgs.Location = new System.Drawing.Point(12, 30);
            this.ClbProgs.Name = "ClbProgs";
            this.ClbProgs.Size = new System.Drawing.Size(300, 244);
            this.ClbProgs.TabIndex = 1;
            // 
            // BtnAll
            // 
            this.BtnAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnAll.Location = new System.Drawing.Point(12, 286);
            this.BtnAll.Name = "BtnAll";
            this.BtnAll.Size = new System.Drawing.Size(60, 23);
            this.BtnAll.TabIndex = 2;
            this.BtnAll.Text = "All";
            this.BtnAll.UseVisualStyleBackColor = true;
            this.BtnAll.Click += new System.EventHandler(this.BtnAll_Click);
            // 
            // BtnNone
            // 
            this.BtnNone.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnNone.Location = new System.Drawing.Point(78, 286);
            this.BtnNone.Name = "BtnNone";
            this.BtnNone.Size = new System.Drawing.Size(60, 23);
            this.BtnNone.TabIndex = 3;
            this.BtnNone.Text = "None";
            this.BtnNone.UseVisualStyleBackColor = true;
            this.BtnNone.Click += new System.EventHandler(this.BtnNone_Click);
            // 
            // BtnOk
            // 
            this.BtnOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnOk.Location = new System.Drawing.Point(156, 286);
            this.BtnOk.Name = "BtnOk";
            this.BtnOk.Size = new System.Drawing.Size(75, 23);
            this.BtnOk.TabIndex = 4;
            this.BtnOk.Text = "OK";
            this.BtnOk.UseVisualStyleBackColor = true;
            this.BtnOk.Click += new System.EventHandler(this.BtnOk_Click);
            // 
            // BtnCancel
            // 
            this.BtnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnCancel.Location = new System.Drawing.Point(237, 286);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(75, 23);
            this.BtnCancel.TabIndex = 5;
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.UseVisualStyleBackColor = true;
            // 
            // SelectProgramsForm
            // 
            this.AcceptButton = this.BtnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BtnCancel;
            this.ClientSize = new System.Drawing.Size(324, 321);
            this.Controls.Add(this.LbProgs);
            this.Controls.Add(this.ClbProgs);
            this.Controls.Add(this.BtnAll);
            this.Controls.Add(this.BtnNone);
            this.Controls.Add(this.BtnOk);
            this.Controls.Add(this.BtnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectProgramsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select programs";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        protected System.Windows.Forms.Label LbProgs;
        protected System.Windows.Forms.CheckedListBox ClbProgs;
        private System.Windows.Forms.Button BtnAll;
        private System.Windows.Forms.Button BtnNone;
        private System.Windows.Forms.Button BtnOk;
        private System.Windows.Forms.Button BtnCancel;
    }
}
