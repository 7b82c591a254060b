namespace ZalriTec.FrameBuilder {
    partial class FrameBuilderForm {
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

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameBuilderForm));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.LbTool = new System.Windows.Forms.Label();
            this.LbBase = new System.Windows.Forms.Label();
            this.LbFrame = new System.Windows.Forms.Label();
            this.LbPrepare = new System.Windows.Forms.Label();
            this.PbUpDown = new System.Windows.Forms.PictureBox();
            this.PbStart = new System.Windows.Forms.PictureBox();
            this.PbY = new System.Windows.Forms.PictureBox();
            this.PbX = new System.Windows.Forms.PictureBox();
            this.PbOrg = new System.Windows.Forms.PictureBox();
            this.LbStart = new System.Windows.Forms.Label();
            this.LbY = new System.Windows.Forms.Label();
            this.LbX = new System.Windows.Forms.Label();
            this.LbOrg = new System.Windows.Forms.Label();
            this.BtnAccept = new System.Windows.Forms.Button();
            this.BtnPrev = new System.Windows.Forms.Button();
            this.BtnNext = new System.Windows.Forms.Button();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.IlSelect = new System.Windows.Forms.ImageList(this.components);
            this.IlUpDown = new System.Windows.Forms.ImageList(this.components);
            this.ToolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PbUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbOrg)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            resources.ApplyResources(this.splitContainer1.Panel1, "splitContainer1.Panel1");
            this.splitContainer1.Panel1.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            this.ToolTip.SetToolTip(this.splitContainer1.Panel1, resources.GetString("splitContainer1.Panel1.ToolTip"));
            // 
            // splitContainer1.Panel2
            // 
            resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
            this.splitContainer1.Panel2.Controls.Add(this.BtnAccept);
            this.splitContainer1.Panel2.Controls.Add(this.BtnPrev);
            this.splitContainer1.Panel2.Controls.Add(this.BtnNext);
            this.splitContainer1.Panel2.Controls.Add(this.BtnCancel);
            this.ToolTip.SetToolTip(this.splitContainer1.Panel2, resources.GetString("splitContainer1.Panel2.ToolTip"));
            this.splitContainer1.TabStop = false;
            this.ToolTip.SetToolTip(this.splitContainer1, resources.GetString("splitContainer1.ToolTip"));
            // 
            // splitContainer2
            // 
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.BackColor = System.Drawing.Color.DarkGray;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            resources.ApplyResources(this.splitContainer2.Panel1, "splitContainer2.Panel1");
            this.splitContainer2.Panel1.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer2.Panel1.Controls.Add(this.LbTool);
            this.splitContainer2.Panel1.Controls.Add(this.LbBase);
            this.splitContainer2.Panel1.Controls.Add(this.LbFrame);
            this.splitContainer2.Panel1.Controls.Add(this.LbPrepare);
            this.splitContainer2.Panel1.Controls.Add(this.PbUpDown);
            this.splitContainer2.Panel1.Controls.Add(this.PbStart);
            this.splitContainer2.Panel1.Controls.Add(this.PbY);
            this.splitContainer2.Panel1.Controls.Add(this.PbX);
            this.splitContainer2.Panel1.Controls.Add(this.PbOrg);
            this.splitContainer2.Panel1.Controls.Add(this.LbStart);
            this.splitContainer2.Panel1.Controls.Add(this.LbY);
            this.splitContainer2.Panel1.Controls.Add(this.LbX);
            this.splitContainer2.Panel1.Controls.Add(this.LbOrg);
            this.ToolTip.SetToolTip(this.splitContainer2.Panel1, resources.GetString("splitContainer2.Panel1.ToolTip"));
            // 
            // splitContainer2.Panel2
            // 
            resources.ApplyResources(this.splitContainer2.Panel2, "splitContainer2.Panel2");
            this.splitContainer2.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this.ToolTip.SetToolTip(this.splitContainer2.Panel2, resources.GetString("splitContainer2.Panel2.ToolTip"));
            this.splitContainer2.TabStop = false;
            this.ToolTip.SetToolTip(this.splitContainer2, resources.GetString("splitContainer2.ToolTip"));
            // 
            // LbTool
            // 
            resources.ApplyResources(this.LbTool, "LbTool");
            this.LbTool.Name = "LbTool";
            this.ToolTip.SetToolTip(this.LbTool, resources.GetString("LbTool.ToolTip"));
            // 
            // LbBase
            // 
            resources.ApplyResources(this.LbBase, "LbBase");
            this.LbBase.Name = "LbBase";
            this.ToolTip.SetToolTip(this.LbBase, resources.GetString("LbBase.ToolTip"));
            // 
            // LbFrame
            // 
            resources.ApplyResources(this.LbFrame, "LbFrame");
            this.LbFrame.BackColor = System.Drawing.SystemColors.Highlight;
            this.LbFrame.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.LbFrame.Name = "LbFrame";
            this.ToolTip.SetToolTip(this.LbFrame, resources.GetString("LbFrame.ToolTip"));
            // 
            // LbPrepare
            // 
            resources.ApplyResources(this.LbPrepare, "LbPrepare");
            this.LbPrepare.Name = "LbPrepare";
            this.ToolTip.SetToolTip(this.LbPrepare, resources.GetString("LbPrepare.ToolTip"));
            // 
            // PbUpDown
            // 
            resources.ApplyResources(this.PbUpDown, "PbUpDown");
            this.PbUpDown.Name = "PbUpDown";
            this.PbUpDown.TabStop = false;
            this.ToolTip.SetToolTip(this.PbUpDown, resources.GetString("PbUpDown.ToolTip"));
            // 
            // PbStart
            // 
            resources.ApplyResources(this.PbStart, "PbStart");
            this.PbStart.Name = "PbStart";
            this.PbStart.TabStop = false;
            this.ToolTip.SetToolTip(this.PbStart, resources.GetString("PbStart.ToolTip"));
            // 
            // PbY
            // 
            resources.ApplyResources(this.PbY, "PbY");
            this.PbY.Name = "PbY";
            this.PbY.TabStop = false;
            this.ToolTip.SetToolTip(this.PbY, resources.GetString("PbY.ToolTip"));
            // 
            // PbX
            // 
            resources.ApplyResources(this.PbX, "PbX");
            this.PbX.Name = "PbX";
            this.PbX.TabStop = false;
            this.ToolTip.SetToolTip(this.PbX, resources.GetString("PbX.ToolTip"));
            // 
            // PbOrg
            // 
            resources.ApplyResources(this.PbOrg, "PbOrg");
            this.PbOrg.Name = "PbOrg";
            this.PbOrg.TabStop = false;
            this.ToolTip.SetToolTip(this.PbOrg, resources.GetString("PbOrg.ToolTip"));
            // 
            // LbStart
            // 
            resources.ApplyResources(this.LbStart, "LbStart");
            this.LbStart.Name = "LbStart";
            this.ToolTip.SetToolTip(this.LbStart, resources.GetString("LbStart.ToolTip"));
            // 
            // LbY
            // 
            resources.ApplyResources(this.LbY, "LbY");
            this.LbY.Name = "LbY";
            this.ToolTip.SetToolTip(this.LbY, resources.GetString("LbY.ToolTip"));
            // 
            // LbX
            // 
            resources.ApplyResources(this.LbX, "LbX");
            this.LbX.Name = "LbX";
            this.ToolTip.SetToolTip(this.LbX, resources.GetString("LbX.ToolTip"));
            // 
            // LbOrg
            // 
            resources.ApplyResources(this.LbOrg, "LbOrg");
            this.LbOrg.Name = "LbOrg";
            this.ToolTip.SetToolTip(this.LbOrg, resources.GetString("LbOrg.ToolTip"));
            // 
            // BtnAccept
            // 
            resources.ApplyResources(this.BtnAccept, "BtnAccept");
            this.BtnAccept.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnAccept.Name = "BtnAccept";
            this.ToolTip.SetToolTip(this.BtnAccept, resources.GetString("BtnAccept.ToolTip"));
            this.BtnAccept.UseVisualStyleBackColor = true;
            this.BtnAccept.Click += new System.EventHandler(this.BtnAccept_Click);
            // 
            // BtnPrev
            // 
            resources.ApplyResources(this.BtnPrev, "BtnPrev");
            this.BtnPrev.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnPrev.Name = "BtnPrev";
            this.ToolTip.SetToolTip(this.BtnPrev, resources.GetString("BtnPrev.ToolTip"));
            this.BtnPrev.UseVisualStyleBackColor = true;
            this.BtnPrev.Click += new System.EventHandler(this.BtnPrev_Click);
            // 
            // BtnNext
            // 
            resources.ApplyResources(this.BtnNext, "BtnNext");
            this.BtnNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnNext.Name = "BtnNext";
            this.ToolTip.SetToolTip(this.BtnNext, resources.GetString("BtnNext.ToolTip"));
            this.BtnNext.UseVisualStyleBackColor = true;
            this.BtnNext.Click += new System.EventHandler(this.BtnNext_Click);
            // 
            // BtnCancel
            // 
            resources.ApplyResources(this.BtnCancel, "BtnCancel");
            this.BtnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnCancel.Name = "BtnCancel";
            this.ToolTip.SetToolTip(this.BtnCancel, resources.GetString("BtnCancel.ToolTip"));
            this.BtnCancel.UseVisualStyleBackColor = true;
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // IlSelect
            // 
            this.IlSelect.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("IlSelect.ImageStream")));
            this.IlSelect.TransparentColor = System.Drawing.Color.Transparent;
            this.IlSelect.Images.SetKeyName(0, "vcs-normal.png");
            this.IlSelect.Images.SetKeyName(1, "draw-triangle2.png");
            this.IlSelect.Images.SetKeyName(2, "vcs-removed.png");
            // 
            // IlUpDown
            // 
            this.IlUpDown.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("IlUpDown.ImageStream")));
            this.IlUpDown.TransparentColor = System.Drawing.Color.Transparent;
            this.IlUpDown.Images.SetKeyName(0, "Down.png");
            this.IlUpDown.Images.SetKeyName(1, "Up.png");
            // 
            // FrameBuilderForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "FrameBuilderForm";
            this.ToolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrameBuilderForm_FormClosing);
            this.Load += new System.EventHandler(this.FrameBuilderForm_Load);
            this.Shown += new System.EventHandler(this.FrameBuilderForm_Shown);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PbUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbOrg)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.PictureBox PbStart;
        private System.Windows.Forms.PictureBox PbY;
        private System.Windows.Forms.PictureBox PbX;
        private System.Windows.Forms.PictureBox PbOrg;
        private System.Windows.Forms.Label LbStart;
        private System.Windows.Forms.Label LbY;
        private System.Windows.Forms.Label LbX;
        private System.Windows.Forms.Label LbOrg;
        private System.Windows.Forms.Button BtnPrev;
        private System.Windows.Forms.Button BtnNext;
        private System.Windows.Forms.Button BtnCancel;
        private System.Windows.Forms.ImageList IlSelect;
        private System.Windows.Forms.PictureBox PbUpDown;
        private System.Windows.Forms.ImageList IlUpDown;
        private System.Windows.Forms.Button BtnAccept;
        private System.Windows.Forms.Label LbPrepare;
        private System.Windows.Forms.Label LbFrame;
        private System.Windows.Forms.Label LbTool;
        private System.Windows.Forms.Label LbBase;
        private System.Windows.Forms.ToolTip ToolTip;
        private int Page = 1;
        private bool ZUp;
        private System.Windows.Forms.Label[] LbPkt = new System.Windows.Forms.Label[5];
        private System.Windows.Forms.PictureBox[] PbPkt = new System.Windows.Forms.PictureBox[5];
        private bool[] PktSet = new bool[4];
        private bool[] PktNew = new bool[4];
        private bool UseOrg;
        private IdentData[] Pkt = { new IdentData(), new IdentData(), new IdentData(), new IdentData() };
        public IdentData FrameId;
    }
}
