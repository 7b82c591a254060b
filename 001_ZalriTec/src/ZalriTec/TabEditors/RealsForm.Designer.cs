namespace ZalriTec.TabEditors
{
    partial class RealsForm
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

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RealsForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.BtnAdd = new System.Windows.Forms.ToolStripButton();
            this.BtnRemove = new System.Windows.Forms.ToolStripButton();
            this.BtnEdit = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.BtnCopy = new System.Windows.Forms.ToolStripButton();
            this.BtnCut = new System.Windows.Forms.ToolStripButton();
            this.BtnPaste = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.BtnInspect = new System.Windows.Forms.ToolStripButton();
            this.BtnAsSignal = new System.Windows.Forms.ToolStripButton();
            this.BtnAsBool = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.BtnImport = new System.Windows.Forms.ToolStripButton();
            this.BtnExport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.BtnDownload = new System.Windows.Forms.ToolStripButton();
            this.BtnUpload = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.BtnTab2Win = new System.Windows.Forms.ToolStripButton();
            this.BtnWin2Tab = new System.Windows.Forms.ToolStripButton();
            this.BtnClosePage = new System.Windows.Forms.ToolStripButton();
            this.DgvList = new System.Windows.Forms.DataGridView();
            this.CMListe = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MnuSigDef = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuBoolDef = new System.Windows.Forms.ToolStripMenuItem();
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
            this.identDataBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.NameArray = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Value01 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Comment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgvList)).BeginInit();
            this.CMListe.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.identDataBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.toolStrip1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.DgvList);
            // 
            // toolStrip1
            // 
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(22, 22);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.BtnAdd,
            this.BtnRemove,
            this.BtnEdit,
            this.toolStripSeparator5,
            this.BtnCopy,
            this.BtnCut,
            this.BtnPaste,
            this.toolStripSeparator1,
            this.BtnInspect,
            this.BtnAsSignal,
            this.BtnAsBool,
            this.toolStripSeparator2,
            this.BtnImport,
            this.BtnExport,
            this.toolStripSeparator7,
            this.BtnDownload,
            this.BtnUpload,
            this.toolStripSeparator3,
            this.BtnTab2Win,
            this.BtnWin2Tab,
            this.BtnClosePage});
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
            // BtnRemove
            // 
            this.BtnRemove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnRemove.Image = global::ZalriTec.Properties.Resources.minus;
            resources.ApplyResources(this.BtnRemove, "BtnRemove");
            this.BtnRemove.Name = "BtnRemove";
            this.BtnRemove.Click += new System.EventHandler(this.BtnRemove_Click);
            this.BtnRemove.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnRemove.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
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
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // BtnCopy
            // 
            this.BtnCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnCopy.Image = global::ZalriTec.Properties.Resources.edit_copy;
            resources.ApplyResources(this.BtnCopy, "BtnCopy");
            this.BtnCopy.Name = "BtnCopy";
            this.BtnCopy.Click += new System.EventHandler(this.BtnCopy_Click);
            // 
            // BtnCut
            // 
            this.BtnCut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnCut.Image = global::ZalriTec.Properties.Resources.edit_cut;
            resources.ApplyResources(this.BtnCut, "BtnCut");
            this.BtnCut.Name = "BtnCut";
            this.BtnCut.Click += new System.EventHandler(this.BtnCut_Click);
            // 
            // BtnPaste
            // 
            this.BtnPaste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnPaste.Image = global::ZalriTec.Properties.Resources.edit_paste;
            resources.ApplyResources(this.BtnPaste, "BtnPaste");
            this.BtnPaste.Name = "BtnPaste";
            this.BtnPaste.Click += new System.EventHandler(this.BtnPaste_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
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
            // BtnAsSignal
            // 
            this.BtnAsSignal.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnAsSignal.Image = global::ZalriTec.Properties.Resources.signal22;
            resources.ApplyResources(this.BtnAsSignal, "BtnAsSignal");
            this.BtnAsSignal.Name = "BtnAsSignal";
            this.BtnAsSignal.Click += new System.EventHandler(this.BtnAsSignal_Click);
            this.BtnAsSignal.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnAsSignal.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // BtnAsBool
            // 
            this.BtnAsBool.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnAsBool.Image = global::ZalriTec.Properties.Resources.bool22;
            resources.ApplyResources(this.BtnAsBool, "BtnAsBool");
            this.BtnAsBool.Name = "BtnAsBool";
            this.BtnAsBool.Click += new System.EventHandler(this.BtnAsBool_Click);
            this.BtnAsBool.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnAsBool.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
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
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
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
            this.DgvList.AllowUserToResizeRows = false;
            this.DgvList.AutoGenerateColumns = false;
            this.DgvList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DgvList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.NameArray,
            this.Value01,
            this.Comment});
            this.DgvList.DataSource = this.identDataBindingSource;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DgvList.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.DgvList, "DgvList");
            this.DgvList.Name = "DgvList";
            this.DgvList.RowTemplate.Height = 18;
            this.DgvList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DgvList.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvRealsForm_CellBeginEdit);
            this.DgvList.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvRealsForm_CellEndEdit);
            this.DgvList.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvRealsForm_CellMouseDoubleClick);
            this.DgvList.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvRealsForm_CellMouseDown);
            this.DgvList.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvRealsForm_CellValueChanged);
            this.DgvList.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvRealsForm_ColumnHeaderMouseClick);
            this.DgvList.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvRealsForm_DataError);
            this.DgvList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvRealsForm_KeyDown);
            this.DgvList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DgvList_MouseDown);
            // 
            // CMListe
            // 
            this.CMListe.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnuSigDef,
            this.MnuBoolDef,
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
            // MnuSigDef
            // 
            this.MnuSigDef.Image = global::ZalriTec.Properties.Resources.Image_light_bulb20;
            this.MnuSigDef.Name = "MnuSigDef";
            resources.ApplyResources(this.MnuSigDef, "MnuSigDef");
            this.MnuSigDef.Click += new System.EventHandler(this.MnuSigDef_Click);
            // 
            // MnuBoolDef
            // 
            this.MnuBoolDef.Image = global::ZalriTec.Properties.Resources.bool22;
            this.MnuBoolDef.Name = "MnuBoolDef";
            resources.ApplyResources(this.MnuBoolDef, "MnuBoolDef");
            this.MnuBoolDef.Click += new System.EventHandler(this.MnuBoolDef_Click);
            // 
            // MnuSearchIdent
            // 
            this.MnuSearchIdent.Name = "MnuSearchIdent";
            resources.ApplyResources(this.MnuSearchIdent, "MnuSearchIdent");
            this.MnuSearchIdent.Click += new System.EventHandler(this.MnuSearchIdent_Click);
            // 
            // MnuInspect
            // 
            this.MnuInspect.Name = "MnuInspect";
            resources.ApplyResources(this.MnuInspect, "MnuInspect");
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
            this.MnuDel.Click += new System.EventHandler(this.BtnRemove_Click);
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
            // identDataBindingSource
            // 
            this.identDataBindingSource.DataSource = typeof(ZalriTec.IdentData);
            // 
            // NameArray
            // 
            this.NameArray.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.NameArray.DataPropertyName = "NameArray";
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NameArray.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.NameArray, "NameArray");
            this.NameArray.Name = "NameArray";
            this.NameArray.ReadOnly = true;
            // 
            // Value01
            // 
            this.Value01.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Value01.DataPropertyName = "Value01";
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.NullValue = null;
            this.Value01.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.Value01, "Value01");
            this.Value01.Name = "Value01";
            // 
            // Comment
            // 
            this.Comment.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Comment.DataPropertyName = "Comment";
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Comment.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.Comment, "Comment");
            this.Comment.Name = "Comment";
            // 
            // RealsForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.splitContainer1);
            this.Name = "RealsForm";
            this.Shown += new System.EventHandler(this.RealsForm_Shown);
            this.Enter += new System.EventHandler(this.RealsForm_Enter);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgvList)).EndInit();
            this.CMListe.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.identDataBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.SplitContainer splitContainer1;
        public System.Windows.Forms.DataGridView DgvList;
        private System.Windows.Forms.BindingSource identDataBindingSource;
        private System.Windows.Forms.ContextMenuStrip CMListe;
        private System.Windows.Forms.ToolStripMenuItem MnuSigDef;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton BtnAdd;
        private System.Windows.Forms.ToolStripButton BtnRemove;
        private System.Windows.Forms.ToolStripButton BtnEdit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton BtnAsSignal;
        private System.Windows.Forms.ToolStripMenuItem MnuInspect;
        private System.Windows.Forms.ToolStripMenuItem MnuSearchIdent;
        private System.Windows.Forms.ToolStripButton BtnInspect;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton BtnDownload;
        private System.Windows.Forms.ToolStripButton BtnUpload;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton BtnImport;
        private System.Windows.Forms.ToolStripButton BtnExport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton BtnTab2Win;
        private System.Windows.Forms.ToolStripButton BtnWin2Tab;
        private System.Windows.Forms.ToolStripButton BtnClosePage;
        private System.Windows.Forms.ToolStripButton BtnAsBool;
        private System.Windows.Forms.ToolStripMenuItem MnuBoolDef;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton BtnCopy;
        private System.Windows.Forms.ToolStripButton BtnCut;
        private System.Windows.Forms.ToolStripButton BtnPaste;
        private System.Windows.Forms.ToolStripSeparator MnuSeparator;
        private System.Windows.Forms.ToolStripMenuItem MnuAdd;
        private System.Windows.Forms.ToolStripMenuItem MnuDel;
        private System.Windows.Forms.ToolStripMenuItem bearbeitenToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem MnuCopy;
        private System.Windows.Forms.ToolStripMenuItem MnuCut;
        private System.Windows.Forms.ToolStripMenuItem MnuPaste;
        private System.Windows.Forms.DataGridViewTextBoxColumn NameArray;
        private System.Windows.Forms.DataGridViewTextBoxColumn Value01;
        private System.Windows.Forms.DataGridViewTextBoxColumn Comment;
    }
}
