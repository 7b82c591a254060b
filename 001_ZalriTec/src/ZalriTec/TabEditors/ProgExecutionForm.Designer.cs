namespace ZalriTec.TabEditors
{
    partial class ProgExecutionForm
    {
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProgExecutionForm));
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.BtnDownload = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.BtnTab2Win = new System.Windows.Forms.ToolStripButton();
            this.BtnWin2Tab = new System.Windows.Forms.ToolStripButton();
            this.BtnClosePage = new System.Windows.Forms.ToolStripButton();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.GbFilter = new System.Windows.Forms.GroupBox();
            this.CBoxTasks = new System.Windows.Forms.ComboBox();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.LBoxHistory = new System.Windows.Forms.ListBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.LbStepNo = new System.Windows.Forms.Label();
            this.LbProgName = new System.Windows.Forms.Label();
            this.LbDauer = new System.Windows.Forms.Label();
            this.LbDatum = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.TextBox = new FastColoredTextBoxNS.FastColoredTextBox();
            this.cmRechtsKlick = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MnuIdentName = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuTrenn1 = new System.Windows.Forms.ToolStripSeparator();
            this.MnuSearchIdent = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuSearchText = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuProgOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuInspectionAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.boxToolsImages = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).BeginInit();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.GbFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox)).BeginInit();
            this.cmRechtsKlick.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer4
            // 
            resources.ApplyResources(this.splitContainer4, "splitContainer4");
            this.splitContainer4.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer4.Name = "splitContainer4";
            // 
            // splitContainer4.Panel1
            // 
            resources.ApplyResources(this.splitContainer4.Panel1, "splitContainer4.Panel1");
            this.splitContainer4.Panel1.Controls.Add(this.toolStrip1);
            // 
            // splitContainer4.Panel2
            // 
            resources.ApplyResources(this.splitContainer4.Panel2, "splitContainer4.Panel2");
            this.splitContainer4.Panel2.Controls.Add(this.splitContainer1);
            this.splitContainer4.TabStop = false;
            // 
            // toolStrip1
            // 
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.BtnDownload,
            this.toolStripSeparator1,
            this.BtnTab2Win,
            this.BtnWin2Tab,
            this.BtnClosePage});
            this.toolStrip1.Name = "toolStrip1";
            // 
            // BtnDownload
            // 
            resources.ApplyResources(this.BtnDownload, "BtnDownload");
            this.BtnDownload.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnDownload.Image = global::ZalriTec.Properties.Resources.Robi22Down2;
            this.BtnDownload.Name = "BtnDownload";
            this.BtnDownload.Click += new System.EventHandler(this.BtnDownload_Click);
            this.BtnDownload.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnDownload.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // toolStripSeparator1
            // 
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // BtnTab2Win
            // 
            resources.ApplyResources(this.BtnTab2Win, "BtnTab2Win");
            this.BtnTab2Win.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnTab2Win.Image = global::ZalriTec.Properties.Resources.arrow_up;
            this.BtnTab2Win.Name = "BtnTab2Win";
            this.BtnTab2Win.Click += new System.EventHandler(this.BtnTab2Win_Click);
            this.BtnTab2Win.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnTab2Win.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // BtnWin2Tab
            // 
            resources.ApplyResources(this.BtnWin2Tab, "BtnWin2Tab");
            this.BtnWin2Tab.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnWin2Tab.Image = global::ZalriTec.Properties.Resources.arrow_down;
            this.BtnWin2Tab.Name = "BtnWin2Tab";
            this.BtnWin2Tab.Click += new System.EventHandler(this.BtnWin2Tab_Click);
            this.BtnWin2Tab.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnWin2Tab.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // BtnClosePage
            // 
            resources.ApplyResources(this.BtnClosePage, "BtnClosePage");
            this.BtnClosePage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnClosePage.Image = global::ZalriTec.Properties.Resources.Image_circle_with_cross;
            this.BtnClosePage.Name = "BtnClosePage";
            this.BtnClosePage.Click += new System.EventHandler(this.BtnClosePage_Click);
            this.BtnClosePage.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnClosePage.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            resources.ApplyResources(this.splitContainer1.Panel1, "splitContainer1.Panel1");
            this.splitContainer1.Panel1.Controls.Add(this.GbFilter);
            // 
            // splitContainer1.Panel2
            // 
            resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            // 
            // GbFilter
            // 
            resources.ApplyResources(this.GbFilter, "GbFilter");
            this.GbFilter.Controls.Add(this.CBoxTasks);
            this.GbFilter.Name = "GbFilter";
            this.GbFilter.TabStop = false;
            // 
            // CBoxTasks
            // 
            resources.ApplyResources(this.CBoxTasks, "CBoxTasks");
            this.CBoxTasks.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CBoxTasks.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBoxTasks.FormattingEnabled = true;
            this.CBoxTasks.Name = "CBoxTasks";
            this.CBoxTasks.SelectedIndexChanged += new System.EventHandler(this.CBoxTasks_SelectedIndexChanged);
            // 
            // splitContainer2
            // 
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            resources.ApplyResources(this.splitContainer2.Panel1, "splitContainer2.Panel1");
            this.splitContainer2.Panel1.Controls.Add(this.groupBox1);
            // 
            // splitContainer2.Panel2
            // 
            resources.ApplyResources(this.splitContainer2.Panel2, "splitContainer2.Panel2");
            this.splitContainer2.Panel2.Controls.Add(this.groupBox2);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.LBoxHistory);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // LBoxHistory
            // 
            resources.ApplyResources(this.LBoxHistory, "LBoxHistory");
            this.LBoxHistory.FormattingEnabled = true;
            this.LBoxHistory.Name = "LBoxHistory";
            this.LBoxHistory.SelectedIndexChanged += new System.EventHandler(this.LBoxHistory_SelectedIndexChanged);
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.splitContainer3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // splitContainer3
            // 
            resources.ApplyResources(this.splitContainer3, "splitContainer3");
            this.splitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer3.Name = "splitContainer3";
            // 
            // splitContainer3.Panel1
            // 
            resources.ApplyResources(this.splitContainer3.Panel1, "splitContainer3.Panel1");
            this.splitContainer3.Panel1.Controls.Add(this.groupBox3);
            // 
            // splitContainer3.Panel2
            // 
            resources.ApplyResources(this.splitContainer3.Panel2, "splitContainer3.Panel2");
            this.splitContainer3.Panel2.Controls.Add(this.TextBox);
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Controls.Add(this.LbStepNo);
            this.groupBox3.Controls.Add(this.LbProgName);
            this.groupBox3.Controls.Add(this.LbDauer);
            this.groupBox3.Controls.Add(this.LbDatum);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // LbStepNo
            // 
            resources.ApplyResources(this.LbStepNo, "LbStepNo");
            this.LbStepNo.ForeColor = System.Drawing.Color.ForestGreen;
            this.LbStepNo.Name = "LbStepNo";
            // 
            // LbProgName
            // 
            resources.ApplyResources(this.LbProgName, "LbProgName");
            this.LbProgName.ForeColor = System.Drawing.Color.ForestGreen;
            this.LbProgName.Name = "LbProgName";
            // 
            // LbDauer
            // 
            resources.ApplyResources(this.LbDauer, "LbDauer");
            this.LbDauer.ForeColor = System.Drawing.Color.ForestGreen;
            this.LbDauer.Name = "LbDauer";
            // 
            // LbDatum
            // 
            resources.ApplyResources(this.LbDatum, "LbDatum");
            this.LbDatum.ForeColor = System.Drawing.Color.ForestGreen;
            this.LbDatum.Name = "LbDatum";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Name = "label1";
            // 
            // TextBox
            // 
            resources.ApplyResources(this.TextBox, "TextBox");
            this.TextBox.AutoCompleteBrackets = true;
            this.TextBox.AutoCompleteBracketsList = new char[] {
        '(',
        ')',
        '[',
        ']',
        '\"',
        '\"'};
            this.TextBox.AutoIndentChars = false;
            this.TextBox.AutoIndentExistingLines = false;
            this.TextBox.BackBrush = null;
            this.TextBox.BackColor = System.Drawing.Color.Navy;
            this.TextBox.BracketsHighlightStrategy = FastColoredTextBoxNS.BracketsHighlightStrategy.Strategy2;
            this.TextBox.CaretColor = System.Drawing.Color.White;
            this.TextBox.ChangedLineColor = System.Drawing.Color.Gray;
            this.TextBox.CharHeight = 15;
            this.TextBox.CharWidth = 8;
            this.TextBox.CommentPrefix = ";";
            this.TextBox.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.TextBox.DelayedEventsInterval = 1;
            this.TextBox.DelayedTextChangedInterval = 1;
            this.TextBox.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.TextBox.FindEndOfFoldingBlockStrategy = FastColoredTextBoxNS.FindEndOfFoldingBlockStrategy.Strategy2;
            this.TextBox.FoldingIndicatorColor = System.Drawing.Color.Yellow;
            this.TextBox.ForeColor = System.Drawing.Color.Yellow;
            this.TextBox.Hotkeys = resources.GetString("TextBox.Hotkeys");
            this.TextBox.IsReplaceMode = false;
            this.TextBox.LeftBracket = '(';
            this.TextBox.LeftBracket2 = '[';
            this.TextBox.LineNumberColor = System.Drawing.Color.Black;
            this.TextBox.LineNumberStartValue = ((uint)(0u));
            this.TextBox.Name = "TextBox";
            this.TextBox.Paddings = new System.Windows.Forms.Padding(0);
            this.TextBox.PreferredLineWidth = 80;
            this.TextBox.ReadOnly = true;
            this.TextBox.ReservedCountOfLineNumberChars = 4;
            this.TextBox.RightBracket = ')';
            this.TextBox.RightBracket2 = ']';
            this.TextBox.SelectionColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.TextBox.ServiceColors = ((FastColoredTextBoxNS.ServiceColors)(resources.GetObject("TextBox.ServiceColors")));
            this.TextBox.ShowFoldingLines = true;
            this.TextBox.TabLength = 2;
            this.TextBox.Zoom = 100;
            this.TextBox.ToolTipNeeded += new System.EventHandler<FastColoredTextBoxNS.ToolTipNeededEventArgs>(this.TextBox_ToolTipNeeded);
            this.TextBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseClick);
            // 
            // cmRechtsKlick
            // 
            resources.ApplyResources(this.cmRechtsKlick, "cmRechtsKlick");
            this.cmRechtsKlick.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmRechtsKlick.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnuIdentName,
            this.MnuTrenn1,
            this.MnuSearchIdent,
            this.MnuSearchText,
            this.MnuProgOpen,
            this.MnuInspectionAdd});
            this.cmRechtsKlick.Name = "cmRechtsKlick";
            // 
            // MnuIdentName
            // 
            resources.ApplyResources(this.MnuIdentName, "MnuIdentName");
            this.MnuIdentName.Image = global::ZalriTec.Properties.Resources.info;
            this.MnuIdentName.Name = "MnuIdentName";
            // 
            // MnuTrenn1
            // 
            resources.ApplyResources(this.MnuTrenn1, "MnuTrenn1");
            this.MnuTrenn1.Name = "MnuTrenn1";
            // 
            // MnuSearchIdent
            // 
            resources.ApplyResources(this.MnuSearchIdent, "MnuSearchIdent");
            this.MnuSearchIdent.Name = "MnuSearchIdent";
            this.MnuSearchIdent.Click += new System.EventHandler(this.MnuSearchIdent_Click);
            // 
            // MnuSearchText
            // 
            resources.ApplyResources(this.MnuSearchText, "MnuSearchText");
            this.MnuSearchText.Name = "MnuSearchText";
            this.MnuSearchText.Click += new System.EventHandler(this.MnuSearchText_Click);
            // 
            // MnuProgOpen
            // 
            resources.ApplyResources(this.MnuProgOpen, "MnuProgOpen");
            this.MnuProgOpen.Name = "MnuProgOpen";
            this.MnuProgOpen.Click += new System.EventHandler(this.MnuProgOpen_Click);
            // 
            // MnuInspectionAdd
            // 
            resources.ApplyResources(this.MnuInspectionAdd, "MnuInspectionAdd");
            this.MnuInspectionAdd.Name = "MnuInspectionAdd";
            this.MnuInspectionAdd.Click += new System.EventHandler(this.MnuInspectionAdd_Click);
            // 
            // boxToolsImages
            // 
            this.boxToolsImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("boxToolsImages.ImageStream")));
            this.boxToolsImages.TransparentColor = System.Drawing.Color.Transparent;
            this.boxToolsImages.Images.SetKeyName(0, "run-build-clean.png");
            this.boxToolsImages.Images.SetKeyName(1, "Comment_11698.png");
            this.boxToolsImages.Images.SetKeyName(2, "edit-find.png");
            this.boxToolsImages.Images.SetKeyName(3, "edit-find-replace.png");
            this.boxToolsImages.Images.SetKeyName(4, "media-record.png");
            this.boxToolsImages.Images.SetKeyName(5, "media-playback-start.png");
            this.boxToolsImages.Images.SetKeyName(6, "media-playback-stop.png");
            this.boxToolsImages.Images.SetKeyName(7, "CommentCode_16x.png");
            // 
            // ProgExecutionForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.splitContainer4);
            this.Name = "ProgExecutionForm";
            this.Load += new System.EventHandler(this.ProgExecutionForm_Load);
            this.Shown += new System.EventHandler(this.ProgExecutionForm_Shown);
            this.Enter += new System.EventHandler(this.ProgExecutionForm_Enter);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel1.PerformLayout();
            this.splitContainer4.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).EndInit();
            this.splitContainer4.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.GbFilter.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox)).EndInit();
            this.cmRechtsKlick.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.SplitContainer splitContainer4;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton BtnDownload;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton BtnTab2Win;
        private System.Windows.Forms.ToolStripButton BtnWin2Tab;
        private System.Windows.Forms.ToolStripButton BtnClosePage;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.GroupBox GbFilter;
        private System.Windows.Forms.ComboBox CBoxTasks;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ListBox LBoxHistory;
        private System.Windows.Forms.GroupBox groupBox2;
        private FastColoredTextBoxNS.FastColoredTextBox TextBox;
        private System.Windows.Forms.ContextMenuStrip cmRechtsKlick;
        private System.Windows.Forms.ToolStripMenuItem MnuIdentName;
        private System.Windows.Forms.ToolStripSeparator MnuTrenn1;
        private System.Windows.Forms.ToolStripMenuItem MnuSearchIdent;
        private System.Windows.Forms.ToolStripMenuItem MnuSearchText;
        private System.Windows.Forms.ToolStripMenuItem MnuProgOpen;
        private System.Windows.Forms.ToolStripMenuItem MnuInspectionAdd;
        private System.Windows.Forms.ImageList boxToolsImages;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label LbStepNo;
        private System.Windows.Forms.Label LbProgName;
        private System.Windows.Forms.Label LbDauer;
        private System.Windows.Forms.Label LbDatum;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
    }
}
