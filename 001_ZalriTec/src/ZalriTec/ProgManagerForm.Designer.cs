namespace ZalriTec
{
    partial class ProgManagerForm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProgManagerForm));
            this.LvProgs = new System.Windows.Forms.ListView();
            this.IlIcons = new System.Windows.Forms.ImageList(this.components);
            this.TvDirs = new System.Windows.Forms.TreeView();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.BtnOk = new System.Windows.Forms.Button();
            this.BtnAddDir = new System.Windows.Forms.Button();
            this.BtnDeleteDir = new System.Windows.Forms.Button();
            this.BtnEditDir = new System.Windows.Forms.Button();
            this.BtnAll = new System.Windows.Forms.Button();
            this.BtnNone = new System.Windows.Forms.Button();
            this.BtnFilter = new System.Windows.Forms.Button();
            this.Tooltip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // LvProgs
            // 
            this.LvProgs.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.LvProgs.AllowDrop = true;
            resources.ApplyResources(this.LvProgs, "LvProgs");
            this.LvProgs.HideSelection = false;
            this.LvProgs.LargeImageList = this.IlIcons;
            this.LvProgs.Name = "LvProgs";
            this.LvProgs.ShowItemToolTips = true;
            this.LvProgs.SmallImageList = this.IlIcons;
            this.LvProgs.UseCompatibleStateImageBehavior = false;
            this.LvProgs.View = System.Windows.Forms.View.List;
            this.LvProgs.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.LvProgs_ItemDrag);
            this.LvProgs.DragDrop += new System.Windows.Forms.DragEventHandler(this.LvProgs_DragDrop);
            this.LvProgs.DragOver += new System.Windows.Forms.DragEventHandler(this.LvProgs_DragOver);
            this.LvProgs.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.LvProgs_MouseDoubleClick);
            this.LvProgs.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LvProgs_MouseDown);
            // 
            // IlIcons
            // 
            this.IlIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("IlIcons.ImageStream")));
            this.IlIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.IlIcons.Images.SetKeyName(0, "text.png");
            this.IlIcons.Images.SetKeyName(1, "folder.png");
            // 
            // TvDirs
            // 
            this.TvDirs.AllowDrop = true;
            resources.ApplyResources(this.TvDirs, "TvDirs");
            this.TvDirs.HideSelection = false;
            this.TvDirs.ImageList = this.IlIcons;
            this.TvDirs.Name = "TvDirs";
            this.TvDirs.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TvDirs_AfterSelect);
            this.TvDirs.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.TvDirs_NodeMouseClick);
            this.TvDirs.DragDrop += new System.Windows.Forms.DragEventHandler(this.TvDirs_DragDrop);
            this.TvDirs.DragOver += new System.Windows.Forms.DragEventHandler(this.TvDirs_DragOver);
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
            // BtnAddDir
            // 
            this.BtnAddDir.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnAddDir.Image = global::ZalriTec.Properties.Resources.bqm_add;
            resources.ApplyResources(this.BtnAddDir, "BtnAddDir");
            this.BtnAddDir.Name = "BtnAddDir";
            this.Tooltip.SetToolTip(this.BtnAddDir, resources.GetString("BtnAddDir.ToolTip"));
            this.BtnAddDir.UseVisualStyleBackColor = true;
            this.BtnAddDir.Click += new System.EventHandler(this.BtnAddDir_Click);
            // 
            // BtnDeleteDir
            // 
            this.BtnDeleteDir.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnDeleteDir.Image = global::ZalriTec.Properties.Resources.tag_delete;
            resources.ApplyResources(this.BtnDeleteDir, "BtnDeleteDir");
            this.BtnDeleteDir.Name = "BtnDeleteDir";
            this.Tooltip.SetToolTip(this.BtnDeleteDir, resources.GetString("BtnDeleteDir.ToolTip"));
            this.BtnDeleteDir.UseVisualStyleBackColor = true;
            this.BtnDeleteDir.Click += new System.EventHandler(this.BtnDeleteDir_Click);
            // 
            // BtnEditDir
            // 
            this.BtnEditDir.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnEditDir.Image = global::ZalriTec.Properties.Resources.document_edit;
            resources.ApplyResources(this.BtnEditDir, "BtnEditDir");
            this.BtnEditDir.Name = "BtnEditDir";
            this.Tooltip.SetToolTip(this.BtnEditDir, resources.GetString("BtnEditDir.ToolTip"));
            this.BtnEditDir.UseVisualStyleBackColor = true;
            this.BtnEditDir.Click += new System.EventHandler(this.BtnEditDir_Click);
            // 
            // BtnAll
            // 
            this.BtnAll.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.BtnAll, "BtnAll");
            this.BtnAll.Name = "BtnAll";
            this.Tooltip.SetToolTip(this.BtnAll, resources.GetString("BtnAll.ToolTip"));
            this.BtnAll.UseVisualStyleBackColor = true;
            this.BtnAll.Click += new System.EventHandler(this.BtnAll_Click);
            // 
            // BtnNone
            // 
            this.BtnNone.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.BtnNone, "BtnNone");
            this.BtnNone.Name = "BtnNone";
            this.Tooltip.SetToolTip(this.BtnNone, resources.GetString("BtnNone.ToolTip"));
            this.BtnNone.UseVisualStyleBackColor = true;
            this.BtnNone.Click += new System.EventHandler(this.BtnNone_Click);
            // 
            // BtnFilter
            // 
            this.BtnFilter.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.BtnFilter, "BtnFilter");
            this.BtnFilter.Name = "BtnFilter";
            this.Tooltip.SetToolTip(this.BtnFilter, resources.GetString("BtnFilter.ToolTip"));
            this.BtnFilter.UseVisualStyleBackColor = true;
            this.BtnFilter.Click += new System.EventHandler(this.BtnFilter_Click);
            // 
            // ProgManagerForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.BtnFilter);
            this.Controls.Add(this.BtnNone);
            this.Controls.Add(this.BtnAll);
            this.Controls.Add(this.BtnEditDir);
            this.Controls.Add(this.BtnDeleteDir);
            this.Controls.Add(this.BtnAddDir);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnOk);
            this.Controls.Add(this.TvDirs);
            this.Controls.Add(this.LvProgs);
            this.Name = "ProgManagerForm";
            this.Load += new System.EventHandler(this.ProgManagerForm_Load);
            this.Shown += new System.EventHandler(this.ProgManagerForm_Shown);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListView LvProgs;
        private System.Windows.Forms.ImageList IlIcons;
        private System.Windows.Forms.TreeView TvDirs;
        private System.Windows.Forms.Button BtnCancel;
        private System.Windows.Forms.Button BtnOk;
        private System.Windows.Forms.Button BtnAddDir;
        private System.Windows.Forms.Button BtnDeleteDir;
        private System.Windows.Forms.Button BtnEditDir;
        private System.Windows.Forms.Button BtnAll;
        private System.Windows.Forms.Button BtnNone;
        private System.Windows.Forms.Button BtnFilter;
        private System.Windows.Forms.ToolTip Tooltip;
    }
}
