namespace ZalriTec
{
    partial class MoveToPointForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MoveToPointForm));
            this.BtnCancel = new System.Windows.Forms.Button();
            this.BtnOk = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.CBoxArm = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.CBoxMove = new System.Windows.Forms.ComboBox();
            this.UdAbst = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.UdDecel = new System.Windows.Forms.NumericUpDown();
            this.UdAccel = new System.Windows.Forms.NumericUpDown();
            this.UdSpeed = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.CbMotorPower = new System.Windows.Forms.CheckBox();
            this.CbErrClear = new System.Windows.Forms.CheckBox();
            this.GbFrame = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.CBoxFrame = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.GbBaseTool = new System.Windows.Forms.GroupBox();
            this.BtnSetTool = new System.Windows.Forms.Button();
            this.BtnSetBase = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UdAbst)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UdDecel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UdAccel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UdSpeed)).BeginInit();
            this.GbFrame.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.GbBaseTool.SuspendLayout();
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
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.CBoxArm);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.CBoxMove);
            this.groupBox2.Controls.Add(this.UdAbst);
            this.groupBox2.Controls.Add(this.label1);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // CBoxArm
            // 
            this.CBoxArm.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CBoxArm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBoxArm.FormattingEnabled = true;
            this.CBoxArm.Items.AddRange(new object[] {
            resources.GetString("CBoxArm.Items"),
            resources.GetString("CBoxArm.Items1"),
            resources.GetString("CBoxArm.Items2")});
            resources.ApplyResources(this.CBoxArm, "CBoxArm");
            this.CBoxArm.Name = "CBoxArm";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // CBoxMove
            // 
            this.CBoxMove.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CBoxMove.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBoxMove.FormattingEnabled = true;
            this.CBoxMove.Items.AddRange(new object[] {
            resources.GetString("CBoxMove.Items"),
            resources.GetString("CBoxMove.Items1"),
            resources.GetString("CBoxMove.Items2"),
            resources.GetString("CBoxMove.Items3"),
            resources.GetString("CBoxMove.Items4")});
            resources.ApplyResources(this.CBoxMove, "CBoxMove");
            this.CBoxMove.Name = "CBoxMove";
            this.CBoxMove.SelectedIndexChanged += new System.EventHandler(this.CBoxMove_SelectedIndexChanged);
            // 
            // UdAbst
            // 
            resources.ApplyResources(this.UdAbst, "UdAbst");
            this.UdAbst.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.UdAbst.Minimum = new decimal(new int[] {
            9999,
            0,
            0,
            -2147483648});
            this.UdAbst.Name = "UdAbst";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.UdDecel);
            this.groupBox3.Controls.Add(this.UdAccel);
            this.groupBox3.Controls.Add(this.UdSpeed);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.label2);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // UdDecel
            // 
            resources.ApplyResources(this.UdDecel, "UdDecel");
            this.UdDecel.Name = "UdDecel";
            // 
            // UdAccel
            // 
            resources.ApplyResources(this.UdAccel, "UdAccel");
            this.UdAccel.Name = "UdAccel";
            // 
            // UdSpeed
            // 
            resources.ApplyResources(this.UdSpeed, "UdSpeed");
            this.UdSpeed.Name = "UdSpeed";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // CbMotorPower
            // 
            resources.ApplyResources(this.CbMotorPower, "CbMotorPower");
            this.CbMotorPower.Checked = true;
            this.CbMotorPower.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CbMotorPower.Name = "CbMotorPower";
            this.CbMotorPower.UseVisualStyleBackColor = true;
            // 
            // CbErrClear
            // 
            resources.ApplyResources(this.CbErrClear, "CbErrClear");
            this.CbErrClear.Checked = true;
            this.CbErrClear.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CbErrClear.Name = "CbErrClear";
            this.CbErrClear.UseVisualStyleBackColor = true;
            // 
            // GbFrame
            // 
            this.GbFrame.Controls.Add(this.label8);
            this.GbFrame.Controls.Add(this.CBoxFrame);
            resources.ApplyResources(this.GbFrame, "GbFrame");
            this.GbFrame.Name = "GbFrame";
            this.GbFrame.TabStop = false;
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // CBoxFrame
            // 
            this.CBoxFrame.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CBoxFrame.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBoxFrame.FormattingEnabled = true;
            this.CBoxFrame.Items.AddRange(new object[] {
            resources.GetString("CBoxFrame.Items"),
            resources.GetString("CBoxFrame.Items1"),
            resources.GetString("CBoxFrame.Items2"),
            resources.GetString("CBoxFrame.Items3"),
            resources.GetString("CBoxFrame.Items4")});
            resources.ApplyResources(this.CBoxFrame, "CBoxFrame");
            this.CBoxFrame.Name = "CBoxFrame";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.CbMotorPower);
            this.groupBox1.Controls.Add(this.CbErrClear);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // GbBaseTool
            // 
            this.GbBaseTool.Controls.Add(this.BtnSetTool);
            this.GbBaseTool.Controls.Add(this.BtnSetBase);
            this.GbBaseTool.Controls.Add(this.label6);
            resources.ApplyResources(this.GbBaseTool, "GbBaseTool");
            this.GbBaseTool.Name = "GbBaseTool";
            this.GbBaseTool.TabStop = false;
            // 
            // BtnSetTool
            // 
            this.BtnSetTool.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.BtnSetTool, "BtnSetTool");
            this.BtnSetTool.Name = "BtnSetTool";
            this.BtnSetTool.UseVisualStyleBackColor = true;
            this.BtnSetTool.Click += new System.EventHandler(this.BtnSetTool_Click);
            // 
            // BtnSetBase
            // 
            this.BtnSetBase.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.BtnSetBase, "BtnSetBase");
            this.BtnSetBase.Name = "BtnSetBase";
            this.BtnSetBase.UseVisualStyleBackColor = true;
            this.BtnSetBase.Click += new System.EventHandler(this.BtnSetBase_Click);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // MoveToPointForm
            // 
            this.AcceptButton = this.BtnOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BtnCancel;
            this.Controls.Add(this.GbBaseTool);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.GbFrame);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "MoveToPointForm";
            this.Load += new System.EventHandler(this.MoveToPointForm_Load);
            this.Shown += new System.EventHandler(this.MoveToPointForm_Shown);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UdAbst)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UdDecel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UdAccel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UdSpeed)).EndInit();
            this.GbFrame.ResumeLayout(false);
            this.GbFrame.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.GbBaseTool.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button BtnCancel;
        private System.Windows.Forms.Button BtnOk;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox CBoxMove;
        private System.Windows.Forms.NumericUpDown UdAbst;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.NumericUpDown UdDecel;
        private System.Windows.Forms.NumericUpDown UdAccel;
        private System.Windows.Forms.NumericUpDown UdSpeed;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox CbMotorPower;
        private System.Windows.Forms.CheckBox CbErrClear;
        private System.Windows.Forms.GroupBox GbFrame;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox CBoxFrame;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox GbBaseTool;
        private System.Windows.Forms.Button BtnSetTool;
        private System.Windows.Forms.Button BtnSetBase;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox CBoxArm;
    }
}
