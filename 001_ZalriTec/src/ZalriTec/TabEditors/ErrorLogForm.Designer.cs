namespace ZalriTec.TabEditors
{
    partial class ErrorLogForm
    {
        /// <summary>
        /// Designer variable used to keep track of non-visual components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposing resources.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ErrorLogForm));
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.BtnDownload = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.CBoxErrorDoc = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.BtnTab2Win = new System.Windows.Forms.ToolStripButton();
            this.BtnWin2Tab = new System.Windows.Forms.ToolStripButton();
            this.BtnClosePage = new System.Windows.Forms.ToolStripButton();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.GbFilter = new System.Windows.Forms.GroupBox();
            this.BtnAll = new System.Windows.Forms.Button();
            this.BtnMonth = new System.Windows.Forms.Button();
            this.BtnWeek = new System.Windows.Forms.Button();
            this.BtnYesterday = new System.Windows.Forms.Button();
            this.BtnToday = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.CBoxErrorNo = new System.Windows.Forms.ComboBox();
            this.DtBis = new System.Windows.Forms.DateTimePicker();
            this.DtVon = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.GbErrorLog = new System.Windows.Forms.GroupBox();
            this.LBoxErrors = new System.Windows.Forms.ListBox();
            this.GbDaten = new System.Windows.Forms.GroupBox();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.BtnGoto = new System.Windows.Forms.Button();
            this.TbSParam = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.TbInterpol = new System.Windows.Forms.TextBox();
            this.BtnErrorHelp = new System.Windows.Forms.Button();
            this.TbErrortext = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.TbMode = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.LBoxProgs = new System.Windows.Forms.ListBox();
            this.label13 = new System.Windows.Forms.Label();
            this.TbSpeed = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.TbSignal = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.TbEndPos = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.TbCommandPos = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.TbCurrentPos = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.TbProgOwner = new System.Windows.Forms.TextBox();
            this.TbProgName = new System.Windows.Forms.TextBox();
            this.TbProgMode = new System.Windows.Forms.TextBox();
            this.TbStepNo = new System.Windows.Forms.TextBox();
            this.TbStep = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.LBoxOperation = new System.Windows.Forms.ListBox();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).BeginInit();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.GbFilter.SuspendLayout();
            this.GbErrorLog.SuspendLayout();
            this.GbDaten.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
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
            this.splitContainer4.Panel1.Controls.Add(this.toolStrip1);
            // 
            // splitContainer4.Panel2
            // 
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
            this.toolStripLabel1,
            this.CBoxErrorDoc,
            this.toolStripSeparator2,
            this.BtnTab2Win,
            this.BtnWin2Tab,
            this.BtnClosePage});
            this.toolStrip1.Name = "toolStrip1";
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
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // toolStripLabel1
            // 
            resources.ApplyResources(this.toolStripLabel1, "toolStripLabel1");
            this.toolStripLabel1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.toolStripLabel1.Name = "toolStripLabel1";
            // 
            // CBoxErrorDoc
            // 
            this.CBoxErrorDoc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBoxErrorDoc.Items.AddRange(new object[] {
            resources.GetString("CBoxErrorDoc.Items")});
            this.CBoxErrorDoc.Name = "CBoxErrorDoc";
            resources.ApplyResources(this.CBoxErrorDoc, "CBoxErrorDoc");
            this.CBoxErrorDoc.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.CBoxErrorDoc.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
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
            this.splitContainer1.Panel2.Controls.Add(this.GbDaten);
            // 
            // splitContainer2
            // 
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.GbFilter);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.GbErrorLog);
            // 
            // GbFilter
            // 
            this.GbFilter.Controls.Add(this.BtnAll);
            this.GbFilter.Controls.Add(this.BtnMonth);
            this.GbFilter.Controls.Add(this.BtnWeek);
            this.GbFilter.Controls.Add(this.BtnYesterday);
            this.GbFilter.Controls.Add(this.BtnToday);
            this.GbFilter.Controls.Add(this.label3);
            this.GbFilter.Controls.Add(this.label2);
            this.GbFilter.Controls.Add(this.CBoxErrorNo);
            this.GbFilter.Controls.Add(this.DtBis);
            this.GbFilter.Controls.Add(this.DtVon);
            this.GbFilter.Controls.Add(this.label1);
            resources.ApplyResources(this.GbFilter, "GbFilter");
            this.GbFilter.Name = "GbFilter";
            this.GbFilter.TabStop = false;
            // 
            // BtnAll
            // 
            this.BtnAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnAll.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.BtnAll, "BtnAll");
            this.BtnAll.Name = "BtnAll";
            this.BtnAll.UseVisualStyleBackColor = true;
            this.BtnAll.Click += new System.EventHandler(this.BtnAll_Click);
            // 
            // BtnMonth
            // 
            this.BtnMonth.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnMonth.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.BtnMonth, "BtnMonth");
            this.BtnMonth.Name = "BtnMonth";
            this.BtnMonth.UseVisualStyleBackColor = true;
            this.BtnMonth.Click += new System.EventHandler(this.BtnMonth_Click);
            // 
            // BtnWeek
            // 
            this.BtnWeek.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnWeek.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.BtnWeek, "BtnWeek");
            this.BtnWeek.Name = "BtnWeek";
            this.BtnWeek.UseVisualStyleBackColor = true;
            this.BtnWeek.Click += new System.EventHandler(this.BtnWeek_Click);
            // 
            // BtnYesterday
            // 
            this.BtnYesterday.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnYesterday.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.BtnYesterday, "BtnYesterday");
            this.BtnYesterday.Name = "BtnYesterday";
            this.BtnYesterday.UseVisualStyleBackColor = true;
            this.BtnYesterday.Click += new System.EventHandler(this.BtnYesterday_Click);
            // 
            // BtnToday
            // 
            this.BtnToday.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnToday.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.BtnToday, "BtnToday");
            this.BtnToday.Name = "BtnToday";
            this.BtnToday.UseVisualStyleBackColor = true;
            this.BtnToday.Click += new System.EventHandler(this.BtnToday_Click);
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
            // CBoxErrorNo
            // 
            resources.ApplyResources(this.CBoxErrorNo, "CBoxErrorNo");
            this.CBoxErrorNo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CBoxErrorNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBoxErrorNo.FormattingEnabled = true;
            this.CBoxErrorNo.Name = "CBoxErrorNo";
            this.CBoxErrorNo.SelectedIndexChanged += new System.EventHandler(this.CBoxErrorNo_SelectedIndexChanged);
            // 
            // DtBis
            // 
            resources.ApplyResources(this.DtBis, "DtBis");
            this.DtBis.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.DtBis.Name = "DtBis";
            this.DtBis.ValueChanged += new System.EventHandler(this.DtBis_ValueChanged);
            // 
            // DtVon
            // 
            resources.ApplyResources(this.DtVon, "DtVon");
            this.DtVon.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.DtVon.Name = "DtVon";
            this.DtVon.ValueChanged += new System.EventHandler(this.DtVon_ValueChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Name = "label1";
            // 
            // GbErrorLog
            // 
            this.GbErrorLog.Controls.Add(this.LBoxErrors);
            resources.ApplyResources(this.GbErrorLog, "GbErrorLog");
            this.GbErrorLog.Name = "GbErrorLog";
            this.GbErrorLog.TabStop = false;
            // 
            // LBoxErrors
            // 
            resources.ApplyResources(this.LBoxErrors, "LBoxErrors");
            this.LBoxErrors.FormattingEnabled = true;
            this.LBoxErrors.Name = "LBoxErrors";
            this.LBoxErrors.SelectedIndexChanged += new System.EventHandler(this.LBoxErrors_SelectedIndexChanged);
            // 
            // GbDaten
            // 
            this.GbDaten.Controls.Add(this.splitContainer3);
            resources.ApplyResources(this.GbDaten, "GbDaten");
            this.GbDaten.Name = "GbDaten";
            this.GbDaten.TabStop = false;
            // 
            // splitContainer3
            // 
            resources.ApplyResources(this.splitContainer3, "splitContainer3");
            this.splitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer3.Name = "splitContainer3";
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.BtnGoto);
            this.splitContainer3.Panel1.Controls.Add(this.TbSParam);
            this.splitContainer3.Panel1.Controls.Add(this.label8);
            this.splitContainer3.Panel1.Controls.Add(this.TbInterpol);
            this.splitContainer3.Panel1.Controls.Add(this.BtnErrorHelp);
            this.splitContainer3.Panel1.Controls.Add(this.TbErrortext);
            this.splitContainer3.Panel1.Controls.Add(this.label15);
            this.splitContainer3.Panel1.Controls.Add(this.TbMode);
            this.splitContainer3.Panel1.Controls.Add(this.label14);
            this.splitContainer3.Panel1.Controls.Add(this.LBoxProgs);
            this.splitContainer3.Panel1.Controls.Add(this.label13);
            this.splitContainer3.Panel1.Controls.Add(this.TbSpeed);
            this.splitContainer3.Panel1.Controls.Add(this.label12);
            this.splitContainer3.Panel1.Controls.Add(this.TbSignal);
            this.splitContainer3.Panel1.Controls.Add(this.label11);
            this.splitContainer3.Panel1.Controls.Add(this.groupBox1);
            this.splitContainer3.Panel1.Controls.Add(this.label10);
            this.splitContainer3.Panel1.Controls.Add(this.label7);
            this.splitContainer3.Panel1.Controls.Add(this.label9);
            this.splitContainer3.Panel1.Controls.Add(this.TbProgOwner);
            this.splitContainer3.Panel1.Controls.Add(this.TbProgName);
            this.splitContainer3.Panel1.Controls.Add(this.TbProgMode);
            this.splitContainer3.Panel1.Controls.Add(this.TbStepNo);
            this.splitContainer3.Panel1.Controls.Add(this.TbStep);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.groupBox2);
            // 
            // BtnGoto
            // 
            resources.ApplyResources(this.BtnGoto, "BtnGoto");
            this.BtnGoto.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnGoto.ForeColor = System.Drawing.SystemColors.ControlText;
            this.BtnGoto.Name = "BtnGoto";
            this.BtnGoto.UseVisualStyleBackColor = true;
            this.BtnGoto.Click += new System.EventHandler(this.BtnGoto_Click);
            // 
            // TbSParam
            // 
            resources.ApplyResources(this.TbSParam, "TbSParam");
            this.TbSParam.Name = "TbSParam";
            this.TbSParam.ReadOnly = true;
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label8.Name = "label8";
            // 
            // TbInterpol
            // 
            resources.ApplyResources(this.TbInterpol, "TbInterpol");
            this.TbInterpol.Name = "TbInterpol";
            this.TbInterpol.ReadOnly = true;
            // 
            // BtnErrorHelp
            // 
            resources.ApplyResources(this.BtnErrorHelp, "BtnErrorHelp");
            this.BtnErrorHelp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnErrorHelp.ForeColor = System.Drawing.SystemColors.ControlText;
            this.BtnErrorHelp.Name = "BtnErrorHelp";
            this.BtnErrorHelp.UseVisualStyleBackColor = true;
            this.BtnErrorHelp.Click += new System.EventHandler(this.BtnErrorHelp_Click);
            // 
            // TbErrortext
            // 
            this.TbErrortext.BackColor = System.Drawing.Color.Coral;
            resources.ApplyResources(this.TbErrortext, "TbErrortext");
            this.TbErrortext.Name = "TbErrortext";
            this.TbErrortext.ReadOnly = true;
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label15.Name = "label15";
            // 
            // TbMode
            // 
            resources.ApplyResources(this.TbMode, "TbMode");
            this.TbMode.Name = "TbMode";
            this.TbMode.ReadOnly = true;
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label14.Name = "label14";
            // 
            // LBoxProgs
            // 
            this.LBoxProgs.FormattingEnabled = true;
            resources.ApplyResources(this.LBoxProgs, "LBoxProgs");
            this.LBoxProgs.Name = "LBoxProgs";
            this.LBoxProgs.SelectedIndexChanged += new System.EventHandler(this.LBoxProgs_SelectedIndexChanged);
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label13.Name = "label13";
            // 
            // TbSpeed
            // 
            resources.ApplyResources(this.TbSpeed, "TbSpeed");
            this.TbSpeed.Name = "TbSpeed";
            this.TbSpeed.ReadOnly = true;
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label12.Name = "label12";
            // 
            // TbSignal
            // 
            resources.ApplyResources(this.TbSignal, "TbSignal");
            this.TbSignal.Name = "TbSignal";
            this.TbSignal.ReadOnly = true;
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label11.Name = "label11";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.TbEndPos);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.TbCommandPos);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.TbCurrentPos);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label6.Name = "label6";
            // 
            // TbEndPos
            // 
            resources.ApplyResources(this.TbEndPos, "TbEndPos");
            this.TbEndPos.Name = "TbEndPos";
            this.TbEndPos.ReadOnly = true;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label5.Name = "label5";
            // 
            // TbCommandPos
            // 
            resources.ApplyResources(this.TbCommandPos, "TbCommandPos");
            this.TbCommandPos.Name = "TbCommandPos";
            this.TbCommandPos.ReadOnly = true;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label4.Name = "label4";
            // 
            // TbCurrentPos
            // 
            resources.ApplyResources(this.TbCurrentPos, "TbCurrentPos");
            this.TbCurrentPos.Name = "TbCurrentPos";
            this.TbCurrentPos.ReadOnly = true;
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label10.Name = "label10";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label7.Name = "label7";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label9.Name = "label9";
            // 
            // TbProgOwner
            // 
            resources.ApplyResources(this.TbProgOwner, "TbProgOwner");
            this.TbProgOwner.Name = "TbProgOwner";
            this.TbProgOwner.ReadOnly = true;
            // 
            // TbProgName
            // 
            resources.ApplyResources(this.TbProgName, "TbProgName");
            this.TbProgName.Name = "TbProgName";
            this.TbProgName.ReadOnly = true;
            // 
            // TbProgMode
            // 
            resources.ApplyResources(this.TbProgMode, "TbProgMode");
            this.TbProgMode.Name = "TbProgMode";
            this.TbProgMode.ReadOnly = true;
            // 
            // TbStepNo
            // 
            resources.ApplyResources(this.TbStepNo, "TbStepNo");
            this.TbStepNo.Name = "TbStepNo";
            this.TbStepNo.ReadOnly = true;
            // 
            // TbStep
            // 
            resources.ApplyResources(this.TbStep, "TbStep");
            this.TbStep.Name = "TbStep";
            this.TbStep.ReadOnly = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.LBoxOperation);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // LBoxOperation
            // 
            resources.ApplyResources(this.LBoxOperation, "LBoxOperation");
            this.LBoxOperation.FormattingEnabled = true;
            this.LBoxOperation.Name = "LBoxOperation";
            // 
            // ErrorLogForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.splitContainer4);
            this.Name = "ErrorLogForm";
            this.Load += new System.EventHandler(this.ErrorLogForm_Load);
            this.Shown += new System.EventHandler(this.ErrorLogForm_Shown);
            this.Enter += new System.EventHandler(this.ErrorLogForm_Enter);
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
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.GbFilter.ResumeLayout(false);
            this.GbFilter.PerformLayout();
            this.GbErrorLog.ResumeLayout(false);
            this.GbDaten.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel1.PerformLayout();
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.SplitContainer splitContainer4;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton BtnTab2Win;
        private System.Windows.Forms.ToolStripButton BtnWin2Tab;
        private System.Windows.Forms.ToolStripButton BtnClosePage;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListBox LBoxErrors;
        private System.Windows.Forms.GroupBox GbFilter;
        private System.Windows.Forms.ComboBox CBoxErrorNo;
        private System.Windows.Forms.DateTimePicker DtBis;
        private System.Windows.Forms.DateTimePicker DtVon;
        private System.Windows.Forms.GroupBox GbErrorLog;
        private System.Windows.Forms.GroupBox GbDaten;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox TbCurrentPos;
        private System.Windows.Forms.TextBox TbSignal;
        private System.Windows.Forms.TextBox TbSpeed;
        private System.Windows.Forms.ListBox LBoxOperation;
        private System.Windows.Forms.ListBox LBoxProgs;
        private System.Windows.Forms.TextBox TbMode;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox TbEndPos;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox TbCommandPos;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox TbProgMode;
        private System.Windows.Forms.TextBox TbStep;
        private System.Windows.Forms.TextBox TbStepNo;
        private System.Windows.Forms.TextBox TbProgName;
        private System.Windows.Forms.TextBox TbProgOwner;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox TbErrortext;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ToolStripButton BtnDownload;
        private System.Windows.Forms.Button BtnErrorHelp;
        private System.Windows.Forms.Button BtnAll;
        private System.Windows.Forms.Button BtnMonth;
        private System.Windows.Forms.Button BtnWeek;
        private System.Windows.Forms.Button BtnYesterday;
        private System.Windows.Forms.Button BtnToday;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox TbSParam;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox TbInterpol;
        private System.Windows.Forms.Button BtnGoto;
        private System.Windows.Forms.ToolStripComboBox CBoxErrorDoc;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
    }
}
