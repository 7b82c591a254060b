namespace ZalriTec
{
    partial class ASSyntaxForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ASSyntaxForm));
            this.FontDialog = new System.Windows.Forms.FontDialog();
            this.ColorDialog = new System.Windows.Forms.ColorDialog();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.TbPostfix = new System.Windows.Forms.TextBox();
            this.TbPrefix = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.TbComment = new System.Windows.Forms.TextBox();
            this.TbName = new System.Windows.Forms.TextBox();
            this.RbWordList = new System.Windows.Forms.RadioButton();
            this.RbPattern = new System.Windows.Forms.RadioButton();
            this.TbWordList = new System.Windows.Forms.TextBox();
            this.TbPattern = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.LBoxStyles = new System.Windows.Forms.ListBox();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.BtnOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // FontDialog
            // 
            this.FontDialog.FixedPitchOnly = true;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // TbPostfix
            // 
            resources.ApplyResources(this.TbPostfix, "TbPostfix");
            this.TbPostfix.Name = "TbPostfix";
            this.TbPostfix.TextChanged += new System.EventHandler(this.TbPostfix_TextChanged);
            // 
            // TbPrefix
            // 
            resources.ApplyResources(this.TbPrefix, "TbPrefix");
            this.TbPrefix.Name = "TbPrefix";
            this.TbPrefix.TextChanged += new System.EventHandler(this.TbPrefix_TextChanged);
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
            // TbComment
            // 
            resources.ApplyResources(this.TbComment, "TbComment");
            this.TbComment.Name = "TbComment";
            this.TbComment.TextChanged += new System.EventHandler(this.TbComment_TextChanged);
            // 
            // TbName
            // 
            resources.ApplyResources(this.TbName, "TbName");
            this.TbName.Name = "TbName";
            this.TbName.TextChanged += new System.EventHandler(this.TbName_TextChanged);
            // 
            // RbWordList
            // 
            resources.ApplyResources(this.RbWordList, "RbWordList");
            this.RbWordList.Name = "RbWordList";
            this.RbWordList.UseVisualStyleBackColor = true;
            this.RbWordList.CheckedChanged += new System.EventHandler(this.RbWordList_CheckedChanged);
            // 
            // RbPattern
            // 
            resources.ApplyResources(this.RbPattern, "RbPattern");
            this.RbPattern.Checked = true;
            this.RbPattern.Name = "RbPattern";
            this.RbPattern.TabStop = true;
            this.RbPattern.UseVisualStyleBackColor = true;
            this.RbPattern.Click += new System.EventHandler(this.RbPattern_Click);
            // 
            // TbWordList
            // 
            resources.ApplyResources(this.TbWordList, "TbWordList");
            this.TbWordList.Name = "TbWordList";
            this.TbWordList.TextChanged += new System.EventHandler(this.TbWordList_TextChanged);
            // 
            // TbPattern
            // 
            resources.ApplyResources(this.TbPattern, "TbPattern");
            this.TbPattern.Name = "TbPattern";
            this.TbPattern.TextChanged += new System.EventHandler(this.TbPattern_TextChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // button2
            // 
            resources.ApplyResources(this.button2, "button2");
            this.button2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // LBoxStyles
            // 
            resources.ApplyResources(this.LBoxStyles, "LBoxStyles");
            this.LBoxStyles.FormattingEnabled = true;
            this.LBoxStyles.Name = "LBoxStyles";
            this.LBoxStyles.SelectedIndexChanged += new System.EventHandler(this.LBoxStyles_SelectedIndexChanged);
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
            // ASSyntaxForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label5);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.BtnOk);
            this.Controls.Add(this.TbPostfix);
            this.Controls.Add(this.TbPrefix);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.LBoxStyles);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.TbComment);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.TbName);
            this.Controls.Add(this.TbPattern);
            this.Controls.Add(this.TbWordList);
            this.Controls.Add(this.RbPattern);
            this.Controls.Add(this.RbWordList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ASSyntaxForm";
            this.Load += new System.EventHandler(this.ASSyntaxForm_Load);
            this.Shown += new System.EventHandler(this.ASSyntaxForm_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.FontDialog FontDialog;
        private System.Windows.Forms.ColorDialog ColorDialog;
        private System.Windows.Forms.Button BtnCancel;
        private System.Windows.Forms.Button BtnOk;
        private System.Windows.Forms.RadioButton RbWordList;
        private System.Windows.Forms.RadioButton RbPattern;
        private System.Windows.Forms.TextBox TbWordList;
        private System.Windows.Forms.TextBox TbPattern;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ListBox LBoxStyles;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox TbComment;
        private System.Windows.Forms.TextBox TbName;
        private System.Windows.Forms.TextBox TbPostfix;
        private System.Windows.Forms.TextBox TbPrefix;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
    }
}
