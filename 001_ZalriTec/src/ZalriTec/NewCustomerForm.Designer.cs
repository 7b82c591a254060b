namespace ZalriTec
{
    partial class NewCustomerForm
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewCustomerForm));
			this.lbKundenname = new System.Windows.Forms.Label();
			this.lbBeschreibung = new System.Windows.Forms.Label();
			this.tbKundenname = new System.Windows.Forms.TextBox();
			this.rtbBeschreibung = new System.Windows.Forms.RichTextBox();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lbKundenname
			// 
			resources.ApplyResources(this.lbKundenname, "lbKundenname");
			this.lbKundenname.Name = "lbKundenname";
			// 
			// lbBeschreibung
			// 
			resources.ApplyResources(this.lbBeschreibung, "lbBeschreibung");
			this.lbBeschreibung.Name = "lbBeschreibung";
			// 
			// tbKundenname
			// 
			resources.ApplyResources(this.tbKundenname, "tbKundenname");
			this.tbKundenname.Name = "tbKundenname";
			this.tbKundenname.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbKundenname_KeyDown);
			// 
			// rtbBeschreibung
			// 
			resources.ApplyResources(this.rtbBeschreibung, "rtbBeschreibung");
			this.rtbBeschreibung.Name = "rtbBeschreibung";
			// 
			// btnOk
			// 
			this.btnOk.Cursor = System.Windows.Forms.Cursors.Hand;
			resources.ApplyResources(this.btnOk, "btnOk");
			this.btnOk.Name = "btnOk";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// NewCustomerForm
			// 
			this.AcceptButton = this.btnOk;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.rtbBeschreibung);
			this.Controls.Add(this.tbKundenname);
			this.Controls.Add(this.lbBeschreibung);
			this.Controls.Add(this.lbKundenname);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NewCustomerForm";
			this.Load += new System.EventHandler(this.NewCustomerForm_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbKundenname;
        private System.Windows.Forms.Label lbBeschreibung;
        private System.Windows.Forms.TextBox tbKundenname;
        private System.Windows.Forms.RichTextBox rtbBeschreibung;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
