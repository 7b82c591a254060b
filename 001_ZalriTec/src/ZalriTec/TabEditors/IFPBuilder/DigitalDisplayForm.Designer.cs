namespace ZalriTec.TabEditors.IFPBuilder
{
    partial class DigitalDisplayForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DigitalDisplayForm));
            this.CbMinusValue = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.CBoxSignalType = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.EdFigures = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.EdAnzSig = new System.Windows.Forms.NumericUpDown();
            this.BtnSelTop = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.TbSignalTop = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.CBoxBackColor = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.CBoxLabelColor = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.TbLabel2 = new System.Windows.Forms.TextBox();
            this.TbLabel1 = new System.Windows.Forms.TextBox();
            this.BtnSearchTop = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.EdFigures)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EdAnzSig)).BeginInit();
            this.SuspendLayout();
            // 
            // CbMinusValue
            // 
            resources.ApplyResources(this.CbMinusValue, "CbMinusValue");
            this.CbMinusValue.Name = "CbMinusValue";
            this.CbMinusValue.UseVisualStyleBackColor = true;
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // CBoxSignalType
            // 
            resources.ApplyResources(this.CBoxSignalType, "CBoxSignalType");
            this.CBoxSignalType.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CBoxSignalType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBoxSignalType.FormattingEnabled = true;
            this.CBoxSignalType.Items.AddRange(new object[] {
            resources.GetString("CBoxSignalType.Items"),
            resources.GetString("CBoxSignalType.Items1"),
            resources.GetString("CBoxSignalType.Items2")});
            this.CBoxSignalType.Name = "CBoxSignalType";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // EdFigures
            // 
            resources.ApplyResources(this.EdFigures, "EdFigures");
            this.EdFigures.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.EdFigures.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.EdFigures.Name = "EdFigures";
            this.EdFigures.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // EdAnzSig
            // 
            resources.ApplyResources(this.EdAnzSig, "EdAnzSig");
            this.EdAnzSig.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.EdAnzSig.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.EdAnzSig.Name = "EdAnzSig";
            this.EdAnzSig.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // BtnSelTop
            // 
            resources.ApplyResources(this.BtnSelTop, "BtnSelTop");
            this.BtnSelTop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnSelTop.Name = "BtnSelTop";
            this.BtnSelTop.UseVisualStyleBackColor = true;
            this.BtnSelTop.Click += new System.EventHandler(this.BtnSelTop_Click);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // TbSignalTop
            // 
            resources.ApplyResources(this.TbSignalTop, "TbSignalTop");
            this.TbSignalTop.Name = "TbSignalTop";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // CBoxBackColor
            // 
            resources.ApplyResources(this.CBoxBackColor, "CBoxBackColor");
            this.CBoxBackColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CBoxBackColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.CBoxBackColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBoxBackColor.FormattingEnabled = true;
            this.CBoxBackColor.Name = "CBoxBackColor";
            this.CBoxBackColor.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.CBoxColor_DrawItem);
            this.CBoxBackColor.SelectedIndexChanged += new System.EventHandler(this.CBoxBackColor_SelectedIndexChanged);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // CBoxLabelColor
            // 
            resources.ApplyResources(this.CBoxLabelColor, "CBoxLabelColor");
            this.CBoxLabelColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CBoxLabelColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.CBoxLabelColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBoxLabelColor.FormattingEnabled = true;
            this.CBoxLabelColor.Name = "CBoxLabelColor";
            this.CBoxLabelColor.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.CBoxColor_DrawItem);
            this.CBoxLabelColor.SelectedIndexChanged += new System.EventHandler(this.CBoxLabelColor_SelectedIndexChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // TbLabel2
            // 
            resources.ApplyResources(this.TbLabel2, "TbLabel2");
            this.TbLabel2.Name = "TbLabel2";
            // 
            // TbLabel1
            // 
            resources.ApplyResources(this.TbLabel1, "TbLabel1");
            this.TbLabel1.Name = "TbLabel1";
            // 
            // BtnSearchTop
            // 
            resources.ApplyResources(this.BtnSearchTop, "BtnSearchTop");
            this.BtnSearchTop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnSearchTop.Name = "BtnSearchTop";
            this.BtnSearchTop.UseVisualStyleBackColor = true;
            this.BtnSearchTop.Click += new System.EventHandler(this.BtnSearchTop_Click);
            // 
            // DigitalDisplayForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.BtnSearchTop);
            this.Controls.Add(this.CbMinusValue);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.CBoxSignalType);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.EdFigures);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.EdAnzSig);
            this.Controls.Add(this.BtnSelTop);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.TbSignalTop);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.CBoxBackColor);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.CBoxLabelColor);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.TbLabel2);
            this.Controls.Add(this.TbLabel1);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Name = "DigitalDisplayForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DigitalDisplayForm_FormClosing);
            this.Load += new System.EventHandler(this.DigitalDisplayForm_Load);
            this.Shown += new System.EventHandler(this.DigitalDisplayForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.EdFigures)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EdAnzSig)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox CbMinusValue;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox CBoxSignalType;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown EdFigures;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown EdAnzSig;
        private System.Windows.Forms.Button BtnSelTop;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox TbSignalTop;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox CBoxBackColor;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox CBoxLabelColor;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox TbLabel2;
        private System.Windows.Forms.TextBox TbLabel1;
        private System.Windows.Forms.Button BtnSearchTop;
    }
}
