namespace ZalriTec
{
	partial class CompareOnOffIdentForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CompareOnOffIdentForm));
			this.BtnCancel = new System.Windows.Forms.Button();
			this.BtnOk = new System.Windows.Forms.Button();
			this.IlTreeView = new System.Windows.Forms.ImageList(this.components);
			this.TvIdent = new System.Windows.Forms.TreeView();
			this.IlCheck = new System.Windows.Forms.ImageList(this.components);
			this.BtnAll = new System.Windows.Forms.Button();
			this.BtnNone = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.CmPNode = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.MnuAll = new System.Windows.Forms.ToolStripMenuItem();
			this.MnuNone = new System.Windows.Forms.ToolStripMenuItem();
			this.ProgressBar = new System.Windows.Forms.ProgressBar();
			this.BtnHalt = new System.Windows.Forms.Button();
			this.CmPNode.SuspendLayout();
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
			// IlTreeView
			// 
			this.IlTreeView.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("IlTreeView.ImageStream")));
			this.IlTreeView.TransparentColor = System.Drawing.Color.Transparent;
			this.IlTreeView.Images.SetKeyName(0, "file16.png");
			this.IlTreeView.Images.SetKeyName(1, "check.png");
			this.IlTreeView.Images.SetKeyName(2, "variable16.png");
			this.IlTreeView.Images.SetKeyName(3, "Image-hair-cross16.png");
			this.IlTreeView.Images.SetKeyName(4, "gfolder16.png");
			this.IlTreeView.Images.SetKeyName(5, "text16.png");
			// 
			// TvIdent
			// 
			resources.ApplyResources(this.TvIdent, "TvIdent");
			this.TvIdent.ImageList = this.IlTreeView;
			this.TvIdent.Name = "TvIdent";
			this.TvIdent.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            ((System.Windows.Forms.TreeNode)(resources.GetObject("TvIdent.Nodes"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("TvIdent.Nodes1"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("TvIdent.Nodes2"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("TvIdent.Nodes3"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("TvIdent.Nodes4"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("TvIdent.Nodes5"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("TvIdent.Nodes6"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("TvIdent.Nodes7"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("TvIdent.Nodes8"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("TvIdent.Nodes9")))});
			this.TvIdent.ShowNodeToolTips = true;
			this.TvIdent.StateImageList = this.IlCheck;
			this.TvIdent.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.TvIdent_NodeMouseClick);
			this.TvIdent.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.TvIdent_NodeMouseDoubleClick);
			// 
			// IlCheck
			// 
			this.IlCheck.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("IlCheck.ImageStream")));
			this.IlCheck.TransparentColor = System.Drawing.Color.Transparent;
			this.IlCheck.Images.SetKeyName(0, "unchecked16.png");
			this.IlCheck.Images.SetKeyName(1, "checked16.png");
			this.IlCheck.Images.SetKeyName(2, "NotAllChecked16.png");
			// 
			// BtnAll
			// 
			resources.ApplyResources(this.BtnAll, "BtnAll");
			this.BtnAll.Cursor = System.Windows.Forms.Cursors.Hand;
			this.BtnAll.Name = "BtnAll";
			this.BtnAll.UseVisualStyleBackColor = true;
			this.BtnAll.Click += new System.EventHandler(this.BtnAll_Click);
			// 
			// BtnNone
			// 
			resources.ApplyResources(this.BtnNone, "BtnNone");
			this.BtnNone.Cursor = System.Windows.Forms.Cursors.Hand;
			this.BtnNone.Name = "BtnNone";
			this.BtnNone.UseVisualStyleBackColor = true;
			this.BtnNone.Click += new System.EventHandler(this.BtnNone_Click);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// CmPNode
			// 
			resources.ApplyResources(this.CmPNode, "CmPNode");
			this.CmPNode.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnuAll,
            this.MnuNone});
			this.CmPNode.Name = "CmPNode";
			// 
			// MnuAll
			// 
			resources.ApplyResources(this.MnuAll, "MnuAll");
			this.MnuAll.Image = global::ZalriTec.Properties.Resources.check;
			this.MnuAll.Name = "MnuAll";
			this.MnuAll.Click += new System.EventHandler(this.MnuAll_Click);
			// 
			// MnuNone
			// 
			resources.ApplyResources(this.MnuNone, "MnuNone");
			this.MnuNone.Image = global::ZalriTec.Properties.Resources.cross;
			this.MnuNone.Name = "MnuNone";
			this.MnuNone.Click += new System.EventHandler(this.MnuNone_Click);
			// 
			// ProgressBar
			// 
			resources.ApplyResources(this.ProgressBar, "ProgressBar");
			this.ProgressBar.Name = "ProgressBar";
			// 
			// BtnHalt
			// 
			resources.ApplyResources(this.BtnHalt, "BtnHalt");
			this.BtnHalt.Cursor = System.Windows.Forms.Cursors.Hand;
			this.BtnHalt.Name = "BtnHalt";
			this.BtnHalt.UseVisualStyleBackColor = true;
			this.BtnHalt.Click += new System.EventHandler(this.BtnHalt_Click);
			// 
			// CompareOnOffIdentForm
			// 
			this.AcceptButton = this.BtnOk;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.BtnCancel;
			this.Controls.Add(this.BtnHalt);
			this.Controls.Add(this.ProgressBar);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.BtnNone);
			this.Controls.Add(this.BtnAll);
			this.Controls.Add(this.BtnCancel);
			this.Controls.Add(this.BtnOk);
			this.Controls.Add(this.TvIdent);
			this.Name = "CompareOnOffIdentForm";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CompareOnOffIdentForm_FormClosed);
			this.Load += new System.EventHandler(this.CompareOnOffIdentForm_Load);
			this.Shown += new System.EventHandler(this.CompareOnOffIdentForm_Shown);
			this.CmPNode.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Button BtnCancel;
		private System.Windows.Forms.Button BtnOk;
		private System.Windows.Forms.ImageList IlTreeView;
		private System.Windows.Forms.TreeView TvIdent;
		private System.Windows.Forms.Button BtnAll;
		private System.Windows.Forms.Button BtnNone;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ContextMenuStrip CmPNode;
		private System.Windows.Forms.ToolStripMenuItem MnuAll;
		private System.Windows.Forms.ToolStripMenuItem MnuNone;
		private System.Windows.Forms.ImageList IlCheck;
		private System.Windows.Forms.ProgressBar ProgressBar;
		private System.Windows.Forms.Button BtnHalt;
	}
}
