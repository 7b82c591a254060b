namespace ZalriTec.TabEditors
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using FastColoredTextBoxNS;

    partial class SigSysDefinitionForm
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Die verwendeten Ressourcen bereinigen.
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
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SigSysDefinitionForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.splitContainer6 = new System.Windows.Forms.SplitContainer();
            this.toolStrip4 = new System.Windows.Forms.ToolStrip();
            this.BtnAdd = new System.Windows.Forms.ToolStripButton();
            this.BtnDel = new System.Windows.Forms.ToolStripButton();
            this.BtnEdit = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.BtnCopy = new System.Windows.Forms.ToolStripButton();
            this.BtnCut = new System.Windows.Forms.ToolStripButton();
            this.BtnPaste = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.BtnInspect = new System.Windows.Forms.ToolStripButton();
            this.BtnUndef = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.BtnImport = new System.Windows.Forms.ToolStripButton();
            this.BtnExport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.BtnCsvImport = new System.Windows.Forms.ToolStripButton();
            this.BtnCsvExport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.BtnDownload = new System.Windows.Forms.ToolStripButton();
            this.BtnUpload = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.BtnTab2Win = new System.Windows.Forms.ToolStripButton();
            this.BtnWin2Tab = new System.Windows.Forms.ToolStripButton();
            this.BtnClosePage = new System.Windows.Forms.ToolStripButton();
            this.DgvList = new System.Windows.Forms.DataGridView();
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
            this.CMListe = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MnuUndefSig = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuSearchIdent = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuInspect = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.MnuAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuDel = new System.Windows.Forms.ToolStripMenuItem();
            this.bearbeitenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.MnuCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuCut = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuPaste = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer6)).BeginInit();
            this.splitContainer6.Panel1.SuspendLayout();
            this.splitContainer6.Panel2.SuspendLayout();
            this.splitContainer6.SuspendLayout();
            this.toolStrip4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgvList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.identDataBindingSource)).BeginInit();
            this.CMListe.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer6
            // 
            resources.ApplyResources(this.splitContainer6, "splitContainer6");
            this.splitContainer6.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer6.Name = "splitContainer6";
            // 
            // splitContainer6.Panel1
            // 
            this.splitContainer6.Panel1.Controls.Add(this.toolStrip4);
            // 
            // splitContainer6.Panel2
            // 
            this.splitContainer6.Panel2.Controls.Add(this.DgvList);
            // 
            // toolStrip4
            // 
            resources.ApplyResources(this.toolStrip4, "toolStrip4");
            this.toolStrip4.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip4.ImageScalingSize = new System.Drawing.Size(22, 22);
            this.toolStrip4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.BtnAdd,
            this.BtnDel,
            this.BtnEdit,
            this.toolStripSeparator4,
            this.BtnCopy,
            this.BtnCut,
            this.BtnPaste,
            this.toolStripSeparator3,
            this.BtnInspect,
            this.BtnUndef,
            this.toolStripSeparator9,
            this.BtnImport,
            this.BtnExport,
            this.toolStripSeparator7,
            this.BtnCsvImport,
            this.BtnCsvExport,
            this.toolStripSeparator5,
            this.BtnDownload,
            this.BtnUpload,
            this.toolStripSeparator1,
            this.BtnTab2Win,
            this.BtnWin2Tab,
            this.BtnClosePage});
            this.toolStrip4.Name = "toolStrip4";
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
            // BtnEdit
            // 
            this.BtnEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnEdit.Image = global::ZalriTec.Properties.Resources.document_edit;
            resources.ApplyResources(this.BtnEdit, "BtnEdit");
            this.BtnEdit.Name = "BtnEdit";
            this.BtnEdit.Click += new System.EventHandler(this.BtnEdit_Click);
            this.BtnEdit.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnEdit.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // BtnCopy
            // 
            this.BtnCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnCopy.Image = global::ZalriTec.Properties.Resources.edit_copy;
            resources.ApplyResources(this.BtnCopy, "BtnCopy");
            this.BtnCopy.Name = "BtnCopy";
            this.BtnCopy.Click += new System.EventHandler(this.BtnCopy_Click);
            this.BtnCopy.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnCopy.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // BtnCut
            // 
            this.BtnCut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnCut.Image = global::ZalriTec.Properties.Resources.edit_cut;
            resources.ApplyResources(this.BtnCut, "BtnCut");
            this.BtnCut.Name = "BtnCut";
            this.BtnCut.Click += new System.EventHandler(this.BtnCut_Click);
            this.BtnCut.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnCut.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // BtnPaste
            // 
            this.BtnPaste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnPaste.Image = global::ZalriTec.Properties.Resources.edit_paste;
            resources.ApplyResources(this.BtnPaste, "BtnPaste");
            this.BtnPaste.Name = "BtnPaste";
            this.BtnPaste.Click += new System.EventHandler(this.BtnPaste_Click);
            this.BtnPaste.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnPaste.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // BtnInspect
            // 
            this.BtnInspect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnInspect.Image = global::ZalriTec.Properties.Resources.Image_eye;
            resources.ApplyResources(this.BtnInspect, "BtnInspect");
            this.BtnInspect.Name = "BtnInspect";
            this.BtnInspect.Click += new System.EventHandler(this.BtnInspect_Click);
            this.BtnInspect.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnInspect.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // BtnUndef
            // 
            this.BtnUndef.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnUndef.Image = global::ZalriTec.Properties.Resources.signal_undef22;
            resources.ApplyResources(this.BtnUndef, "BtnUndef");
            this.BtnUndef.Name = "BtnUndef";
            this.BtnUndef.Click += new System.EventHandler(this.BtnUndef_Click);
            this.BtnUndef.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnUndef.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
            // 
            // BtnImport
            // 
            this.BtnImport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnImport.Image = global::ZalriTec.Properties.Resources.import1;
            resources.ApplyResources(this.BtnImport, "BtnImport");
            this.BtnImport.Name = "BtnImport";
            this.BtnImport.Click += new System.EventHandler(this.BtnImport_Click);
            this.BtnImport.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnImport.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // BtnExport
            // 
            this.BtnExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnExport.Image = global::ZalriTec.Properties.Resources.export1;
            resources.ApplyResources(this.BtnExport, "BtnExport");
            this.BtnExport.Name = "BtnExport";
            this.BtnExport.Click += new System.EventHandler(this.BtnExport_Click);
            this.BtnExport.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnExport.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            // 
            // BtnCsvImport
            // 
            this.BtnCsvImport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.BtnCsvImport, "BtnCsvImport");
            this.BtnCsvImport.Name = "BtnCsvImport";
            this.BtnCsvImport.Click += new System.EventHandler(this.BtnCsvImport_Click);
            this.BtnCsvImport.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnCsvImport.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // BtnCsvExport
            // 
            this.BtnCsvExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.BtnCsvExport, "BtnCsvExport");
            this.BtnCsvExport.Name = "BtnCsvExport";
            this.BtnCsvExport.Click += new System.EventHandler(this.BtnCsvExport_Click);
            this.BtnCsvExport.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnCsvExport.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // BtnDownload
            // 
            this.BtnDownload.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.BtnDownload, "BtnDownload");
            this.BtnDownload.Image = global::ZalriTec.Properties.Resources.Robi22Down2;
            this.BtnDownload.Name = "BtnDownload";
            this.BtnDownload.Click += new System.EventHandler(this.BtnDownload_Click);
            this.BtnDownload.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnDownload.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // BtnUpload
            // 
            this.BtnUpload.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.BtnUpload, "BtnUpload");
            this.BtnUpload.Image = global::ZalriTec.Properties.Resources.Robi22Up2;
            this.BtnUpload.Name = "BtnUpload";
            this.BtnUpload.Click += new System.EventHandler(this.BtnUpload_Click);
            this.BtnUpload.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnUpload.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // BtnTab2Win
            // 
            this.BtnTab2Win.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnTab2Win.Image = global::ZalriTec.Properties.Resources.arrow_up;
            resources.ApplyResources(this.BtnTab2Win, "BtnTab2Win");
            this.BtnTab2Win.Name = "BtnTab2Win";
            this.BtnTab2Win.Click += new System.EventHandler(this.BtnTab2Win_Click);
            this.BtnTab2Win.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnTab2Win.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // BtnWin2Tab
            // 
            this.BtnWin2Tab.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnWin2Tab.Image = global::ZalriTec.Properties.Resources.arrow_down;
            resources.ApplyResources(this.BtnWin2Tab, "BtnWin2Tab");
            this.BtnWin2Tab.Name = "BtnWin2Tab";
            this.BtnWin2Tab.Click += new System.EventHandler(this.BtnWin2Tab_Click);
            this.BtnWin2Tab.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnWin2Tab.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // BtnClosePage
            // 
            this.BtnClosePage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnClosePage.Image = global::ZalriTec.Properties.Resources.Image_circle_with_cross;
            resources.ApplyResources(this.BtnClosePage, "BtnClosePage");
            this.BtnClosePage.Name = "BtnClosePage";
            this.BtnClosePage.Click += new System.EventHandler(this.BtnClosePage_Click);
            this.BtnClosePage.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnClosePage.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // DgvList
            // 
            this.DgvList.AllowUserToAddRows = false;
            this.DgvList.AllowUserToDeleteRows = false;
            this.DgvList.AllowUserToResizeRows = false;
            this.DgvList.AutoGenerateColumns = false;
            this.DgvList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DgvList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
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
            this.DgvList.DataSource = this.identDataBindingSource;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DgvList.DefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.DgvList, "DgvList");
            this.DgvList.Name = "DgvList";
            this.DgvList.RowTemplate.Height = 18;
            this.DgvList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DgvList.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvSignal_CellBeginEdit);
            this.DgvList.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSignal_CellEndEdit);
            this.DgvList.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvSignal_CellMouseDoubleClick);
            this.DgvList.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvSignal_CellMouseDown);
            this.DgvList.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSignal_CellValueChanged);
            this.DgvList.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvSignal_ColumnHeaderMouseClick);
            this.DgvList.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvSignal_DataError);
            this.DgvList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvSignal_KeyDown);
            this.DgvList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DgvList_MouseDown);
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
            this.identDataBindingSource.DataSource = typeof(IdentData);
            // 
            // CMListe
            // 
            this.CMListe.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnuUndefSig,
            this.MnuSearchIdent,
            this.MnuInspect,
            this.MnuSeparator,
            this.MnuAdd,
            this.MnuDel,
            this.bearbeitenToolStripMenuItem,
            this.toolStripMenuItem2,
            this.MnuCopy,
            this.MnuCut,
            this.MnuPaste});
            this.CMListe.Name = "CMListe";
            resources.ApplyResources(this.CMListe, "CMListe");
            // 
            // MnuUndefSig
            // 
            this.MnuUndefSig.Image = global::ZalriTec.Properties.Resources.minus;
            this.MnuUndefSig.Name = "MnuUndefSig";
            resources.ApplyResources(this.MnuUndefSig, "MnuUndefSig");
            this.MnuUndefSig.Click += new System.EventHandler(this.MnuUndefSig_Click);
            // 
            // MnuSearchIdent
            // 
            resources.ApplyResources(this.MnuSearchIdent, "MnuSearchIdent");
            this.MnuSearchIdent.Name = "MnuSearchIdent";
            this.MnuSearchIdent.Click += new System.EventHandler(this.MnuSearchIdent_Click);
            // 
            // MnuInspect
            // 
            resources.ApplyResources(this.MnuInspect, "MnuInspect");
            this.MnuInspect.Name = "MnuInspect";
            this.MnuInspect.Click += new System.EventHandler(this.MnuInspect_Click);
            // 
            // MnuSeparator
            // 
            this.MnuSeparator.Name = "MnuSeparator";
            resources.ApplyResources(this.MnuSeparator, "MnuSeparator");
            // 
            // MnuAdd
            // 
            this.MnuAdd.Image = global::ZalriTec.Properties.Resources.plus;
            this.MnuAdd.Name = "MnuAdd";
            resources.ApplyResources(this.MnuAdd, "MnuAdd");
            this.MnuAdd.Click += new System.EventHandler(this.BtnAdd_Click);
            // 
            // MnuDel
            // 
            this.MnuDel.Image = global::ZalriTec.Properties.Resources.minus;
            this.MnuDel.Name = "MnuDel";
            resources.ApplyResources(this.MnuDel, "MnuDel");
            this.MnuDel.Click += new System.EventHandler(this.BtnDel_Click);
            // 
            // bearbeitenToolStripMenuItem
            // 
            this.bearbeitenToolStripMenuItem.Image = global::ZalriTec.Properties.Resources.document_edit;
            this.bearbeitenToolStripMenuItem.Name = "bearbeitenToolStripMenuItem";
            resources.ApplyResources(this.bearbeitenToolStripMenuItem, "bearbeitenToolStripMenuItem");
            this.bearbeitenToolStripMenuItem.Click += new System.EventHandler(this.BtnEdit_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            // 
            // MnuCopy
            // 
            this.MnuCopy.Image = global::ZalriTec.Properties.Resources.edit_copy;
            this.MnuCopy.Name = "MnuCopy";
            resources.ApplyResources(this.MnuCopy, "MnuCopy");
            this.MnuCopy.Click += new System.EventHandler(this.BtnCopy_Click);
            // 
            // MnuCut
            // 
            this.MnuCut.Image = global::ZalriTec.Properties.Resources.edit_cut;
            this.MnuCut.Name = "MnuCut";
            resources.ApplyResources(this.MnuCut, "MnuCut");
            this.MnuCut.Click += new System.EventHandler(this.BtnCut_Click);
            // 
            // MnuPaste
            // 
            this.MnuPaste.Image = global::ZalriTec.Properties.Resources.edit_paste;
            this.MnuPaste.Name = "MnuPaste";
            resources.ApplyResources(this.MnuPaste, "MnuPaste");
            this.MnuPaste.Click += new System.EventHandler(this.BtnPaste_Click);
            // 
            // SigSysDefinitionForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.splitContainer6);
            this.Name = "SigSysDefinitionForm";
            this.Shown += new System.EventHandler(this.SigSysDefinitionForm_Shown);
            this.Enter += new System.EventHandler(this.SigSysDefinitionForm_Enter);
            this.splitContainer6.Panel1.ResumeLayout(false);
            this.splitContainer6.Panel1.PerformLayout();
            this.splitContainer6.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer6)).EndInit();
            this.splitContainer6.ResumeLayout(false);
            this.toolStrip4.ResumeLayout(false);
            this.toolStrip4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgvList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.identDataBindingSource)).EndInit();
            this.CMListe.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer6;
        private System.Windows.Forms.ToolStrip toolStrip4;
        private System.Windows.Forms.ToolStripButton BtnAdd;
        private System.Windows.Forms.ToolStripButton BtnDel;
        private System.Windows.Forms.ToolStripButton BtnEdit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton BtnUndef;
        private System.Windows.Forms.ToolStripButton BtnInspect;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripButton BtnImport;
        private System.Windows.Forms.ToolStripButton BtnExport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton BtnDownload;
        private System.Windows.Forms.ToolStripButton BtnUpload;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton BtnTab2Win;
        private System.Windows.Forms.ToolStripButton BtnWin2Tab;
        private System.Windows.Forms.ToolStripButton BtnClosePage;
        private System.Windows.Forms.DataGridView DgvList;
        private System.Windows.Forms.BindingSource identDataBindingSource;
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
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripButton BtnCsvImport;
        private ToolStripButton BtnCsvExport;
        private ContextMenuStrip CMListe;
        private ToolStripMenuItem MnuUndefSig;
        private ToolStripMenuItem MnuSearchIdent;
        private ToolStripMenuItem MnuInspect;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton BtnCopy;
        private ToolStripButton BtnCut;
        private ToolStripButton BtnPaste;
        private ToolStripSeparator MnuSeparator;
        private ToolStripMenuItem MnuAdd;
        private ToolStripMenuItem MnuDel;
        private ToolStripMenuItem bearbeitenToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem MnuCopy;
        private ToolStripMenuItem MnuCut;
        private ToolStripMenuItem MnuPaste;
    }
}
