namespace ZalriTec
{
    partial class SelectIdentForm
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

        #region Vom Windows Form-Designer generierter Code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectIdentForm));
            this.BtnCancel = new System.Windows.Forms.Button();
            this.BtnOk = new System.Windows.Forms.Button();
            this.TvIdent = new System.Windows.Forms.TreeView();
            this.IlTreeView = new System.Windows.Forms.ImageList(this.components);
            this.Label1 = new System.Windows.Forms.Label();
            this.TbSuchen = new System.Windows.Forms.TextBox();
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
            // TvIdent
            // 
            resources.ApplyResources(this.TvIdent, "TvIdent");
            this.TvIdent.HideSelection = false;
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
            this.TvIdent.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TvIdent_AfterSelect);
            this.TvIdent.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.TvIdent_NodeMouseDoubleClick);
            this.TvIdent.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TvIdent_KeyDown);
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
            // Label1
            // 
            resources.ApplyResources(this.Label1, "Label1");
            this.Label1.Name = "Label1";
            // 
            // TbSuchen
            // 
            resources.ApplyResources(this.TbSuchen, "TbSuchen");
            this.TbSuchen.Name = "TbSuchen";
            this.TbSuchen.TextChanged += new System.EventHandler(this.TbSuchen_TextChanged);
            this.TbSuchen.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbSuchen_KeyDown);
            // 
            // SelectIdentForm
            // 
            this.AcceptButton = this.BtnOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BtnCancel;
            this.Controls.Add(this.TbSuchen);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.TvIdent);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnOk);
            this.Name = "SelectIdentForm";
            this.Load += new System.EventHandler(this.SelectIdentForm_Load);
            this.Shown += new System.EventHandler(this.SelectIdentForm_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button BtnCancel;
        private System.Windows.Forms.Button BtnOk;
        private System.Windows.Forms.TreeView TvIdent;
        private System.Windows.Forms.Label Label1;
        private System.Windows.Forms.ImageList IlTreeView;
        private System.Windows.Forms.TextBox TbSuchen;
    }
}
