namespace ZalriTec
{
    partial class SignalTypeForm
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
            this.label1 = new System.Windows.Forms.Label();
            this.LbName = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.CBoxKind = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.EdNumber = new System.Windows.Forms.NumericUpDown();
            this.BtnOk = new System.Windows.Forms.Button();
            this.BtnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.EdNumber)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Variable:";
            // 
            // LbName
            // 
            this.LbName.AutoSize = true;
            this.LbName.Location = new System.Drawing.Point(100, 15);
            this.LbName.Name = "LbName";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 45);
            this.label2.Name = "label2";
            this.label2.Text = "Signal kind:";
            // 
            // CBoxKind
            // 
            this.CBoxKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBoxKind.Items.AddRange(new object[] {
            "Output (1 - 960)",
            "Input (1001 - 1960)",
            "Internal (2001 - 2960)",
            "System (3001 - 3128)"});
            this.CBoxKind.Location = new System.Drawing.Point(100, 42);
            this.CBoxKind.Name = "CBoxKind";
            this.CBoxKind.Size = new System.Drawing.Size(180, 21);
            this.CBoxKind.TabIndex = 0;
            this.CBoxKind.SelectedIndexChanged += new System.EventHandler(this.CBoxKind_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 75);
            this.label3.Name = "label3";
            this.label3.Text = "Number:";
            // 
            // EdNumber
            // 
            this.EdNumber.Location = new System.Drawing.Point(100, 72);
            this.EdNumber.Maximum = new decimal(new int[] { 3128, 0, 0, 0 });
            this.EdNumber.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.EdNumber.Name = "EdNumber";
            this.EdNumber.Size = new System.Drawing.Size(80, 20);
            this.EdNumber.TabIndex = 1;
            this.EdNumber.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // BtnOk
            // 
            this.BtnOk.Location = new System.Drawing.Point(110, 110);
            this.BtnOk.Name = "BtnOk";
            this.BtnOk.Size = new System.Drawing.Size(80, 25);
            this.BtnOk.TabIndex = 2;
            this.BtnOk.Text = "OK";
            this.BtnOk.UseVisualStyleBackColor = true;
            this.BtnOk.Click += new System.EventHandler(this.BtnOk_Click);
            // 
            // BtnCancel
            // 
            this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnCancel.Location = new System.Drawing.Point(200, 110);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(80, 25);
            this.BtnCancel.TabIndex = 3;
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.UseVisualStyleBackColor = true;
            // 
            // SignalTypeForm
            // 
            this.AcceptButton = this.BtnOk;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BtnCancel;
            this.ClientSize = new System.Drawing.Size(294, 147);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.LbName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.CBoxKind);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.EdNumber);
            this.Controls.Add(this.BtnOk);
            this.Controls.Add(this.BtnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SignalTypeForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Signal kind and number";
            this.Load += new System.EventHandler(this.SignalTypeForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.EdNumber)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label LbName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox CBoxKind;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown EdNumber;
        private System.Windows.Forms.Button BtnOk;
        private System.Windows.Forms.Button BtnCancel;
    }
}
