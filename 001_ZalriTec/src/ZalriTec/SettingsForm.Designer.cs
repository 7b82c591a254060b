namespace ZalriTec
{
    partial class SettingsForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsForm));
            this.btnSave = new System.Windows.Forms.Button();
            this.lbLanguage = new System.Windows.Forms.Label();
            this.cbLanguage = new System.Windows.Forms.ComboBox();
            this.TabControl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.CbStOnline = new System.Windows.Forms.CheckBox();
            this.CbScreen = new System.Windows.Forms.CheckBox();
            this.CbUpdate = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.BtnTroubleshooting = new System.Windows.Forms.Button();
            this.TbTroubleshooting = new System.Windows.Forms.TextBox();
            this.CbProjectComment = new System.Windows.Forms.CheckBox();
            this.CbLoadProject = new System.Windows.Forms.CheckBox();
            this.CbDocMap = new System.Windows.Forms.CheckBox();
            this.LbAutor = new System.Windows.Forms.Label();
            this.TbAutor = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.BtnProjectDir = new System.Windows.Forms.Button();
            this.TbProjectDir = new System.Windows.Forms.TextBox();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.CbUseCurPos = new System.Windows.Forms.CheckBox();
            this.CbGetCurPos = new System.Windows.Forms.CheckBox();
            this.RbPosSave = new System.Windows.Forms.RadioButton();
            this.RbPosNull = new System.Windows.Forms.RadioButton();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.CbCheckIdentExists = new System.Windows.Forms.CheckBox();
            this.RbIdentOnline = new System.Windows.Forms.RadioButton();
            this.RbIdentOffline = new System.Windows.Forms.RadioButton();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.NudTimeoutInspect = new System.Windows.Forms.NumericUpDown();
            this.CbTimeoutInspect = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.CbCleanSigNameList = new System.Windows.Forms.CheckBox();
            this.CbLoadVars = new System.Windows.Forms.CheckBox();
            this.CbPrjComments = new System.Windows.Forms.CheckBox();
            this.CbSysdata = new System.Windows.Forms.CheckBox();
            this.CbDisconnect = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.CbSkipDasiVirtual = new System.Windows.Forms.CheckBox();
            this.CbDasiConnect = new System.Windows.Forms.CheckBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label5 = new System.Windows.Forms.Label();
            this.lb_winmerge_download = new System.Windows.Forms.Label();
            this.btnWinMergePfad = new System.Windows.Forms.Button();
            this.tbWinMergePath = new System.Windows.Forms.TextBox();
            this.lb_winmerge_path = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.GbProxy = new System.Windows.Forms.GroupBox();
            this.TbProxyServer = new System.Windows.Forms.TextBox();
            this.CbProxy = new System.Windows.Forms.CheckBox();
            this.LbProxyServer = new System.Windows.Forms.Label();
            this.btn_delete_tempfiles = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lb_timeout = new System.Windows.Forms.Label();
            this.cb_tcpnodelay = new System.Windows.Forms.CheckBox();
            this.tb_timeout = new System.Windows.Forms.TextBox();
            this.btn_TempFolder = new System.Windows.Forms.Button();
            this.tb_TempFolder = new System.Windows.Forms.TextBox();
            this.lb_TempFolder = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btn_default = new System.Windows.Forms.Button();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.CbMessagesOff = new System.Windows.Forms.CheckBox();
            this.TabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NudTimeoutInspect)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.GbProxy.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave.Name = "btnSave";
            this.helpProvider1.SetShowHelp(this.btnSave, ((bool)(resources.GetObject("btnSave.ShowHelp"))));
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lbLanguage
            // 
            resources.ApplyResources(this.lbLanguage, "lbLanguage");
            this.lbLanguage.Name = "lbLanguage";
            this.helpProvider1.SetShowHelp(this.lbLanguage, ((bool)(resources.GetObject("lbLanguage.ShowHelp"))));
            // 
            // cbLanguage
            // 
            this.cbLanguage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLanguage.FormattingEnabled = true;
            this.cbLanguage.Items.AddRange(new object[] {
            resources.GetString("cbLanguage.Items"),
            resources.GetString("cbLanguage.Items1"),
            resources.GetString("cbLanguage.Items2"),
            resources.GetString("cbLanguage.Items3"),
            resources.GetString("cbLanguage.Items4"),
            resources.GetString("cbLanguage.Items5")});
            resources.ApplyResources(this.cbLanguage, "cbLanguage");
            this.cbLanguage.Name = "cbLanguage";
            this.helpProvider1.SetShowHelp(this.cbLanguage, ((bool)(resources.GetObject("cbLanguage.ShowHelp"))));
            // 
            // TabControl
            // 
            resources.ApplyResources(this.TabControl, "TabControl");
            this.TabControl.Controls.Add(this.tabPage1);
            this.TabControl.Controls.Add(this.tabPage6);
            this.TabControl.Controls.Add(this.tabPage2);
            this.TabControl.Controls.Add(this.tabPage3);
            this.TabControl.Name = "TabControl";
            this.TabControl.SelectedIndex = 0;
            this.helpProvider1.SetShowHelp(this.TabControl, ((bool)(resources.GetObject("TabControl.ShowHelp"))));
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.CbStOnline);
            this.tabPage1.Controls.Add(this.CbScreen);
            this.tabPage1.Controls.Add(this.CbUpdate);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.BtnTroubleshooting);
            this.tabPage1.Controls.Add(this.TbTroubleshooting);
            this.tabPage1.Controls.Add(this.CbProjectComment);
            this.tabPage1.Controls.Add(this.CbLoadProject);
            this.tabPage1.Controls.Add(this.CbDocMap);
            this.tabPage1.Controls.Add(this.LbAutor);
            this.tabPage1.Controls.Add(this.TbAutor);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.BtnProjectDir);
            this.tabPage1.Controls.Add(this.TbProjectDir);
            this.tabPage1.Controls.Add(this.cbLanguage);
            this.tabPage1.Controls.Add(this.lbLanguage);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.helpProvider1.SetShowHelp(this.tabPage1, ((bool)(resources.GetObject("tabPage1.ShowHelp"))));
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // CbStOnline
            // 
            resources.ApplyResources(this.CbStOnline, "CbStOnline");
            this.CbStOnline.Name = "CbStOnline";
            this.helpProvider1.SetShowHelp(this.CbStOnline, ((bool)(resources.GetObject("CbStOnline.ShowHelp"))));
            this.CbStOnline.UseVisualStyleBackColor = true;
            // 
            // CbScreen
            // 
            resources.ApplyResources(this.CbScreen, "CbScreen");
            this.CbScreen.Name = "CbScreen";
            this.helpProvider1.SetShowHelp(this.CbScreen, ((bool)(resources.GetObject("CbScreen.ShowHelp"))));
            this.CbScreen.UseVisualStyleBackColor = true;
            this.CbScreen.CheckedChanged += new System.EventHandler(this.CbScreen_CheckedChanged);
            // 
            // CbUpdate
            // 
            resources.ApplyResources(this.CbUpdate, "CbUpdate");
            this.CbUpdate.Name = "CbUpdate";
            this.helpProvider1.SetShowHelp(this.CbUpdate, ((bool)(resources.GetObject("CbUpdate.ShowHelp"))));
            this.CbUpdate.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.label3.Name = "label3";
            this.helpProvider1.SetShowHelp(this.label3, ((bool)(resources.GetObject("label3.ShowHelp"))));
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.helpProvider1.SetShowHelp(this.label2, ((bool)(resources.GetObject("label2.ShowHelp"))));
            // 
            // BtnTroubleshooting
            // 
            resources.ApplyResources(this.BtnTroubleshooting, "BtnTroubleshooting");
            this.BtnTroubleshooting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnTroubleshooting.Name = "BtnTroubleshooting";
            this.helpProvider1.SetShowHelp(this.BtnTroubleshooting, ((bool)(resources.GetObject("BtnTroubleshooting.ShowHelp"))));
            this.BtnTroubleshooting.UseVisualStyleBackColor = true;
            this.BtnTroubleshooting.Click += new System.EventHandler(this.BtnTroubleshooting_Click);
            // 
            // TbTroubleshooting
            // 
            resources.ApplyResources(this.TbTroubleshooting, "TbTroubleshooting");
            this.TbTroubleshooting.ForeColor = System.Drawing.Color.Black;
            this.TbTroubleshooting.Name = "TbTroubleshooting";
            this.helpProvider1.SetShowHelp(this.TbTroubleshooting, ((bool)(resources.GetObject("TbTroubleshooting.ShowHelp"))));
            // 
            // CbProjectComment
            // 
            resources.ApplyResources(this.CbProjectComment, "CbProjectComment");
            this.CbProjectComment.Name = "CbProjectComment";
            this.helpProvider1.SetShowHelp(this.CbProjectComment, ((bool)(resources.GetObject("CbProjectComment.ShowHelp"))));
            this.CbProjectComment.UseVisualStyleBackColor = true;
            // 
            // CbLoadProject
            // 
            resources.ApplyResources(this.CbLoadProject, "CbLoadProject");
            this.CbLoadProject.Name = "CbLoadProject";
            this.helpProvider1.SetShowHelp(this.CbLoadProject, ((bool)(resources.GetObject("CbLoadProject.ShowHelp"))));
            this.CbLoadProject.UseVisualStyleBackColor = true;
            // 
            // CbDocMap
            // 
            resources.ApplyResources(this.CbDocMap, "CbDocMap");
            this.CbDocMap.Name = "CbDocMap";
            this.helpProvider1.SetShowHelp(this.CbDocMap, ((bool)(resources.GetObject("CbDocMap.ShowHelp"))));
            this.CbDocMap.UseVisualStyleBackColor = true;
            // 
            // LbAutor
            // 
            resources.ApplyResources(this.LbAutor, "LbAutor");
            this.LbAutor.Name = "LbAutor";
            this.helpProvider1.SetShowHelp(this.LbAutor, ((bool)(resources.GetObject("LbAutor.ShowHelp"))));
            // 
            // TbAutor
            // 
            resources.ApplyResources(this.TbAutor, "TbAutor");
            this.TbAutor.ForeColor = System.Drawing.Color.Black;
            this.TbAutor.Name = "TbAutor";
            this.helpProvider1.SetShowHelp(this.TbAutor, ((bool)(resources.GetObject("TbAutor.ShowHelp"))));
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.helpProvider1.SetShowHelp(this.label1, ((bool)(resources.GetObject("label1.ShowHelp"))));
            // 
            // BtnProjectDir
            // 
            resources.ApplyResources(this.BtnProjectDir, "BtnProjectDir");
            this.BtnProjectDir.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnProjectDir.Name = "BtnProjectDir";
            this.helpProvider1.SetShowHelp(this.BtnProjectDir, ((bool)(resources.GetObject("BtnProjectDir.ShowHelp"))));
            this.BtnProjectDir.UseVisualStyleBackColor = true;
            this.BtnProjectDir.Click += new System.EventHandler(this.BtnProjectDir_Click);
            // 
            // TbProjectDir
            // 
            resources.ApplyResources(this.TbProjectDir, "TbProjectDir");
            this.TbProjectDir.ForeColor = System.Drawing.Color.Black;
            this.TbProjectDir.Name = "TbProjectDir";
            this.helpProvider1.SetShowHelp(this.TbProjectDir, ((bool)(resources.GetObject("TbProjectDir.ShowHelp"))));
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.groupBox6);
            this.tabPage6.Controls.Add(this.groupBox5);
            this.tabPage6.Controls.Add(this.groupBox4);
            this.tabPage6.Controls.Add(this.groupBox3);
            this.tabPage6.Controls.Add(this.groupBox2);
            resources.ApplyResources(this.tabPage6, "tabPage6");
            this.tabPage6.Name = "tabPage6";
            this.helpProvider1.SetShowHelp(this.tabPage6, ((bool)(resources.GetObject("tabPage6.ShowHelp"))));
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.CbUseCurPos);
            this.groupBox6.Controls.Add(this.CbGetCurPos);
            this.groupBox6.Controls.Add(this.RbPosSave);
            this.groupBox6.Controls.Add(this.RbPosNull);
            resources.ApplyResources(this.groupBox6, "groupBox6");
            this.groupBox6.Name = "groupBox6";
            this.helpProvider1.SetShowHelp(this.groupBox6, ((bool)(resources.GetObject("groupBox6.ShowHelp"))));
            this.groupBox6.TabStop = false;
            // 
            // CbUseCurPos
            // 
            resources.ApplyResources(this.CbUseCurPos, "CbUseCurPos");
            this.CbUseCurPos.Name = "CbUseCurPos";
            this.helpProvider1.SetShowHelp(this.CbUseCurPos, ((bool)(resources.GetObject("CbUseCurPos.ShowHelp"))));
            this.CbUseCurPos.UseVisualStyleBackColor = true;
            // 
            // CbGetCurPos
            // 
            resources.ApplyResources(this.CbGetCurPos, "CbGetCurPos");
            this.CbGetCurPos.Name = "CbGetCurPos";
            this.helpProvider1.SetShowHelp(this.CbGetCurPos, ((bool)(resources.GetObject("CbGetCurPos.ShowHelp"))));
            this.CbGetCurPos.UseVisualStyleBackColor = true;
            this.CbGetCurPos.CheckedChanged += new System.EventHandler(this.CbGetCurPos_CheckedChanged);
            // 
            // RbPosSave
            // 
            resources.ApplyResources(this.RbPosSave, "RbPosSave");
            this.RbPosSave.Name = "RbPosSave";
            this.helpProvider1.SetShowHelp(this.RbPosSave, ((bool)(resources.GetObject("RbPosSave.ShowHelp"))));
            this.RbPosSave.TabStop = true;
            this.RbPosSave.UseVisualStyleBackColor = true;
            // 
            // RbPosNull
            // 
            resources.ApplyResources(this.RbPosNull, "RbPosNull");
            this.RbPosNull.Name = "RbPosNull";
            this.helpProvider1.SetShowHelp(this.RbPosNull, ((bool)(resources.GetObject("RbPosNull.ShowHelp"))));
            this.RbPosNull.TabStop = true;
            this.RbPosNull.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.CbCheckIdentExists);
            this.groupBox5.Controls.Add(this.RbIdentOnline);
            this.groupBox5.Controls.Add(this.RbIdentOffline);
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Name = "groupBox5";
            this.helpProvider1.SetShowHelp(this.groupBox5, ((bool)(resources.GetObject("groupBox5.ShowHelp"))));
            this.groupBox5.TabStop = false;
            // 
            // CbCheckIdentExists
            // 
            resources.ApplyResources(this.CbCheckIdentExists, "CbCheckIdentExists");
            this.CbCheckIdentExists.Name = "CbCheckIdentExists";
            this.helpProvider1.SetShowHelp(this.CbCheckIdentExists, ((bool)(resources.GetObject("CbCheckIdentExists.ShowHelp"))));
            this.CbCheckIdentExists.UseVisualStyleBackColor = true;
            // 
            // RbIdentOnline
            // 
            resources.ApplyResources(this.RbIdentOnline, "RbIdentOnline");
            this.RbIdentOnline.Name = "RbIdentOnline";
            this.helpProvider1.SetShowHelp(this.RbIdentOnline, ((bool)(resources.GetObject("RbIdentOnline.ShowHelp"))));
            this.RbIdentOnline.TabStop = true;
            this.RbIdentOnline.UseVisualStyleBackColor = true;
            this.RbIdentOnline.CheckedChanged += new System.EventHandler(this.RbIdentOnline_CheckedChanged);
            // 
            // RbIdentOffline
            // 
            resources.ApplyResources(this.RbIdentOffline, "RbIdentOffline");
            this.RbIdentOffline.Name = "RbIdentOffline";
            this.helpProvider1.SetShowHelp(this.RbIdentOffline, ((bool)(resources.GetObject("RbIdentOffline.ShowHelp"))));
            this.RbIdentOffline.TabStop = true;
            this.RbIdentOffline.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this.NudTimeoutInspect);
            this.groupBox4.Controls.Add(this.CbTimeoutInspect);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.helpProvider1.SetShowHelp(this.groupBox4, ((bool)(resources.GetObject("groupBox4.ShowHelp"))));
            this.groupBox4.TabStop = false;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            this.helpProvider1.SetShowHelp(this.label4, ((bool)(resources.GetObject("label4.ShowHelp"))));
            // 
            // NudTimeoutInspect
            // 
            resources.ApplyResources(this.NudTimeoutInspect, "NudTimeoutInspect");
            this.NudTimeoutInspect.Name = "NudTimeoutInspect";
            this.helpProvider1.SetShowHelp(this.NudTimeoutInspect, ((bool)(resources.GetObject("NudTimeoutInspect.ShowHelp"))));
            // 
            // CbTimeoutInspect
            // 
            resources.ApplyResources(this.CbTimeoutInspect, "CbTimeoutInspect");
            this.CbTimeoutInspect.Name = "CbTimeoutInspect";
            this.helpProvider1.SetShowHelp(this.CbTimeoutInspect, ((bool)(resources.GetObject("CbTimeoutInspect.ShowHelp"))));
            this.CbTimeoutInspect.UseVisualStyleBackColor = true;
            this.CbTimeoutInspect.CheckedChanged += new System.EventHandler(this.CbTimeoutInspect_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.CbMessagesOff);
            this.groupBox3.Controls.Add(this.CbCleanSigNameList);
            this.groupBox3.Controls.Add(this.CbLoadVars);
            this.groupBox3.Controls.Add(this.CbPrjComments);
            this.groupBox3.Controls.Add(this.CbSysdata);
            this.groupBox3.Controls.Add(this.CbDisconnect);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.helpProvider1.SetShowHelp(this.groupBox3, ((bool)(resources.GetObject("groupBox3.ShowHelp"))));
            this.groupBox3.TabStop = false;
            // 
            // CbCleanSigNameList
            // 
            resources.ApplyResources(this.CbCleanSigNameList, "CbCleanSigNameList");
            this.CbCleanSigNameList.Name = "CbCleanSigNameList";
            this.helpProvider1.SetShowHelp(this.CbCleanSigNameList, ((bool)(resources.GetObject("CbCleanSigNameList.ShowHelp"))));
            this.CbCleanSigNameList.UseVisualStyleBackColor = true;
            // 
            // CbLoadVars
            // 
            resources.ApplyResources(this.CbLoadVars, "CbLoadVars");
            this.CbLoadVars.Name = "CbLoadVars";
            this.helpProvider1.SetShowHelp(this.CbLoadVars, ((bool)(resources.GetObject("CbLoadVars.ShowHelp"))));
            this.CbLoadVars.UseVisualStyleBackColor = true;
            // 
            // CbPrjComments
            // 
            resources.ApplyResources(this.CbPrjComments, "CbPrjComments");
            this.CbPrjComments.Name = "CbPrjComments";
            this.helpProvider1.SetShowHelp(this.CbPrjComments, ((bool)(resources.GetObject("CbPrjComments.ShowHelp"))));
            this.CbPrjComments.UseVisualStyleBackColor = true;
            // 
            // CbSysdata
            // 
            resources.ApplyResources(this.CbSysdata, "CbSysdata");
            this.CbSysdata.Name = "CbSysdata";
            this.helpProvider1.SetShowHelp(this.CbSysdata, ((bool)(resources.GetObject("CbSysdata.ShowHelp"))));
            this.CbSysdata.UseVisualStyleBackColor = true;
            // 
            // CbDisconnect
            // 
            resources.ApplyResources(this.CbDisconnect, "CbDisconnect");
            this.CbDisconnect.Name = "CbDisconnect";
            this.helpProvider1.SetShowHelp(this.CbDisconnect, ((bool)(resources.GetObject("CbDisconnect.ShowHelp"))));
            this.CbDisconnect.UseVisualStyleBackColor = true;
            this.CbDisconnect.CheckedChanged += new System.EventHandler(this.CbDisconnect_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.CbSkipDasiVirtual);
            this.groupBox2.Controls.Add(this.CbDasiConnect);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.helpProvider1.SetShowHelp(this.groupBox2, ((bool)(resources.GetObject("groupBox2.ShowHelp"))));
            this.groupBox2.TabStop = false;
            // 
            // CbSkipDasiVirtual
            // 
            resources.ApplyResources(this.CbSkipDasiVirtual, "CbSkipDasiVirtual");
            this.CbSkipDasiVirtual.Name = "CbSkipDasiVirtual";
            this.helpProvider1.SetShowHelp(this.CbSkipDasiVirtual, ((bool)(resources.GetObject("CbSkipDasiVirtual.ShowHelp"))));
            this.CbSkipDasiVirtual.UseVisualStyleBackColor = true;
            // 
            // CbDasiConnect
            // 
            resources.ApplyResources(this.CbDasiConnect, "CbDasiConnect");
            this.CbDasiConnect.Name = "CbDasiConnect";
            this.helpProvider1.SetShowHelp(this.CbDasiConnect, ((bool)(resources.GetObject("CbDasiConnect.ShowHelp"))));
            this.CbDasiConnect.UseVisualStyleBackColor = true;
            this.CbDasiConnect.CheckedChanged += new System.EventHandler(this.CbDasiConnect_CheckedChanged);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.label5);
            this.tabPage2.Controls.Add(this.lb_winmerge_download);
            this.tabPage2.Controls.Add(this.btnWinMergePfad);
            this.tabPage2.Controls.Add(this.tbWinMergePath);
            this.tabPage2.Controls.Add(this.lb_winmerge_path);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            this.helpProvider1.SetShowHelp(this.tabPage2, ((bool)(resources.GetObject("tabPage2.ShowHelp"))));
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            this.helpProvider1.SetShowHelp(this.label5, ((bool)(resources.GetObject("label5.ShowHelp"))));
            // 
            // lb_winmerge_download
            // 
            resources.ApplyResources(this.lb_winmerge_download, "lb_winmerge_download");
            this.lb_winmerge_download.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lb_winmerge_download.Name = "lb_winmerge_download";
            this.helpProvider1.SetShowHelp(this.lb_winmerge_download, ((bool)(resources.GetObject("lb_winmerge_download.ShowHelp"))));
            this.lb_winmerge_download.Click += new System.EventHandler(this.lb_winmerge_download_Click);
            // 
            // btnWinMergePfad
            // 
            resources.ApplyResources(this.btnWinMergePfad, "btnWinMergePfad");
            this.btnWinMergePfad.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnWinMergePfad.Name = "btnWinMergePfad";
            this.helpProvider1.SetShowHelp(this.btnWinMergePfad, ((bool)(resources.GetObject("btnWinMergePfad.ShowHelp"))));
            this.btnWinMergePfad.UseVisualStyleBackColor = true;
            this.btnWinMergePfad.Click += new System.EventHandler(this.btnWinMergePfad_Click);
            // 
            // tbWinMergePath
            // 
            resources.ApplyResources(this.tbWinMergePath, "tbWinMergePath");
            this.tbWinMergePath.ForeColor = System.Drawing.Color.Black;
            this.tbWinMergePath.Name = "tbWinMergePath";
            this.tbWinMergePath.ReadOnly = true;
            this.helpProvider1.SetShowHelp(this.tbWinMergePath, ((bool)(resources.GetObject("tbWinMergePath.ShowHelp"))));
            // 
            // lb_winmerge_path
            // 
            resources.ApplyResources(this.lb_winmerge_path, "lb_winmerge_path");
            this.lb_winmerge_path.Name = "lb_winmerge_path";
            this.helpProvider1.SetShowHelp(this.lb_winmerge_path, ((bool)(resources.GetObject("lb_winmerge_path.ShowHelp"))));
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.GbProxy);
            this.tabPage3.Controls.Add(this.btn_delete_tempfiles);
            this.tabPage3.Controls.Add(this.groupBox1);
            this.tabPage3.Controls.Add(this.btn_TempFolder);
            this.tabPage3.Controls.Add(this.tb_TempFolder);
            this.tabPage3.Controls.Add(this.lb_TempFolder);
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.Name = "tabPage3";
            this.helpProvider1.SetShowHelp(this.tabPage3, ((bool)(resources.GetObject("tabPage3.ShowHelp"))));
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // GbProxy
            // 
            resources.ApplyResources(this.GbProxy, "GbProxy");
            this.GbProxy.Controls.Add(this.TbProxyServer);
            this.GbProxy.Controls.Add(this.CbProxy);
            this.GbProxy.Controls.Add(this.LbProxyServer);
            this.GbProxy.Name = "GbProxy";
            this.helpProvider1.SetShowHelp(this.GbProxy, ((bool)(resources.GetObject("GbProxy.ShowHelp"))));
            this.GbProxy.TabStop = false;
            // 
            // TbProxyServer
            // 
            resources.ApplyResources(this.TbProxyServer, "TbProxyServer");
            this.TbProxyServer.ForeColor = System.Drawing.Color.Black;
            this.TbProxyServer.Name = "TbProxyServer";
            this.helpProvider1.SetShowHelp(this.TbProxyServer, ((bool)(resources.GetObject("TbProxyServer.ShowHelp"))));
            // 
            // CbProxy
            // 
            resources.ApplyResources(this.CbProxy, "CbProxy");
            this.CbProxy.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.CbProxy.Name = "CbProxy";
            this.helpProvider1.SetShowHelp(this.CbProxy, ((bool)(resources.GetObject("CbProxy.ShowHelp"))));
            this.CbProxy.UseVisualStyleBackColor = false;
            this.CbProxy.Click += new System.EventHandler(this.CbProxy_Click);
            // 
            // LbProxyServer
            // 
            resources.ApplyResources(this.LbProxyServer, "LbProxyServer");
            this.LbProxyServer.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LbProxyServer.Name = "LbProxyServer";
            this.helpProvider1.SetShowHelp(this.LbProxyServer, ((bool)(resources.GetObject("LbProxyServer.ShowHelp"))));
            // 
            // btn_delete_tempfiles
            // 
            this.btn_delete_tempfiles.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.btn_delete_tempfiles, "btn_delete_tempfiles");
            this.btn_delete_tempfiles.Name = "btn_delete_tempfiles";
            this.helpProvider1.SetShowHelp(this.btn_delete_tempfiles, ((bool)(resources.GetObject("btn_delete_tempfiles.ShowHelp"))));
            this.btn_delete_tempfiles.UseVisualStyleBackColor = true;
            this.btn_delete_tempfiles.Click += new System.EventHandler(this.btn_delete_tempfiles_Click);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.lb_timeout);
            this.groupBox1.Controls.Add(this.cb_tcpnodelay);
            this.groupBox1.Controls.Add(this.tb_timeout);
            this.groupBox1.Name = "groupBox1";
            this.helpProvider1.SetShowHelp(this.groupBox1, ((bool)(resources.GetObject("groupBox1.ShowHelp"))));
            this.groupBox1.TabStop = false;
            // 
            // lb_timeout
            // 
            resources.ApplyResources(this.lb_timeout, "lb_timeout");
            this.lb_timeout.Name = "lb_timeout";
            this.helpProvider1.SetShowHelp(this.lb_timeout, ((bool)(resources.GetObject("lb_timeout.ShowHelp"))));
            // 
            // cb_tcpnodelay
            // 
            resources.ApplyResources(this.cb_tcpnodelay, "cb_tcpnodelay");
            this.cb_tcpnodelay.Name = "cb_tcpnodelay";
            this.helpProvider1.SetShowHelp(this.cb_tcpnodelay, ((bool)(resources.GetObject("cb_tcpnodelay.ShowHelp"))));
            this.cb_tcpnodelay.UseVisualStyleBackColor = true;
            // 
            // tb_timeout
            // 
            resources.ApplyResources(this.tb_timeout, "tb_timeout");
            this.tb_timeout.Name = "tb_timeout";
            this.helpProvider1.SetShowHelp(this.tb_timeout, ((bool)(resources.GetObject("tb_timeout.ShowHelp"))));
            this.tb_timeout.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_timeout_KeyPress);
            // 
            // btn_TempFolder
            // 
            resources.ApplyResources(this.btn_TempFolder, "btn_TempFolder");
            this.btn_TempFolder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_TempFolder.Name = "btn_TempFolder";
            this.helpProvider1.SetShowHelp(this.btn_TempFolder, ((bool)(resources.GetObject("btn_TempFolder.ShowHelp"))));
            this.btn_TempFolder.UseVisualStyleBackColor = true;
            this.btn_TempFolder.Click += new System.EventHandler(this.btn_TempFolder_Click);
            // 
            // tb_TempFolder
            // 
            resources.ApplyResources(this.tb_TempFolder, "tb_TempFolder");
            this.tb_TempFolder.ForeColor = System.Drawing.Color.Black;
            this.tb_TempFolder.Name = "tb_TempFolder";
            this.tb_TempFolder.ReadOnly = true;
            this.helpProvider1.SetShowHelp(this.tb_TempFolder, ((bool)(resources.GetObject("tb_TempFolder.ShowHelp"))));
            // 
            // lb_TempFolder
            // 
            resources.ApplyResources(this.lb_TempFolder, "lb_TempFolder");
            this.lb_TempFolder.Name = "lb_TempFolder";
            this.helpProvider1.SetShowHelp(this.lb_TempFolder, ((bool)(resources.GetObject("lb_TempFolder.ShowHelp"))));
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.helpProvider1.SetShowHelp(this.btnCancel, ((bool)(resources.GetObject("btnCancel.ShowHelp"))));
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btn_default
            // 
            resources.ApplyResources(this.btn_default, "btn_default");
            this.btn_default.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_default.Name = "btn_default";
            this.helpProvider1.SetShowHelp(this.btn_default, ((bool)(resources.GetObject("btn_default.ShowHelp"))));
            this.btn_default.UseVisualStyleBackColor = true;
            this.btn_default.Click += new System.EventHandler(this.btn_default_Click);
            // 
            // helpProvider1
            // 
            resources.ApplyResources(this.helpProvider1, "helpProvider1");
            // 
            // CbMessagesOff
            // 
            resources.ApplyResources(this.CbMessagesOff, "CbMessagesOff");
            this.CbMessagesOff.Name = "CbMessagesOff";
            this.helpProvider1.SetShowHelp(this.CbMessagesOff, ((bool)(resources.GetObject("CbMessagesOff.ShowHelp"))));
            this.CbMessagesOff.UseVisualStyleBackColor = true;
            // 
            // SettingsForm
            // 
            this.AcceptButton = this.btnSave;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.btn_default);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.TabControl);
            this.Controls.Add(this.btnSave);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingsForm";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.Load += new System.EventHandler(this.SettingsForm_Load);
            this.TabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NudTimeoutInspect)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.GbProxy.ResumeLayout(false);
            this.GbProxy.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label lbLanguage;
        private System.Windows.Forms.ComboBox cbLanguage;
        private System.Windows.Forms.TabControl TabControl;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnWinMergePfad;
        private System.Windows.Forms.TextBox tbWinMergePath;
        private System.Windows.Forms.Label lb_winmerge_path;
        private System.Windows.Forms.Label lb_winmerge_download;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Button btn_TempFolder;
        private System.Windows.Forms.TextBox tb_TempFolder;
        private System.Windows.Forms.Label lb_TempFolder;
        private System.Windows.Forms.Button btn_default;
        private System.Windows.Forms.TextBox tb_timeout;
        private System.Windows.Forms.Label lb_timeout;
        private System.Windows.Forms.CheckBox cb_tcpnodelay;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btn_delete_tempfiles;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button BtnProjectDir;
        private System.Windows.Forms.TextBox TbProjectDir;
        private System.Windows.Forms.Label LbAutor;
        private System.Windows.Forms.TextBox TbAutor;
        private System.Windows.Forms.GroupBox GbProxy;
        private System.Windows.Forms.Label LbProxyServer;
        private System.Windows.Forms.CheckBox CbProxy;
        private System.Windows.Forms.TextBox TbProxyServer;
        private System.Windows.Forms.CheckBox CbDocMap;
        private System.Windows.Forms.CheckBox CbLoadProject;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button BtnTroubleshooting;
        private System.Windows.Forms.TextBox TbTroubleshooting;
        private System.Windows.Forms.CheckBox CbProjectComment;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.CheckBox CbUseCurPos;
        private System.Windows.Forms.CheckBox CbGetCurPos;
        private System.Windows.Forms.RadioButton RbPosSave;
        private System.Windows.Forms.RadioButton RbPosNull;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.CheckBox CbCheckIdentExists;
        private System.Windows.Forms.RadioButton RbIdentOnline;
        private System.Windows.Forms.RadioButton RbIdentOffline;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.CheckBox CbTimeoutInspect;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox CbLoadVars;
        private System.Windows.Forms.CheckBox CbPrjComments;
        private System.Windows.Forms.CheckBox CbSysdata;
        private System.Windows.Forms.CheckBox CbDisconnect;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox CbDasiConnect;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown NudTimeoutInspect;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox CbUpdate;
        private System.Windows.Forms.CheckBox CbSkipDasiVirtual;
        private System.Windows.Forms.CheckBox CbCleanSigNameList;
        private System.Windows.Forms.CheckBox CbStOnline;
        private System.Windows.Forms.CheckBox CbScreen;
        private System.Windows.Forms.CheckBox CbMessagesOff;
    }
}
