namespace ZalriTec.FrameBuilder
{
    partial class FbBeginForm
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
            this.RbUp = new System.Windows.Forms.RadioButton();
            this.RbDown = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.CBoxBase = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.CBoxTool = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // LbHint
            // 
            this.LbHint.Location = new System.Drawing.Point(12, 12);
            this.LbHint.Name = "LbHint";
            this.LbHint.Size = new System.Drawing.Size(400, 48);
            this.LbHint.Text = "Choose the direction of the frame\'s Z axis, and set the base and the tool on the robot that the points are taught with. Then teach or pick the origin, a point on the X axis, a point on the Y side and the point the frame is placed at.";
            // 
            // RbUp
            // 
            this.RbUp.AutoSize = true;
            this.RbUp.Location = new System.Drawing.Point(15, 70);
            this.RbUp.Name = "RbUp";
            this.RbUp.TabIndex = 0;
            this.RbUp.Text = "Z axis points up";
            this.RbUp.UseVisualStyleBackColor = true;
            this.RbUp.CheckedChanged += new System.EventHandler(this.Prepare_Changed);
            // 
            // RbDown
            // 
            this.RbDown.AutoSize = true;
            this.RbDown.Location = new System.Drawing.Point(200, 70);
            this.RbDown.Name = "RbDown";
            this.RbDown.TabIndex = 1;
            this.RbDown.Text = "Z axis points down";
            this.RbDown.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 107);
            this.label1.Name = "label1";
            this.label1.Text = "Base:";
            // 
            // CBoxBase
            // 
            this.CBoxBase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBoxBase.Location = new System.Drawing.Point(80, 104);
            this.CBoxBase.Name = "CBoxBase";
            this.CBoxBase.Size = new System.Drawing.Size(150, 21);
            this.CBoxBase.TabIndex = 2;
            this.CBoxBase.SelectedIndexChanged += new System.EventHandler(this.Prepare_Changed);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 137);
            this.label2.Name = "label2";
            this.label2.Text = "Tool:";
            // 
            // CBoxTool
            // 
            this.CBoxTool.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBoxTool.Location = new System.Drawing.Point(80, 134);
            this.CBoxTool.Name = "CBoxTool";
            this.CBoxTool.Size = new System.Drawing.Size(150, 21);
            this.CBoxTool.TabIndex = 3;
            this.CBoxTool.SelectedIndexChanged += new System.EventHandler(this.Prepare_Changed);
            // 
            // FbBeginForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(424, 220);
            this.Controls.Add(this.LbHint);
            this.Controls.Add(this.RbUp);
            this.Controls.Add(this.RbDown);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.CBoxBase);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.CBoxTool);
            this.Name = "FbBeginForm";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label LbHint;
        private System.Windows.Forms.RadioButton RbUp;
        private System.Windows.Forms.RadioButton RbDown;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox CBoxBase;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox CBoxTool;
    }
}
