namespace ZalriTec
{
    partial class ProgSelectForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProgSelectForm));
            this.GbTransOptions = new System.Windows.Forms.GroupBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.CbTasks = new System.Windows.Forms.CheckBox();
            this.ClbTasks = new System.Windows.Forms.CheckedListBox();
            this.CbKill = new System.Windows.Forms.CheckBox();
            this.GbProgs = new System.Windows.Forms.GroupBox();
            this.BtnNone = new System.Windows.Forms.Button();
            this.BtnAll = new System.Windows.Forms.Button();
            this.ClbProgs = new System.Windows.Forms.CheckedListBox();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.BtnOk = new System.Windows.Forms.Button();
            this.GbTransOptions.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.GbProgs.SuspendLayout();
            this.SuspendLayout();
            // 
            // GbTransOptions
            // 
            this.GbTransOptions.Controls.Add(this.groupBox5);
            this.GbTransOptions.Controls.Add(this.CbKill);
            resources.ApplyResources(this.GbTransOptions, "GbTransOptions");
            this.GbTransOptions.Name = "GbTransOptions";
            this.GbTransOptions.TabStop = false;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.CbTasks);
            this.groupBox5.Controls.Add(this.ClbTasks);
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // CbTasks
            // 
            resources.ApplyResources(this.CbTasks, "CbTasks");
            this.CbTasks.Name = "CbTasks";
            this.CbTasks.UseVisualStyleBackColor = true;
            this.CbTasks.CheckedChanged += new System.EventHandler(this.CbTasks_CheckedChanged);
            // 
            // ClbTasks
            // 
            this.ClbTasks.CheckOnClick = true;
            this.ClbTasks.FormattingEnabled = true;
            this.ClbTasks.Items.AddRange(new object[] {
            resources.GetString("ClbTasks.Items"),
            resources.GetString("ClbTasks.Items1"),
            resources.GetString("ClbTasks.Items2"),
            resources.GetString("ClbTasks.Items3"),
            resources.GetString("ClbTasks.Items4")});
            resources.ApplyResources(this.ClbTasks, "ClbTasks");
            this.ClbTasks.Name = "ClbTasks";
            // 
            // CbKill
            // 
            resources.ApplyResources(this.CbKill, "CbKill");
            this.CbKill.Checked = true;
            this.CbKill.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CbKill.Name = "CbKill";
            this.CbKill.UseVisualStyleBackColor = true;
            // 
            // GbProgs
            // 
            this.GbProgs.Controls.Add(this.BtnNone);
            this.GbProgs.Controls.Add(this.BtnAll);
            this.GbProgs.Controls.Add(this.ClbProgs);
            resources.ApplyResources(this.GbProgs, "GbProgs");
            this.GbProgs.Name = "GbProgs";
            this.GbProgs.TabStop = false;
            // 
            // BtnNone
            // 
            resources.ApplyResources(this.BtnNone, "BtnNone");
            this.BtnNone.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnNone.Name = "BtnNone";
            this.BtnNone.UseVisualStyleBackColor = true;
            this.BtnNone.Click += new System.EventHandler(this.BtnNone_Click);
            // 
            // BtnAll
            // 
            resources.ApplyResources(this.BtnAll, "BtnAll");
            this.BtnAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnAll.Name = "BtnAll";
            this.BtnAll.UseVisualStyleBackColor = true;
            this.BtnAll.Click += new System.EventHandler(this.BtnAll_Click);
            // 
            // ClbProgs
            // 
            resources.ApplyResources(this.ClbProgs, "ClbProgs");
            this.ClbProgs.CheckOnClick = true;
            this.ClbProgs.FormattingEnabled = true;
            this.ClbProgs.Items.AddRange(new object[] {
            resources.GetString("ClbProgs.Items"),
            resources.GetString("ClbProgs.Items1")});
            this.ClbProgs.Name = "ClbProgs";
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
            // ProgSelectForm
            // 
            this.AcceptButton = this.BtnOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BtnCancel;
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnOk);
            this.Controls.Add(this.GbProgs);
            this.Controls.Add(this.GbTransOptions);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "ProgSelectForm";
            this.Load += new System.EventHandler(this.ProgSelectForm_Load);
            this.Shown += new System.EventHandler(this.ProgSelectForm_Shown);
            this.GbTransOptions.ResumeLayout(false);
            this.GbTransOptions.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.GbProgs.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox GbTransOptions;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.CheckBox CbTasks;
        private System.Windows.Forms.CheckedListBox ClbTasks;
        private System.Windows.Forms.CheckBox CbKill;
        private System.Windows.Forms.GroupBox GbProgs;
        private System.Windows.Forms.Button BtnNone;
        private System.Windows.Forms.Button BtnAll;
        private System.Windows.Forms.CheckedListBox ClbProgs;
        private System.Windows.Forms.Button BtnCancel;
        private System.Windows.Forms.Button BtnOk;
    }
}
