namespace ZalriTec.TabEditors.IFPBuilder
{
    partial class IFPForm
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
            this.BtnUpload = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.PanelPage = new System.Windows.Forms.Panel();
            this.CBoxPage = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.TbTitle = new System.Windows.Forms.TextBox();
            this.CbActive = new System.Windows.Forms.CheckBox();
            this.DgvFields = new System.Windows.Forms.DataGridView();
            this.ColField = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColLabels = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColData = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PanelEdit = new System.Windows.Forms.Panel();
            this.PgElement = new System.Windows.Forms.PropertyGrid();
            this.PanelType = new System.Windows.Forms.Panel();
            this.LbField = new System.Windows.Forms.Label();
            this.CBoxType = new System.Windows.Forms.ComboBox();
            this.PanelButtons = new System.Windows.Forms.Panel();
            this.BtnApply = new System.Windows.Forms.Button();
            this.BtnReset = new System.Windows.Forms.Button();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgvFields)).BeginInit();
            this.PanelPage.SuspendLayout();
            this.PanelEdit.SuspendLayout();
            this.PanelType.SuspendLayout();
            this.PanelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.BtnUpload,
            this.toolStripSeparator2,
            this.BtnTab2Win,
            this.BtnWin2Tab,
            this.BtnClosePage});
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.TabIndex = 1;
            // 
            // BtnUpload
            // 
            this.BtnUpload.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnUpload.Image = global::ZalriTec.Properties.Resources.Robi22Up2;
            this.BtnUpload.Name = "BtnUpload";
            this.BtnUpload.Text = "Send the panel to the robot";
            this.BtnUpload.Click += new System.EventHandler(this.BtnUpload_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.DgvFields);
            this.splitContainer1.Panel1.Controls.Add(this.PanelPage);
            this.splitContainer1.Panel2.Controls.Add(this.PanelEdit);
            this.splitContainer1.Panel2.Controls.Add(this.PanelType);
            this.splitContainer1.Panel2.Controls.Add(this.PanelButtons);
            this.splitContainer1.Size = new System.Drawing.Size(800, 475);
            this.splitContainer1.SplitterDistance = 480;
            this.splitContainer1.TabIndex = 0;
            // 
            // PanelPage
            // 
            this.PanelPage.Controls.Add(this.CBoxPage);
            this.PanelPage.Controls.Add(this.label1);
            this.PanelPage.Controls.Add(this.TbTitle);
            this.PanelPage.Controls.Add(this.CbActive);
            this.PanelPage.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelPage.Name = "PanelPage";
            this.PanelPage.Size = new System.Drawing.Size(480, 34);
            this.PanelPage.TabIndex = 0;
            // 
            // CBoxPage
            // 
            this.CBoxPage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBoxPage.Location = new System.Drawing.Point(6, 6);
            this.CBoxPage.Name = "CBoxPage";
            this.CBoxPage.Size = new System.Drawing.Size(80, 21);
            this.CBoxPage.TabIndex = 0;
            this.CBoxPage.SelectedIndexChanged += new System.EventHandler(this.CBoxPage_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(100, 9);
            this.label1.Name = "label1";
            this.label1.Text = "Title:";
            // 
            // TbTitle
            // 
            this.TbTitle.Location = new System.Drawing.Point(140, 6);
            this.TbTitle.Name = "TbTitle";
            this.TbTitle.Size = new System.Drawing.Size(180, 20);
            this.TbTitle.TabIndex = 1;
            this.TbTitle.TextChanged += new System.EventHandler(this.PageData_Changed);
            // 
            // CbActive
            // 
            this.CbActive.AutoSize = true;
            this.CbActive.Location = new System.Drawing.Point(334, 8);
            this.CbActive.Name = "CbActive";
            this.CbActive.TabIndex = 2;
            this.CbActive.Text = "Active";
            this.CbActive.UseVisualStyleBackColor = true;
            this.CbActive.CheckedChanged += new System.EventHandler(this.PageData_Changed);
            // 
            // DgvFields
            // 
            this.DgvFields.AllowUserToAddRows = false;
            this.DgvFields.AllowUserToDeleteRows = false;
            this.DgvFields.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.DgvFields.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColField,
            this.ColType,
            this.ColLabels,
            this.ColData});
            this.DgvFields.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DgvFields.MultiSelect = false;
            this.DgvFields.Name = "DgvFields";
            this.DgvFields.ReadOnly = true;
            this.DgvFields.RowHeadersVisible = false;
            this.DgvFields.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DgvFields.TabIndex = 1;
            this.DgvFields.SelectionChanged += new System.EventHandler(this.DgvFields_SelectionChanged);
            // 
            // ColField
            // 
            this.ColField.FillWeight = 12F;
            this.ColField.HeaderText = "Field";
            this.ColField.Name = "ColField";
            // 
            // ColType
            // 
            this.ColType.FillWeight = 28F;
            this.ColType.HeaderText = "Type";
            this.ColType.Name = "ColType";
            // 
            // ColLabels
            // 
            this.ColLabels.FillWeight = 30F;
            this.ColLabels.HeaderText = "Labels";
            this.ColLabels.Name = "ColLabels";
            // 
            // ColData
            // 
            this.ColData.FillWeight = 30F;
            this.ColData.HeaderText = "Definition";
            this.ColData.Name = "ColData";
            // 
            // PanelEdit
            // 
            this.PanelEdit.Controls.Add(this.PgElement);
            this.PanelEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelEdit.Name = "PanelEdit";
            this.PanelEdit.TabIndex = 1;
            // 
            // PgElement
            // 
            this.PgElement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PgElement.Name = "PgElement";
            this.PgElement.PropertySort = System.Windows.Forms.PropertySort.Alphabetical;
            this.PgElement.ToolbarVisible = false;
            this.PgElement.TabIndex = 0;
            // 
            // PanelType
            // 
            this.PanelType.Controls.Add(this.LbField);
            this.PanelType.Controls.Add(this.CBoxType);
            this.PanelType.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelType.Name = "PanelType";
            this.PanelType.Size = new System.Drawing.Size(316, 34);
            this.PanelType.TabIndex = 0;
            // 
            // LbField
            // 
            this.LbField.AutoSize = true;
            this.LbField.Location = new System.Drawing.Point(6, 9);
            this.LbField.Name = "LbField";
            // 
            // CBoxType
            // 
            this.CBoxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBoxType.Location = new System.Drawing.Point(80, 6);
            this.CBoxType.Name = "CBoxType";
            this.CBoxType.Size = new System.Drawing.Size(180, 21);
            this.CBoxType.TabIndex = 0;
            this.CBoxType.SelectedIndexChanged += new System.EventHandler(this.CBoxType_SelectedIndexChanged);
            // 
            // PanelButtons
            // 
            this.PanelButtons.Controls.Add(this.BtnApply);
            this.PanelButtons.Controls.Add(this.BtnReset);
            this.PanelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelButtons.Name = "PanelButtons";
            this.PanelButtons.Size = new System.Drawing.Size(316, 36);
            this.PanelButtons.TabIndex = 2;
            // 
            // BtnApply
            // 
            this.BtnApply.Location = new System.Drawing.Point(6, 6);
            this.BtnApply.Name = "BtnApply";
            this.BtnApply.Size = new System.Drawing.Size(90, 25);
            this.BtnApply.TabIndex = 0;
            this.BtnApply.Text = "Apply";
            this.BtnApply.UseVisualStyleBackColor = true;
            this.BtnApply.Click += new System.EventHandler(this.BtnApply_Click);
            // 
            // BtnReset
            // 
            this.BtnReset.Location = new System.Drawing.Point(102, 6);
            this.BtnReset.Name = "BtnReset";
            this.BtnReset.Size = new System.Drawing.Size(90, 25);
            this.BtnReset.TabIndex = 1;
            this.BtnReset.Text = "Reset";
            this.BtnReset.UseVisualStyleBackColor = true;
            this.BtnReset.Click += new System.EventHandler(this.BtnReset_Click);
            // 
            // IFPForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "IFPForm";
            this.Text = "Interface panel";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.PanelPage.ResumeLayout(false);
            this.PanelPage.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DgvFields)).EndInit();
            this.PanelEdit.ResumeLayout(false);
            this.PanelType.ResumeLayout(false);
            this.PanelType.PerformLayout();
            this.PanelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton BtnUpload;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel PanelPage;
        private System.Windows.Forms.ComboBox CBoxPage;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox TbTitle;
        private System.Windows.Forms.CheckBox CbActive;
        private System.Windows.Forms.DataGridView DgvFields;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColField;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColType;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColLabels;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColData;
        private System.Windows.Forms.Panel PanelEdit;
        private System.Windows.Forms.PropertyGrid PgElement;
        private System.Windows.Forms.Panel PanelType;
        private System.Windows.Forms.Label LbField;
        private System.Windows.Forms.ComboBox CBoxType;
        private System.Windows.Forms.Panel PanelButtons;
        private System.Windows.Forms.Button BtnApply;
        private System.Windows.Forms.Button BtnReset;
    }
}
