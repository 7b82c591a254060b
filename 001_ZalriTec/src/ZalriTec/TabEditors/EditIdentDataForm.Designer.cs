namespace ZalriTec.TabEditors
{
    partial class EditIdentDataForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditIdentDataForm));
            System.Windows.Forms.DataGridViewCellStyle nameStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle valueStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle actualStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle actual2Style = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle calcStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.BtnOk = new System.Windows.Forms.Button();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.TbName = new System.Windows.Forms.TextBox();
            this.TbComment = new System.Windows.Forms.TextBox();
            this.CbTyp = new System.Windows.Forms.ComboBox();
            this.DgvValues = new System.Windows.Forms.DataGridView();
            this.ValueName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ValueValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ValueActual = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Aktuell2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CalcValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.TbValueString = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.GbArray = new System.Windows.Forms.GroupBox();
            this.LbEndwert = new System.Windows.Forms.Label();
            this.LbStartwert = new System.Windows.Forms.Label();
            this.EdIndex3Max = new System.Windows.Forms.NumericUpDown();
            this.CbArrayField = new System.Windows.Forms.CheckBox();
            this.EdIndex3 = new System.Windows.Forms.NumericUpDown();
            this.EdIndex2Max = new System.Windows.Forms.NumericUpDown();
            this.CbIsArray = new System.Windows.Forms.CheckBox();
            this.EdIndex1 = new System.Windows.Forms.NumericUpDown();
            this.EdIndex1Max = new System.Windows.Forms.NumericUpDown();
            this.EdIndex2 = new System.Windows.Forms.NumericUpDown();
            this.GbSubtype = new System.Windows.Forms.GroupBox();
            this.BtnSelectSigNum = new System.Windows.Forms.Button();
            this.CbIsBool = new System.Windows.Forms.CheckBox();
            this.CbIsFrame = new System.Windows.Forms.CheckBox();
            this.CbIsBase = new System.Windows.Forms.CheckBox();
            this.CbIsTool = new System.Windows.Forms.CheckBox();
            this.CbIsSignal = new System.Windows.Forms.CheckBox();
            this.BtnGetActPos = new System.Windows.Forms.Button();
            this.BtnCalc = new System.Windows.Forms.Button();
            this.CbArm = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.DgvValues)).BeginInit();
            this.GbArray.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EdIndex3Max)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EdIndex3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EdIndex2Max)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EdIndex1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EdIndex1Max)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EdIndex2)).BeginInit();
            this.GbSubtype.SuspendLayout();
            this.SuspendLayout();
            // 
            // BtnOk
            // 
            resources.ApplyResources(this.BtnOk, "BtnOk");
            this.BtnOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnOk.Name = "BtnOk";
            this.BtnOk.UseVisualStyleBackColor = true;
            this.BtnOk.Click += new System.EventHandler(this.BtnOk_Click);
            // 
            // BtnCancel
            // 
            resources.ApplyResources(this.BtnCancel, "BtnCancel");
            this.BtnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.UseVisualStyleBackColor = true;
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // TbName
            // 
            resources.ApplyResources(this.TbName, "TbName");
            this.TbName.Name = "TbName";
            this.TbName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbName_KeyDown);
            // 
            // TbComment
            // 
            resources.ApplyResources(this.TbComment, "TbComment");
            this.TbComment.Name = "TbComment";
            this.TbComment.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbName_KeyDown);
            // 
            // CbTyp
            // 
            resources.ApplyResources(this.CbTyp, "CbTyp");
            this.CbTyp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CbTyp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbTyp.FormattingEnabled = true;
            this.CbTyp.Items.AddRange(new object[] {
            resources.GetString("CbTyp.Items"),
            resources.GetString("CbTyp.Items1"),
            resources.GetString("CbTyp.Items2"),
            resources.GetString("CbTyp.Items3"),
            resources.GetString("CbTyp.Items4"),
            resources.GetString("CbTyp.Items5"),
            resources.GetString("CbTyp.Items6")});
            this.CbTyp.Name = "CbTyp";
            this.CbTyp.SelectedIndexChanged += new System.EventHandler(this.CbTyp_SelectedIndexChanged);
            // 
            // DgvValues
            // 
            resources.ApplyResources(this.DgvValues, "DgvValues");
            this.DgvValues.AllowUserToAddRows = false;
            this.DgvValues.AllowUserToDeleteRows = false;
            this.DgvValues.AllowUserToResizeRows = false;
            this.DgvValues.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DgvValues.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ValueName,
            this.ValueValue,
            this.ValueActual,
            this.Aktuell2,
            this.CalcValue});
            this.DgvValues.Name = "DgvValues";
            this.DgvValues.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DgvValues_KeyDown);
            // 
            // ValueName
            // 
            nameStyle.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ValueName.DefaultCellStyle = nameStyle;
            resources.ApplyResources(this.ValueName, "ValueName");
            this.ValueName.Name = "ValueName";
            this.ValueName.ReadOnly = true;
            this.ValueName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ValueValue
            // 
            valueStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            valueStyle.Format = "N6";
            valueStyle.NullValue = null;
            this.ValueValue.DefaultCellStyle = valueStyle;
            resources.ApplyResources(this.ValueValue, "ValueValue");
            this.ValueValue.Name = "ValueValue";
            this.ValueValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ValueActual
            // 
            actualStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            actualStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            actualStyle.Format = "N6";
            actualStyle.NullValue = null;
            this.ValueActual.DefaultCellStyle = actualStyle;
            resources.ApplyResources(this.ValueActual, "ValueActual");
            this.ValueActual.Name = "ValueActual";
            this.ValueActual.ReadOnly = true;
            this.ValueActual.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Aktuell2
            // 
            actual2Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            actual2Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            actual2Style.Format = "N6";
            actual2Style.NullValue = null;
            this.Aktuell2.DefaultCellStyle = actual2Style;
            resources.ApplyResources(this.Aktuell2, "Aktuell2");
            this.Aktuell2.Name = "Aktuell2";
            this.Aktuell2.ReadOnly = true;
            this.Aktuell2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // CalcValue
            // 
            calcStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            calcStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            calcStyle.Format = "N6";
            this.CalcValue.DefaultCellStyle = calcStyle;
            resources.ApplyResources(this.CalcValue, "CalcValue");
            this.CalcValue.Name = "CalcValue";
            this.CalcValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // TbValueString
            // 
            resources.ApplyResources(this.TbValueString, "TbValueString");
            this.TbValueString.Name = "TbValueString";
            this.TbValueString.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbName_KeyDown);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // GbArray
            // 
            resources.ApplyResources(this.GbArray, "GbArray");
            this.GbArray.Controls.Add(this.LbEndwert);
            this.GbArray.Controls.Add(this.LbStartwert);
            this.GbArray.Controls.Add(this.EdIndex3Max);
            this.GbArray.Controls.Add(this.CbArrayField);
            this.GbArray.Controls.Add(this.EdIndex3);
            this.GbArray.Controls.Add(this.EdIndex2Max);
            this.GbArray.Controls.Add(this.CbIsArray);
            this.GbArray.Controls.Add(this.EdIndex1);
            this.GbArray.Controls.Add(this.EdIndex1Max);
            this.GbArray.Controls.Add(this.EdIndex2);
            this.GbArray.Name = "GbArray";
            this.GbArray.TabStop = false;
            // 
            // LbEndwert
            // 
            resources.ApplyResources(this.LbEndwert, "LbEndwert");
            this.LbEndwert.Name = "LbEndwert";
            // 
            // LbStartwert
            // 
            resources.ApplyResources(this.LbStartwert, "LbStartwert");
            this.LbStartwert.Name = "LbStartwert";
            // 
            // EdIndex3Max
            // 
            resources.ApplyResources(this.EdIndex3Max, "EdIndex3Max");
            this.EdIndex3Max.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.EdIndex3Max.Minimum = new decimal(new int[] {
            65535,
            0,
            0,
            -2147483648});
            this.EdIndex3Max.Name = "EdIndex3Max";
            // 
            // CbArrayField
            // 
            resources.ApplyResources(this.CbArrayField, "CbArrayField");
            this.CbArrayField.Name = "CbArrayField";
            this.CbArrayField.UseVisualStyleBackColor = true;
            this.CbArrayField.CheckedChanged += new System.EventHandler(this.CbArrayField_CheckedChanged);
            // 
            // EdIndex3
            // 
            resources.ApplyResources(this.EdIndex3, "EdIndex3");
            this.EdIndex3.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.EdIndex3.Minimum = new decimal(new int[] {
            65535,
            0,
            0,
            -2147483648});
            this.EdIndex3.Name = "EdIndex3";
            // 
            // EdIndex2Max
            // 
            resources.ApplyResources(this.EdIndex2Max, "EdIndex2Max");
            this.EdIndex2Max.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.EdIndex2Max.Minimum = new decimal(new int[] {
            65535,
            0,
            0,
            -2147483648});
            this.EdIndex2Max.Name = "EdIndex2Max";
            // 
            // CbIsArray
            // 
            resources.ApplyResources(this.CbIsArray, "CbIsArray");
            this.CbIsArray.Name = "CbIsArray";
            this.CbIsArray.UseVisualStyleBackColor = true;
            this.CbIsArray.CheckedChanged += new System.EventHandler(this.CbIsArray_CheckedChanged);
            // 
            // EdIndex1
            // 
            resources.ApplyResources(this.EdIndex1, "EdIndex1");
            this.EdIndex1.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.EdIndex1.Minimum = new decimal(new int[] {
            65535,
            0,
            0,
            -2147483648});
            this.EdIndex1.Name = "EdIndex1";
            // 
            // EdIndex1Max
            // 
            resources.ApplyResources(this.EdIndex1Max, "EdIndex1Max");
            this.EdIndex1Max.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.EdIndex1Max.Minimum = new decimal(new int[] {
            65535,
            0,
            0,
            -2147483648});
            this.EdIndex1Max.Name = "EdIndex1Max";
            // 
            // EdIndex2
            // 
            resources.ApplyResources(this.EdIndex2, "EdIndex2");
            this.EdIndex2.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.EdIndex2.Minimum = new decimal(new int[] {
            65535,
            0,
            0,
            -2147483648});
            this.EdIndex2.Name = "EdIndex2";
            // 
            // GbSubtype
            // 
            resources.ApplyResources(this.GbSubtype, "GbSubtype");
            this.GbSubtype.Controls.Add(this.BtnSelectSigNum);
            this.GbSubtype.Controls.Add(this.CbIsBool);
            this.GbSubtype.Controls.Add(this.CbIsFrame);
            this.GbSubtype.Controls.Add(this.CbIsBase);
            this.GbSubtype.Controls.Add(this.CbIsTool);
            this.GbSubtype.Controls.Add(this.CbIsSignal);
            this.GbSubtype.Name = "GbSubtype";
            this.GbSubtype.TabStop = false;
            // 
            // BtnSelectSigNum
            // 
            resources.ApplyResources(this.BtnSelectSigNum, "BtnSelectSigNum");
            this.BtnSelectSigNum.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnSelectSigNum.Name = "BtnSelectSigNum";
            this.BtnSelectSigNum.UseVisualStyleBackColor = true;
            this.BtnSelectSigNum.Click += new System.EventHandler(this.BtnSelectSigNum_Click);
            // 
            // CbIsBool
            // 
            resources.ApplyResources(this.CbIsBool, "CbIsBool");
            this.CbIsBool.Name = "CbIsBool";
            this.CbIsBool.UseVisualStyleBackColor = true;
            this.CbIsBool.Click += new System.EventHandler(this.CbIsBool_Click);
            // 
            // CbIsFrame
            // 
            resources.ApplyResources(this.CbIsFrame, "CbIsFrame");
            this.CbIsFrame.Name = "CbIsFrame";
            this.CbIsFrame.UseVisualStyleBackColor = true;
            this.CbIsFrame.Click += new System.EventHandler(this.CbIsFrame_Click);
            // 
            // CbIsBase
            // 
            resources.ApplyResources(this.CbIsBase, "CbIsBase");
            this.CbIsBase.Name = "CbIsBase";
            this.CbIsBase.UseVisualStyleBackColor = true;
            this.CbIsBase.Click += new System.EventHandler(this.CbIsBase_Click);
            // 
            // CbIsTool
            // 
            resources.ApplyResources(this.CbIsTool, "CbIsTool");
            this.CbIsTool.Name = "CbIsTool";
            this.CbIsTool.UseVisualStyleBackColor = true;
            this.CbIsTool.Click += new System.EventHandler(this.CbIsTool_Click);
            // 
            // CbIsSignal
            // 
            resources.ApplyResources(this.CbIsSignal, "CbIsSignal");
            this.CbIsSignal.Name = "CbIsSignal";
            this.CbIsSignal.UseVisualStyleBackColor = true;
            this.CbIsSignal.Click += new System.EventHandler(this.CbIsSignal_Click);
            // 
            // BtnGetActPos
            // 
            resources.ApplyResources(this.BtnGetActPos, "BtnGetActPos");
            this.BtnGetActPos.BackColor = System.Drawing.Color.PaleGreen;
            this.BtnGetActPos.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnGetActPos.Name = "BtnGetActPos";
            this.BtnGetActPos.UseVisualStyleBackColor = false;
            this.BtnGetActPos.Click += new System.EventHandler(this.BtnGetActPos_Click);
            // 
            // BtnCalc
            // 
            resources.ApplyResources(this.BtnCalc, "BtnCalc");
            this.BtnCalc.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.BtnCalc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnCalc.Name = "BtnCalc";
            this.BtnCalc.UseVisualStyleBackColor = false;
            this.BtnCalc.Click += new System.EventHandler(this.BtnCalc_Click);
            // 
            // CbArm
            // 
            resources.ApplyResources(this.CbArm, "CbArm");
            this.CbArm.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CbArm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbArm.FormattingEnabled = true;
            this.CbArm.Items.AddRange(new object[] {
            resources.GetString("CbArm.Items"),
            resources.GetString("CbArm.Items1"),
            resources.GetString("CbArm.Items2")});
            this.CbArm.Name = "CbArm";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // EditIdentDataForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label6);
            this.Controls.Add(this.CbArm);
            this.Controls.Add(this.BtnCalc);
            this.Controls.Add(this.BtnGetActPos);
            this.Controls.Add(this.GbSubtype);
            this.Controls.Add(this.GbArray);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.TbValueString);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.DgvValues);
            this.Controls.Add(this.CbTyp);
            this.Controls.Add(this.TbComment);
            this.Controls.Add(this.TbName);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "EditIdentDataForm";
            this.Load += new System.EventHandler(this.EditIdentData_Load);
            this.Shown += new System.EventHandler(this.EditIdentDataForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.DgvValues)).EndInit();
            this.GbArray.ResumeLayout(false);
            this.GbArray.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EdIndex3Max)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EdIndex3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EdIndex2Max)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EdIndex1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EdIndex1Max)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EdIndex2)).EndInit();
            this.GbSubtype.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button BtnOk;
        private System.Windows.Forms.Button BtnCancel;
        private System.Windows.Forms.TextBox TbName;
        private System.Windows.Forms.TextBox TbComment;
        private System.Windows.Forms.ComboBox CbTyp;
        private System.Windows.Forms.DataGridView DgvValues;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox TbValueString;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox GbArray;
        private System.Windows.Forms.NumericUpDown EdIndex3;
        private System.Windows.Forms.NumericUpDown EdIndex2;
        private System.Windows.Forms.NumericUpDown EdIndex1;
        private System.Windows.Forms.CheckBox CbIsArray;
        private System.Windows.Forms.GroupBox GbSubtype;
        private System.Windows.Forms.CheckBox CbIsFrame;
        private System.Windows.Forms.CheckBox CbIsBase;
        private System.Windows.Forms.CheckBox CbIsTool;
        private System.Windows.Forms.CheckBox CbIsSignal;
        private System.Windows.Forms.NumericUpDown EdIndex3Max;
        private System.Windows.Forms.NumericUpDown EdIndex2Max;
        private System.Windows.Forms.NumericUpDown EdIndex1Max;
        private System.Windows.Forms.CheckBox CbArrayField;
        private System.Windows.Forms.Label LbStartwert;
        private System.Windows.Forms.CheckBox CbIsBool;
        private System.Windows.Forms.Label LbEndwert;
        private System.Windows.Forms.Button BtnGetActPos;
        private System.Windows.Forms.Button BtnCalc;
        private System.Windows.Forms.Button BtnSelectSigNum;
        private System.Windows.Forms.ComboBox CbArm;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DataGridViewTextBoxColumn ValueName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ValueValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn ValueActual;
        private System.Windows.Forms.DataGridViewTextBoxColumn Aktuell2;
        private System.Windows.Forms.DataGridViewTextBoxColumn CalcValue;
    }
}
