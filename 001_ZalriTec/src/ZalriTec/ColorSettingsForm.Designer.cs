namespace ZalriTec
{
	partial class ColorSettingsForm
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColorSettingsForm));
			this.BtnCancel = new System.Windows.Forms.Button();
			this.BtnOk = new System.Windows.Forms.Button();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.label6 = new System.Windows.Forms.Label();
			this.CBoxScheme = new System.Windows.Forms.ComboBox();
			this.BtnBackColor = new System.Windows.Forms.Button();
			this.BtnForeColor = new System.Windows.Forms.Button();
			this.BtnFont = new System.Windows.Forms.Button();
			this.LbEditor = new System.Windows.Forms.Label();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.CbUnderline = new System.Windows.Forms.CheckBox();
			this.CbItalic = new System.Windows.Forms.CheckBox();
			this.CbBold = new System.Windows.Forms.CheckBox();
			this.BtnItemBackColor = new System.Windows.Forms.Button();
			this.BtnItemForeColor = new System.Windows.Forms.Button();
			this.LbSample = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.LBoxStyles = new System.Windows.Forms.ListBox();
			this.FontDialog = new System.Windows.Forms.FontDialog();
			this.ColorDialog = new System.Windows.Forms.ColorDialog();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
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
			// tabControl1
			// 
			resources.ApplyResources(this.tabControl1, "tabControl1");
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			// 
			// tabPage1
			// 
			resources.ApplyResources(this.tabPage1, "tabPage1");
			this.tabPage1.Controls.Add(this.label6);
			this.tabPage1.Controls.Add(this.CBoxScheme);
			this.tabPage1.Controls.Add(this.BtnBackColor);
			this.tabPage1.Controls.Add(this.BtnForeColor);
			this.tabPage1.Controls.Add(this.BtnFont);
			this.tabPage1.Controls.Add(this.LbEditor);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// CBoxScheme
			// 
			resources.ApplyResources(this.CBoxScheme, "CBoxScheme");
			this.CBoxScheme.Cursor = System.Windows.Forms.Cursors.Hand;
			this.CBoxScheme.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CBoxScheme.FormattingEnabled = true;
			this.CBoxScheme.Name = "CBoxScheme";
			this.CBoxScheme.SelectedIndexChanged += new System.EventHandler(this.CBoxScheme_SelectedIndexChanged);
			// 
			// BtnBackColor
			// 
			resources.ApplyResources(this.BtnBackColor, "BtnBackColor");
			this.BtnBackColor.Cursor = System.Windows.Forms.Cursors.Hand;
			this.BtnBackColor.Name = "BtnBackColor";
			this.BtnBackColor.UseVisualStyleBackColor = true;
			this.BtnBackColor.Click += new System.EventHandler(this.BtnBackColor_Click);
			// 
			// BtnForeColor
			// 
			resources.ApplyResources(this.BtnForeColor, "BtnForeColor");
			this.BtnForeColor.Cursor = System.Windows.Forms.Cursors.Hand;
			this.BtnForeColor.Name = "BtnForeColor";
			this.BtnForeColor.UseVisualStyleBackColor = true;
			this.BtnForeColor.Click += new System.EventHandler(this.BtnForeColor_Click);
			// 
			// BtnFont
			// 
			resources.ApplyResources(this.BtnFont, "BtnFont");
			this.BtnFont.Cursor = System.Windows.Forms.Cursors.Hand;
			this.BtnFont.Name = "BtnFont";
			this.BtnFont.UseVisualStyleBackColor = true;
			this.BtnFont.Click += new System.EventHandler(this.BtnFont_Click);
			// 
			// LbEditor
			// 
			resources.ApplyResources(this.LbEditor, "LbEditor");
			this.LbEditor.BackColor = System.Drawing.Color.Navy;
			this.LbEditor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.LbEditor.ForeColor = System.Drawing.Color.Yellow;
			this.LbEditor.Name = "LbEditor";
			// 
			// tabPage2
			// 
			resources.ApplyResources(this.tabPage2, "tabPage2");
			this.tabPage2.Controls.Add(this.CbUnderline);
			this.tabPage2.Controls.Add(this.CbItalic);
			this.tabPage2.Controls.Add(this.CbBold);
			this.tabPage2.Controls.Add(this.BtnItemBackColor);
			this.tabPage2.Controls.Add(this.BtnItemForeColor);
			this.tabPage2.Controls.Add(this.LbSample);
			this.tabPage2.Controls.Add(this.label1);
			this.tabPage2.Controls.Add(this.LBoxStyles);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// CbUnderline
			// 
			resources.ApplyResources(this.CbUnderline, "CbUnderline");
			this.CbUnderline.Name = "CbUnderline";
			this.CbUnderline.UseVisualStyleBackColor = true;
			this.CbUnderline.Click += new System.EventHandler(this.CbUnderline_Click);
			// 
			// CbItalic
			// 
			resources.ApplyResources(this.CbItalic, "CbItalic");
			this.CbItalic.Name = "CbItalic";
			this.CbItalic.UseVisualStyleBackColor = true;
			this.CbItalic.Click += new System.EventHandler(this.CbItalic_Click);
			// 
			// CbBold
			// 
			resources.ApplyResources(this.CbBold, "CbBold");
			this.CbBold.Name = "CbBold";
			this.CbBold.UseVisualStyleBackColor = true;
			this.CbBold.Click += new System.EventHandler(this.CbBold_Click);
			// 
			// BtnItemBackColor
			// 
			resources.ApplyResources(this.BtnItemBackColor, "BtnItemBackColor");
			this.BtnItemBackColor.Cursor = System.Windows.Forms.Cursors.Hand;
			this.BtnItemBackColor.Name = "BtnItemBackColor";
			this.BtnItemBackColor.UseVisualStyleBackColor = true;
			this.BtnItemBackColor.Click += new System.EventHandler(this.BtnItemBackColor_Click);
			// 
			// BtnItemForeColor
			// 
			resources.ApplyResources(this.BtnItemForeColor, "BtnItemForeColor");
			this.BtnItemForeColor.Cursor = System.Windows.Forms.Cursors.Hand;
			this.BtnItemForeColor.Name = "BtnItemForeColor";
			this.BtnItemForeColor.UseVisualStyleBackColor = true;
			this.BtnItemForeColor.Click += new System.EventHandler(this.BtnItemForeColor_Click);
			// 
			// LbSample
			// 
			resources.ApplyResources(this.LbSample, "LbSample");
			this.LbSample.BackColor = System.Drawing.Color.Navy;
			this.LbSample.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.LbSample.ForeColor = System.Drawing.Color.Yellow;
			this.LbSample.Name = "LbSample";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// LBoxStyles
			// 
			resources.ApplyResources(this.LBoxStyles, "LBoxStyles");
			this.LBoxStyles.FormattingEnabled = true;
			this.LBoxStyles.Name = "LBoxStyles";
			this.LBoxStyles.SelectedIndexChanged += new System.EventHandler(this.LBoxStyles_SelectedIndexChanged);
			// 
			// FontDialog
			// 
			this.FontDialog.FixedPitchOnly = true;
			// 
			// ColorSettingsForm
			// 
			this.AcceptButton = this.BtnOk;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.BtnCancel;
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.BtnCancel);
			this.Controls.Add(this.BtnOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "ColorSettingsForm";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ColorSettingsForm_FormClosing);
			this.Load += new System.EventHandler(this.ColorSettingsForm_Load);
			this.Shown += new System.EventHandler(this.ColorSettingsForm_Shown);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Button BtnCancel;
		private System.Windows.Forms.Button BtnOk;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.ComboBox CBoxScheme;
		private System.Windows.Forms.Button BtnBackColor;
		private System.Windows.Forms.Button BtnForeColor;
		private System.Windows.Forms.Button BtnFont;
		private System.Windows.Forms.Label LbEditor;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.CheckBox CbUnderline;
		private System.Windows.Forms.CheckBox CbItalic;
		private System.Windows.Forms.CheckBox CbBold;
		private System.Windows.Forms.Button BtnItemBackColor;
		private System.Windows.Forms.Button BtnItemForeColor;
		private System.Windows.Forms.Label LbSample;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ListBox LBoxStyles;
		private System.Windows.Forms.FontDialog FontDialog;
		private System.Windows.Forms.ColorDialog ColorDialog;
	}
}
