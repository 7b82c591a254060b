namespace ZalriTec
{
    partial class SignalsOnlineForm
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

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SignalsOnlineForm));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.BtnAdd = new System.Windows.Forms.ToolStripButton();
            this.BtnDel = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.BtnSet = new System.Windows.Forms.ToolStripButton();
            this.BtnReset = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.BtnEnableInspect = new System.Windows.Forms.ToolStripButton();
            this.BtnDisableInspect = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.TslInspectBusy = new System.Windows.Forms.ToolStripLabel();
            this.BtnHeartbeatInspect = new System.Windows.Forms.ToolStripButton();
            this.DgvSignals = new System.Windows.Forms.DataGridView();
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameArrayDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.typDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.value01DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.value02DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.value03DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.value04DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.value05DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.value06DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.value07DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.value08DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.value09DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.value10DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.value11DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.value12DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.value13DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.value14DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.value15DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.value16DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.value17DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.value18DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.value19DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.value20DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.valueStringDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.commentDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isSigOutputDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.isSigInputDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.isSigInternDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.identDataBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.BtnClose = new System.Windows.Forms.Button();
            this.InspectTimer = new System.Windows.Forms.Timer(this.components);
            this.PopupMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MnuSigSet = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuSigReset = new System.Windows.Forms.ToolStripMenuItem();
            this.ThInspect = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgvSignals)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.identDataBindingSource)).BeginInit();
            this.PopupMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.BtnClose);
            this.splitContainer1.TabStop = false;
            // 
            // splitContainer2
            // 
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.toolStrip1);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.DgvSignals);
            // 
            // toolStrip1
            // 
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(22, 22);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.BtnAdd,
            this.BtnDel,
            this.toolStripSeparator1,
            this.BtnSet,
            this.BtnReset,
            this.toolStripSeparator2,
            this.BtnEnableInspect,
            this.BtnDisableInspect,
            this.toolStripSeparator3,
            this.TslInspectBusy,
            this.BtnHeartbeatInspect});
            this.toolStrip1.Name = "toolStrip1";
            // 
            // BtnAdd
            // 
            this.BtnAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnAdd.Image = global::ZalriTec.Properties.Resources.plus;
            resources.ApplyResources(this.BtnAdd, "BtnAdd");
            this.BtnAdd.Name = "BtnAdd";
            this.BtnAdd.Click += new System.EventHandler(this.BtnAdd_Click);
            this.BtnAdd.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnAdd.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // BtnDel
            // 
            this.BtnDel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnDel.Image = global::ZalriTec.Properties.Resources.minus;
            resources.ApplyResources(this.BtnDel, "BtnDel");
            this.BtnDel.Name = "BtnDel";
            this.BtnDel.Click += new System.EventHandler(this.BtnDel_Click);
            this.BtnDel.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnDel.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // BtnSet
            // 
            this.BtnSet.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.BtnSet, "BtnSet");
            this.BtnSet.Name = "BtnSet";
            this.BtnSet.Click += new System.EventHandler(this.BtnSet_Click);
            this.BtnSet.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnSet.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // BtnReset
            // 
            this.BtnReset.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.BtnReset, "BtnReset");
            this.BtnReset.Name = "BtnReset";
            this.BtnReset.Click += new System.EventHandler(this.BtnReset_Click);
            this.BtnReset.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnReset.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // BtnEnableInspect
            // 
            this.BtnEnableInspect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.BtnEnableInspect, "BtnEnableInspect");
            this.BtnEnableInspect.Name = "BtnEnableInspect";
            this.BtnEnableInspect.Click += new System.EventHandler(this.BtnEnableInspect_Click);
            this.BtnEnableInspect.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnEnableInspect.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // BtnDisableInspect
            // 
            this.BtnDisableInspect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.BtnDisableInspect, "BtnDisableInspect");
            this.BtnDisableInspect.Image = global::ZalriTec.Properties.Resources.stop_inspection;
            this.BtnDisableInspect.Name = "BtnDisableInspect";
            this.BtnDisableInspect.Click += new System.EventHandler(this.BtnDisableInspect_Click);
            this.BtnDisableInspect.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnDisableInspect.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // TslInspectBusy
            // 
            resources.ApplyResources(this.TslInspectBusy, "TslInspectBusy");
            this.TslInspectBusy.Name = "TslInspectBusy";
            // 
            // BtnHeartbeatInspect
            // 
            this.BtnHeartbeatInspect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnHeartbeatInspect.Image = global::ZalriTec.Properties.Resources.Heartbeat01;
            resources.ApplyResources(this.BtnHeartbeatInspect, "BtnHeartbeatInspect");
            this.BtnHeartbeatInspect.Name = "BtnHeartbeatInspect";
            // 
            // DgvSignals
            // 
            this.DgvSignals.AllowUserToAddRows = false;
            this.DgvSignals.AllowUserToDeleteRows = false;
            this.DgvSignals.AllowUserToResizeRows = false;
            this.DgvSignals.AutoGenerateColumns = false;
            this.DgvSignals.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DgvSignals.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameDataGridViewTextBoxColumn,
            this.nameArrayDataGridViewTextBoxColumn,
            this.typDataGridViewTextBoxColumn,
            this.value01DataGridViewTextBoxColumn,
            this.value02DataGridViewTextBoxColumn,
            this.value03DataGridViewTextBoxColumn,
            this.value04DataGridViewTextBoxColumn,
            this.value05DataGridViewTextBoxColumn,
            this.value06DataGridViewTextBoxColumn,
            this.value07DataGridViewTextBoxColumn,
            this.value08DataGridViewTextBoxColumn,
            this.value09DataGridViewTextBoxColumn,
            this.value10DataGridViewTextBoxColumn,
            this.value11DataGridViewTextBoxColumn,
            this.value12DataGridViewTextBoxColumn,
            this.value13DataGridViewTextBoxColumn,
            this.value14DataGridViewTextBoxColumn,
            this.value15DataGridViewTextBoxColumn,
            this.value16DataGridViewTextBoxColumn,
            this.value17DataGridViewTextBoxColumn,
            this.value18DataGridViewTextBoxColumn,
            this.value19DataGridViewTextBoxColumn,
            this.value20DataGridViewTextBoxColumn,
            this.valueStringDataGridViewTextBoxColumn,
            this.commentDataGridViewTextBoxColumn,
            this.isSigOutputDataGridViewCheckBoxColumn,
            this.isSigInputDataGridViewCheckBoxColumn,
            this.isSigInternDataGridViewCheckBoxColumn});
            this.DgvSignals.DataSource = this.identDataBindingSource;
            resources.ApplyResources(this.DgvSignals, "DgvSignals");
            this.DgvSignals.Name = "DgvSignals";
            this.DgvSignals.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DgvSignals.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DgvSignals_CellMouseDown);
            this.DgvSignals.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.DgvSignals_CellPainting);
            this.DgvSignals.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.DgvSignals_RowPostPaint);
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            resources.ApplyResources(this.nameDataGridViewTextBoxColumn, "nameDataGridViewTextBoxColumn");
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            // 
            // nameArrayDataGridViewTextBoxColumn
            // 
            this.nameArrayDataGridViewTextBoxColumn.DataPropertyName = "NameArray";
            resources.ApplyResources(this.nameArrayDataGridViewTextBoxColumn, "nameArrayDataGridViewTextBoxColumn");
            this.nameArrayDataGridViewTextBoxColumn.Name = "nameArrayDataGridViewTextBoxColumn";
            this.nameArrayDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // typDataGridViewTextBoxColumn
            // 
            this.typDataGridViewTextBoxColumn.DataPropertyName = "Typ";
            resources.ApplyResources(this.typDataGridViewTextBoxColumn, "typDataGridViewTextBoxColumn");
            this.typDataGridViewTextBoxColumn.Name = "typDataGridViewTextBoxColumn";
            // 
            // value01DataGridViewTextBoxColumn
            // 
            this.value01DataGridViewTextBoxColumn.DataPropertyName = "Value01";
            resources.ApplyResources(this.value01DataGridViewTextBoxColumn, "value01DataGridViewTextBoxColumn");
            this.value01DataGridViewTextBoxColumn.Name = "value01DataGridViewTextBoxColumn";
            this.value01DataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // value02DataGridViewTextBoxColumn
            // 
            this.value02DataGridViewTextBoxColumn.DataPropertyName = "Value02";
            resources.ApplyResources(this.value02DataGridViewTextBoxColumn, "value02DataGridViewTextBoxColumn");
            this.value02DataGridViewTextBoxColumn.Name = "value02DataGridViewTextBoxColumn";
            // 
            // value03DataGridViewTextBoxColumn
            // 
            this.value03DataGridViewTextBoxColumn.DataPropertyName = "Value03";
            resources.ApplyResources(this.value03DataGridViewTextBoxColumn, "value03DataGridViewTextBoxColumn");
            this.value03DataGridViewTextBoxColumn.Name = "value03DataGridViewTextBoxColumn";
            // 
            // value04DataGridViewTextBoxColumn
            // 
            this.value04DataGridViewTextBoxColumn.DataPropertyName = "Value04";
            resources.ApplyResources(this.value04DataGridViewTextBoxColumn, "value04DataGridViewTextBoxColumn");
            this.value04DataGridViewTextBoxColumn.Name = "value04DataGridViewTextBoxColumn";
            // 
            // value05DataGridViewTextBoxColumn
            // 
            this.value05DataGridViewTextBoxColumn.DataPropertyName = "Value05";
            resources.ApplyResources(this.value05DataGridViewTextBoxColumn, "value05DataGridViewTextBoxColumn");
            this.value05DataGridViewTextBoxColumn.Name = "value05DataGridViewTextBoxColumn";
            // 
            // value06DataGridViewTextBoxColumn
            // 
            this.value06DataGridViewTextBoxColumn.DataPropertyName = "Value06";
            resources.ApplyResources(this.value06DataGridViewTextBoxColumn, "value06DataGridViewTextBoxColumn");
            this.value06DataGridViewTextBoxColumn.Name = "value06DataGridViewTextBoxColumn";
            // 
            // value07DataGridViewTextBoxColumn
            // 
            this.value07DataGridViewTextBoxColumn.DataPropertyName = "Value07";
            resources.ApplyResources(this.value07DataGridViewTextBoxColumn, "value07DataGridViewTextBoxColumn");
            this.value07DataGridViewTextBoxColumn.Name = "value07DataGridViewTextBoxColumn";
            // 
            // value08DataGridViewTextBoxColumn
            // 
            this.value08DataGridViewTextBoxColumn.DataPropertyName = "Value08";
            resources.ApplyResources(this.value08DataGridViewTextBoxColumn, "value08DataGridViewTextBoxColumn");
            this.value08DataGridViewTextBoxColumn.Name = "value08DataGridViewTextBoxColumn";
            // 
            // value09DataGridViewTextBoxColumn
            // 
            this.value09DataGridViewTextBoxColumn.DataPropertyName = "Value09";
            resources.ApplyResources(this.value09DataGridViewTextBoxColumn, "value09DataGridViewTextBoxColumn");
            this.value09DataGridViewTextBoxColumn.Name = "value09DataGridViewTextBoxColumn";
            // 
            // value10DataGridViewTextBoxColumn
            // 
            this.value10DataGridViewTextBoxColumn.DataPropertyName = "Value10";
            resources.ApplyResources(this.value10DataGridViewTextBoxColumn, "value10DataGridViewTextBoxColumn");
            this.value10DataGridViewTextBoxColumn.Name = "value10DataGridViewTextBoxColumn";
            // 
            // value11DataGridViewTextBoxColumn
            // 
            this.value11DataGridViewTextBoxColumn.DataPropertyName = "Value11";
            resources.ApplyResources(this.value11DataGridViewTextBoxColumn, "value11DataGridViewTextBoxColumn");
            this.value11DataGridViewTextBoxColumn.Name = "value11DataGridViewTextBoxColumn";
            // 
            // value12DataGridViewTextBoxColumn
            // 
            this.value12DataGridViewTextBoxColumn.DataPropertyName = "Value12";
            resources.ApplyResources(this.value12DataGridViewTextBoxColumn, "value12DataGridViewTextBoxColumn");
            this.value12DataGridViewTextBoxColumn.Name = "value12DataGridViewTextBoxColumn";
            // 
            // value13DataGridViewTextBoxColumn
            // 
            this.value13DataGridViewTextBoxColumn.DataPropertyName = "Value13";
            resources.ApplyResources(this.value13DataGridViewTextBoxColumn, "value13DataGridViewTextBoxColumn");
            this.value13DataGridViewTextBoxColumn.Name = "value13DataGridViewTextBoxColumn";
            // 
            // value14DataGridViewTextBoxColumn
            // 
            this.value14DataGridViewTextBoxColumn.DataPropertyName = "Value14";
            resources.ApplyResources(this.value14DataGridViewTextBoxColumn, "value14DataGridViewTextBoxColumn");
            this.value14DataGridViewTextBoxColumn.Name = "value14DataGridViewTextBoxColumn";
            // 
            // value15DataGridViewTextBoxColumn
            // 
            this.value15DataGridViewTextBoxColumn.DataPropertyName = "Value15";
            resources.ApplyResources(this.value15DataGridViewTextBoxColumn, "value15DataGridViewTextBoxColumn");
            this.value15DataGridViewTextBoxColumn.Name = "value15DataGridViewTextBoxColumn";
            // 
            // value16DataGridViewTextBoxColumn
            // 
            this.value16DataGridViewTextBoxColumn.DataPropertyName = "Value16";
            resources.ApplyResources(this.value16DataGridViewTextBoxColumn, "value16DataGridViewTextBoxColumn");
            this.value16DataGridViewTextBoxColumn.Name = "value16DataGridViewTextBoxColumn";
            // 
            // value17DataGridViewTextBoxColumn
            // 
            this.value17DataGridViewTextBoxColumn.DataPropertyName = "Value17";
            resources.ApplyResources(this.value17DataGridViewTextBoxColumn, "value17DataGridViewTextBoxColumn");
            this.value17DataGridViewTextBoxColumn.Name = "value17DataGridViewTextBoxColumn";
            // 
            // value18DataGridViewTextBoxColumn
            // 
            this.value18DataGridViewTextBoxColumn.DataPropertyName = "Value18";
            resources.ApplyResources(this.value18DataGridViewTextBoxColumn, "value18DataGridViewTextBoxColumn");
            this.value18DataGridViewTextBoxColumn.Name = "value18DataGridViewTextBoxColumn";
            // 
            // value19DataGridViewTextBoxColumn
            // 
            this.value19DataGridViewTextBoxColumn.DataPropertyName = "Value19";
            resources.ApplyResources(this.value19DataGridViewTextBoxColumn, "value19DataGridViewTextBoxColumn");
            this.value19DataGridViewTextBoxColumn.Name = "value19DataGridViewTextBoxColumn";
            // 
            // value20DataGridViewTextBoxColumn
            // 
            this.value20DataGridViewTextBoxColumn.DataPropertyName = "Value20";
            resources.ApplyResources(this.value20DataGridViewTextBoxColumn, "value20DataGridViewTextBoxColumn");
            this.value20DataGridViewTextBoxColumn.Name = "value20DataGridViewTextBoxColumn";
            // 
            // valueStringDataGridViewTextBoxColumn
            // 
            this.valueStringDataGridViewTextBoxColumn.DataPropertyName = "ValueString";
            resources.ApplyResources(this.valueStringDataGridViewTextBoxColumn, "valueStringDataGridViewTextBoxColumn");
            this.valueStringDataGridViewTextBoxColumn.Name = "valueStringDataGridViewTextBoxColumn";
            // 
            // commentDataGridViewTextBoxColumn
            // 
            this.commentDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.commentDataGridViewTextBoxColumn.DataPropertyName = "Comment";
            resources.ApplyResources(this.commentDataGridViewTextBoxColumn, "commentDataGridViewTextBoxColumn");
            this.commentDataGridViewTextBoxColumn.Name = "commentDataGridViewTextBoxColumn";
            this.commentDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // isSigOutputDataGridViewCheckBoxColumn
            // 
            this.isSigOutputDataGridViewCheckBoxColumn.DataPropertyName = "IsSigOutput";
            resources.ApplyResources(this.isSigOutputDataGridViewCheckBoxColumn, "isSigOutputDataGridViewCheckBoxColumn");
            this.isSigOutputDataGridViewCheckBoxColumn.Name = "isSigOutputDataGridViewCheckBoxColumn";
            this.isSigOutputDataGridViewCheckBoxColumn.ReadOnly = true;
            // 
            // isSigInputDataGridViewCheckBoxColumn
            // 
            this.isSigInputDataGridViewCheckBoxColumn.DataPropertyName = "IsSigInput";
            resources.ApplyResources(this.isSigInputDataGridViewCheckBoxColumn, "isSigInputDataGridViewCheckBoxColumn");
            this.isSigInputDataGridViewCheckBoxColumn.Name = "isSigInputDataGridViewCheckBoxColumn";
            this.isSigInputDataGridViewCheckBoxColumn.ReadOnly = true;
            // 
            // isSigInternDataGridViewCheckBoxColumn
            // 
            this.isSigInternDataGridViewCheckBoxColumn.DataPropertyName = "IsSigIntern";
            resources.ApplyResources(this.isSigInternDataGridViewCheckBoxColumn, "isSigInternDataGridViewCheckBoxColumn");
            this.isSigInternDataGridViewCheckBoxColumn.Name = "isSigInternDataGridViewCheckBoxColumn";
            this.isSigInternDataGridViewCheckBoxColumn.ReadOnly = true;
            // 
            // identDataBindingSource
            // 
            this.identDataBindingSource.DataSource = typeof(ZalriTec.IdentData);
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
            // InspectTimer
            // 
            this.InspectTimer.Tick += new System.EventHandler(this.InspectTimer_Tick);
            // 
            // PopupMenu
            // 
            this.PopupMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnuSigSet,
            this.MnuSigReset});
            this.PopupMenu.Name = "PopupMenu";
            resources.ApplyResources(this.PopupMenu, "PopupMenu");
            // 
            // MnuSigSet
            // 
            resources.ApplyResources(this.MnuSigSet, "MnuSigSet");
            this.MnuSigSet.Name = "MnuSigSet";
            this.MnuSigSet.Click += new System.EventHandler(this.MnuSigSet_Click);
            // 
            // MnuSigReset
            // 
            resources.ApplyResources(this.MnuSigReset, "MnuSigReset");
            this.MnuSigReset.Name = "MnuSigReset";
            this.MnuSigReset.Click += new System.EventHandler(this.MnuSigReset_Click);
            // 
            // ThInspect
            // 
            this.ThInspect.DoWork += new System.ComponentModel.DoWorkEventHandler(this.ThInspect_DoWork);
            // 
            // SignalsOnlineForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BtnClose;
            this.Controls.Add(this.splitContainer1);
            this.Name = "SignalsOnlineForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SignalsOnlineForm_FormClosing);
            this.Load += new System.EventHandler(this.SignalsOnlineForm_Load);
            this.Shown += new System.EventHandler(this.SignalsOnlineForm_Shown);
            this.VisibleChanged += new System.EventHandler(this.SignalsOnlineForm_VisibleChanged);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgvSignals)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.identDataBindingSource)).EndInit();
            this.PopupMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView DgvSignals;
        private System.Windows.Forms.BindingSource identDataBindingSource;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Button BtnClose;
        private System.Windows.Forms.Timer InspectTimer;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton BtnEnableInspect;
        private System.Windows.Forms.ToolStripButton BtnDisableInspect;
        private System.Windows.Forms.ToolStripButton BtnAdd;
        private System.Windows.Forms.ToolStripButton BtnDel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ContextMenuStrip PopupMenu;
        private System.Windows.Forms.ToolStripMenuItem MnuSigSet;
        private System.Windows.Forms.ToolStripMenuItem MnuSigReset;
        private System.Windows.Forms.ToolStripButton BtnSet;
        private System.Windows.Forms.ToolStripButton BtnReset;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameArrayDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn typDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn value01DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn value02DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn value03DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn value04DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn value05DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn value06DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn value07DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn value08DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn value09DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn value10DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn value11DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn value12DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn value13DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn value14DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn value15DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn value16DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn value17DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn value18DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn value19DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn value20DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn valueStringDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn commentDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn isSigOutputDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn isSigInputDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn isSigInternDataGridViewCheckBoxColumn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripLabel TslInspectBusy;
        private System.ComponentModel.BackgroundWorker ThInspect;
        private System.Windows.Forms.ToolStripButton BtnHeartbeatInspect;

	}
}
