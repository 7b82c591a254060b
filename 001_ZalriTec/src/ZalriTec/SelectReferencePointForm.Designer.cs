namespace ZalriTec
{
    partial class SelectReferencePointForm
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

        #region Vom Windows Form-Designer generierter Code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectReferencePointForm));
            this.BtnCancel = new System.Windows.Forms.Button();
            this.BtnOk = new System.Windows.Forms.Button();
            this.LbText = new System.Windows.Forms.Label();
            this.TbRefPos = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.BtnRefPos = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.CBoxArm = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // BtnCancel
            // 
            resources.ApplyResources(this.BtnCancel, "BtnCancel");
            this.BtnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.UseVisualStyleBackColor = true;
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // BtnOk
            // 
            resources.ApplyResources(this.BtnOk, "BtnOk");
            this.BtnOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnOk.Name = "BtnOk";
            this.BtnOk.UseVisualStyleBackColor = true;
            this.BtnOk.Click += new System.EventHandler(this.BtnOk_Click);
            // 
            // LbText
            // 
            resources.ApplyResources(this.LbText, "LbText");
            this.LbText.Name = "LbText";
            // 
            // TbRefPos
            // 
            resources.ApplyResources(this.TbRefPos, "TbRefPos");
            this.TbRefPos.Name = "TbRefPos";
            this.TbRefPos.ReadOnly = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // BtnRefPos
            // 
            resources.ApplyResources(this.BtnRefPos, "BtnRefPos");
            this.BtnRefPos.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnRefPos.Name = "BtnRefPos";
            this.BtnRefPos.UseVisualStyleBackColor = true;
            this.BtnRefPos.Click += new System.EventHandler(this.BtnRefPos_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // CBoxArm
            // 
            resources.ApplyResources(this.CBoxArm, "CBoxArm");
            this.CBoxArm.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CBoxArm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBoxArm.FormattingEnabled = true;
            this.CBoxArm.Items.AddRange(new object[] {
            resources.GetString("CBoxArm.Items"),
            resources.GetString("CBoxArm.Items1"),
            resources.GetString("CBoxArm.Items2")});
            this.CBoxArm.Name = "CBoxArm";
            // 
            // SelectReferencePointForm
            // 
            this.AcceptButton = this.BtnOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BtnCancel;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.CBoxArm);
            this.Controls.Add(this.BtnRefPos);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.TbRefPos);
            this.Controls.Add(this.LbText);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectReferencePointForm";
            this.Load += new System.EventHandler(this.SelectReferencePoint_Load);
            this.Shown += new System.EventHandler(this.SelectReferencePoint_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button BtnCancel;
        private System.Windows.Forms.Button BtnOk;
        private System.Windows.Forms.Label LbText;
        private System.Windows.Forms.TextBox TbRefPos;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button BtnRefPos;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox CBoxArm;
    }
}
