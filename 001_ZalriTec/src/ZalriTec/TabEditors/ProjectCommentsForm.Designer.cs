namespace ZalriTec.TabEditors
{
    partial class ProjectCommentsForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.BtnAddHist = new System.Windows.Forms.ToolStripButton();
            this.BtnDelHist = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.TbComment = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.LbHistory = new System.Windows.Forms.ListBox();
            this.TbHistory = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.BtnAddHist,
            this.BtnDelHist,
            this.toolStripSeparator1,
            this.BtnTab2Win,
            this.BtnWin2Tab,
            this.BtnClosePage});
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.TabIndex = 1;
            // 
            // BtnAddHist
            // 
            this.BtnAddHist.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnAddHist.Image = global::ZalriTec.Properties.Resources.plus;
            this.BtnAddHist.Name = "BtnAddHist";
            this.BtnAddHist.Text = "Add a history entry";
            this.BtnAddHist.Click += new System.EventHandler(this.BtnAddHist_Click);
            // 
            // BtnDelHist
            // 
            this.BtnDelHist.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnDelHist.Image = global::ZalriTec.Properties.Resources.minus;
            this.BtnDelHist.Name = "BtnDelHist";
            this.BtnDelHist.Text = "Delete the history entry";
            this.BtnDelHist.Click += new System.EventHandler(this.BtnDelHist_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.TbComment);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Panel2.Controls.Add(this.label2);
            this.splitContainer1.Size = new System.Drawing.Size(600, 400);
            this.splitContainer1.SplitterDistance = 160;
            this.splitContainer1.TabIndex = 0;
            // 
            // TbComment
            // 
            this.TbComment.AcceptsReturn = true;
            this.TbComment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TbComment.Multiline = true;
            this.TbComment.Name = "TbComment";
            this.TbComment.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.TbComment.TabIndex = 0;
            this.TbComment.WordWrap = false;
            this.TbComment.TextChanged += new System.EventHandler(this.TbComment_TextChanged);
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(600, 18);
            this.label1.Text = "Project comment";
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Panel1.Controls.Add(this.LbHistory);
            this.splitContainer2.Panel2.Controls.Add(this.TbHistory);
            this.splitContainer2.Size = new System.Drawing.Size(600, 218);
            this.splitContainer2.SplitterDistance = 150;
            this.splitContainer2.TabIndex = 1;
            // 
            // LbHistory
            // 
            this.LbHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LbHistory.IntegralHeight = false;
            this.LbHistory.Name = "LbHistory";
            this.LbHistory.TabIndex = 0;
            this.LbHistory.SelectedIndexChanged += new System.EventHandler(this.LbHistory_SelectedIndexChanged);
            // 
            // TbHistory
            // 
            this.TbHistory.AcceptsReturn = true;
            this.TbHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TbHistory.Multiline = true;
            this.TbHistory.Name = "TbHistory";
            this.TbHistory.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.TbHistory.TabIndex = 0;
            this.TbHistory.WordWrap = false;
            this.TbHistory.TextChanged += new System.EventHandler(this.TbHistory_TextChanged);
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(600, 18);
            this.label2.Text = "History";
            // 
            // ProjectCommentsForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 425);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "ProjectCommentsForm";
            this.Text = "Project comment";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton BtnAddHist;
        private System.Windows.Forms.ToolStripButton BtnDelHist;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TextBox TbComment;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.ListBox LbHistory;
        private System.Windows.Forms.TextBox TbHistory;
        private System.Windows.Forms.Label label2;
    }
}
