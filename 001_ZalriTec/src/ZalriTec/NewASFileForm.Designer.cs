namespace ZalriTec
{
    partial class NewASFileForm
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewASFileForm));
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.LbTemplates = new System.Windows.Forms.ListBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.TbTempComment = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.TbTempName = new System.Windows.Forms.TextBox();
			this.lbNeueASDatei = new System.Windows.Forms.Label();
			this.cbKeineVorlage = new System.Windows.Forms.CheckBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnAbbrechen = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.SuspendLayout();
			// 
			// splitContainer1
			// 
			resources.ApplyResources(this.splitContainer1, "splitContainer1");
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.LbTemplates);
			this.splitContainer1.Panel1.Controls.Add(this.label1);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.label3);
			this.splitContainer1.Panel2.Controls.Add(this.TbTempComment);
			this.splitContainer1.Panel2.Controls.Add(this.label2);
			this.splitContainer1.Panel2.Controls.Add(this.TbTempName);
			// 
			// LbTemplates
			// 
			resources.ApplyResources(this.LbTemplates, "LbTemplates");
			this.LbTemplates.FormattingEnabled = true;
			this.LbTemplates.Name = "LbTemplates";
			this.LbTemplates.SelectedIndexChanged += new System.EventHandler(this.LbTemplates_SelectedIndexChanged);
			this.LbTemplates.DoubleClick += new System.EventHandler(this.LbTemplates_DoubleClick);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// TbTempComment
			// 
			resources.ApplyResources(this.TbTempComment, "TbTempComment");
			this.TbTempComment.Name = "TbTempComment";
			this.TbTempComment.ReadOnly = true;
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// TbTempName
			// 
			resources.ApplyResources(this.TbTempName, "TbTempName");
			this.TbTempName.Name = "TbTempName";
			this.TbTempName.ReadOnly = true;
			// 
			// lbNeueASDatei
			// 
			resources.ApplyResources(this.lbNeueASDatei, "lbNeueASDatei");
			this.lbNeueASDatei.Name = "lbNeueASDatei";
			// 
			// cbKeineVorlage
			// 
			resources.ApplyResources(this.cbKeineVorlage, "cbKeineVorlage");
			this.cbKeineVorlage.Name = "cbKeineVorlage";
			this.cbKeineVorlage.UseVisualStyleBackColor = true;
			this.cbKeineVorlage.CheckedChanged += new System.EventHandler(this.CbKeineVorlage_CheckedChanged);
			// 
			// btnOK
			// 
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnOK.Name = "btnOK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.BtnOK_Click);
			// 
			// btnAbbrechen
			// 
			resources.ApplyResources(this.btnAbbrechen, "btnAbbrechen");
			this.btnAbbrechen.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnAbbrechen.Name = "btnAbbrechen";
			this.btnAbbrechen.UseVisualStyleBackColor = true;
			this.btnAbbrechen.Click += new System.EventHandler(this.BtnAbbrechen_Click);
			// 
			// NewASFileForm
			// 
			resources.ApplyResources(this, "$this");
			this.AcceptButton = this.btnOK;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnAbbrechen;
			this.Controls.Add(this.splitContainer1);
			this.Controls.Add(this.btnAbbrechen);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.cbKeineVorlage);
			this.Controls.Add(this.lbNeueASDatei);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NewASFileForm";
			this.Load += new System.EventHandler(this.NewASFileForm_Load);
			this.Shown += new System.EventHandler(this.NeueASDateiForm_Shown);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel1.PerformLayout();
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.Panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

        }
        #endregion
        private System.Windows.Forms.Label lbNeueASDatei;
        private System.Windows.Forms.CheckBox cbKeineVorlage;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnAbbrechen;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ListBox LbTemplates;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox TbTempComment;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox TbTempName;
    }
}
