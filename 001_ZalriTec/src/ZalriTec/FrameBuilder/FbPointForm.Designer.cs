namespace ZalriTec.FrameBuilder
{
    partial class FbPointForm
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
            this.LbHint = new System.Windows.Forms.Label();
            this.RbPick = new System.Windows.Forms.RadioButton();
            this.CBoxPoints = new System.Windows.Forms.ComboBox();
            this.RbTeach = new System.Windows.Forms.RadioButton();
            this.TbName = new System.Windows.Forms.TextBox();
            this.BtnTeach = new System.Windows.Forms.Button();
            this.CbUseOrg = new System.Windows.Forms.CheckBox();
            this.LbValues = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // LbHint
            // 
            this.LbHint.Location = new System.Drawing.Point(12, 12);
            this.LbHint.Name = "LbHint";
            this.LbHint.Size = new System.Drawing.Size(400, 48);
            // 
            // RbPick
            // 
            this.RbPick.AutoSize = true;
            this.RbPick.Location = new System.Drawing.Point(15, 70);
            this.RbPick.Name = "RbPick";
            this.RbPick.TabIndex = 0;
            this.RbPick.Text = "Point of the project:";
            this.RbPick.UseVisualStyleBackColor = true;
            // 
            // CBoxPoints
            // 
            this.CBoxPoints.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBoxPoints.Location = new System.Drawing.Point(200, 68);
            this.CBoxPoints.Name = "CBoxPoints";
            this.CBoxPoints.Size = new System.Drawing.Size(150, 21);
            this.CBoxPoints.TabIndex = 1;
            this.CBoxPoints.SelectedIndexChanged += new System.EventHandler(this.CBoxPoints_SelectedIndexChanged);
            // 
            // RbTeach
            // 
            this.RbTeach.AutoSize = true;
            this.RbTeach.Location = new System.Drawing.Point(15, 102);
            this.RbTeach.Name = "RbTeach";
            this.RbTeach.TabIndex = 2;
            this.RbTeach.Text = "Robot position as point:";
            this.RbTeach.UseVisualStyleBackColor = true;
            // 
            // TbName
            // 
            this.TbName.Location = new System.Drawing.Point(200, 100);
            this.TbName.Name = "TbName";
            this.TbName.Size = new System.Drawing.Size(150, 20);
            this.TbName.TabIndex = 3;
            // 
            // BtnTeach
            // 
            this.BtnTeach.Location = new System.Drawing.Point(356, 98);
            this.BtnTeach.Name = "BtnTeach";
            this.BtnTeach.Size = new System.Drawing.Size(60, 24);
            this.BtnTeach.TabIndex = 4;
            this.BtnTeach.Text = "Teach";
            this.BtnTeach.UseVisualStyleBackColor = true;
            this.BtnTeach.Click += new System.EventHandler(this.BtnTeach_Click);
            // 
            // CbUseOrg
            // 
            this.CbUseOrg.AutoSize = true;
            this.CbUseOrg.Location = new System.Drawing.Point(15, 134);
            this.CbUseOrg.Name = "CbUseOrg";
            this.CbUseOrg.TabIndex = 5;
            this.CbUseOrg.Text = "Place the frame at the origin";
            this.CbUseOrg.UseVisualStyleBackColor = true;
            this.CbUseOrg.Visible = false;
            this.CbUseOrg.CheckedChanged += new System.EventHandler(this.CbUseOrg_CheckedChanged);
            // 
            // LbValues
            // 
            this.LbValues.Location = new System.Drawing.Point(12, 166);
            this.LbValues.Name = "LbValues";
            this.LbValues.Size = new System.Drawing.Size(400, 40);
            // 
            // FbPointForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(424, 220);
            this.Controls.Add(this.LbHint);
            this.Controls.Add(this.RbPick);
            this.Controls.Add(this.CBoxPoints);
            this.Controls.Add(this.RbTeach);
            this.Controls.Add(this.TbName);
            this.Controls.Add(this.BtnTeach);
            this.Controls.Add(this.CbUseOrg);
            this.Controls.Add(this.LbValues);
            this.Name = "FbPointForm";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label LbHint;
        private System.Windows.Forms.RadioButton RbPick;
        private System.Windows.Forms.ComboBox CBoxPoints;
        private System.Windows.Forms.RadioButton RbTeach;
        private System.Windows.Forms.TextBox TbName;
        private System.Windows.Forms.Button BtnTeach;
        private System.Windows.Forms.CheckBox CbUseOrg;
        private System.Windows.Forms.Label LbValues;
    }
}
