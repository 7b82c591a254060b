namespace ZalriTec
{
    public partial class MainForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tabControlTree = new System.Windows.Forms.TabControl();
            this.tabPageKunden = new System.Windows.Forms.TabPage();
            this.treeViewProjekte = new System.Windows.Forms.TreeView();
            this.IlASFile = new System.Windows.Forms.ImageList(this.components);
            this.tabPageFunktionen = new System.Windows.Forms.TabPage();
            this.treeViewASDatei = new System.Windows.Forms.TreeView();
            this.IlASState = new System.Windows.Forms.ImageList(this.components);
            this.MainTabCntrl = new System.Windows.Forms.TabControl();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.splitContainer6 = new System.Windows.Forms.SplitContainer();
            this.toolStrip3 = new System.Windows.Forms.ToolStrip();
            this.BtnKillForeground = new System.Windows.Forms.ToolStripButton();
            this.BtnKillBackground = new System.Windows.Forms.ToolStripButton();
            this.BtnMotorOn = new System.Windows.Forms.ToolStripButton();
            this.BtnMotorOff = new System.Windows.Forms.ToolStripButton();
            this.BtnErrReset = new System.Windows.Forms.ToolStripButton();
            this.BtnHold = new System.Windows.Forms.ToolStripButton();
            this.BtnContinue = new System.Windows.Forms.ToolStripButton();
            this.BtnMonitorSpeed = new System.Windows.Forms.ToolStripButton();
            this.BtnAllone = new System.Windows.Forms.ToolStripButton();
            this.DDBtnTerminal = new System.Windows.Forms.ToolStripDropDownButton();
            this.MnuScrollLock = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.LbConnectionName = new System.Windows.Forms.ToolStripLabel();
            this.BtnHeartbeatTerminal = new System.Windows.Forms.ToolStripButton();
            this.LbJob = new System.Windows.Forms.ToolStripLabel();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.LogWindow = new System.Windows.Forms.TextBox();
            this.CmLog = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.logeinträgeLöschenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ComInput = new System.Windows.Forms.TextBox();
            this.CmTerminal = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MnuDelHistory = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer5 = new System.Windows.Forms.SplitContainer();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.BtnAddInsp = new System.Windows.Forms.ToolStripButton();
            this.BtnDelInsp = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.BtnEnableInspect = new System.Windows.Forms.ToolStripButton();
            this.BtnDisableInspect = new System.Windows.Forms.ToolStripButton();
            this.BtnRecord = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.BtnSigInspect = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.LbInspListName = new System.Windows.Forms.ToolStripLabel();
            this.BtnHeartbeatInspect = new System.Windows.Forms.ToolStripButton();
            this.LbCycleTime = new System.Windows.Forms.ToolStripLabel();
            this.DgvInspect = new System.Windows.Forms.DataGridView();
            this.nameArrayDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AktValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Comment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.inspectionItemBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.splitContainer7 = new System.Windows.Forms.SplitContainer();
            this.MainToolbar = new System.Windows.Forms.ToolStrip();
            this.hkNeuTS = new System.Windows.Forms.ToolStripButton();
            this.hkOeffnenTS = new System.Windows.Forms.ToolStripButton();
            this.hkSaveTS = new System.Windows.Forms.ToolStripButton();
            this.hkSaveUnterTS = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.hkConSettTS = new System.Windows.Forms.ToolStripButton();
            this.hkConTS = new System.Windows.Forms.ToolStripButton();
            this.hkDisconTS = new System.Windows.Forms.ToolStripButton();
            this.BtnSourceInspect = new System.Windows.Forms.ToolStripButton();
            this.BtnSourceUninspect = new System.Windows.Forms.ToolStripButton();
            this.BtnDasi = new System.Windows.Forms.ToolStripButton();
            this.hkRobLoadTS = new System.Windows.Forms.ToolStripButton();
            this.hkRobSendTS = new System.Windows.Forms.ToolStripButton();
            this.BtnCompareOnOff = new System.Windows.Forms.ToolStripButton();
            this.BtnMainRun = new System.Windows.Forms.ToolStripButton();
            this.BtnMoveRobot = new System.Windows.Forms.ToolStripButton();
            this.K_IDE_Logo = new System.Windows.Forms.PictureBox();
            this.CMenuInspection = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MnuAddInsp = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuDelInsp = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuInspControl = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuInspSetSig = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuInspResetSig = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuInspBoolTrue = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuInspBoolFalse = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuInspEditValue = new System.Windows.Forms.ToolStripMenuItem();
            this.CMSearchInspIdent = new System.Windows.Forms.ToolStripMenuItem();
            this.MainMenu = new System.Windows.Forms.MenuStrip();
            this.MnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuASNew = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuASOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuOpenDaSi = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuRecentLoaded = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.MnuClosePrj = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.MnuASSave = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuASSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuASSaveAsTemp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripSeparator();
            this.MnuAsCompare = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.MnuCloseKIDE = new System.Windows.Forms.ToolStripMenuItem();
            this.startenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.roboterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.MnuConnect = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuDisconnect = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuAbortConnection = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripSeparator();
            this.MnuSrcInspect = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuSrcUninspect = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.MnuConFileOperation = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuDasi = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuFullBackup = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuErrorLog = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuOperationLog = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuOptionsFile = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuLoadFromRobot = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuLoadSysData = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuSendToRobot = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuMarry = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.MnuOnlineToolbox = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuMotor = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuMotorOn = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuMotorOff = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuErrReset = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuKillForeground = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuKillBackground = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuKillNumPG = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuMainRun = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuHold = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuContinue = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
            this.MnuSetBase = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuSetTool = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
            this.MnuCompareOnOff = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuMoveRobot = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuIdentOnline = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuVarOnOff = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuCleanSigNameList = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.MnuUnmarkSync = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuSearchIdent = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuSearchText = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuTabPages = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuOpenTabs = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuCloseAllTabs = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuWindows = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuOpenWin = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuCloseAllWins = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuASSyntax = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuColorSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuHelpHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuCheckUpdates = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuForum = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.MnuProgramInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.CmTabs = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.TabSeparatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.alleAnderenSchließenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.alleTabsSchließenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CmASFile = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MnuASWindow = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuASSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.MnuASImport = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuASExport = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuPrjDocExport = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuASSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.MnuASRecieve = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuLoadRobotData = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuASSend = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuSendDocu = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuSendUnsync = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuProgExec = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuProgPrime = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuAbort = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuKill = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuSetMainProg = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuUnsetMainProg = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuASSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.MnuASAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuASProgram = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuASGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuASDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuASRename = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuASProgHeader = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuDuplicate = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuProgPou = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuASGenerate = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuASSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.MnuReformat = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuProgMan = new System.Windows.Forms.ToolStripMenuItem();
            this.CmCustomer = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MnuKndNewKndGrp = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuKndNewKnd = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuKndNewPrjGrp = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuKndNewPrj = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuKndNewFile = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuAktASPrjDatei = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuPrjSep = new System.Windows.Forms.ToolStripSeparator();
            this.MnuKndEditKndGrp = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuKndDelKndGrp = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuKndEditKnd = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuKndDelKnd = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuKndEditPrjGrp = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuKndDelPrjGrp = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuKndEditPrj = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuKndDelPrj = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuKndEditFile = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuKndDelFile = new System.Windows.Forms.ToolStripMenuItem();
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.Statusbar = new System.Windows.Forms.StatusStrip();
            this.MainPg = new System.Windows.Forms.ToolStripProgressBar();
            this.LbLoading = new System.Windows.Forms.ToolStripStatusLabel();
            this.LbSolnera = new System.Windows.Forms.ToolStripStatusLabel();
            this.IlMain = new System.Windows.Forms.ImageList(this.components);
            this.InspectionTimer = new System.Windows.Forms.Timer(this.components);
            this.InspectionTimeoutTimer = new System.Windows.Forms.Timer(this.components);
            this.TerminalInputTimer = new System.Windows.Forms.Timer(this.components);
            this.ActivityTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tabControlTree.SuspendLayout();
            this.tabPageKunden.SuspendLayout();
            this.tabPageFunktionen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer6)).BeginInit();
            this.splitContainer6.Panel1.SuspendLayout();
            this.splitContainer6.Panel2.SuspendLayout();
            this.splitContainer6.SuspendLayout();
            this.toolStrip3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).BeginInit();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            this.CmLog.SuspendLayout();
            this.CmTerminal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).BeginInit();
            this.splitContainer5.Panel1.SuspendLayout();
            this.splitContainer5.Panel2.SuspendLayout();
            this.splitContainer5.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgvInspect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inspectionItemBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer7)).BeginInit();
            this.splitContainer7.Panel1.SuspendLayout();
            this.splitContainer7.Panel2.SuspendLayout();
            this.splitContainer7.SuspendLayout();
            this.MainToolbar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.K_IDE_Logo)).BeginInit();
            this.CMenuInspection.SuspendLayout();
            this.MainMenu.SuspendLayout();
            this.CmTabs.SuspendLayout();
            this.CmASFile.SuspendLayout();
            this.CmCustomer.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.Statusbar.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.ForeColor = System.Drawing.SystemColors.Control;
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tabControlTree);
            this.helpProvider.SetShowHelp(this.splitContainer1.Panel1, ((bool)(resources.GetObject("splitContainer1.Panel1.ShowHelp"))));
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.MainTabCntrl);
            this.helpProvider.SetShowHelp(this.splitContainer1.Panel2, ((bool)(resources.GetObject("splitContainer1.Panel2.ShowHelp"))));
            this.helpProvider.SetShowHelp(this.splitContainer1, ((bool)(resources.GetObject("splitContainer1.ShowHelp"))));
            this.splitContainer1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.SplitContainer1_SplitterMoved);
            // 
            // tabControlTree
            // 
            this.tabControlTree.Controls.Add(this.tabPageKunden);
            this.tabControlTree.Controls.Add(this.tabPageFunktionen);
            resources.ApplyResources(this.tabControlTree, "tabControlTree");
            this.tabControlTree.HotTrack = true;
            this.tabControlTree.ImageList = this.IlASFile;
            this.tabControlTree.Name = "tabControlTree";
            this.tabControlTree.SelectedIndex = 0;
            this.helpProvider.SetShowHelp(this.tabControlTree, ((bool)(resources.GetObject("tabControlTree.ShowHelp"))));
            this.tabControlTree.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tabControlTree_MouseClick);
            this.tabControlTree.MouseLeave += new System.EventHandler(this.tabControlTree_MouseLeave);
            this.tabControlTree.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tabControlTree_MouseMove);
            // 
            // tabPageKunden
            // 
            this.tabPageKunden.Controls.Add(this.treeViewProjekte);
            resources.ApplyResources(this.tabPageKunden, "tabPageKunden");
            this.tabPageKunden.Name = "tabPageKunden";
            this.helpProvider.SetShowHelp(this.tabPageKunden, ((bool)(resources.GetObject("tabPageKunden.ShowHelp"))));
            this.tabPageKunden.UseVisualStyleBackColor = true;
            // 
            // treeViewProjekte
            // 
            this.treeViewProjekte.AllowDrop = true;
            this.treeViewProjekte.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.treeViewProjekte, "treeViewProjekte");
            this.helpProvider.SetHelpKeyword(this.treeViewProjekte, resources.GetString("treeViewProjekte.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.treeViewProjekte, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("treeViewProjekte.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.treeViewProjekte, resources.GetString("treeViewProjekte.HelpString"));
            this.treeViewProjekte.ImageList = this.IlASFile;
            this.treeViewProjekte.ItemHeight = 18;
            this.treeViewProjekte.Name = "treeViewProjekte";
            this.helpProvider.SetShowHelp(this.treeViewProjekte, ((bool)(resources.GetObject("treeViewProjekte.ShowHelp"))));
            this.treeViewProjekte.ShowNodeToolTips = true;
            this.treeViewProjekte.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treeViewProjekte_ItemDrag);
            this.treeViewProjekte.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewProjekte_NodeMouseClick);
            this.treeViewProjekte.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewProjekte_NodeMouseDoubleClick);
            this.treeViewProjekte.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeViewProjekte_DragDrop);
            this.treeViewProjekte.DragOver += new System.Windows.Forms.DragEventHandler(this.treeViewProjekte_DragOver);
            this.treeViewProjekte.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeViewProjekte_KeyDown);
            this.treeViewProjekte.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeViewProjekte_MouseDown);
            // 
            // IlASFile
            // 
            this.IlASFile.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("IlASFile.ImageStream")));
            this.IlASFile.TransparentColor = System.Drawing.Color.Transparent;
            this.IlASFile.Images.SetKeyName(0, "text16.png");
            this.IlASFile.Images.SetKeyName(1, "file16.png");
            this.IlASFile.Images.SetKeyName(2, "");
            this.IlASFile.Images.SetKeyName(3, "");
            this.IlASFile.Images.SetKeyName(4, "variable16.png");
            this.IlASFile.Images.SetKeyName(5, "Image-hair-cross16.png");
            this.IlASFile.Images.SetKeyName(6, "");
            this.IlASFile.Images.SetKeyName(7, "");
            this.IlASFile.Images.SetKeyName(8, "");
            this.IlASFile.Images.SetKeyName(9, "");
            this.IlASFile.Images.SetKeyName(10, "");
            this.IlASFile.Images.SetKeyName(11, "Robi16.png");
            this.IlASFile.Images.SetKeyName(12, "bookmarks.png");
            this.IlASFile.Images.SetKeyName(13, "error_16.png");
            this.IlASFile.Images.SetKeyName(14, "run-build-file.png");
            this.IlASFile.Images.SetKeyName(15, "class.png");
            this.IlASFile.Images.SetKeyName(16, "signal16.png");
            this.IlASFile.Images.SetKeyName(17, "bool16.png");
            this.IlASFile.Images.SetKeyName(18, "Image-calculator.png");
            // 
            // tabPageFunktionen
            // 
            this.tabPageFunktionen.Controls.Add(this.treeViewASDatei);
            resources.ApplyResources(this.tabPageFunktionen, "tabPageFunktionen");
            this.tabPageFunktionen.Name = "tabPageFunktionen";
            this.helpProvider.SetShowHelp(this.tabPageFunktionen, ((bool)(resources.GetObject("tabPageFunktionen.ShowHelp"))));
            this.tabPageFunktionen.UseVisualStyleBackColor = true;
            // 
            // treeViewASDatei
            // 
            this.treeViewASDatei.AllowDrop = true;
            this.treeViewASDatei.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.treeViewASDatei, "treeViewASDatei");
            this.treeViewASDatei.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.treeViewASDatei.FullRowSelect = true;
            this.helpProvider.SetHelpKeyword(this.treeViewASDatei, resources.GetString("treeViewASDatei.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.treeViewASDatei, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("treeViewASDatei.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.treeViewASDatei, resources.GetString("treeViewASDatei.HelpString"));
            this.treeViewASDatei.HideSelection = false;
            this.treeViewASDatei.ImageList = this.IlASFile;
            this.treeViewASDatei.ItemHeight = 21;
            this.treeViewASDatei.Name = "treeViewASDatei";
            this.helpProvider.SetShowHelp(this.treeViewASDatei, ((bool)(resources.GetObject("treeViewASDatei.ShowHelp"))));
            this.treeViewASDatei.ShowNodeToolTips = true;
            this.treeViewASDatei.StateImageList = this.IlASState;
            this.treeViewASDatei.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.treeViewASDatei_DrawNode);
            this.treeViewASDatei.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treeViewASDatei_ItemDrag);
            this.treeViewASDatei.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewASDatei_NodeMouseRightClick);
            this.treeViewASDatei.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewASDatei_NodeMouseDoubleClick);
            this.treeViewASDatei.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeViewASDatei_DragDrop);
            this.treeViewASDatei.DragEnter += new System.Windows.Forms.DragEventHandler(this.treeViewASDatei_DragEnter);
            this.treeViewASDatei.DragOver += new System.Windows.Forms.DragEventHandler(this.treeViewASDatei_DragOver);
            this.treeViewASDatei.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeViewASDatei_KeyDown);
            this.treeViewASDatei.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeViewASDatei_MouseDown);
            // 
            // IlASState
            // 
            this.IlASState.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("IlASState.ImageStream")));
            this.IlASState.TransparentColor = System.Drawing.Color.Transparent;
            this.IlASState.Images.SetKeyName(0, "unsync-16.png");
            // 
            // MainTabCntrl
            // 
            this.MainTabCntrl.AllowDrop = true;
            resources.ApplyResources(this.MainTabCntrl, "MainTabCntrl");
            this.MainTabCntrl.HotTrack = true;
            this.MainTabCntrl.ImageList = this.IlASFile;
            this.MainTabCntrl.Name = "MainTabCntrl";
            this.MainTabCntrl.SelectedIndex = 0;
            this.helpProvider.SetShowHelp(this.MainTabCntrl, ((bool)(resources.GetObject("MainTabCntrl.ShowHelp"))));
            this.MainTabCntrl.SelectedIndexChanged += new System.EventHandler(this.TcMain_SelectedIndexChanged);
            this.MainTabCntrl.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.TcMain_ControlRemoved);
            this.MainTabCntrl.DragEnter += new System.Windows.Forms.DragEventHandler(this.TcMain_DragEnter);
            this.MainTabCntrl.DragOver += new System.Windows.Forms.DragEventHandler(this.TcMain_DragOver);
            this.MainTabCntrl.DragLeave += new System.EventHandler(this.TcMain_DragLeave);
            this.MainTabCntrl.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TcMain_MouseClick);
            this.MainTabCntrl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TcMain_MouseDown);
            this.MainTabCntrl.MouseLeave += new System.EventHandler(this.MainTabCntrl_MouseLeave);
            this.MainTabCntrl.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TcMain_MouseMove);
            this.MainTabCntrl.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TcMain_MouseUp);
            // 
            // splitContainer2
            // 
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.splitContainer1);
            this.helpProvider.SetShowHelp(this.splitContainer2.Panel1, ((bool)(resources.GetObject("splitContainer2.Panel1.ShowHelp"))));
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer3);
            this.helpProvider.SetShowHelp(this.splitContainer2.Panel2, ((bool)(resources.GetObject("splitContainer2.Panel2.ShowHelp"))));
            this.helpProvider.SetShowHelp(this.splitContainer2, ((bool)(resources.GetObject("splitContainer2.ShowHelp"))));
            this.splitContainer2.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainer2_SplitterMoved);
            // 
            // splitContainer3
            // 
            resources.ApplyResources(this.splitContainer3, "splitContainer3");
            this.splitContainer3.Name = "splitContainer3";
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.splitContainer6);
            this.helpProvider.SetShowHelp(this.splitContainer3.Panel1, ((bool)(resources.GetObject("splitContainer3.Panel1.ShowHelp"))));
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.splitContainer5);
            this.helpProvider.SetShowHelp(this.splitContainer3.Panel2, ((bool)(resources.GetObject("splitContainer3.Panel2.ShowHelp"))));
            this.helpProvider.SetShowHelp(this.splitContainer3, ((bool)(resources.GetObject("splitContainer3.ShowHelp"))));
            // 
            // splitContainer6
            // 
            resources.ApplyResources(this.splitContainer6, "splitContainer6");
            this.splitContainer6.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer6.Name = "splitContainer6";
            // 
            // splitContainer6.Panel1
            // 
            this.splitContainer6.Panel1.Controls.Add(this.toolStrip3);
            this.helpProvider.SetShowHelp(this.splitContainer6.Panel1, ((bool)(resources.GetObject("splitContainer6.Panel1.ShowHelp"))));
            // 
            // splitContainer6.Panel2
            // 
            this.splitContainer6.Panel2.Controls.Add(this.splitContainer4);
            this.helpProvider.SetShowHelp(this.splitContainer6.Panel2, ((bool)(resources.GetObject("splitContainer6.Panel2.ShowHelp"))));
            this.helpProvider.SetShowHelp(this.splitContainer6, ((bool)(resources.GetObject("splitContainer6.ShowHelp"))));
            this.splitContainer6.TabStop = false;
            // 
            // toolStrip3
            // 
            resources.ApplyResources(this.toolStrip3, "toolStrip3");
            this.toolStrip3.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.helpProvider.SetHelpKeyword(this.toolStrip3, resources.GetString("toolStrip3.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.toolStrip3, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("toolStrip3.HelpNavigator"))));
            this.toolStrip3.ImageScalingSize = new System.Drawing.Size(22, 22);
            this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.BtnKillForeground,
            this.BtnKillBackground,
            this.BtnMotorOn,
            this.BtnMotorOff,
            this.BtnErrReset,
            this.BtnHold,
            this.BtnContinue,
            this.BtnMonitorSpeed,
            this.BtnAllone,
            this.DDBtnTerminal,
            this.toolStripSeparator6,
            this.toolStripLabel2,
            this.LbConnectionName,
            this.BtnHeartbeatTerminal,
            this.LbJob});
            this.toolStrip3.Name = "toolStrip3";
            this.helpProvider.SetShowHelp(this.toolStrip3, ((bool)(resources.GetObject("toolStrip3.ShowHelp"))));
            // 
            // BtnKillForeground
            // 
            this.BtnKillForeground.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.BtnKillForeground, "BtnKillForeground");
            this.BtnKillForeground.Image = global::ZalriTec.Properties.Resources.kill_foreground;
            this.BtnKillForeground.Name = "BtnKillForeground";
            this.BtnKillForeground.Click += new System.EventHandler(this.MnuKillForeground_Click);
            this.BtnKillForeground.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnKillForeground.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // BtnKillBackground
            // 
            this.BtnKillBackground.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.BtnKillBackground, "BtnKillBackground");
            this.BtnKillBackground.Image = global::ZalriTec.Properties.Resources.kill_background;
            this.BtnKillBackground.Name = "BtnKillBackground";
            this.BtnKillBackground.Click += new System.EventHandler(this.MnuKillBackground_Click);
            this.BtnKillBackground.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnKillBackground.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // BtnMotorOn
            // 
            this.BtnMotorOn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.BtnMotorOn, "BtnMotorOn");
            this.BtnMotorOn.ForeColor = System.Drawing.Color.LimeGreen;
            this.BtnMotorOn.Name = "BtnMotorOn";
            this.BtnMotorOn.Click += new System.EventHandler(this.MnuMotorOn_Click);
            this.BtnMotorOn.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnMotorOn.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // BtnMotorOff
            // 
            this.BtnMotorOff.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.BtnMotorOff, "BtnMotorOff");
            this.BtnMotorOff.ForeColor = System.Drawing.Color.Red;
            this.BtnMotorOff.Name = "BtnMotorOff";
            this.BtnMotorOff.Click += new System.EventHandler(this.MnuMotorOff_Click);
            this.BtnMotorOff.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnMotorOff.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // BtnErrReset
            // 
            this.BtnErrReset.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.BtnErrReset, "BtnErrReset");
            this.BtnErrReset.Image = global::ZalriTec.Properties.Resources.ccw;
            this.BtnErrReset.Name = "BtnErrReset";
            this.BtnErrReset.Click += new System.EventHandler(this.MnuErrReset_Click);
            this.BtnErrReset.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnErrReset.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // BtnHold
            // 
            this.BtnHold.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.BtnHold, "BtnHold");
            this.BtnHold.Name = "BtnHold";
            this.BtnHold.Click += new System.EventHandler(this.BtnHold_Click);
            this.BtnHold.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnHold.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // BtnContinue
            // 
            this.BtnContinue.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.BtnContinue, "BtnContinue");
            this.BtnContinue.Name = "BtnContinue";
            this.BtnContinue.Click += new System.EventHandler(this.BtnContinue_Click);
            this.BtnContinue.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnContinue.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // BtnMonitorSpeed
            // 
            this.BtnMonitorSpeed.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.BtnMonitorSpeed, "BtnMonitorSpeed");
            this.BtnMonitorSpeed.Image = global::ZalriTec.Properties.Resources.motor;
            this.BtnMonitorSpeed.Name = "BtnMonitorSpeed";
            this.BtnMonitorSpeed.Click += new System.EventHandler(this.BtnMonitorSpeed_Click);
            this.BtnMonitorSpeed.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnMonitorSpeed.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // BtnAllone
            // 
            this.BtnAllone.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.BtnAllone, "BtnAllone");
            this.BtnAllone.Name = "BtnAllone";
            this.BtnAllone.Click += new System.EventHandler(this.BtnAllone_Click);
            this.BtnAllone.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnAllone.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // DDBtnTerminal
            // 
            this.DDBtnTerminal.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.DDBtnTerminal.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnuScrollLock});
            resources.ApplyResources(this.DDBtnTerminal, "DDBtnTerminal");
            this.DDBtnTerminal.Name = "DDBtnTerminal";
            // 
            // MnuScrollLock
            // 
            this.MnuScrollLock.Checked = true;
            this.MnuScrollLock.CheckState = System.Windows.Forms.CheckState.Checked;
            this.MnuScrollLock.Name = "MnuScrollLock";
            resources.ApplyResources(this.MnuScrollLock, "MnuScrollLock");
            this.MnuScrollLock.Click += new System.EventHandler(this.MnuScrollLock_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // toolStripLabel2
            // 
            resources.ApplyResources(this.toolStripLabel2, "toolStripLabel2");
            this.toolStripLabel2.Name = "toolStripLabel2";
            // 
            // LbConnectionName
            // 
            resources.ApplyResources(this.LbConnectionName, "LbConnectionName");
            this.LbConnectionName.ForeColor = System.Drawing.Color.Blue;
            this.LbConnectionName.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.LbConnectionName.Name = "LbConnectionName";
            this.LbConnectionName.Click += new System.EventHandler(this.LbConnectionName_Click);
            // 
            // BtnHeartbeatTerminal
            // 
            this.BtnHeartbeatTerminal.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnHeartbeatTerminal.Image = global::ZalriTec.Properties.Resources.Heartbeat0;
            resources.ApplyResources(this.BtnHeartbeatTerminal, "BtnHeartbeatTerminal");
            this.BtnHeartbeatTerminal.Name = "BtnHeartbeatTerminal";
            // 
            // LbJob
            // 
            resources.ApplyResources(this.LbJob, "LbJob");
            this.LbJob.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.LbJob.Name = "LbJob";
            // 
            // splitContainer4
            // 
            resources.ApplyResources(this.splitContainer4, "splitContainer4");
            this.splitContainer4.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer4.Name = "splitContainer4";
            // 
            // splitContainer4.Panel1
            // 
            this.splitContainer4.Panel1.Controls.Add(this.LogWindow);
            this.helpProvider.SetShowHelp(this.splitContainer4.Panel1, ((bool)(resources.GetObject("splitContainer4.Panel1.ShowHelp"))));
            // 
            // splitContainer4.Panel2
            // 
            this.splitContainer4.Panel2.Controls.Add(this.ComInput);
            this.helpProvider.SetShowHelp(this.splitContainer4.Panel2, ((bool)(resources.GetObject("splitContainer4.Panel2.ShowHelp"))));
            this.helpProvider.SetShowHelp(this.splitContainer4, ((bool)(resources.GetObject("splitContainer4.ShowHelp"))));
            // 
            // LogWindow
            // 
            this.LogWindow.BackColor = System.Drawing.Color.Black;
            this.LogWindow.ContextMenuStrip = this.CmLog;
            resources.ApplyResources(this.LogWindow, "LogWindow");
            this.LogWindow.ForeColor = System.Drawing.Color.White;
            this.helpProvider.SetHelpKeyword(this.LogWindow, resources.GetString("LogWindow.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.LogWindow, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("LogWindow.HelpNavigator"))));
            this.LogWindow.Name = "LogWindow";
            this.LogWindow.ReadOnly = true;
            this.helpProvider.SetShowHelp(this.LogWindow, ((bool)(resources.GetObject("LogWindow.ShowHelp"))));
            this.LogWindow.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LogWindow_KeyDown);
            this.LogWindow.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.LogWindow_KeyPress);
            this.LogWindow.KeyUp += new System.Windows.Forms.KeyEventHandler(this.LogWindow_KeyUp);
            // 
            // CmLog
            // 
            this.CmLog.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.logeinträgeLöschenToolStripMenuItem});
            this.CmLog.Name = "CMenuLog";
            this.helpProvider.SetShowHelp(this.CmLog, ((bool)(resources.GetObject("CmLog.ShowHelp"))));
            resources.ApplyResources(this.CmLog, "CmLog");
            // 
            // logeinträgeLöschenToolStripMenuItem
            // 
            this.logeinträgeLöschenToolStripMenuItem.Image = global::ZalriTec.Properties.Resources.cross;
            this.logeinträgeLöschenToolStripMenuItem.Name = "logeinträgeLöschenToolStripMenuItem";
            resources.ApplyResources(this.logeinträgeLöschenToolStripMenuItem, "logeinträgeLöschenToolStripMenuItem");
            this.logeinträgeLöschenToolStripMenuItem.Click += new System.EventHandler(this.logeinträgeLöschenToolStripMenuItem_Click);
            // 
            // ComInput
            // 
            this.ComInput.AcceptsReturn = true;
            this.ComInput.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ComInput.ContextMenuStrip = this.CmTerminal;
            resources.ApplyResources(this.ComInput, "ComInput");
            this.ComInput.ForeColor = System.Drawing.Color.White;
            this.helpProvider.SetHelpKeyword(this.ComInput, resources.GetString("ComInput.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.ComInput, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ComInput.HelpNavigator"))));
            this.ComInput.Name = "ComInput";
            this.helpProvider.SetShowHelp(this.ComInput, ((bool)(resources.GetObject("ComInput.ShowHelp"))));
            this.ComInput.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ComInput_KeyDown);
            this.ComInput.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ComInput_KeyPress);
            // 
            // CmTerminal
            // 
            this.CmTerminal.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnuDelHistory});
            this.CmTerminal.Name = "CMenuTerminal";
            this.helpProvider.SetShowHelp(this.CmTerminal, ((bool)(resources.GetObject("CmTerminal.ShowHelp"))));
            resources.ApplyResources(this.CmTerminal, "CmTerminal");
            // 
            // MnuDelHistory
            // 
            this.MnuDelHistory.Image = global::ZalriTec.Properties.Resources.cross;
            this.MnuDelHistory.Name = "MnuDelHistory";
            resources.ApplyResources(this.MnuDelHistory, "MnuDelHistory");
            this.MnuDelHistory.Click += new System.EventHandler(this.MnuDelHistory_Click);
            // 
            // splitContainer5
            // 
            resources.ApplyResources(this.splitContainer5, "splitContainer5");
            this.splitContainer5.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer5.Name = "splitContainer5";
            // 
            // splitContainer5.Panel1
            // 
            this.splitContainer5.Panel1.Controls.Add(this.toolStrip2);
            this.helpProvider.SetShowHelp(this.splitContainer5.Panel1, ((bool)(resources.GetObject("splitContainer5.Panel1.ShowHelp"))));
            // 
            // splitContainer5.Panel2
            // 
            this.splitContainer5.Panel2.Controls.Add(this.DgvInspect);
            this.helpProvider.SetShowHelp(this.splitContainer5.Panel2, ((bool)(resources.GetObject("splitContainer5.Panel2.ShowHelp"))));
            this.helpProvider.SetShowHelp(this.splitContainer5, ((bool)(resources.GetObject("splitContainer5.ShowHelp"))));
            this.splitContainer5.TabStop = false;
            // 
            // toolStrip2
            // 
            resources.ApplyResources(this.toolStrip2, "toolStrip2");
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.helpProvider.SetHelpKeyword(this.toolStrip2, resources.GetString("toolStrip2.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.toolStrip2, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("toolStrip2.HelpNavigator"))));
            this.toolStrip2.ImageScalingSize = new System.Drawing.Size(22, 22);
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.BtnAddInsp,
            this.BtnDelInsp,
            this.toolStripSeparator7,
            this.BtnEnableInspect,
            this.BtnDisableInspect,
            this.BtnRecord,
            this.toolStripSeparator2,
            this.BtnSigInspect,
            this.toolStripSeparator4,
            this.toolStripLabel1,
            this.LbInspListName,
            this.BtnHeartbeatInspect,
            this.LbCycleTime});
            this.toolStrip2.Name = "toolStrip2";
            this.helpProvider.SetShowHelp(this.toolStrip2, ((bool)(resources.GetObject("toolStrip2.ShowHelp"))));
            // 
            // BtnAddInsp
            // 
            this.BtnAddInsp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnAddInsp.Image = global::ZalriTec.Properties.Resources.plus;
            resources.ApplyResources(this.BtnAddInsp, "BtnAddInsp");
            this.BtnAddInsp.Name = "BtnAddInsp";
            this.BtnAddInsp.Click += new System.EventHandler(this.MnuAddInsp_Click);
            this.BtnAddInsp.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnAddInsp.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // BtnDelInsp
            // 
            this.BtnDelInsp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnDelInsp.Image = global::ZalriTec.Properties.Resources.minus;
            resources.ApplyResources(this.BtnDelInsp, "BtnDelInsp");
            this.BtnDelInsp.Name = "BtnDelInsp";
            this.BtnDelInsp.Click += new System.EventHandler(this.MnuDelInsp_Click);
            this.BtnDelInsp.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnDelInsp.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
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
            // BtnRecord
            // 
            this.BtnRecord.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.BtnRecord, "BtnRecord");
            this.BtnRecord.Image = global::ZalriTec.Properties.Resources.amarok_playcount;
            this.BtnRecord.Name = "BtnRecord";
            this.BtnRecord.Click += new System.EventHandler(this.BtnRecord_Click);
            this.BtnRecord.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnRecord.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // BtnSigInspect
            // 
            this.BtnSigInspect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.BtnSigInspect, "BtnSigInspect");
            this.BtnSigInspect.Name = "BtnSigInspect";
            this.BtnSigInspect.Click += new System.EventHandler(this.BtnSigInspect_Click);
            this.BtnSigInspect.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnSigInspect.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // toolStripLabel1
            // 
            resources.ApplyResources(this.toolStripLabel1, "toolStripLabel1");
            this.toolStripLabel1.Name = "toolStripLabel1";
            // 
            // LbInspListName
            // 
            resources.ApplyResources(this.LbInspListName, "LbInspListName");
            this.LbInspListName.ForeColor = System.Drawing.Color.Blue;
            this.LbInspListName.IsLink = true;
            this.LbInspListName.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.LbInspListName.Name = "LbInspListName";
            this.LbInspListName.Click += new System.EventHandler(this.LbInspListName_Click);
            // 
            // BtnHeartbeatInspect
            // 
            this.BtnHeartbeatInspect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnHeartbeatInspect.Image = global::ZalriTec.Properties.Resources.Heartbeat0;
            resources.ApplyResources(this.BtnHeartbeatInspect, "BtnHeartbeatInspect");
            this.BtnHeartbeatInspect.Name = "BtnHeartbeatInspect";
            // 
            // LbCycleTime
            // 
            resources.ApplyResources(this.LbCycleTime, "LbCycleTime");
            this.LbCycleTime.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.LbCycleTime.Name = "LbCycleTime";
            // 
            // DgvInspect
            // 
            this.DgvInspect.AllowUserToAddRows = false;
            this.DgvInspect.AllowUserToDeleteRows = false;
            this.DgvInspect.AllowUserToResizeRows = false;
            this.DgvInspect.AutoGenerateColumns = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DgvInspect.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.DgvInspect.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DgvInspect.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameArrayDataGridViewTextBoxColumn,
            this.AktValue,
            this.Comment});
            this.DgvInspect.DataSource = this.inspectionItemBindingSource;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DgvInspect.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.DgvInspect, "DgvInspect");
            this.DgvInspect.Name = "DgvInspect";
            this.DgvInspect.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DgvInspect.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.DgvInspect.RowTemplate.Height = 18;
            this.DgvInspect.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.helpProvider.SetShowHelp(this.DgvInspect, ((bool)(resources.GetObject("DgvInspect.ShowHelp"))));
            this.DgvInspect.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DgvInspect_CellMouseClick);
            this.DgvInspect.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DgvInspect_MouseClick);
            // 
            // nameArrayDataGridViewTextBoxColumn
            // 
            this.nameArrayDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.nameArrayDataGridViewTextBoxColumn.DataPropertyName = "NameArray";
            resources.ApplyResources(this.nameArrayDataGridViewTextBoxColumn, "nameArrayDataGridViewTextBoxColumn");
            this.nameArrayDataGridViewTextBoxColumn.Name = "nameArrayDataGridViewTextBoxColumn";
            this.nameArrayDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // AktValue
            // 
            this.AktValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.AktValue.DataPropertyName = "ActValue";
            resources.ApplyResources(this.AktValue, "AktValue");
            this.AktValue.Name = "AktValue";
            this.AktValue.ReadOnly = true;
            // 
            // Comment
            // 
            this.Comment.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Comment.DataPropertyName = "Comment";
            resources.ApplyResources(this.Comment, "Comment");
            this.Comment.Name = "Comment";
            this.Comment.ReadOnly = true;
            // 
            // inspectionItemBindingSource
            // 
            this.inspectionItemBindingSource.DataSource = typeof(ZalriTec.InspectionItem);
            // 
            // splitContainer7
            // 
            resources.ApplyResources(this.splitContainer7, "splitContainer7");
            this.splitContainer7.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer7.Name = "splitContainer7";
            // 
            // splitContainer7.Panel1
            // 
            this.splitContainer7.Panel1.Controls.Add(this.MainToolbar);
            this.helpProvider.SetShowHelp(this.splitContainer7.Panel1, ((bool)(resources.GetObject("splitContainer7.Panel1.ShowHelp"))));
            // 
            // splitContainer7.Panel2
            // 
            this.splitContainer7.Panel2.Controls.Add(this.K_IDE_Logo);
            this.helpProvider.SetShowHelp(this.splitContainer7.Panel2, ((bool)(resources.GetObject("splitContainer7.Panel2.ShowHelp"))));
            this.helpProvider.SetShowHelp(this.splitContainer7, ((bool)(resources.GetObject("splitContainer7.ShowHelp"))));
            // 
            // MainToolbar
            // 
            resources.ApplyResources(this.MainToolbar, "MainToolbar");
            this.MainToolbar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.helpProvider.SetHelpKeyword(this.MainToolbar, resources.GetString("MainToolbar.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.MainToolbar, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("MainToolbar.HelpNavigator"))));
            this.MainToolbar.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.MainToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.hkNeuTS,
            this.hkOeffnenTS,
            this.hkSaveTS,
            this.hkSaveUnterTS,
            this.toolStripSeparator5,
            this.hkConSettTS,
            this.hkConTS,
            this.hkDisconTS,
            this.BtnSourceInspect,
            this.BtnSourceUninspect,
            this.BtnDasi,
            this.hkRobLoadTS,
            this.hkRobSendTS,
            this.BtnCompareOnOff,
            this.BtnMainRun,
            this.BtnMoveRobot});
            this.MainToolbar.Name = "MainToolbar";
            this.helpProvider.SetShowHelp(this.MainToolbar, ((bool)(resources.GetObject("MainToolbar.ShowHelp"))));
            this.MainToolbar.Stretch = true;
            // 
            // hkNeuTS
            // 
            this.hkNeuTS.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.hkNeuTS, "hkNeuTS");
            this.hkNeuTS.Name = "hkNeuTS";
            this.hkNeuTS.Click += new System.EventHandler(this.hkNeuTS_Click);
            this.hkNeuTS.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.hkNeuTS.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // hkOeffnenTS
            // 
            this.hkOeffnenTS.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.hkOeffnenTS.Image = global::ZalriTec.Properties.Resources.folder_open;
            resources.ApplyResources(this.hkOeffnenTS, "hkOeffnenTS");
            this.hkOeffnenTS.Name = "hkOeffnenTS";
            this.hkOeffnenTS.Click += new System.EventHandler(this.hkOeffnenTS_Click);
            this.hkOeffnenTS.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.hkOeffnenTS.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // hkSaveTS
            // 
            this.hkSaveTS.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.hkSaveTS, "hkSaveTS");
            this.hkSaveTS.Name = "hkSaveTS";
            this.hkSaveTS.Click += new System.EventHandler(this.hkSaveTS_Click);
            this.hkSaveTS.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.hkSaveTS.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // hkSaveUnterTS
            // 
            this.hkSaveUnterTS.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.hkSaveUnterTS, "hkSaveUnterTS");
            this.hkSaveUnterTS.Name = "hkSaveUnterTS";
            this.hkSaveUnterTS.Click += new System.EventHandler(this.hkSaveUnterTS_Click);
            this.hkSaveUnterTS.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.hkSaveUnterTS.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // hkConSettTS
            // 
            this.hkConSettTS.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.hkConSettTS.Image = global::ZalriTec.Properties.Resources.gear;
            resources.ApplyResources(this.hkConSettTS, "hkConSettTS");
            this.hkConSettTS.Name = "hkConSettTS";
            this.hkConSettTS.Click += new System.EventHandler(this.hkConSettTS_Click);
            this.hkConSettTS.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.hkConSettTS.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // hkConTS
            // 
            this.hkConTS.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.hkConTS.Image = global::ZalriTec.Properties.Resources.flash;
            resources.ApplyResources(this.hkConTS, "hkConTS");
            this.hkConTS.Name = "hkConTS";
            this.hkConTS.Click += new System.EventHandler(this.hkConTS_Click);
            this.hkConTS.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.hkConTS.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // hkDisconTS
            // 
            this.hkDisconTS.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.hkDisconTS, "hkDisconTS");
            this.hkDisconTS.Image = global::ZalriTec.Properties.Resources.flash_disconnect;
            this.hkDisconTS.Name = "hkDisconTS";
            this.hkDisconTS.Click += new System.EventHandler(this.hkDisconTS_Click);
            this.hkDisconTS.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.hkDisconTS.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // BtnSourceInspect
            // 
            this.BtnSourceInspect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.BtnSourceInspect, "BtnSourceInspect");
            this.BtnSourceInspect.Name = "BtnSourceInspect";
            this.BtnSourceInspect.Click += new System.EventHandler(this.BtnSourceInspect_Click);
            this.BtnSourceInspect.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnSourceInspect.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // BtnSourceUninspect
            // 
            this.BtnSourceUninspect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.BtnSourceUninspect, "BtnSourceUninspect");
            this.BtnSourceUninspect.Name = "BtnSourceUninspect";
            this.BtnSourceUninspect.Click += new System.EventHandler(this.BtnSourceUninspect_Click);
            this.BtnSourceUninspect.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnSourceUninspect.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // BtnDasi
            // 
            this.BtnDasi.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.BtnDasi, "BtnDasi");
            this.BtnDasi.Name = "BtnDasi";
            this.BtnDasi.Click += new System.EventHandler(this.BtnDasi_Click);
            this.BtnDasi.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnDasi.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // hkRobLoadTS
            // 
            this.hkRobLoadTS.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.hkRobLoadTS, "hkRobLoadTS");
            this.hkRobLoadTS.Name = "hkRobLoadTS";
            this.hkRobLoadTS.Click += new System.EventHandler(this.hkRobLoadTS_Click);
            this.hkRobLoadTS.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.hkRobLoadTS.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // hkRobSendTS
            // 
            this.hkRobSendTS.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.hkRobSendTS, "hkRobSendTS");
            this.hkRobSendTS.Name = "hkRobSendTS";
            this.hkRobSendTS.Click += new System.EventHandler(this.hkRobSendTS_Click);
            this.hkRobSendTS.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.hkRobSendTS.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // BtnCompareOnOff
            // 
            this.BtnCompareOnOff.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.BtnCompareOnOff, "BtnCompareOnOff");
            this.BtnCompareOnOff.Image = global::ZalriTec.Properties.Resources.vergleich;
            this.BtnCompareOnOff.Name = "BtnCompareOnOff";
            this.BtnCompareOnOff.Click += new System.EventHandler(this.hkOnOffTS_Click);
            this.BtnCompareOnOff.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnCompareOnOff.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // BtnMainRun
            // 
            this.BtnMainRun.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.BtnMainRun, "BtnMainRun");
            this.BtnMainRun.Name = "BtnMainRun";
            this.BtnMainRun.Click += new System.EventHandler(this.MnuMainRun_Click);
            this.BtnMainRun.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnMainRun.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // BtnMoveRobot
            // 
            this.BtnMoveRobot.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.BtnMoveRobot, "BtnMoveRobot");
            this.BtnMoveRobot.Name = "BtnMoveRobot";
            this.BtnMoveRobot.Click += new System.EventHandler(this.BtnMoveRobot_Click);
            this.BtnMoveRobot.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnMoveRobot.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // K_IDE_Logo
            // 
            this.K_IDE_Logo.BackColor = System.Drawing.Color.White;
            this.K_IDE_Logo.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.K_IDE_Logo, "K_IDE_Logo");
            this.K_IDE_Logo.Name = "K_IDE_Logo";
            this.helpProvider.SetShowHelp(this.K_IDE_Logo, ((bool)(resources.GetObject("K_IDE_Logo.ShowHelp"))));
            this.K_IDE_Logo.TabStop = false;
            this.K_IDE_Logo.Click += new System.EventHandler(this.MnuProgramInfo_Click);
            // 
            // CMenuInspection
            // 
            this.CMenuInspection.ImageScalingSize = new System.Drawing.Size(22, 22);
            this.CMenuInspection.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnuAddInsp,
            this.MnuDelInsp,
            this.MnuInspControl,
            this.CMSearchInspIdent});
            this.CMenuInspection.Name = "CMenuInspection";
            this.helpProvider.SetShowHelp(this.CMenuInspection, ((bool)(resources.GetObject("CMenuInspection.ShowHelp"))));
            resources.ApplyResources(this.CMenuInspection, "CMenuInspection");
            // 
            // MnuAddInsp
            // 
            this.MnuAddInsp.Image = global::ZalriTec.Properties.Resources.plus;
            this.MnuAddInsp.Name = "MnuAddInsp";
            resources.ApplyResources(this.MnuAddInsp, "MnuAddInsp");
            this.MnuAddInsp.Click += new System.EventHandler(this.MnuAddInsp_Click);
            // 
            // MnuDelInsp
            // 
            this.MnuDelInsp.Image = global::ZalriTec.Properties.Resources.minus;
            this.MnuDelInsp.Name = "MnuDelInsp";
            resources.ApplyResources(this.MnuDelInsp, "MnuDelInsp");
            this.MnuDelInsp.Click += new System.EventHandler(this.MnuDelInsp_Click);
            // 
            // MnuInspControl
            // 
            this.MnuInspControl.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnuInspSetSig,
            this.MnuInspResetSig,
            this.MnuInspBoolTrue,
            this.MnuInspBoolFalse,
            this.MnuInspEditValue});
            resources.ApplyResources(this.MnuInspControl, "MnuInspControl");
            this.MnuInspControl.Name = "MnuInspControl";
            // 
            // MnuInspSetSig
            // 
            resources.ApplyResources(this.MnuInspSetSig, "MnuInspSetSig");
            this.MnuInspSetSig.Name = "MnuInspSetSig";
            this.MnuInspSetSig.Click += new System.EventHandler(this.MnuInspSetSig_Click);
            // 
            // MnuInspResetSig
            // 
            resources.ApplyResources(this.MnuInspResetSig, "MnuInspResetSig");
            this.MnuInspResetSig.Name = "MnuInspResetSig";
            this.MnuInspResetSig.Click += new System.EventHandler(this.MnuInspResetSig_Click);
            // 
            // MnuInspBoolTrue
            // 
            resources.ApplyResources(this.MnuInspBoolTrue, "MnuInspBoolTrue");
            this.MnuInspBoolTrue.Name = "MnuInspBoolTrue";
            this.MnuInspBoolTrue.Click += new System.EventHandler(this.MnuInspBoolTrue_Click);
            // 
            // MnuInspBoolFalse
            // 
            resources.ApplyResources(this.MnuInspBoolFalse, "MnuInspBoolFalse");
            this.MnuInspBoolFalse.Name = "MnuInspBoolFalse";
            this.MnuInspBoolFalse.Click += new System.EventHandler(this.MnuInspBoolFalse_Click);
            // 
            // MnuInspEditValue
            // 
            resources.ApplyResources(this.MnuInspEditValue, "MnuInspEditValue");
            this.MnuInspEditValue.Name = "MnuInspEditValue";
            this.MnuInspEditValue.Click += new System.EventHandler(this.MnuInspEditValue_Click);
            // 
            // CMSearchInspIdent
            // 
            resources.ApplyResources(this.CMSearchInspIdent, "CMSearchInspIdent");
            this.CMSearchInspIdent.Name = "CMSearchInspIdent";
            this.CMSearchInspIdent.Click += new System.EventHandler(this.CMSearchInspIdent_Click);
            // 
            // MainMenu
            // 
            resources.ApplyResources(this.MainMenu, "MainMenu");
            this.MainMenu.ImageScalingSize = new System.Drawing.Size(22, 22);
            this.MainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnuFile,
            this.startenToolStripMenuItem,
            this.MnuSearch,
            this.MnuTabPages,
            this.MnuWindows,
            this.MnuOptions,
            this.MnuHelp});
            this.MainMenu.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.MainMenu.Name = "MainMenu";
            this.helpProvider.SetShowHelp(this.MainMenu, ((bool)(resources.GetObject("MainMenu.ShowHelp"))));
            // 
            // MnuFile
            // 
            this.MnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnuASNew,
            this.MnuASOpen,
            this.MnuOpenDaSi,
            this.MnuRecentLoaded,
            this.toolStripSeparator1,
            this.MnuClosePrj,
            this.toolStripMenuItem4,
            this.MnuASSave,
            this.MnuASSaveAs,
            this.MnuASSaveAsTemp,
            this.toolStripMenuItem12,
            this.MnuAsCompare,
            this.toolStripMenuItem6,
            this.MnuCloseKIDE});
            this.MnuFile.Name = "MnuFile";
            resources.ApplyResources(this.MnuFile, "MnuFile");
            // 
            // MnuASNew
            // 
            resources.ApplyResources(this.MnuASNew, "MnuASNew");
            this.MnuASNew.Name = "MnuASNew";
            this.MnuASNew.Click += new System.EventHandler(this.MnuASNew_Click);
            // 
            // MnuASOpen
            // 
            resources.ApplyResources(this.MnuASOpen, "MnuASOpen");
            this.MnuASOpen.Name = "MnuASOpen";
            this.MnuASOpen.Click += new System.EventHandler(this.MnuASOpen_Click);
            // 
            // MnuOpenDaSi
            // 
            this.MnuOpenDaSi.Image = global::ZalriTec.Properties.Resources.folder_sync;
            this.MnuOpenDaSi.Name = "MnuOpenDaSi";
            resources.ApplyResources(this.MnuOpenDaSi, "MnuOpenDaSi");
            this.MnuOpenDaSi.Click += new System.EventHandler(this.MnuOpenDaSi_Click);
            // 
            // MnuRecentLoaded
            // 
            resources.ApplyResources(this.MnuRecentLoaded, "MnuRecentLoaded");
            this.MnuRecentLoaded.Name = "MnuRecentLoaded";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // MnuClosePrj
            // 
            resources.ApplyResources(this.MnuClosePrj, "MnuClosePrj");
            this.MnuClosePrj.Name = "MnuClosePrj";
            this.MnuClosePrj.Click += new System.EventHandler(this.MnuClosePrj_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            resources.ApplyResources(this.toolStripMenuItem4, "toolStripMenuItem4");
            // 
            // MnuASSave
            // 
            resources.ApplyResources(this.MnuASSave, "MnuASSave");
            this.MnuASSave.Name = "MnuASSave";
            this.MnuASSave.Click += new System.EventHandler(this.MnuASSave_Click);
            // 
            // MnuASSaveAs
            // 
            resources.ApplyResources(this.MnuASSaveAs, "MnuASSaveAs");
            this.MnuASSaveAs.Name = "MnuASSaveAs";
            this.MnuASSaveAs.Click += new System.EventHandler(this.MnuASSaveAs_Click);
            // 
            // MnuASSaveAsTemp
            // 
            resources.ApplyResources(this.MnuASSaveAsTemp, "MnuASSaveAsTemp");
            this.MnuASSaveAsTemp.Name = "MnuASSaveAsTemp";
            this.MnuASSaveAsTemp.Click += new System.EventHandler(this.MnuASSaveAsTemp_Click);
            // 
            // toolStripMenuItem12
            // 
            this.toolStripMenuItem12.Name = "toolStripMenuItem12";
            resources.ApplyResources(this.toolStripMenuItem12, "toolStripMenuItem12");
            // 
            // MnuAsCompare
            // 
            resources.ApplyResources(this.MnuAsCompare, "MnuAsCompare");
            this.MnuAsCompare.Name = "MnuAsCompare";
            this.MnuAsCompare.Click += new System.EventHandler(this.MnuAsCompare_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            resources.ApplyResources(this.toolStripMenuItem6, "toolStripMenuItem6");
            // 
            // MnuCloseKIDE
            // 
            this.MnuCloseKIDE.Image = global::ZalriTec.Properties.Resources.Image_circle_with_cross;
            this.MnuCloseKIDE.Name = "MnuCloseKIDE";
            resources.ApplyResources(this.MnuCloseKIDE, "MnuCloseKIDE");
            this.MnuCloseKIDE.Click += new System.EventHandler(this.MnuCloseKIDE_Click);
            // 
            // startenToolStripMenuItem
            // 
            this.startenToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.roboterToolStripMenuItem,
            this.toolStripSeparator3,
            this.MnuConnect,
            this.MnuDisconnect,
            this.MnuAbortConnection,
            this.toolStripMenuItem13,
            this.MnuSrcInspect,
            this.MnuSrcUninspect,
            this.toolStripMenuItem2,
            this.MnuConFileOperation,
            this.MnuLoadFromRobot,
            this.MnuLoadSysData,
            this.MnuSendToRobot,
            this.MnuMarry,
            this.toolStripMenuItem1,
            this.MnuOnlineToolbox,
            this.toolStripMenuItem3,
            this.MnuUnmarkSync});
            this.startenToolStripMenuItem.Name = "startenToolStripMenuItem";
            resources.ApplyResources(this.startenToolStripMenuItem, "startenToolStripMenuItem");
            // 
            // roboterToolStripMenuItem
            // 
            this.roboterToolStripMenuItem.Image = global::ZalriTec.Properties.Resources.gear;
            this.roboterToolStripMenuItem.Name = "roboterToolStripMenuItem";
            resources.ApplyResources(this.roboterToolStripMenuItem, "roboterToolStripMenuItem");
            this.roboterToolStripMenuItem.Click += new System.EventHandler(this.roboterToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // MnuConnect
            // 
            this.MnuConnect.Image = global::ZalriTec.Properties.Resources.flash;
            this.MnuConnect.Name = "MnuConnect";
            resources.ApplyResources(this.MnuConnect, "MnuConnect");
            this.MnuConnect.Click += new System.EventHandler(this.MnuConnect_Click);
            // 
            // MnuDisconnect
            // 
            resources.ApplyResources(this.MnuDisconnect, "MnuDisconnect");
            this.MnuDisconnect.Image = global::ZalriTec.Properties.Resources.flash_disconnect;
            this.MnuDisconnect.Name = "MnuDisconnect";
            this.MnuDisconnect.Click += new System.EventHandler(this.MnuDisconnect_Click);
            // 
            // MnuAbortConnection
            // 
            resources.ApplyResources(this.MnuAbortConnection, "MnuAbortConnection");
            this.MnuAbortConnection.Image = global::ZalriTec.Properties.Resources.flash_disconnect1;
            this.MnuAbortConnection.Name = "MnuAbortConnection";
            this.MnuAbortConnection.Click += new System.EventHandler(this.MnuAbortConnection_Click);
            // 
            // toolStripMenuItem13
            // 
            this.toolStripMenuItem13.Name = "toolStripMenuItem13";
            resources.ApplyResources(this.toolStripMenuItem13, "toolStripMenuItem13");
            // 
            // MnuSrcInspect
            // 
            resources.ApplyResources(this.MnuSrcInspect, "MnuSrcInspect");
            this.MnuSrcInspect.Name = "MnuSrcInspect";
            this.MnuSrcInspect.Click += new System.EventHandler(this.MnuSrcInspect_Click);
            // 
            // MnuSrcUninspect
            // 
            resources.ApplyResources(this.MnuSrcUninspect, "MnuSrcUninspect");
            this.MnuSrcUninspect.Name = "MnuSrcUninspect";
            this.MnuSrcUninspect.Click += new System.EventHandler(this.MnuSrcUninspect_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            // 
            // MnuConFileOperation
            // 
            this.MnuConFileOperation.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnuDasi,
            this.MnuFullBackup,
            this.MnuErrorLog,
            this.MnuOperationLog,
            this.MnuOptionsFile});
            resources.ApplyResources(this.MnuConFileOperation, "MnuConFileOperation");
            this.MnuConFileOperation.Name = "MnuConFileOperation";
            // 
            // MnuDasi
            // 
            resources.ApplyResources(this.MnuDasi, "MnuDasi");
            this.MnuDasi.Name = "MnuDasi";
            this.MnuDasi.Click += new System.EventHandler(this.MnuDasi_Click);
            // 
            // MnuFullBackup
            // 
            resources.ApplyResources(this.MnuFullBackup, "MnuFullBackup");
            this.MnuFullBackup.Name = "MnuFullBackup";
            this.MnuFullBackup.Click += new System.EventHandler(this.MnuFullBackup_Click);
            // 
            // MnuErrorLog
            // 
            resources.ApplyResources(this.MnuErrorLog, "MnuErrorLog");
            this.MnuErrorLog.Name = "MnuErrorLog";
            this.MnuErrorLog.Click += new System.EventHandler(this.MnuErrorLog_Click);
            // 
            // MnuOperationLog
            // 
            resources.ApplyResources(this.MnuOperationLog, "MnuOperationLog");
            this.MnuOperationLog.Name = "MnuOperationLog";
            this.MnuOperationLog.Click += new System.EventHandler(this.MnuOperationLog_Click);
            // 
            // MnuOptionsFile
            // 
            resources.ApplyResources(this.MnuOptionsFile, "MnuOptionsFile");
            this.MnuOptionsFile.Name = "MnuOptionsFile";
            this.MnuOptionsFile.Click += new System.EventHandler(this.MnuOptionsFile_Click);
            // 
            // MnuLoadFromRobot
            // 
            resources.ApplyResources(this.MnuLoadFromRobot, "MnuLoadFromRobot");
            this.MnuLoadFromRobot.Name = "MnuLoadFromRobot";
            this.MnuLoadFromRobot.Click += new System.EventHandler(this.MnuLoadFromRobot_Click);
            // 
            // MnuLoadSysData
            // 
            resources.ApplyResources(this.MnuLoadSysData, "MnuLoadSysData");
            this.MnuLoadSysData.Name = "MnuLoadSysData";
            this.MnuLoadSysData.Click += new System.EventHandler(this.MnuLoadSysData_Click);
            // 
            // MnuSendToRobot
            // 
            resources.ApplyResources(this.MnuSendToRobot, "MnuSendToRobot");
            this.MnuSendToRobot.Name = "MnuSendToRobot";
            this.MnuSendToRobot.Click += new System.EventHandler(this.MnuSendToRobot_Click);
            // 
            // MnuMarry
            // 
            resources.ApplyResources(this.MnuMarry, "MnuMarry");
            this.MnuMarry.Name = "MnuMarry";
            this.MnuMarry.Click += new System.EventHandler(this.MnuMarry_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // MnuOnlineToolbox
            // 
            this.MnuOnlineToolbox.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnuMotor,
            this.MnuErrReset,
            this.MnuKillForeground,
            this.MnuKillBackground,
            this.MnuKillNumPG,
            this.MnuMainRun,
            this.MnuHold,
            this.MnuContinue,
            this.toolStripMenuItem8,
            this.MnuSetBase,
            this.MnuSetTool,
            this.toolStripMenuItem7,
            this.MnuCompareOnOff,
            this.MnuMoveRobot,
            this.MnuIdentOnline,
            this.MnuVarOnOff,
            this.MnuCleanSigNameList});
            resources.ApplyResources(this.MnuOnlineToolbox, "MnuOnlineToolbox");
            this.MnuOnlineToolbox.Name = "MnuOnlineToolbox";
            // 
            // MnuMotor
            // 
            this.MnuMotor.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnuMotorOn,
            this.MnuMotorOff});
            resources.ApplyResources(this.MnuMotor, "MnuMotor");
            this.MnuMotor.Name = "MnuMotor";
            // 
            // MnuMotorOn
            // 
            this.MnuMotorOn.Name = "MnuMotorOn";
            resources.ApplyResources(this.MnuMotorOn, "MnuMotorOn");
            this.MnuMotorOn.Click += new System.EventHandler(this.MnuMotorOn_Click);
            // 
            // MnuMotorOff
            // 
            this.MnuMotorOff.Name = "MnuMotorOff";
            resources.ApplyResources(this.MnuMotorOff, "MnuMotorOff");
            this.MnuMotorOff.Click += new System.EventHandler(this.MnuMotorOff_Click);
            // 
            // MnuErrReset
            // 
            this.MnuErrReset.Image = global::ZalriTec.Properties.Resources.cw;
            this.MnuErrReset.Name = "MnuErrReset";
            resources.ApplyResources(this.MnuErrReset, "MnuErrReset");
            this.MnuErrReset.Click += new System.EventHandler(this.MnuErrReset_Click);
            // 
            // MnuKillForeground
            // 
            this.MnuKillForeground.Image = global::ZalriTec.Properties.Resources.kill_foreground;
            this.MnuKillForeground.Name = "MnuKillForeground";
            resources.ApplyResources(this.MnuKillForeground, "MnuKillForeground");
            this.MnuKillForeground.Click += new System.EventHandler(this.MnuKillForeground_Click);
            // 
            // MnuKillBackground
            // 
            this.MnuKillBackground.Image = global::ZalriTec.Properties.Resources.kill_background;
            this.MnuKillBackground.Name = "MnuKillBackground";
            resources.ApplyResources(this.MnuKillBackground, "MnuKillBackground");
            this.MnuKillBackground.Click += new System.EventHandler(this.MnuKillBackground_Click);
            // 
            // MnuKillNumPG
            // 
            this.MnuKillNumPG.Image = global::ZalriTec.Properties.Resources.cross;
            this.MnuKillNumPG.Name = "MnuKillNumPG";
            resources.ApplyResources(this.MnuKillNumPG, "MnuKillNumPG");
            this.MnuKillNumPG.Click += new System.EventHandler(this.MnuKillNumPG_Click);
            // 
            // MnuMainRun
            // 
            resources.ApplyResources(this.MnuMainRun, "MnuMainRun");
            this.MnuMainRun.Name = "MnuMainRun";
            this.MnuMainRun.Click += new System.EventHandler(this.MnuMainRun_Click);
            // 
            // MnuHold
            // 
            resources.ApplyResources(this.MnuHold, "MnuHold");
            this.MnuHold.Name = "MnuHold";
            this.MnuHold.Click += new System.EventHandler(this.MnuHold_Click);
            // 
            // MnuContinue
            // 
            resources.ApplyResources(this.MnuContinue, "MnuContinue");
            this.MnuContinue.Name = "MnuContinue";
            this.MnuContinue.Click += new System.EventHandler(this.MnuContinue_Click);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            resources.ApplyResources(this.toolStripMenuItem8, "toolStripMenuItem8");
            // 
            // MnuSetBase
            // 
            resources.ApplyResources(this.MnuSetBase, "MnuSetBase");
            this.MnuSetBase.Name = "MnuSetBase";
            this.MnuSetBase.Click += new System.EventHandler(this.MnuSetBase_Click);
            // 
            // MnuSetTool
            // 
            resources.ApplyResources(this.MnuSetTool, "MnuSetTool");
            this.MnuSetTool.Name = "MnuSetTool";
            this.MnuSetTool.Click += new System.EventHandler(this.MnuSetTool_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            resources.ApplyResources(this.toolStripMenuItem7, "toolStripMenuItem7");
            // 
            // MnuCompareOnOff
            // 
            this.MnuCompareOnOff.Image = global::ZalriTec.Properties.Resources.vergleich;
            this.MnuCompareOnOff.Name = "MnuCompareOnOff";
            resources.ApplyResources(this.MnuCompareOnOff, "MnuCompareOnOff");
            this.MnuCompareOnOff.Click += new System.EventHandler(this.MnuCompareOnOff_Click);
            // 
            // MnuMoveRobot
            // 
            resources.ApplyResources(this.MnuMoveRobot, "MnuMoveRobot");
            this.MnuMoveRobot.Name = "MnuMoveRobot";
            this.MnuMoveRobot.Click += new System.EventHandler(this.MnuMoveRobot_Click);
            // 
            // MnuIdentOnline
            // 
            resources.ApplyResources(this.MnuIdentOnline, "MnuIdentOnline");
            this.MnuIdentOnline.Name = "MnuIdentOnline";
            this.MnuIdentOnline.Click += new System.EventHandler(this.MnuIdentOnline_Click);
            // 
            // MnuVarOnOff
            // 
            resources.ApplyResources(this.MnuVarOnOff, "MnuVarOnOff");
            this.MnuVarOnOff.Name = "MnuVarOnOff";
            this.MnuVarOnOff.Click += new System.EventHandler(this.MnuVarOnOff_Click);
            // 
            // MnuCleanSigNameList
            // 
            this.MnuCleanSigNameList.Image = global::ZalriTec.Properties.Resources.exception;
            this.MnuCleanSigNameList.Name = "MnuCleanSigNameList";
            resources.ApplyResources(this.MnuCleanSigNameList, "MnuCleanSigNameList");
            this.MnuCleanSigNameList.Click += new System.EventHandler(this.MnuCleanSigNameList_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
            // 
            // MnuUnmarkSync
            // 
            resources.ApplyResources(this.MnuUnmarkSync, "MnuUnmarkSync");
            this.MnuUnmarkSync.Name = "MnuUnmarkSync";
            this.MnuUnmarkSync.Click += new System.EventHandler(this.MnuUnmarkSync_Click);
            // 
            // MnuSearch
            // 
            this.MnuSearch.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnuSearchIdent,
            this.MnuSearchText});
            this.MnuSearch.Name = "MnuSearch";
            resources.ApplyResources(this.MnuSearch, "MnuSearch");
            // 
            // MnuSearchIdent
            // 
            this.MnuSearchIdent.Image = global::ZalriTec.Properties.Resources.search;
            this.MnuSearchIdent.Name = "MnuSearchIdent";
            resources.ApplyResources(this.MnuSearchIdent, "MnuSearchIdent");
            this.MnuSearchIdent.Click += new System.EventHandler(this.MnuSearchIdent_Click);
            // 
            // MnuSearchText
            // 
            this.MnuSearchText.Image = global::ZalriTec.Properties.Resources.edit_find_user;
            this.MnuSearchText.Name = "MnuSearchText";
            resources.ApplyResources(this.MnuSearchText, "MnuSearchText");
            this.MnuSearchText.Click += new System.EventHandler(this.MnuSearchText_Click);
            // 
            // MnuTabPages
            // 
            this.MnuTabPages.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnuOpenTabs,
            this.MnuCloseAllTabs});
            this.MnuTabPages.Name = "MnuTabPages";
            resources.ApplyResources(this.MnuTabPages, "MnuTabPages");
            // 
            // MnuOpenTabs
            // 
            this.MnuOpenTabs.Image = global::ZalriTec.Properties.Resources.Image_calendar;
            this.MnuOpenTabs.Name = "MnuOpenTabs";
            resources.ApplyResources(this.MnuOpenTabs, "MnuOpenTabs");
            // 
            // MnuCloseAllTabs
            // 
            this.MnuCloseAllTabs.Image = global::ZalriTec.Properties.Resources.cross;
            this.MnuCloseAllTabs.Name = "MnuCloseAllTabs";
            resources.ApplyResources(this.MnuCloseAllTabs, "MnuCloseAllTabs");
            this.MnuCloseAllTabs.Click += new System.EventHandler(this.MnuCloseAllTabs_Click);
            // 
            // MnuWindows
            // 
            this.MnuWindows.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnuOpenWin,
            this.MnuCloseAllWins});
            this.MnuWindows.Name = "MnuWindows";
            resources.ApplyResources(this.MnuWindows, "MnuWindows");
            // 
            // MnuOpenWin
            // 
            this.MnuOpenWin.Image = global::ZalriTec.Properties.Resources.Image_browser;
            this.MnuOpenWin.Name = "MnuOpenWin";
            resources.ApplyResources(this.MnuOpenWin, "MnuOpenWin");
            this.MnuOpenWin.Click += new System.EventHandler(this.MnuOpenWin_Click);
            // 
            // MnuCloseAllWins
            // 
            this.MnuCloseAllWins.Image = global::ZalriTec.Properties.Resources.cross;
            this.MnuCloseAllWins.Name = "MnuCloseAllWins";
            resources.ApplyResources(this.MnuCloseAllWins, "MnuCloseAllWins");
            this.MnuCloseAllWins.Click += new System.EventHandler(this.MnuCloseAllWins_Click);
            // 
            // MnuOptions
            // 
            this.MnuOptions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnuSettings,
            this.MnuASSyntax,
            this.MnuColorSetting});
            this.MnuOptions.Name = "MnuOptions";
            resources.ApplyResources(this.MnuOptions, "MnuOptions");
            // 
            // MnuSettings
            // 
            this.MnuSettings.Image = global::ZalriTec.Properties.Resources.tools;
            this.MnuSettings.Name = "MnuSettings";
            resources.ApplyResources(this.MnuSettings, "MnuSettings");
            this.MnuSettings.Click += new System.EventHandler(this.MnuSettings_Click);
            // 
            // MnuASSyntax
            // 
            resources.ApplyResources(this.MnuASSyntax, "MnuASSyntax");
            this.MnuASSyntax.Name = "MnuASSyntax";
            this.MnuASSyntax.Click += new System.EventHandler(this.MnuASSyntax_Click);
            // 
            // MnuColorSetting
            // 
            resources.ApplyResources(this.MnuColorSetting, "MnuColorSetting");
            this.MnuColorSetting.Name = "MnuColorSetting";
            this.MnuColorSetting.Click += new System.EventHandler(this.MnuColorSetting_Click);
            // 
            // MnuHelp
            // 
            this.MnuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnuHelpHelp,
            this.MnuCheckUpdates,
            this.MnuForum,
            this.toolStripMenuItem5,
            this.MnuProgramInfo});
            this.MnuHelp.Name = "MnuHelp";
            resources.ApplyResources(this.MnuHelp, "MnuHelp");
            // 
            // MnuHelpHelp
            // 
            this.MnuHelpHelp.Image = global::ZalriTec.Properties.Resources.help;
            this.MnuHelpHelp.Name = "MnuHelpHelp";
            resources.ApplyResources(this.MnuHelpHelp, "MnuHelpHelp");
            this.MnuHelpHelp.Click += new System.EventHandler(this.MnuHelpHelp_Click);
            // 
            // MnuCheckUpdates
            // 
            resources.ApplyResources(this.MnuCheckUpdates, "MnuCheckUpdates");
            this.MnuCheckUpdates.Name = "MnuCheckUpdates";
            this.MnuCheckUpdates.Click += new System.EventHandler(this.MnuCheckUpdates_Click);
            // 
            // MnuForum
            // 
            this.MnuForum.Image = global::ZalriTec.Properties.Resources.forum_22;
            this.MnuForum.Name = "MnuForum";
            resources.ApplyResources(this.MnuForum, "MnuForum");
            this.MnuForum.Click += new System.EventHandler(this.MnuForum_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            resources.ApplyResources(this.toolStripMenuItem5, "toolStripMenuItem5");
            // 
            // MnuProgramInfo
            // 
            this.MnuProgramInfo.Image = global::ZalriTec.Properties.Resources.info;
            this.MnuProgramInfo.Name = "MnuProgramInfo";
            resources.ApplyResources(this.MnuProgramInfo, "MnuProgramInfo");
            this.MnuProgramInfo.Click += new System.EventHandler(this.MnuProgramInfo_Click);
            // 
            // CmTabs
            // 
            this.CmTabs.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.CmTabs.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TabSeparatesToolStripMenuItem,
            this.closeToolStripMenuItem,
            this.alleAnderenSchließenToolStripMenuItem,
            this.alleTabsSchließenToolStripMenuItem});
            this.CmTabs.Name = "cmsTabRClick";
            this.helpProvider.SetShowHelp(this.CmTabs, ((bool)(resources.GetObject("CmTabs.ShowHelp"))));
            resources.ApplyResources(this.CmTabs, "CmTabs");
            // 
            // TabSeparatesToolStripMenuItem
            // 
            this.TabSeparatesToolStripMenuItem.Image = global::ZalriTec.Properties.Resources.popup;
            this.TabSeparatesToolStripMenuItem.Name = "TabSeparatesToolStripMenuItem";
            resources.ApplyResources(this.TabSeparatesToolStripMenuItem, "TabSeparatesToolStripMenuItem");
            this.TabSeparatesToolStripMenuItem.Click += new System.EventHandler(this.TabseparatesToolStripMenuItem_Click);
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.Image = global::ZalriTec.Properties.Resources.cross;
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            resources.ApplyResources(this.closeToolStripMenuItem, "closeToolStripMenuItem");
            this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
            // 
            // alleAnderenSchließenToolStripMenuItem
            // 
            this.alleAnderenSchließenToolStripMenuItem.Image = global::ZalriTec.Properties.Resources.folder_del_sw;
            this.alleAnderenSchließenToolStripMenuItem.Name = "alleAnderenSchließenToolStripMenuItem";
            resources.ApplyResources(this.alleAnderenSchließenToolStripMenuItem, "alleAnderenSchließenToolStripMenuItem");
            this.alleAnderenSchließenToolStripMenuItem.Click += new System.EventHandler(this.closeAllOtherToolStripMenuItem_Click);
            // 
            // alleTabsSchließenToolStripMenuItem
            // 
            this.alleTabsSchließenToolStripMenuItem.Image = global::ZalriTec.Properties.Resources.squared_cross;
            this.alleTabsSchließenToolStripMenuItem.Name = "alleTabsSchließenToolStripMenuItem";
            resources.ApplyResources(this.alleTabsSchließenToolStripMenuItem, "alleTabsSchließenToolStripMenuItem");
            this.alleTabsSchließenToolStripMenuItem.Click += new System.EventHandler(this.closeAllToolStripMenuItem_Click);
            // 
            // CmASFile
            // 
            this.CmASFile.ImageScalingSize = new System.Drawing.Size(22, 22);
            this.CmASFile.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnuASWindow,
            this.MnuASSeparator1,
            this.MnuASImport,
            this.MnuASExport,
            this.MnuPrjDocExport,
            this.MnuASSeparator2,
            this.MnuASRecieve,
            this.MnuLoadRobotData,
            this.MnuASSend,
            this.MnuSendDocu,
            this.MnuSendUnsync,
            this.MnuProgExec,
            this.MnuProgPrime,
            this.MnuAbort,
            this.MnuKill,
            this.MnuSetMainProg,
            this.MnuUnsetMainProg,
            this.MnuASSeparator3,
            this.MnuASAdd,
            this.MnuASDelete,
            this.MnuASRename,
            this.MnuASProgHeader,
            this.MnuDuplicate,
            this.MnuCopy,
            this.MnuPaste,
            this.MnuProgPou,
            this.MnuASGenerate,
            this.MnuASSeparator4,
            this.MnuReformat,
            this.MnuProgMan});
            this.CmASFile.Name = "cmsTreeNodeRClick";
            this.helpProvider.SetShowHelp(this.CmASFile, ((bool)(resources.GetObject("CmASFile.ShowHelp"))));
            resources.ApplyResources(this.CmASFile, "CmASFile");
            // 
            // MnuASWindow
            // 
            this.MnuASWindow.Image = global::ZalriTec.Properties.Resources.popup;
            this.MnuASWindow.Name = "MnuASWindow";
            resources.ApplyResources(this.MnuASWindow, "MnuASWindow");
            this.MnuASWindow.Click += new System.EventHandler(this.separatesToolStripMenuItem_Click);
            // 
            // MnuASSeparator1
            // 
            this.MnuASSeparator1.Name = "MnuASSeparator1";
            resources.ApplyResources(this.MnuASSeparator1, "MnuASSeparator1");
            // 
            // MnuASImport
            // 
            this.MnuASImport.Image = global::ZalriTec.Properties.Resources.import1;
            this.MnuASImport.Name = "MnuASImport";
            resources.ApplyResources(this.MnuASImport, "MnuASImport");
            this.MnuASImport.Click += new System.EventHandler(this.ImportierenToolStripMenuItem_Click);
            // 
            // MnuASExport
            // 
            this.MnuASExport.Image = global::ZalriTec.Properties.Resources.export1;
            this.MnuASExport.Name = "MnuASExport";
            resources.ApplyResources(this.MnuASExport, "MnuASExport");
            this.MnuASExport.Click += new System.EventHandler(this.MnuASExport_Click);
            // 
            // MnuPrjDocExport
            // 
            this.MnuPrjDocExport.Image = global::ZalriTec.Properties.Resources.export1;
            this.MnuPrjDocExport.Name = "MnuPrjDocExport";
            resources.ApplyResources(this.MnuPrjDocExport, "MnuPrjDocExport");
            this.MnuPrjDocExport.Click += new System.EventHandler(this.MnuPrjDocExport_Click);
            // 
            // MnuASSeparator2
            // 
            this.MnuASSeparator2.Name = "MnuASSeparator2";
            resources.ApplyResources(this.MnuASSeparator2, "MnuASSeparator2");
            // 
            // MnuASRecieve
            // 
            resources.ApplyResources(this.MnuASRecieve, "MnuASRecieve");
            this.MnuASRecieve.Name = "MnuASRecieve";
            this.MnuASRecieve.Click += new System.EventHandler(this.MnuASRecieve_Click);
            // 
            // MnuLoadRobotData
            // 
            resources.ApplyResources(this.MnuLoadRobotData, "MnuLoadRobotData");
            this.MnuLoadRobotData.Name = "MnuLoadRobotData";
            this.MnuLoadRobotData.Click += new System.EventHandler(this.MnuLoadRobotData_Click);
            // 
            // MnuASSend
            // 
            resources.ApplyResources(this.MnuASSend, "MnuASSend");
            this.MnuASSend.Name = "MnuASSend";
            this.MnuASSend.Click += new System.EventHandler(this.MnuASSend_Click);
            // 
            // MnuSendDocu
            // 
            resources.ApplyResources(this.MnuSendDocu, "MnuSendDocu");
            this.MnuSendDocu.Name = "MnuSendDocu";
            this.MnuSendDocu.Click += new System.EventHandler(this.MnuSendDocu_Click);
            // 
            // MnuSendUnsync
            // 
            resources.ApplyResources(this.MnuSendUnsync, "MnuSendUnsync");
            this.MnuSendUnsync.Name = "MnuSendUnsync";
            this.MnuSendUnsync.Click += new System.EventHandler(this.MnuSendUnsync_Click);
            // 
            // MnuProgExec
            // 
            resources.ApplyResources(this.MnuProgExec, "MnuProgExec");
            this.MnuProgExec.Name = "MnuProgExec";
            this.MnuProgExec.Click += new System.EventHandler(this.MnuProgExec_Click);
            // 
            // MnuProgPrime
            // 
            resources.ApplyResources(this.MnuProgPrime, "MnuProgPrime");
            this.MnuProgPrime.Name = "MnuProgPrime";
            this.MnuProgPrime.Click += new System.EventHandler(this.MnuProgPrime_Click);
            // 
            // MnuAbort
            // 
            resources.ApplyResources(this.MnuAbort, "MnuAbort");
            this.MnuAbort.Name = "MnuAbort";
            this.MnuAbort.Click += new System.EventHandler(this.MnuAbort_Click);
            // 
            // MnuKill
            // 
            resources.ApplyResources(this.MnuKill, "MnuKill");
            this.MnuKill.Name = "MnuKill";
            this.MnuKill.Click += new System.EventHandler(this.MnuKill_Click);
            // 
            // MnuSetMainProg
            // 
            resources.ApplyResources(this.MnuSetMainProg, "MnuSetMainProg");
            this.MnuSetMainProg.Name = "MnuSetMainProg";
            this.MnuSetMainProg.Click += new System.EventHandler(this.MnuSetMainProg_Click);
            // 
            // MnuUnsetMainProg
            // 
            resources.ApplyResources(this.MnuUnsetMainProg, "MnuUnsetMainProg");
            this.MnuUnsetMainProg.Name = "MnuUnsetMainProg";
            this.MnuUnsetMainProg.Click += new System.EventHandler(this.MnuUnsetMainProg_Click);
            // 
            // MnuASSeparator3
            // 
            this.MnuASSeparator3.Name = "MnuASSeparator3";
            resources.ApplyResources(this.MnuASSeparator3, "MnuASSeparator3");
            // 
            // MnuASAdd
            // 
            this.MnuASAdd.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnuASProgram,
            this.MnuASGroup});
            this.MnuASAdd.Image = global::ZalriTec.Properties.Resources.plus;
            this.MnuASAdd.Name = "MnuASAdd";
            resources.ApplyResources(this.MnuASAdd, "MnuASAdd");
            // 
            // MnuASProgram
            // 
            this.MnuASProgram.Image = global::ZalriTec.Properties.Resources.file24;
            this.MnuASProgram.Name = "MnuASProgram";
            resources.ApplyResources(this.MnuASProgram, "MnuASProgram");
            this.MnuASProgram.Click += new System.EventHandler(this.programmToolStripMenuItem_Click);
            // 
            // MnuASGroup
            // 
            this.MnuASGroup.Image = global::ZalriTec.Properties.Resources.gfolder24;
            this.MnuASGroup.Name = "MnuASGroup";
            resources.ApplyResources(this.MnuASGroup, "MnuASGroup");
            this.MnuASGroup.Click += new System.EventHandler(this.gruppeToolStripMenuItem_Click);
            // 
            // MnuASDelete
            // 
            this.MnuASDelete.Image = global::ZalriTec.Properties.Resources.minus;
            this.MnuASDelete.Name = "MnuASDelete";
            resources.ApplyResources(this.MnuASDelete, "MnuASDelete");
            this.MnuASDelete.Click += new System.EventHandler(this.MnuASDelete_Click);
            // 
            // MnuASRename
            // 
            resources.ApplyResources(this.MnuASRename, "MnuASRename");
            this.MnuASRename.Name = "MnuASRename";
            this.MnuASRename.Click += new System.EventHandler(this.MnuASRename_Click);
            // 
            // MnuASProgHeader
            // 
            resources.ApplyResources(this.MnuASProgHeader, "MnuASProgHeader");
            this.MnuASProgHeader.Name = "MnuASProgHeader";
            this.MnuASProgHeader.Click += new System.EventHandler(this.MnuASProgHeader_Click);
            // 
            // MnuDuplicate
            // 
            resources.ApplyResources(this.MnuDuplicate, "MnuDuplicate");
            this.MnuDuplicate.Name = "MnuDuplicate";
            this.MnuDuplicate.Click += new System.EventHandler(this.MnuDuplicate_Click);
            // 
            // MnuCopy
            // 
            resources.ApplyResources(this.MnuCopy, "MnuCopy");
            this.MnuCopy.Name = "MnuCopy";
            this.MnuCopy.Click += new System.EventHandler(this.MnuCopy_Click);
            // 
            // MnuPaste
            // 
            resources.ApplyResources(this.MnuPaste, "MnuPaste");
            this.MnuPaste.Name = "MnuPaste";
            this.MnuPaste.Click += new System.EventHandler(this.MnuPaste_Click);
            // 
            // MnuProgPou
            // 
            resources.ApplyResources(this.MnuProgPou, "MnuProgPou");
            this.MnuProgPou.Name = "MnuProgPou";
            this.MnuProgPou.Click += new System.EventHandler(this.MnuProgPou_Click);
            // 
            // MnuASGenerate
            // 
            this.MnuASGenerate.Image = global::ZalriTec.Properties.Resources.system_run_symbolic;
            this.MnuASGenerate.Name = "MnuASGenerate";
            resources.ApplyResources(this.MnuASGenerate, "MnuASGenerate");
            this.MnuASGenerate.Click += new System.EventHandler(this.generierenToolStripMenuItem_Click);
            // 
            // MnuASSeparator4
            // 
            this.MnuASSeparator4.Name = "MnuASSeparator4";
            resources.ApplyResources(this.MnuASSeparator4, "MnuASSeparator4");
            // 
            // MnuReformat
            // 
            this.MnuReformat.Image = global::ZalriTec.Properties.Resources.text_format20;
            this.MnuReformat.Name = "MnuReformat";
            resources.ApplyResources(this.MnuReformat, "MnuReformat");
            this.MnuReformat.Click += new System.EventHandler(this.MnuReformat_Click);
            // 
            // MnuProgMan
            // 
            this.MnuProgMan.Image = global::ZalriTec.Properties.Resources.gfolder24;
            this.MnuProgMan.Name = "MnuProgMan";
            resources.ApplyResources(this.MnuProgMan, "MnuProgMan");
            this.MnuProgMan.Click += new System.EventHandler(this.MnuProgMan_Click);
            // 
            // CmCustomer
            // 
            this.CmCustomer.ImageScalingSize = new System.Drawing.Size(22, 22);
            this.CmCustomer.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnuKndNewKndGrp,
            this.MnuKndNewKnd,
            this.MnuKndNewPrjGrp,
            this.MnuKndNewPrj,
            this.MnuKndNewFile,
            this.MnuAktASPrjDatei,
            this.MnuPrjSep,
            this.MnuKndEditKndGrp,
            this.MnuKndDelKndGrp,
            this.MnuKndEditKnd,
            this.MnuKndDelKnd,
            this.MnuKndEditPrjGrp,
            this.MnuKndDelPrjGrp,
            this.MnuKndEditPrj,
            this.MnuKndDelPrj,
            this.MnuKndEditFile,
            this.MnuKndDelFile});
            this.CmCustomer.Name = "cmsKundenRClick";
            this.helpProvider.SetShowHelp(this.CmCustomer, ((bool)(resources.GetObject("CmCustomer.ShowHelp"))));
            resources.ApplyResources(this.CmCustomer, "CmCustomer");
            // 
            // MnuKndNewKndGrp
            // 
            this.MnuKndNewKndGrp.Image = global::ZalriTec.Properties.Resources.folder_plus24;
            this.MnuKndNewKndGrp.Name = "MnuKndNewKndGrp";
            resources.ApplyResources(this.MnuKndNewKndGrp, "MnuKndNewKndGrp");
            this.MnuKndNewKndGrp.Click += new System.EventHandler(this.MnuKndNewKndGrp_Click);
            // 
            // MnuKndNewKnd
            // 
            this.MnuKndNewKnd.Image = global::ZalriTec.Properties.Resources.user_add;
            this.MnuKndNewKnd.Name = "MnuKndNewKnd";
            resources.ApplyResources(this.MnuKndNewKnd, "MnuKndNewKnd");
            this.MnuKndNewKnd.Click += new System.EventHandler(this.MnuKndNewKnd_Click);
            // 
            // MnuKndNewPrjGrp
            // 
            this.MnuKndNewPrjGrp.Image = global::ZalriTec.Properties.Resources.folder_plus24;
            this.MnuKndNewPrjGrp.Name = "MnuKndNewPrjGrp";
            resources.ApplyResources(this.MnuKndNewPrjGrp, "MnuKndNewPrjGrp");
            this.MnuKndNewPrjGrp.Click += new System.EventHandler(this.MnuKndNewPrjGrp_Click);
            // 
            // MnuKndNewPrj
            // 
            this.MnuKndNewPrj.Image = global::ZalriTec.Properties.Resources.factory20;
            this.MnuKndNewPrj.Name = "MnuKndNewPrj";
            resources.ApplyResources(this.MnuKndNewPrj, "MnuKndNewPrj");
            this.MnuKndNewPrj.Click += new System.EventHandler(this.MnuKndNewPrj_Click);
            // 
            // MnuKndNewFile
            // 
            this.MnuKndNewFile.Image = global::ZalriTec.Properties.Resources.file24;
            this.MnuKndNewFile.Name = "MnuKndNewFile";
            resources.ApplyResources(this.MnuKndNewFile, "MnuKndNewFile");
            this.MnuKndNewFile.Click += new System.EventHandler(this.MnuKndNewFile_Click);
            // 
            // MnuAktASPrjDatei
            // 
            resources.ApplyResources(this.MnuAktASPrjDatei, "MnuAktASPrjDatei");
            this.MnuAktASPrjDatei.Name = "MnuAktASPrjDatei";
            this.MnuAktASPrjDatei.Click += new System.EventHandler(this.MnuAktASPrjDatei_Click);
            // 
            // MnuPrjSep
            // 
            this.MnuPrjSep.Name = "MnuPrjSep";
            resources.ApplyResources(this.MnuPrjSep, "MnuPrjSep");
            // 
            // MnuKndEditKndGrp
            // 
            this.MnuKndEditKndGrp.Image = global::ZalriTec.Properties.Resources.dots_three_horizontal;
            this.MnuKndEditKndGrp.Name = "MnuKndEditKndGrp";
            resources.ApplyResources(this.MnuKndEditKndGrp, "MnuKndEditKndGrp");
            this.MnuKndEditKndGrp.Click += new System.EventHandler(this.MnuKndEditKndGrp_Click);
            // 
            // MnuKndDelKndGrp
            // 
            this.MnuKndDelKndGrp.Image = global::ZalriTec.Properties.Resources.minus;
            this.MnuKndDelKndGrp.Name = "MnuKndDelKndGrp";
            resources.ApplyResources(this.MnuKndDelKndGrp, "MnuKndDelKndGrp");
            this.MnuKndDelKndGrp.Click += new System.EventHandler(this.MnuKndDelKndGrp_Click);
            // 
            // MnuKndEditKnd
            // 
            this.MnuKndEditKnd.Image = global::ZalriTec.Properties.Resources.dots_three_horizontal;
            this.MnuKndEditKnd.Name = "MnuKndEditKnd";
            resources.ApplyResources(this.MnuKndEditKnd, "MnuKndEditKnd");
            this.MnuKndEditKnd.Click += new System.EventHandler(this.MnuKndEditKnd_Click);
            // 
            // MnuKndDelKnd
            // 
            this.MnuKndDelKnd.Image = global::ZalriTec.Properties.Resources.minus;
            this.MnuKndDelKnd.Name = "MnuKndDelKnd";
            resources.ApplyResources(this.MnuKndDelKnd, "MnuKndDelKnd");
            this.MnuKndDelKnd.Click += new System.EventHandler(this.MnuKndDelKnd_Click);
            // 
            // MnuKndEditPrjGrp
            // 
            this.MnuKndEditPrjGrp.Image = global::ZalriTec.Properties.Resources.dots_three_horizontal;
            this.MnuKndEditPrjGrp.Name = "MnuKndEditPrjGrp";
            resources.ApplyResources(this.MnuKndEditPrjGrp, "MnuKndEditPrjGrp");
            this.MnuKndEditPrjGrp.Click += new System.EventHandler(this.MnuKndEditPrjGrp_Click);
            // 
            // MnuKndDelPrjGrp
            // 
            this.MnuKndDelPrjGrp.Image = global::ZalriTec.Properties.Resources.minus;
            this.MnuKndDelPrjGrp.Name = "MnuKndDelPrjGrp";
            resources.ApplyResources(this.MnuKndDelPrjGrp, "MnuKndDelPrjGrp");
            this.MnuKndDelPrjGrp.Click += new System.EventHandler(this.MnuKndDelPrjGrp_Click);
            // 
            // MnuKndEditPrj
            // 
            this.MnuKndEditPrj.Image = global::ZalriTec.Properties.Resources.dots_three_horizontal;
            this.MnuKndEditPrj.Name = "MnuKndEditPrj";
            resources.ApplyResources(this.MnuKndEditPrj, "MnuKndEditPrj");
            this.MnuKndEditPrj.Click += new System.EventHandler(this.MnuKndEditPrj_Click);
            // 
            // MnuKndDelPrj
            // 
            this.MnuKndDelPrj.Image = global::ZalriTec.Properties.Resources.minus;
            this.MnuKndDelPrj.Name = "MnuKndDelPrj";
            resources.ApplyResources(this.MnuKndDelPrj, "MnuKndDelPrj");
            this.MnuKndDelPrj.Click += new System.EventHandler(this.MnuKndDelPrj_Click);
            // 
            // MnuKndEditFile
            // 
            this.MnuKndEditFile.Image = global::ZalriTec.Properties.Resources.dots_three_horizontal;
            this.MnuKndEditFile.Name = "MnuKndEditFile";
            resources.ApplyResources(this.MnuKndEditFile, "MnuKndEditFile");
            this.MnuKndEditFile.Click += new System.EventHandler(this.MnuKndEditFile_Click);
            // 
            // MnuKndDelFile
            // 
            this.MnuKndDelFile.Image = global::ZalriTec.Properties.Resources.minus;
            this.MnuKndDelFile.Name = "MnuKndDelFile";
            resources.ApplyResources(this.MnuKndDelFile, "MnuKndDelFile");
            this.MnuKndDelFile.Click += new System.EventHandler(this.MnuKndDelFile_Click);
            // 
            // helpProvider
            // 
            resources.ApplyResources(this.helpProvider, "helpProvider");
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.splitContainer7);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            this.helpProvider.SetShowHelp(this.panel1, ((bool)(resources.GetObject("panel1.ShowHelp"))));
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.splitContainer2);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            this.helpProvider.SetShowHelp(this.panel2, ((bool)(resources.GetObject("panel2.ShowHelp"))));
            // 
            // Statusbar
            // 
            this.Statusbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MainPg,
            this.LbLoading,
            this.LbSolnera});
            resources.ApplyResources(this.Statusbar, "Statusbar");
            this.Statusbar.Name = "Statusbar";
            this.helpProvider.SetShowHelp(this.Statusbar, ((bool)(resources.GetObject("Statusbar.ShowHelp"))));
            // 
            // MainPg
            // 
            this.MainPg.Name = "MainPg";
            resources.ApplyResources(this.MainPg, "MainPg");
            // 
            // LbLoading
            // 
            this.LbLoading.Name = "LbLoading";
            resources.ApplyResources(this.LbLoading, "LbLoading");
            // 
            // LbSolnera
            // 
            this.LbSolnera.Name = "LbSolnera";
            resources.ApplyResources(this.LbSolnera, "LbSolnera");
            // 
            // IlMain
            // 
            this.IlMain.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("IlMain.ImageStream")));
            this.IlMain.TransparentColor = System.Drawing.Color.Transparent;
            this.IlMain.Images.SetKeyName(0, "text20.png");
            this.IlMain.Images.SetKeyName(1, "file24.png");
            this.IlMain.Images.SetKeyName(2, "folder.png");
            this.IlMain.Images.SetKeyName(3, "folder_open.png");
            this.IlMain.Images.SetKeyName(4, "folder16.png");
            this.IlMain.Images.SetKeyName(5, "user.png");
            this.IlMain.Images.SetKeyName(6, "files16.png");
            this.IlMain.Images.SetKeyName(7, "info16.png");
            this.IlMain.Images.SetKeyName(8, "x-office-document.png");
            this.IlMain.Images.SetKeyName(9, "text-rtf.png");
            this.IlMain.Images.SetKeyName(10, "folder.png");
            this.IlMain.Images.SetKeyName(11, "folder-open.png");
            this.IlMain.Images.SetKeyName(12, "folder-green.png");
            this.IlMain.Images.SetKeyName(13, "folder_open.png");
            this.IlMain.Images.SetKeyName(14, "variable20.png");
            this.IlMain.Images.SetKeyName(15, "Image-hair-cross20.png");
            this.IlMain.Images.SetKeyName(16, "gfolder20.png");
            // 
            // InspectionTimer
            // 
            this.InspectionTimer.Interval = 10;
            this.InspectionTimer.Tick += new System.EventHandler(this.InspectionTimer_Tick);
            // 
            // InspectionTimeoutTimer
            // 
            this.InspectionTimeoutTimer.Interval = 120000;
            this.InspectionTimeoutTimer.Tick += new System.EventHandler(this.InspectionTimeoutTimer_Tick);
            // 
            // TerminalInputTimer
            // 
            this.TerminalInputTimer.Tag = "";
            this.TerminalInputTimer.Tick += new System.EventHandler(this.TerminalInputTimer_Tick);
            // 
            // ActivityTimer
            // 
            this.ActivityTimer.Interval = 60000;
            this.ActivityTimer.Tick += new System.EventHandler(this.ActivityTimer_Tick);
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.MainMenu);
            this.Controls.Add(this.Statusbar);
            this.HelpButton = true;
            this.helpProvider.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.helpProvider.SetHelpString(this, resources.GetString("$this.HelpString"));
            this.MainMenuStrip = this.MainMenu;
            this.Name = "MainForm";
            this.helpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.Activated += new System.EventHandler(this.MainForm_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tabControlTree.ResumeLayout(false);
            this.tabPageKunden.ResumeLayout(false);
            this.tabPageFunktionen.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.splitContainer6.Panel1.ResumeLayout(false);
            this.splitContainer6.Panel1.PerformLayout();
            this.splitContainer6.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer6)).EndInit();
            this.splitContainer6.ResumeLayout(false);
            this.toolStrip3.ResumeLayout(false);
            this.toolStrip3.PerformLayout();
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel1.PerformLayout();
            this.splitContainer4.Panel2.ResumeLayout(false);
            this.splitContainer4.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).EndInit();
            this.splitContainer4.ResumeLayout(false);
            this.CmLog.ResumeLayout(false);
            this.CmTerminal.ResumeLayout(false);
            this.splitContainer5.Panel1.ResumeLayout(false);
            this.splitContainer5.Panel1.PerformLayout();
            this.splitContainer5.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).EndInit();
            this.splitContainer5.ResumeLayout(false);
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgvInspect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inspectionItemBindingSource)).EndInit();
            this.splitContainer7.Panel1.ResumeLayout(false);
            this.splitContainer7.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer7)).EndInit();
            this.splitContainer7.ResumeLayout(false);
            this.MainToolbar.ResumeLayout(false);
            this.MainToolbar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.K_IDE_Logo)).EndInit();
            this.CMenuInspection.ResumeLayout(false);
            this.MainMenu.ResumeLayout(false);
            this.MainMenu.PerformLayout();
            this.CmTabs.ResumeLayout(false);
            this.CmASFile.ResumeLayout(false);
            this.CmCustomer.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.Statusbar.ResumeLayout(false);
            this.Statusbar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
