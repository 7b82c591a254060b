namespace ZalriTec
{
    partial class ProgErrorForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProgErrorForm));
            this.BtnClose = new System.Windows.Forms.Button();
            this.TvError = new System.Windows.Forms.TreeView();
            this.IlTreeView = new System.Windows.Forms.ImageList(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // BtnClose
            // 
            resources.ApplyResources(this.BtnClose, "BtnClose");
            this.BtnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnClose.Name = "BtnClose";
            this.BtnClose.UseVisualStyleBackColor = true;
            this.BtnClose.Click += new System.EventHandler(this.BtnClose_Click);
            // 
            // TvError
            // 
            resources.ApplyResources(this.TvError, "TvError");
            this.TvError.ImageList = this.IlTreeView;
            this.TvError.Name = "TvError";
            this.TvError.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.TvError_NodeMouseDoubleClick);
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
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // ProgErrorForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BtnClose;
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.TvError);
            this.Controls.Add(this.BtnClose);
            this.Name = "ProgErrorForm";
            this.Activated += new System.EventHandler(this.ProgErrorForm_Activated);
            this.Deactivate += new System.EventHandler(this.ProgErrorForm_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProgErrorForm_FormClosing);
            this.Load += new System.EventHandler(this.ProgErrorForm_Load);
            this.Shown += new System.EventHandler(this.ProgErrorForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button BtnClose;
        private System.Windows.Forms.TreeView TvError;
        private System.Windows.Forms.ImageList IlTreeView;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label1;
    }
}
