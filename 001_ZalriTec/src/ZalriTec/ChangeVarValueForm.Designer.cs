namespace ZalriTec
{
	partial class ChangeVarValueForm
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChangeVarValueForm));
			this.BtnCancel = new System.Windows.Forms.Button();
			this.BtnOk = new System.Windows.Forms.Button();
			this.TbOld = new System.Windows.Forms.TextBox();
			this.TbNew = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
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
			// TbOld
			// 
			resources.ApplyResources(this.TbOld, "TbOld");
			this.TbOld.Name = "TbOld";
			this.TbOld.ReadOnly = true;
			// 
			// TbNew
			// 
			resources.ApplyResources(this.TbNew, "TbNew");
			this.TbNew.Name = "TbNew";
			this.TbNew.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbNew_KeyDown);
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
			// ChangeVarValueForm
			// 
			this.AcceptButton = this.BtnOk;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.BtnCancel;
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.TbNew);
			this.Controls.Add(this.TbOld);
			this.Controls.Add(this.BtnCancel);
			this.Controls.Add(this.BtnOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "ChangeVarValueForm";
			this.Load += new System.EventHandler(this.ChangeRealValue_Load);
			this.Shown += new System.EventHandler(this.ChangeRealValue_Shown);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ChangeVarValueForm_KeyDown);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Button BtnCancel;
		private System.Windows.Forms.Button BtnOk;
		private System.Windows.Forms.TextBox TbOld;
		private System.Windows.Forms.TextBox TbNew;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
	}
}
