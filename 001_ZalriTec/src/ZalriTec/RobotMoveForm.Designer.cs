namespace ZalriTec
{
    partial class RobotMoveForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RobotMoveForm));
            this.BtnClose = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.CBoxMove = new System.Windows.Forms.ComboBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.UdDecel = new System.Windows.Forms.NumericUpDown();
            this.UdAccel = new System.Windows.Forms.NumericUpDown();
            this.UdSpeed = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.CbClearError = new System.Windows.Forms.CheckBox();
            this.CbMotorPower = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.CbSigNeg = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.UdHome = new System.Windows.Forms.NumericUpDown();
            this.CombSigName = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.BtnSelSignal = new System.Windows.Forms.Button();
            this.CbShift = new System.Windows.Forms.CheckBox();
            this.CombIdentName = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.UdDistance = new System.Windows.Forms.NumericUpDown();
            this.UdAngle = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.UdAxis = new System.Windows.Forms.NumericUpDown();
            this.UdT = new System.Windows.Forms.NumericUpDown();
            this.UdA = new System.Windows.Forms.NumericUpDown();
            this.UdO = new System.Windows.Forms.NumericUpDown();
            this.UdZ = new System.Windows.Forms.NumericUpDown();
            this.UdY = new System.Windows.Forms.NumericUpDown();
            this.UdX = new System.Windows.Forms.NumericUpDown();
            this.RbTool = new System.Windows.Forms.RadioButton();
            this.RbBasis = new System.Windows.Forms.RadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.BtnSelIdent = new System.Windows.Forms.Button();
            this.BtnStart = new System.Windows.Forms.Button();
            this.LbHilfe = new System.Windows.Forms.Label();
            this.CBoxHistory = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.BtnHold = new System.Windows.Forms.Button();
            this.LbArm = new System.Windows.Forms.Label();
            this.CBoxArm = new System.Windows.Forms.ComboBox();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UdDecel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UdAccel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UdSpeed)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UdHome)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UdDistance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UdAngle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UdAxis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UdT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UdA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UdO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UdZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UdY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UdX)).BeginInit();
            this.SuspendLayout();
            // 
            // BtnClose
            // 
            resources.ApplyResources(this.BtnClose, "BtnClose");
            this.BtnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnClose.Image = global::ZalriTec.Properties.Resources.squared_cross;
            this.BtnClose.Name = "BtnClose";
            this.BtnClose.UseVisualStyleBackColor = true;
            this.BtnClose.Click += new System.EventHandler(this.BtnClose_Click);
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
            resources.GetString("CBoxMove.Items4"),
            resources.GetString("CBoxMove.Items5"),
            resources.GetString("CBoxMove.Items6"),
            resources.GetString("CBoxMove.Items7"),
            resources.GetString("CBoxMove.Items8"),
            resources.GetString("CBoxMove.Items9"),
            resources.GetString("CBoxMove.Items10"),
            resources.GetString("CBoxMove.Items11")});
            resources.ApplyResources(this.CBoxMove, "CBoxMove");
            this.CBoxMove.Name = "CBoxMove";
            this.CBoxMove.SelectedIndexChanged += new System.EventHandler(this.CBoxMove_SelectedIndexChanged);
            this.CBoxMove.Click += new System.EventHandler(this.CBoxMove_Click);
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
            this.UdDecel.Value = new decimal(new int[] { 100, 0, 0, 0 });
            // 
            // UdAccel
            // 
            resources.ApplyResources(this.UdAccel, "UdAccel");
            this.UdAccel.Name = "UdAccel";
            this.UdAccel.Value = new decimal(new int[] { 100, 0, 0, 0 });
            // 
            // UdSpeed
            // 
            resources.ApplyResources(this.UdSpeed, "UdSpeed");
            this.UdSpeed.Name = "UdSpeed";
            this.UdSpeed.Value = new decimal(new int[] { 5, 0, 0, 0 });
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
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.CbClearError);
            this.groupBox1.Controls.Add(this.CbMotorPower);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // CbClearError
            // 
            resources.ApplyResources(this.CbClearError, "CbClearError");
            this.CbClearError.Checked = true;
            this.CbClearError.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CbClearError.Name = "CbClearError";
            this.CbClearError.UseVisualStyleBackColor = true;
            // 
            // CbMotorPower
            // 
            resources.ApplyResources(this.CbMotorPower, "CbMotorPower");
            this.CbMotorPower.Checked = true;
            this.CbMotorPower.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CbMotorPower.Name = "CbMotorPower";
            this.CbMotorPower.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label17);
            this.groupBox2.Controls.Add(this.label16);
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.CbSigNeg);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.UdHome);
            this.groupBox2.Controls.Add(this.CombSigName);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.BtnSelSignal);
            this.groupBox2.Controls.Add(this.CbShift);
            this.groupBox2.Controls.Add(this.CombIdentName);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.UdDistance);
            this.groupBox2.Controls.Add(this.UdAngle);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.UdAxis);
            this.groupBox2.Controls.Add(this.UdT);
            this.groupBox2.Controls.Add(this.UdA);
            this.groupBox2.Controls.Add(this.UdO);
            this.groupBox2.Controls.Add(this.UdZ);
            this.groupBox2.Controls.Add(this.UdY);
            this.groupBox2.Controls.Add(this.UdX);
            this.groupBox2.Controls.Add(this.RbTool);
            this.groupBox2.Controls.Add(this.RbBasis);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.BtnSelIdent);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // CbSigNeg
            // 
            resources.ApplyResources(this.CbSigNeg, "CbSigNeg");
            this.CbSigNeg.Name = "CbSigNeg";
            this.CbSigNeg.UseVisualStyleBackColor = true;
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // UdHome
            // 
            resources.ApplyResources(this.UdHome, "UdHome");
            this.UdHome.Maximum = new decimal(new int[] { 2, 0, 0, 0 });
            this.UdHome.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.UdHome.Name = "UdHome";
            this.UdHome.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // CombSigName
            // 
            resources.ApplyResources(this.CombSigName, "CombSigName");
            this.CombSigName.FormattingEnabled = true;
            this.CombSigName.Name = "CombSigName";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // BtnSelSignal
            // 
            this.BtnSelSignal.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.BtnSelSignal, "BtnSelSignal");
            this.BtnSelSignal.Name = "BtnSelSignal";
            this.BtnSelSignal.UseVisualStyleBackColor = true;
            this.BtnSelSignal.Click += new System.EventHandler(this.BtnSelSignal_Click);
            // 
            // CbShift
            // 
            resources.ApplyResources(this.CbShift, "CbShift");
            this.CbShift.Name = "CbShift";
            this.CbShift.UseVisualStyleBackColor = true;
            // 
            // CombIdentName
            // 
            resources.ApplyResources(this.CombIdentName, "CombIdentName");
            this.CombIdentName.FormattingEnabled = true;
            this.CombIdentName.Name = "CombIdentName";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // UdDistance
            // 
            resources.ApplyResources(this.UdDistance, "UdDistance");
            this.UdDistance.Maximum = new decimal(new int[] { 4000, 0, 0, 0 });
            this.UdDistance.Minimum = new decimal(new int[] { 4000, 0, 0, -2147483648 });
            this.UdDistance.Name = "UdDistance";
            // 
            // UdAngle
            // 
            resources.ApplyResources(this.UdAngle, "UdAngle");
            this.UdAngle.Maximum = new decimal(new int[] { 4000, 0, 0, 0 });
            this.UdAngle.Minimum = new decimal(new int[] { 4000, 0, 0, -2147483648 });
            this.UdAngle.Name = "UdAngle";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // UdAxis
            // 
            resources.ApplyResources(this.UdAxis, "UdAxis");
            this.UdAxis.Maximum = new decimal(new int[] { 6, 0, 0, 0 });
            this.UdAxis.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.UdAxis.Name = "UdAxis";
            this.UdAxis.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // UdT
            // 
            resources.ApplyResources(this.UdT, "UdT");
            this.UdT.Maximum = new decimal(new int[] { 180, 0, 0, 0 });
            this.UdT.Minimum = new decimal(new int[] { 180, 0, 0, -2147483648 });
            this.UdT.Name = "UdT";
            // 
            // UdA
            // 
            resources.ApplyResources(this.UdA, "UdA");
            this.UdA.Maximum = new decimal(new int[] { 180, 0, 0, 0 });
            this.UdA.Minimum = new decimal(new int[] { 180, 0, 0, -2147483648 });
            this.UdA.Name = "UdA";
            // 
            // UdO
            // 
            resources.ApplyResources(this.UdO, "UdO");
            this.UdO.Maximum = new decimal(new int[] { 180, 0, 0, 0 });
            this.UdO.Minimum = new decimal(new int[] { 180, 0, 0, -2147483648 });
            this.UdO.Name = "UdO";
            // 
            // UdZ
            // 
            resources.ApplyResources(this.UdZ, "UdZ");
            this.UdZ.Maximum = new decimal(new int[] { 4000, 0, 0, 0 });
            this.UdZ.Minimum = new decimal(new int[] { 4000, 0, 0, -2147483648 });
            this.UdZ.Name = "UdZ";
            // 
            // UdY
            // 
            resources.ApplyResources(this.UdY, "UdY");
            this.UdY.Maximum = new decimal(new int[] { 4000, 0, 0, 0 });
            this.UdY.Minimum = new decimal(new int[] { 4000, 0, 0, -2147483648 });
            this.UdY.Name = "UdY";
            // 
            // UdX
            // 
            resources.ApplyResources(this.UdX, "UdX");
            this.UdX.Maximum = new decimal(new int[] { 4000, 0, 0, 0 });
            this.UdX.Minimum = new decimal(new int[] { 4000, 0, 0, -2147483648 });
            this.UdX.Name = "UdX";
            // 
            // RbTool
            // 
            resources.ApplyResources(this.RbTool, "RbTool");
            this.RbTool.Checked = true;
            this.RbTool.Name = "RbTool";
            this.RbTool.TabStop = true;
            this.RbTool.UseVisualStyleBackColor = true;
            // 
            // RbBasis
            // 
            resources.ApplyResources(this.RbBasis, "RbBasis");
            this.RbBasis.Name = "RbBasis";
            this.RbBasis.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // BtnSelIdent
            // 
            this.BtnSelIdent.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.BtnSelIdent, "BtnSelIdent");
            this.BtnSelIdent.Name = "BtnSelIdent";
            this.BtnSelIdent.UseVisualStyleBackColor = true;
            this.BtnSelIdent.Click += new System.EventHandler(this.BtnSelIdent_Click);
            // 
            // BtnStart
            // 
            resources.ApplyResources(this.BtnStart, "BtnStart");
            this.BtnStart.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnStart.Image = global::ZalriTec.Properties.Resources.controller_play;
            this.BtnStart.Name = "BtnStart";
            this.BtnStart.UseVisualStyleBackColor = true;
            this.BtnStart.Click += new System.EventHandler(this.BtnStart_Click);
            // 
            // LbHilfe
            // 
            this.LbHilfe.ForeColor = System.Drawing.Color.Blue;
            resources.ApplyResources(this.LbHilfe, "LbHilfe");
            this.LbHilfe.Name = "LbHilfe";
            // 
            // CBoxHistory
            // 
            this.CBoxHistory.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CBoxHistory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.CBoxHistory, "CBoxHistory");
            this.CBoxHistory.FormattingEnabled = true;
            this.CBoxHistory.Name = "CBoxHistory";
            this.CBoxHistory.SelectedIndexChanged += new System.EventHandler(this.CBoxHistory_SelectedIndexChanged);
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // BtnHold
            // 
            resources.ApplyResources(this.BtnHold, "BtnHold");
            this.BtnHold.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnHold.Name = "BtnHold";
            this.BtnHold.UseVisualStyleBackColor = true;
            this.BtnHold.Click += new System.EventHandler(this.BtnHold_Click);
            // 
            // LbArm
            // 
            resources.ApplyResources(this.LbArm, "LbArm");
            this.LbArm.Name = "LbArm";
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
            // RobotMoveForm
            // 
            this.AcceptButton = this.BtnStart;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BtnClose;
            this.Controls.Add(this.LbArm);
            this.Controls.Add(this.CBoxArm);
            this.Controls.Add(this.BtnHold);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.CBoxHistory);
            this.Controls.Add(this.LbHilfe);
            this.Controls.Add(this.BtnStart);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.CBoxMove);
            this.Controls.Add(this.BtnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "RobotMoveForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RobotMoveForm_FormClosing);
            this.Load += new System.EventHandler(this.RobotMoveForm_Load);
            this.Shown += new System.EventHandler(this.RobotMoveForm_Shown);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UdDecel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UdAccel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UdSpeed)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UdHome)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UdDistance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UdAngle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UdAxis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UdT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UdA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UdO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UdZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UdY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UdX)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button BtnClose;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox CBoxMove;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.NumericUpDown UdDecel;
        private System.Windows.Forms.NumericUpDown UdAccel;
        private System.Windows.Forms.NumericUpDown UdSpeed;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox CbClearError;
        private System.Windows.Forms.CheckBox CbMotorPower;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button BtnStart;
        private System.Windows.Forms.Button BtnSelIdent;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown UdDistance;
        private System.Windows.Forms.NumericUpDown UdAngle;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown UdAxis;
        private System.Windows.Forms.NumericUpDown UdT;
        private System.Windows.Forms.NumericUpDown UdA;
        private System.Windows.Forms.NumericUpDown UdO;
        private System.Windows.Forms.NumericUpDown UdZ;
        private System.Windows.Forms.NumericUpDown UdY;
        private System.Windows.Forms.NumericUpDown UdX;
        private System.Windows.Forms.RadioButton RbTool;
        private System.Windows.Forms.RadioButton RbBasis;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox CombIdentName;
        private System.Windows.Forms.CheckBox CbShift;
        private System.Windows.Forms.ComboBox CombSigName;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button BtnSelSignal;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.NumericUpDown UdHome;
        private System.Windows.Forms.Label LbHilfe;
        private System.Windows.Forms.ComboBox CBoxHistory;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.CheckBox CbSigNeg;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button BtnHold;
        private System.Windows.Forms.Label LbArm;
        private System.Windows.Forms.ComboBox CBoxArm;
    }
}
