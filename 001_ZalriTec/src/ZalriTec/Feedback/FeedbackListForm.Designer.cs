namespace ZalriTec.Feedback
{
    partial class FeedbackListForm : global::System.Windows.Forms.Form
    {
        private global::System.ComponentModel.IContainer components;
        private global::System.Windows.Forms.SplitContainer splitContainer1;
        private global::System.Windows.Forms.DataGridView DgvFeedbacks;
        private global::System.Windows.Forms.Button BtnClose;
        private global::System.Windows.Forms.DataGridViewTextBoxColumn fbNameDataGridViewTextBoxColumn;
        private global::System.Windows.Forms.DataGridViewTextBoxColumn fbTimestampDataGridViewTextBoxColumn;
        private global::System.Windows.Forms.DataGridViewTextBoxColumn FbDescription;
        private global::System.Windows.Forms.BindingSource BsFeedback;
        private global::System.Windows.Forms.ContextMenuStrip CmFeedback;
        private global::System.Windows.Forms.ToolStripMenuItem MnuShow;
        private global::System.Windows.Forms.ToolStripMenuItem MnuDelete;

        protected override void Dispose(bool disposing)
        {
            if ((disposing && (this.components != null))) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(FeedbackListForm));
            global::System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new global::System.Windows.Forms.DataGridViewCellStyle();
            this.splitContainer1 = new global::System.Windows.Forms.SplitContainer();
            this.DgvFeedbacks = new global::System.Windows.Forms.DataGridView();
            this.fbNameDataGridViewTextBoxColumn = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fbTimestampDataGridViewTextBoxColumn = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FbDescription = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BsFeedback = new global::System.Windows.Forms.BindingSource(this.components);
            this.BtnClose = new global::System.Windows.Forms.Button();
            this.CmFeedback = new global::System.Windows.Forms.ContextMenuStrip(this.components);
            this.MnuShow = new global::System.Windows.Forms.ToolStripMenuItem();
            this.MnuDelete = new global::System.Windows.Forms.ToolStripMenuItem();
            ((global::System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.DgvFeedbacks)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.BsFeedback)).BeginInit();
            this.CmFeedback.SuspendLayout();
            this.SuspendLayout();
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.FixedPanel = global::System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.Name = "splitContainer1";
            resources.ApplyResources(this.splitContainer1.Panel1, "splitContainer1.Panel1");
            this.splitContainer1.Panel1.Controls.Add(this.DgvFeedbacks);
            resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
            this.splitContainer1.Panel2.Controls.Add(this.BtnClose);
            resources.ApplyResources(this.DgvFeedbacks, "DgvFeedbacks");
            this.DgvFeedbacks.AllowUserToAddRows = false;
            this.DgvFeedbacks.AllowUserToDeleteRows = false;
            this.DgvFeedbacks.AllowUserToResizeRows = false;
            this.DgvFeedbacks.AutoGenerateColumns = false;
            this.DgvFeedbacks.ColumnHeadersHeightSizeMode = global::System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DgvFeedbacks.Columns.AddRange(new global::System.Windows.Forms.DataGridViewColumn[] {
                        this.fbNameDataGridViewTextBoxColumn,
                        this.fbTimestampDataGridViewTextBoxColumn,
                        this.FbDescription});
            this.DgvFeedbacks.DataSource = this.BsFeedback;
            this.DgvFeedbacks.Name = "DgvFeedbacks";
            this.DgvFeedbacks.ReadOnly = true;
            this.DgvFeedbacks.SelectionMode = global::System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DgvFeedbacks.CellDoubleClick += new global::System.Windows.Forms.DataGridViewCellEventHandler(this.DgvFeedbacks_CellDoubleClick);
            this.DgvFeedbacks.CellMouseDown += new global::System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DgvFeedbacks_CellMouseDown);
            this.fbNameDataGridViewTextBoxColumn.DataPropertyName = "FbName";
            resources.ApplyResources(this.fbNameDataGridViewTextBoxColumn, "fbNameDataGridViewTextBoxColumn");
            this.fbNameDataGridViewTextBoxColumn.Name = "fbNameDataGridViewTextBoxColumn";
            this.fbNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.fbTimestampDataGridViewTextBoxColumn.DataPropertyName = "FbTimestamp";
            dataGridViewCellStyle2.Format = "g";
            dataGridViewCellStyle2.NullValue = null;
            this.fbTimestampDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.fbTimestampDataGridViewTextBoxColumn, "fbTimestampDataGridViewTextBoxColumn");
            this.fbTimestampDataGridViewTextBoxColumn.Name = "fbTimestampDataGridViewTextBoxColumn";
            this.fbTimestampDataGridViewTextBoxColumn.ReadOnly = true;
            this.FbDescription.AutoSizeMode = global::System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.FbDescription.DataPropertyName = "FbDescription";
            resources.ApplyResources(this.FbDescription, "FbDescription");
            this.FbDescription.Name = "FbDescription";
            this.FbDescription.ReadOnly = true;
            this.BsFeedback.DataSource = typeof(FeedbackEntry);
            resources.ApplyResources(this.BtnClose, "BtnClose");
            this.BtnClose.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.BtnClose.Name = "BtnClose";
            this.BtnClose.UseVisualStyleBackColor = true;
            this.BtnClose.Click += new global::System.EventHandler(this.BtnClose_Click);
            resources.ApplyResources(this.CmFeedback, "CmFeedback");
            this.CmFeedback.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
                        this.MnuShow,
                        this.MnuDelete});
            this.CmFeedback.Name = "CmFeedback";
            resources.ApplyResources(this.MnuShow, "MnuShow");
            this.MnuShow.Name = "MnuShow";
            this.MnuShow.Click += new global::System.EventHandler(this.MnuShow_Click);
            resources.ApplyResources(this.MnuDelete, "MnuDelete");
            this.MnuDelete.Name = "MnuDelete";
            this.MnuDelete.Click += new global::System.EventHandler(this.MnuDelete_Click);
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FeedbackListForm";
            this.FormClosing += new global::System.Windows.Forms.FormClosingEventHandler(this.FeedbackListForm_FormClosing);
            this.Load += new global::System.EventHandler(this.FeedbackListForm_Load);
            this.Shown += new global::System.EventHandler(this.FeedbackListForm_Shown);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.DgvFeedbacks)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.BsFeedback)).EndInit();
            this.CmFeedback.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
