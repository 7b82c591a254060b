using System.Windows.Forms;

namespace ZalriTec
{
    public partial class TextBoxForm : Form
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TextBoxForm));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tsShortcuts = new System.Windows.Forms.ToolStrip();
            this.BtnSearch = new System.Windows.Forms.ToolStripButton();
            this.BtnCheck = new System.Windows.Forms.ToolStripButton();
            this.BtnKopf = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.BtnReplace = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.BtnCopy = new System.Windows.Forms.ToolStripButton();
            this.BtnCut = new System.Windows.Forms.ToolStripButton();
            this.BtnPaste = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.BtnRueck = new System.Windows.Forms.ToolStripButton();
            this.BtnWieder = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.BtnMacRun = new System.Windows.Forms.ToolStripButton();
            this.BtnMacRec = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.BtnComment = new System.Windows.Forms.ToolStripButton();
            this.BtnFormat = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.BtnDownload = new System.Windows.Forms.ToolStripButton();
            this.BtnUpload = new System.Windows.Forms.ToolStripButton();
            this.BtnCompare = new System.Windows.Forms.ToolStripButton();
            this.BtnPrime = new System.Windows.Forms.ToolStripButton();
            this.BtnExecute = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.BtnRegenerate = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.BtnLocalVars = new System.Windows.Forms.ToolStripButton();
            this.BtnAddLocalVars = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.BtnTab2Win = new System.Windows.Forms.ToolStripButton();
            this.BtnWin2Tab = new System.Windows.Forms.ToolStripButton();
            this.BtnClosePage = new System.Windows.Forms.ToolStripButton();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panel1 = new System.Windows.Forms.Panel();
            this.TextBox = new FastColoredTextBoxNS.FastColoredTextBox();
            this.SlaveTextBox = new FastColoredTextBoxNS.FastColoredTextBox();
            this.DocumentMap = new FastColoredTextBoxNS.DocumentMap();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.panel2 = new System.Windows.Forms.Panel();
            this.LbSameWords = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.LbSelCount = new System.Windows.Forms.Label();
            this.LbSelLines = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.LbColNo = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.LbLineNo = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.CmRechtsKlick = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MnuIdentName = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuTrenn1 = new System.Windows.Forms.ToolStripSeparator();
            this.MnuIdentEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuSearchIdent = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuSearchText = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuCaseSensitive = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuProgOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuDefineAs = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuSigDef = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuBoolDef = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuToolDef = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuBaseDef = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuFrameDef = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuUndef = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuSigTyp = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuAddAs = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuAddAsTrans = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuAddAsJoint = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuAddAsReal = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuAddAsInt = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuAddAsString = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuInspectionAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuKwHelpAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuKwHelpEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuKwHelpDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuCurPos = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuCurRelPos = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuMoveToPoint = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuSteuern = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuSigSet = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuSigReset = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuSetTrue = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuSetFalse = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuChangeVal = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuAddLocal = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuEditLocal = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuDelLocal = new System.Windows.Forms.ToolStripMenuItem();
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.TimerChange = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tsShortcuts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SlaveTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.CmRechtsKlick.SuspendLayout();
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
            this.splitContainer1.Panel1.AllowDrop = true;
            this.splitContainer1.Panel1.Controls.Add(this.tsShortcuts);
            this.helpProvider.SetShowHelp(this.splitContainer1.Panel1, ((bool)(resources.GetObject("splitContainer1.Panel1.ShowHelp"))));
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.AllowDrop = true;
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer3);
            this.helpProvider.SetShowHelp(this.splitContainer1.Panel2, ((bool)(resources.GetObject("splitContainer1.Panel2.ShowHelp"))));
            this.helpProvider.SetShowHelp(this.splitContainer1, ((bool)(resources.GetObject("splitContainer1.ShowHelp"))));
            this.splitContainer1.TabStop = false;
            // 
            // tsShortcuts
            // 
            this.tsShortcuts.AllowDrop = true;
            resources.ApplyResources(this.tsShortcuts, "tsShortcuts");
            this.tsShortcuts.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsShortcuts.ImageScalingSize = new System.Drawing.Size(22, 22);
            this.tsShortcuts.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.BtnSearch,
            this.BtnCheck,
            this.BtnKopf,
            this.toolStripSeparator4,
            this.BtnReplace,
            this.toolStripSeparator5,
            this.BtnCopy,
            this.BtnCut,
            this.BtnPaste,
            this.toolStripSeparator8,
            this.BtnRueck,
            this.BtnWieder,
            this.toolStripSeparator9,
            this.BtnMacRun,
            this.BtnMacRec,
            this.toolStripSeparator3,
            this.BtnComment,
            this.BtnFormat,
            this.toolStripSeparator7,
            this.BtnDownload,
            this.BtnUpload,
            this.BtnCompare,
            this.BtnPrime,
            this.BtnExecute,
            this.toolStripSeparator2,
            this.BtnRegenerate,
            this.toolStripSeparator1,
            this.BtnLocalVars,
            this.BtnAddLocalVars,
            this.toolStripSeparator6,
            this.BtnTab2Win,
            this.BtnWin2Tab,
            this.BtnClosePage});
            this.tsShortcuts.Name = "tsShortcuts";
            this.helpProvider.SetShowHelp(this.tsShortcuts, ((bool)(resources.GetObject("tsShortcuts.ShowHelp"))));
            // 
            // BtnSearch
            // 
            this.BtnSearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnSearch.Image = global::ZalriTec.Properties.Resources.edit_find_user;
            resources.ApplyResources(this.BtnSearch, "BtnSearch");
            this.BtnSearch.Name = "BtnSearch";
            this.BtnSearch.Click += new System.EventHandler(this.SuchenNach);
            this.BtnSearch.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnSearch.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // BtnCheck
            // 
            this.BtnCheck.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnCheck.Image = global::ZalriTec.Properties.Resources.check;
            resources.ApplyResources(this.BtnCheck, "BtnCheck");
            this.BtnCheck.Name = "BtnCheck";
            this.BtnCheck.Click += new System.EventHandler(this.CheckSyntax);
            this.BtnCheck.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnCheck.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // BtnKopf
            // 
            this.BtnKopf.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnKopf.Image = global::ZalriTec.Properties.Resources.message;
            resources.ApplyResources(this.BtnKopf, "BtnKopf");
            this.BtnKopf.Name = "BtnKopf";
            this.BtnKopf.Click += new System.EventHandler(this.AddKopf);
            this.BtnKopf.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnKopf.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // BtnReplace
            // 
            this.BtnReplace.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnReplace.Image = global::ZalriTec.Properties.Resources.edit_find_replace;
            resources.ApplyResources(this.BtnReplace, "BtnReplace");
            this.BtnReplace.Name = "BtnReplace";
            this.BtnReplace.Click += new System.EventHandler(this.SuchenUndErsetzen);
            this.BtnReplace.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnReplace.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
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
            this.BtnCopy.Click += new System.EventHandler(this.KopierenToolStripMenuItem_Click);
            this.BtnCopy.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnCopy.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // BtnCut
            // 
            this.BtnCut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnCut.Image = global::ZalriTec.Properties.Resources.edit_cut;
            resources.ApplyResources(this.BtnCut, "BtnCut");
            this.BtnCut.Name = "BtnCut";
            this.BtnCut.Click += new System.EventHandler(this.AusschneidenToolStripMenuItem_Click);
            this.BtnCut.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnCut.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // BtnPaste
            // 
            this.BtnPaste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnPaste.Image = global::ZalriTec.Properties.Resources.edit_paste;
            resources.ApplyResources(this.BtnPaste, "BtnPaste");
            this.BtnPaste.Name = "BtnPaste";
            this.BtnPaste.Click += new System.EventHandler(this.EinfügenToolStripMenuItem_Click);
            this.BtnPaste.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnPaste.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
            // 
            // BtnRueck
            // 
            this.BtnRueck.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnRueck.Image = global::ZalriTec.Properties.Resources.edit_undo;
            resources.ApplyResources(this.BtnRueck, "BtnRueck");
            this.BtnRueck.Name = "BtnRueck";
            this.BtnRueck.Click += new System.EventHandler(this.RückgängigToolStripMenuItem_Click);
            this.BtnRueck.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnRueck.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // BtnWieder
            // 
            this.BtnWieder.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnWieder.Image = global::ZalriTec.Properties.Resources.edit_redo;
            resources.ApplyResources(this.BtnWieder, "BtnWieder");
            this.BtnWieder.Name = "BtnWieder";
            this.BtnWieder.Click += new System.EventHandler(this.WiederholenToolStripMenuItem_Click);
            this.BtnWieder.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnWieder.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
            // 
            // BtnMacRun
            // 
            this.BtnMacRun.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnMacRun.Image = global::ZalriTec.Properties.Resources.write_play;
            resources.ApplyResources(this.BtnMacRun, "BtnMacRun");
            this.BtnMacRun.Name = "BtnMacRun";
            this.BtnMacRun.Click += new System.EventHandler(this.PlayMakro);
            this.BtnMacRun.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnMacRun.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // BtnMacRec
            // 
            this.BtnMacRec.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnMacRec.Image = global::ZalriTec.Properties.Resources.write_rec;
            resources.ApplyResources(this.BtnMacRec, "BtnMacRec");
            this.BtnMacRec.Name = "BtnMacRec";
            this.BtnMacRec.Click += new System.EventHandler(this.RecMakro);
            this.BtnMacRec.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnMacRec.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // BtnComment
            // 
            this.BtnComment.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnComment.Image = global::ZalriTec.Properties.Resources.text_comment;
            resources.ApplyResources(this.BtnComment, "BtnComment");
            this.BtnComment.Name = "BtnComment";
            this.BtnComment.Click += new System.EventHandler(this.AddRemKomment);
            this.BtnComment.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnComment.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // BtnFormat
            // 
            this.BtnFormat.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnFormat.Image = global::ZalriTec.Properties.Resources.format_indent_more;
            resources.ApplyResources(this.BtnFormat, "BtnFormat");
            this.BtnFormat.Name = "BtnFormat";
            this.BtnFormat.Click += new System.EventHandler(this.FormatText);
            this.BtnFormat.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnFormat.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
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
            this.BtnDownload.Click += new System.EventHandler(this.DownloadProgram);
            this.BtnDownload.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnDownload.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // BtnUpload
            // 
            this.BtnUpload.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.BtnUpload, "BtnUpload");
            this.BtnUpload.Image = global::ZalriTec.Properties.Resources.Robi22Up2;
            this.BtnUpload.Name = "BtnUpload";
            this.BtnUpload.Click += new System.EventHandler(this.UploadProgram);
            this.BtnUpload.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnUpload.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // BtnCompare
            // 
            this.BtnCompare.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.BtnCompare, "BtnCompare");
            this.BtnCompare.Image = global::ZalriTec.Properties.Resources.vergleich;
            this.BtnCompare.Name = "BtnCompare";
            this.BtnCompare.Click += new System.EventHandler(this.OnlineOfflineVergleich);
            this.BtnCompare.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnCompare.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // BtnPrime
            // 
            this.BtnPrime.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.BtnPrime, "BtnPrime");
            this.BtnPrime.Image = global::ZalriTec.Properties.Resources.Image_quote;
            this.BtnPrime.Name = "BtnPrime";
            this.BtnPrime.Click += new System.EventHandler(this.BtnPrime_Click);
            this.BtnPrime.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnPrime.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // BtnExecute
            // 
            this.BtnExecute.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.BtnExecute, "BtnExecute");
            this.BtnExecute.Image = global::ZalriTec.Properties.Resources.Robi22Run;
            this.BtnExecute.Name = "BtnExecute";
            this.BtnExecute.Click += new System.EventHandler(this.ProgExecute);
            this.BtnExecute.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnExecute.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // BtnRegenerate
            // 
            this.BtnRegenerate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnRegenerate.Image = global::ZalriTec.Properties.Resources.system_run_red_symbolic;
            resources.ApplyResources(this.BtnRegenerate, "BtnRegenerate");
            this.BtnRegenerate.Name = "BtnRegenerate";
            this.BtnRegenerate.Click += new System.EventHandler(this.BtnRegenerate_Click);
            this.BtnRegenerate.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnRegenerate.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // BtnLocalVars
            // 
            this.BtnLocalVars.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnLocalVars.Image = global::ZalriTec.Properties.Resources.application_vnd_oasis_opendocument_spreadsheet;
            resources.ApplyResources(this.BtnLocalVars, "BtnLocalVars");
            this.BtnLocalVars.Name = "BtnLocalVars";
            this.BtnLocalVars.Click += new System.EventHandler(this.BtnLocalVars_Click);
            this.BtnLocalVars.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnLocalVars.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // BtnAddLocalVars
            // 
            this.BtnAddLocalVars.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnAddLocalVars.Image = global::ZalriTec.Properties.Resources.table;
            resources.ApplyResources(this.BtnAddLocalVars, "BtnAddLocalVars");
            this.BtnAddLocalVars.Name = "BtnAddLocalVars";
            this.BtnAddLocalVars.Click += new System.EventHandler(this.BtnAddLocalVars_Click);
            this.BtnAddLocalVars.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnAddLocalVars.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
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
            resources.ApplyResources(this.BtnClosePage, "BtnClosePage");
            this.BtnClosePage.Name = "BtnClosePage";
            this.BtnClosePage.Click += new System.EventHandler(this.BtnClosePage_Click);
            this.BtnClosePage.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnClosePage.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // splitContainer3
            // 
            resources.ApplyResources(this.splitContainer3, "splitContainer3");
            this.splitContainer3.Name = "splitContainer3";
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.splitter1);
            this.splitContainer3.Panel1.Controls.Add(this.panel1);
            this.splitContainer3.Panel1.Controls.Add(this.SlaveTextBox);
            this.helpProvider.SetShowHelp(this.splitContainer3.Panel1, ((bool)(resources.GetObject("splitContainer3.Panel1.ShowHelp"))));
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer3.Panel2.Controls.Add(this.DocumentMap);
            this.helpProvider.SetShowHelp(this.splitContainer3.Panel2, ((bool)(resources.GetObject("splitContainer3.Panel2.ShowHelp"))));
            this.helpProvider.SetShowHelp(this.splitContainer3, ((bool)(resources.GetObject("splitContainer3.ShowHelp"))));
            this.splitContainer3.TabStop = false;
            this.splitContainer3.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainer3_SplitterMoved);
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.Color.Orange;
            this.splitter1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitter1.Cursor = System.Windows.Forms.Cursors.HSplit;
            resources.ApplyResources(this.splitter1, "splitter1");
            this.splitter1.Name = "splitter1";
            this.helpProvider.SetShowHelp(this.splitter1, ((bool)(resources.GetObject("splitter1.ShowHelp"))));
            this.splitter1.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.TextBox);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            this.helpProvider.SetShowHelp(this.panel1, ((bool)(resources.GetObject("panel1.ShowHelp"))));
            // 
            // TextBox
            // 
            this.TextBox.AutoCompleteBrackets = true;
            this.TextBox.AutoCompleteBracketsList = new char[] {
        '(',
        ')',
        '[',
        ']',
        '\"',
        '\"'};
            this.TextBox.AutoIndentChars = false;
            this.TextBox.AutoIndentCharsPatterns = "^\\s*[\\w\\.]+(\\s\\w+)?\\s*(?<range>=)\\s*(?<range>[^;=]+);\n^\\s*(case|default)\\s*[^:]" +
    "*(?<range>:)\\s*(?<range>[^;]+);";
            this.TextBox.AutoIndentExistingLines = false;
            resources.ApplyResources(this.TextBox, "TextBox");
            this.TextBox.BackBrush = null;
            this.TextBox.BackColor = System.Drawing.Color.Navy;
            this.TextBox.BracketsHighlightStrategy = FastColoredTextBoxNS.BracketsHighlightStrategy.Strategy2;
            this.TextBox.CaretColor = System.Drawing.Color.Yellow;
            this.TextBox.ChangedLineColor = System.Drawing.Color.Gray;
            this.TextBox.CharHeight = 15;
            this.TextBox.CharWidth = 8;
            this.TextBox.CommentPrefix = ";";
            this.TextBox.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.TextBox.DelayedEventsInterval = 800;
            this.TextBox.DelayedTextChangedInterval = 2000;
            this.TextBox.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.TextBox.FindEndOfFoldingBlockStrategy = FastColoredTextBoxNS.FindEndOfFoldingBlockStrategy.Strategy2;
            this.TextBox.FoldingIndicatorColor = System.Drawing.Color.Yellow;
            this.TextBox.ForeColor = System.Drawing.Color.Yellow;
            this.helpProvider.SetHelpKeyword(this.TextBox, resources.GetString("TextBox.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.TextBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("TextBox.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.TextBox, resources.GetString("TextBox.HelpString"));
            this.TextBox.Hotkeys = resources.GetString("TextBox.Hotkeys");
            this.TextBox.IndentBackColor = System.Drawing.Color.Transparent;
            this.TextBox.IsReplaceMode = false;
            this.TextBox.LeftBracket = '(';
            this.TextBox.LeftBracket2 = '[';
            this.TextBox.LineNumberColor = System.Drawing.Color.Yellow;
            this.TextBox.LineNumberStartValue = ((uint)(0u));
            this.TextBox.Name = "TextBox";
            this.TextBox.Paddings = new System.Windows.Forms.Padding(0);
            this.TextBox.PreferredLineWidth = 80;
            this.TextBox.ReservedCountOfLineNumberChars = 4;
            this.TextBox.RightBracket = ')';
            this.TextBox.RightBracket2 = ']';
            this.TextBox.SelectionColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.TextBox.ServiceColors = ((FastColoredTextBoxNS.ServiceColors)(resources.GetObject("TextBox.ServiceColors")));
            this.TextBox.ShowCaretWhenInactive = true;
            this.TextBox.ShowFoldingLines = true;
            this.helpProvider.SetShowHelp(this.TextBox, ((bool)(resources.GetObject("TextBox.ShowHelp"))));
            this.TextBox.TabLength = 2;
            this.TextBox.Zoom = 100;
            this.TextBox.ToolTipNeeded += new System.EventHandler<FastColoredTextBoxNS.ToolTipNeededEventArgs>(this.TextBox_ToolTipNeeded);
            this.TextBox.TextChanging += new System.EventHandler<FastColoredTextBoxNS.TextChangingEventArgs>(this.TextBox_TextChanging);
            this.TextBox.SelectionChanged += new System.EventHandler(this.TextBox_SelectionChanged);
            this.TextBox.TextChangedDelayed += new System.EventHandler<FastColoredTextBoxNS.TextChangedEventArgs>(this.TextBox_TextChangedDelayed);
            this.TextBox.SelectionChangedDelayed += new System.EventHandler(this.TextBox_SelectionChangedDelayed);
            this.TextBox.CustomAction += new System.EventHandler<FastColoredTextBoxNS.CustomActionEventArgs>(this.TextBox_CustomAction);
            // 
            // SlaveTextBox
            // 
            this.SlaveTextBox.AutoCompleteBrackets = true;
            this.SlaveTextBox.AutoCompleteBracketsList = new char[] {
        '(',
        ')',
        '[',
        ']',
        '\"',
        '\"'};
            this.SlaveTextBox.AutoIndentChars = false;
            this.SlaveTextBox.AutoIndentCharsPatterns = "^\\s*[\\w\\.]+(\\s\\w+)?\\s*(?<range>=)\\s*(?<range>[^;=]+);\n^\\s*(case|default)\\s*[^:]" +
    "*(?<range>:)\\s*(?<range>[^;]+);";
            this.SlaveTextBox.AutoIndentExistingLines = false;
            resources.ApplyResources(this.SlaveTextBox, "SlaveTextBox");
            this.SlaveTextBox.BackBrush = null;
            this.SlaveTextBox.BackColor = System.Drawing.Color.Navy;
            this.SlaveTextBox.BracketsHighlightStrategy = FastColoredTextBoxNS.BracketsHighlightStrategy.Strategy2;
            this.SlaveTextBox.CaretColor = System.Drawing.Color.Yellow;
            this.SlaveTextBox.ChangedLineColor = System.Drawing.Color.Gray;
            this.SlaveTextBox.CharHeight = 15;
            this.SlaveTextBox.CharWidth = 8;
            this.SlaveTextBox.CommentPrefix = ";";
            this.SlaveTextBox.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.SlaveTextBox.DelayedEventsInterval = 1;
            this.SlaveTextBox.DelayedTextChangedInterval = 1;
            this.SlaveTextBox.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.SlaveTextBox.FindEndOfFoldingBlockStrategy = FastColoredTextBoxNS.FindEndOfFoldingBlockStrategy.Strategy2;
            this.SlaveTextBox.FoldingIndicatorColor = System.Drawing.Color.Yellow;
            this.SlaveTextBox.ForeColor = System.Drawing.Color.Yellow;
            this.helpProvider.SetHelpNavigator(this.SlaveTextBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("SlaveTextBox.HelpNavigator"))));
            this.SlaveTextBox.IndentBackColor = System.Drawing.Color.Transparent;
            this.SlaveTextBox.IsReplaceMode = false;
            this.SlaveTextBox.LeftBracket = '(';
            this.SlaveTextBox.LeftBracket2 = '[';
            this.SlaveTextBox.LineNumberColor = System.Drawing.Color.Yellow;
            this.SlaveTextBox.LineNumberStartValue = ((uint)(0u));
            this.SlaveTextBox.Name = "SlaveTextBox";
            this.SlaveTextBox.Paddings = new System.Windows.Forms.Padding(0);
            this.SlaveTextBox.PreferredLineWidth = 80;
            this.SlaveTextBox.ReadOnly = true;
            this.SlaveTextBox.ReservedCountOfLineNumberChars = 4;
            this.SlaveTextBox.RightBracket = ')';
            this.SlaveTextBox.RightBracket2 = ']';
            this.SlaveTextBox.SelectionColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.SlaveTextBox.ServiceColors = ((FastColoredTextBoxNS.ServiceColors)(resources.GetObject("SlaveTextBox.ServiceColors")));
            this.SlaveTextBox.ShowCaretWhenInactive = true;
            this.SlaveTextBox.ShowFoldingLines = true;
            this.helpProvider.SetShowHelp(this.SlaveTextBox, ((bool)(resources.GetObject("SlaveTextBox.ShowHelp"))));
            this.SlaveTextBox.SourceTextBox = this.TextBox;
            this.SlaveTextBox.TabLength = 2;
            this.SlaveTextBox.Zoom = 100;
            this.SlaveTextBox.ToolTipNeeded += new System.EventHandler<FastColoredTextBoxNS.ToolTipNeededEventArgs>(this.TextBox_ToolTipNeeded);
            this.SlaveTextBox.SelectionChangedDelayed += new System.EventHandler(this.TextBox_SelectionChangedDelayed);
            // 
            // DocumentMap
            // 
            this.DocumentMap.BackColor = System.Drawing.Color.Navy;
            resources.ApplyResources(this.DocumentMap, "DocumentMap");
            this.DocumentMap.ForeColor = System.Drawing.Color.Maroon;
            this.DocumentMap.Name = "DocumentMap";
            this.helpProvider.SetShowHelp(this.DocumentMap, ((bool)(resources.GetObject("DocumentMap.ShowHelp"))));
            this.DocumentMap.TabStop = false;
            this.DocumentMap.Target = this.TextBox;
            // 
            // splitContainer2
            // 
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.splitContainer1);
            this.helpProvider.SetShowHelp(this.splitContainer2.Panel1, ((bool)(resources.GetObject("splitContainer2.Panel1.ShowHelp"))));
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.panel2);
            this.helpProvider.SetShowHelp(this.splitContainer2.Panel2, ((bool)(resources.GetObject("splitContainer2.Panel2.ShowHelp"))));
            this.helpProvider.SetShowHelp(this.splitContainer2, ((bool)(resources.GetObject("splitContainer2.ShowHelp"))));
            this.splitContainer2.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.LbSameWords);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Controls.Add(this.LbSelCount);
            this.panel2.Controls.Add(this.LbSelLines);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.LbColNo);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.LbLineNo);
            this.panel2.Controls.Add(this.label1);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            this.helpProvider.SetShowHelp(this.panel2, ((bool)(resources.GetObject("panel2.ShowHelp"))));
            // 
            // LbSameWords
            // 
            this.LbSameWords.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.LbSameWords, "LbSameWords");
            this.LbSameWords.Name = "LbSameWords";
            this.helpProvider.SetShowHelp(this.LbSameWords, ((bool)(resources.GetObject("LbSameWords.ShowHelp"))));
            // 
            // label2
            // 
            this.label2.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.helpProvider.SetShowHelp(this.label2, ((bool)(resources.GetObject("label2.ShowHelp"))));
            // 
            // label8
            // 
            this.label8.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            this.helpProvider.SetShowHelp(this.label8, ((bool)(resources.GetObject("label8.ShowHelp"))));
            // 
            // LbSelCount
            // 
            this.LbSelCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.LbSelCount, "LbSelCount");
            this.LbSelCount.Name = "LbSelCount";
            this.helpProvider.SetShowHelp(this.LbSelCount, ((bool)(resources.GetObject("LbSelCount.ShowHelp"))));
            // 
            // LbSelLines
            // 
            this.LbSelLines.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.LbSelLines, "LbSelLines");
            this.LbSelLines.Name = "LbSelLines";
            this.helpProvider.SetShowHelp(this.LbSelLines, ((bool)(resources.GetObject("LbSelLines.ShowHelp"))));
            // 
            // label6
            // 
            this.label6.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            this.helpProvider.SetShowHelp(this.label6, ((bool)(resources.GetObject("label6.ShowHelp"))));
            // 
            // LbColNo
            // 
            this.LbColNo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.LbColNo, "LbColNo");
            this.LbColNo.Name = "LbColNo";
            this.helpProvider.SetShowHelp(this.LbColNo, ((bool)(resources.GetObject("LbColNo.ShowHelp"))));
            // 
            // label4
            // 
            this.label4.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            this.helpProvider.SetShowHelp(this.label4, ((bool)(resources.GetObject("label4.ShowHelp"))));
            // 
            // LbLineNo
            // 
            this.LbLineNo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.LbLineNo, "LbLineNo");
            this.LbLineNo.Name = "LbLineNo";
            this.helpProvider.SetShowHelp(this.LbLineNo, ((bool)(resources.GetObject("LbLineNo.ShowHelp"))));
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.helpProvider.SetShowHelp(this.label1, ((bool)(resources.GetObject("label1.ShowHelp"))));
            // 
            // CmRechtsKlick
            // 
            this.CmRechtsKlick.ImageScalingSize = new System.Drawing.Size(22, 22);
            this.CmRechtsKlick.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnuIdentName,
            this.MnuTrenn1,
            this.MnuIdentEdit,
            this.MnuSearchIdent,
            this.MnuSearchText,
            this.MnuCaseSensitive,
            this.MnuProgOpen,
            this.MnuDefineAs,
            this.MnuUndef,
            this.MnuSigTyp,
            this.MnuAddAs,
            this.MnuInspectionAdd,
            this.MnuKwHelpAdd,
            this.MnuKwHelpEdit,
            this.MnuKwHelpDelete,
            this.MnuCurPos,
            this.MnuCurRelPos,
            this.MnuMoveToPoint,
            this.MnuSteuern,
            this.MnuAddLocal,
            this.MnuEditLocal,
            this.MnuDelLocal});
            this.CmRechtsKlick.Name = "cmRechtsKlick";
            this.helpProvider.SetShowHelp(this.CmRechtsKlick, ((bool)(resources.GetObject("CmRechtsKlick.ShowHelp"))));
            resources.ApplyResources(this.CmRechtsKlick, "CmRechtsKlick");
            this.CmRechtsKlick.Opening += new System.ComponentModel.CancelEventHandler(this.CmRechtsKlick_Opening);
            // 
            // MnuIdentName
            // 
            resources.ApplyResources(this.MnuIdentName, "MnuIdentName");
            this.MnuIdentName.Image = global::ZalriTec.Properties.Resources.info;
            this.MnuIdentName.Name = "MnuIdentName";
            // 
            // MnuTrenn1
            // 
            this.MnuTrenn1.Name = "MnuTrenn1";
            resources.ApplyResources(this.MnuTrenn1, "MnuTrenn1");
            // 
            // MnuIdentEdit
            // 
            this.MnuIdentEdit.Image = global::ZalriTec.Properties.Resources.document_edit;
            this.MnuIdentEdit.Name = "MnuIdentEdit";
            resources.ApplyResources(this.MnuIdentEdit, "MnuIdentEdit");
            this.MnuIdentEdit.Click += new System.EventHandler(this.MnuIdentEdit_Click);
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
            // MnuCaseSensitive
            // 
            resources.ApplyResources(this.MnuCaseSensitive, "MnuCaseSensitive");
            this.MnuCaseSensitive.Name = "MnuCaseSensitive";
            this.MnuCaseSensitive.Click += new System.EventHandler(this.MnuCaseSensitive_Click);
            // 
            // MnuProgOpen
            // 
            resources.ApplyResources(this.MnuProgOpen, "MnuProgOpen");
            this.MnuProgOpen.Name = "MnuProgOpen";
            this.MnuProgOpen.Click += new System.EventHandler(this.MnuProgOpen_Click);
            // 
            // MnuDefineAs
            // 
            this.MnuDefineAs.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnuSigDef,
            this.MnuBoolDef,
            this.MnuToolDef,
            this.MnuBaseDef,
            this.MnuFrameDef});
            resources.ApplyResources(this.MnuDefineAs, "MnuDefineAs");
            this.MnuDefineAs.Name = "MnuDefineAs";
            // 
            // MnuSigDef
            // 
            this.MnuSigDef.Image = global::ZalriTec.Properties.Resources.signal22;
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
            // MnuToolDef
            // 
            this.MnuToolDef.Image = global::ZalriTec.Properties.Resources.Image_hair_cross;
            this.MnuToolDef.Name = "MnuToolDef";
            resources.ApplyResources(this.MnuToolDef, "MnuToolDef");
            this.MnuToolDef.Click += new System.EventHandler(this.MnuToolDef_Click);
            // 
            // MnuBaseDef
            // 
            this.MnuBaseDef.Image = global::ZalriTec.Properties.Resources.Image_hair_cross;
            this.MnuBaseDef.Name = "MnuBaseDef";
            resources.ApplyResources(this.MnuBaseDef, "MnuBaseDef");
            this.MnuBaseDef.Click += new System.EventHandler(this.MnuBaseDef_Click);
            // 
            // MnuFrameDef
            // 
            this.MnuFrameDef.Image = global::ZalriTec.Properties.Resources.Image_hair_cross;
            this.MnuFrameDef.Name = "MnuFrameDef";
            resources.ApplyResources(this.MnuFrameDef, "MnuFrameDef");
            this.MnuFrameDef.Click += new System.EventHandler(this.MnuFrameDef_Click);
            // 
            // MnuUndef
            // 
            resources.ApplyResources(this.MnuUndef, "MnuUndef");
            this.MnuUndef.Name = "MnuUndef";
            this.MnuUndef.Click += new System.EventHandler(this.MnuUndef_Click);
            // 
            // MnuSigTyp
            // 
            this.MnuSigTyp.Image = global::ZalriTec.Properties.Resources.signal22;
            this.MnuSigTyp.Name = "MnuSigTyp";
            resources.ApplyResources(this.MnuSigTyp, "MnuSigTyp");
            this.MnuSigTyp.Click += new System.EventHandler(this.MnuSigTyp_Click);
            // 
            // MnuAddAs
            // 
            this.MnuAddAs.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnuAddAsTrans,
            this.MnuAddAsJoint,
            this.MnuAddAsReal,
            this.MnuAddAsInt,
            this.MnuAddAsString});
            this.MnuAddAs.Image = global::ZalriTec.Properties.Resources.plus_sw;
            this.MnuAddAs.Name = "MnuAddAs";
            resources.ApplyResources(this.MnuAddAs, "MnuAddAs");
            // 
            // MnuAddAsTrans
            // 
            this.MnuAddAsTrans.Image = global::ZalriTec.Properties.Resources.Image_hair_cross;
            this.MnuAddAsTrans.Name = "MnuAddAsTrans";
            resources.ApplyResources(this.MnuAddAsTrans, "MnuAddAsTrans");
            this.MnuAddAsTrans.Click += new System.EventHandler(this.MnuAddAsTrans_Click);
            // 
            // MnuAddAsJoint
            // 
            this.MnuAddAsJoint.Image = global::ZalriTec.Properties.Resources.Image_hair_cross;
            this.MnuAddAsJoint.Name = "MnuAddAsJoint";
            resources.ApplyResources(this.MnuAddAsJoint, "MnuAddAsJoint");
            this.MnuAddAsJoint.Click += new System.EventHandler(this.MnuAddAsJoint_Click);
            // 
            // MnuAddAsReal
            // 
            this.MnuAddAsReal.Image = global::ZalriTec.Properties.Resources.Image_ticket;
            this.MnuAddAsReal.Name = "MnuAddAsReal";
            resources.ApplyResources(this.MnuAddAsReal, "MnuAddAsReal");
            this.MnuAddAsReal.Click += new System.EventHandler(this.MnuAddAsReal_Click);
            // 
            // MnuAddAsInt
            // 
            this.MnuAddAsInt.Image = global::ZalriTec.Properties.Resources.Image_ticket;
            this.MnuAddAsInt.Name = "MnuAddAsInt";
            resources.ApplyResources(this.MnuAddAsInt, "MnuAddAsInt");
            this.MnuAddAsInt.Click += new System.EventHandler(this.MnuAddAsInt_Click);
            // 
            // MnuAddAsString
            // 
            this.MnuAddAsString.Image = global::ZalriTec.Properties.Resources.Image_ticket;
            this.MnuAddAsString.Name = "MnuAddAsString";
            resources.ApplyResources(this.MnuAddAsString, "MnuAddAsString");
            this.MnuAddAsString.Click += new System.EventHandler(this.MnuAddAsString_Click);
            // 
            // MnuInspectionAdd
            // 
            this.MnuInspectionAdd.Image = global::ZalriTec.Properties.Resources.Image_eye;
            this.MnuInspectionAdd.Name = "MnuInspectionAdd";
            resources.ApplyResources(this.MnuInspectionAdd, "MnuInspectionAdd");
            this.MnuInspectionAdd.Click += new System.EventHandler(this.MnuInspectionAdd_Click);
            // 
            // MnuKwHelpAdd
            // 
            this.MnuKwHelpAdd.Image = global::ZalriTec.Properties.Resources.addToList;
            this.MnuKwHelpAdd.Name = "MnuKwHelpAdd";
            resources.ApplyResources(this.MnuKwHelpAdd, "MnuKwHelpAdd");
            this.MnuKwHelpAdd.Click += new System.EventHandler(this.MnuKwHelpAdd_Click);
            // 
            // MnuKwHelpEdit
            // 
            this.MnuKwHelpEdit.Image = global::ZalriTec.Properties.Resources.document_edit;
            this.MnuKwHelpEdit.Name = "MnuKwHelpEdit";
            resources.ApplyResources(this.MnuKwHelpEdit, "MnuKwHelpEdit");
            this.MnuKwHelpEdit.Click += new System.EventHandler(this.MnuKwHelpEdit_Click);
            // 
            // MnuKwHelpDelete
            // 
            this.MnuKwHelpDelete.Image = global::ZalriTec.Properties.Resources.cross;
            this.MnuKwHelpDelete.Name = "MnuKwHelpDelete";
            resources.ApplyResources(this.MnuKwHelpDelete, "MnuKwHelpDelete");
            this.MnuKwHelpDelete.Click += new System.EventHandler(this.MnuKwHelpDelete_Click);
            // 
            // MnuCurPos
            // 
            this.MnuCurPos.Image = global::ZalriTec.Properties.Resources.Image_location_pin;
            this.MnuCurPos.Name = "MnuCurPos";
            resources.ApplyResources(this.MnuCurPos, "MnuCurPos");
            this.MnuCurPos.Click += new System.EventHandler(this.MnuCurPos_Click);
            // 
            // MnuCurRelPos
            // 
            this.MnuCurRelPos.Image = global::ZalriTec.Properties.Resources.favorite_genres_amarok;
            this.MnuCurRelPos.Name = "MnuCurRelPos";
            resources.ApplyResources(this.MnuCurRelPos, "MnuCurRelPos");
            this.MnuCurRelPos.Click += new System.EventHandler(this.MnuCurRelPos_Click);
            // 
            // MnuMoveToPoint
            // 
            resources.ApplyResources(this.MnuMoveToPoint, "MnuMoveToPoint");
            this.MnuMoveToPoint.Name = "MnuMoveToPoint";
            this.MnuMoveToPoint.Click += new System.EventHandler(this.MnuMoveToPoint_Click);
            // 
            // MnuSteuern
            // 
            this.MnuSteuern.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnuSigSet,
            this.MnuSigReset,
            this.MnuSetTrue,
            this.MnuSetFalse,
            this.MnuChangeVal});
            resources.ApplyResources(this.MnuSteuern, "MnuSteuern");
            this.MnuSteuern.Name = "MnuSteuern";
            // 
            // MnuSigSet
            // 
            this.MnuSigSet.Name = "MnuSigSet";
            resources.ApplyResources(this.MnuSigSet, "MnuSigSet");
            this.MnuSigSet.Click += new System.EventHandler(this.MnuSigSet_Click);
            // 
            // MnuSigReset
            // 
            this.MnuSigReset.Name = "MnuSigReset";
            resources.ApplyResources(this.MnuSigReset, "MnuSigReset");
            this.MnuSigReset.Click += new System.EventHandler(this.MnuSigReset_Click);
            // 
            // MnuSetTrue
            // 
            this.MnuSetTrue.Name = "MnuSetTrue";
            resources.ApplyResources(this.MnuSetTrue, "MnuSetTrue");
            this.MnuSetTrue.Click += new System.EventHandler(this.MnuSetTrue_Click);
            // 
            // MnuSetFalse
            // 
            this.MnuSetFalse.Name = "MnuSetFalse";
            resources.ApplyResources(this.MnuSetFalse, "MnuSetFalse");
            this.MnuSetFalse.Click += new System.EventHandler(this.MnuSetFalse_Click);
            // 
            // MnuChangeVal
            // 
            this.MnuChangeVal.Name = "MnuChangeVal";
            resources.ApplyResources(this.MnuChangeVal, "MnuChangeVal");
            this.MnuChangeVal.Click += new System.EventHandler(this.MnuChangeVal_Click);
            // 
            // MnuAddLocal
            // 
            this.MnuAddLocal.Image = global::ZalriTec.Properties.Resources.plus_sw;
            this.MnuAddLocal.Name = "MnuAddLocal";
            resources.ApplyResources(this.MnuAddLocal, "MnuAddLocal");
            this.MnuAddLocal.Click += new System.EventHandler(this.MnuAddLocal_Click);
            // 
            // MnuEditLocal
            // 
            this.MnuEditLocal.Image = global::ZalriTec.Properties.Resources.document_edit;
            this.MnuEditLocal.Name = "MnuEditLocal";
            resources.ApplyResources(this.MnuEditLocal, "MnuEditLocal");
            this.MnuEditLocal.Click += new System.EventHandler(this.MnuEditLocal_Click);
            // 
            // MnuDelLocal
            // 
            this.MnuDelLocal.Image = global::ZalriTec.Properties.Resources.cross;
            this.MnuDelLocal.Name = "MnuDelLocal";
            resources.ApplyResources(this.MnuDelLocal, "MnuDelLocal");
            this.MnuDelLocal.Click += new System.EventHandler(this.MnuDelLocal_Click);
            // 
            // helpProvider
            // 
            resources.ApplyResources(this.helpProvider, "helpProvider");
            // 
            // TimerChange
            // 
            this.TimerChange.Interval = 2000;
            // 
            // TextBoxForm
            // 
            this.AllowDrop = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.splitContainer2);
            this.helpProvider.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.Name = "TextBoxForm";
            this.helpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TextBoxForm_FormClosing);
            this.Load += new System.EventHandler(this.TextBoxForm_Load);
            this.Shown += new System.EventHandler(this.TextBoxForm_Shown);
            this.Enter += new System.EventHandler(this.TextBoxForm_Enter);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tsShortcuts.ResumeLayout(false);
            this.tsShortcuts.PerformLayout();
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SlaveTextBox)).EndInit();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.CmRechtsKlick.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;
        private SplitContainer splitContainer1;
        private ToolStrip tsShortcuts;
        private ToolStripButton BtnSearch;
        private ToolStripButton BtnCheck;
        private ToolStripButton BtnKopf;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton BtnReplace;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton BtnCopy;
        private ToolStripButton BtnCut;
        private ToolStripButton BtnPaste;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripButton BtnRueck;
        private ToolStripButton BtnWieder;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripButton BtnMacRun;
        private ToolStripButton BtnMacRec;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton BtnComment;
        private ToolStripButton BtnFormat;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripButton BtnDownload;
        private ToolStripButton BtnUpload;
        private ToolStripButton BtnCompare;
        private ToolStripButton BtnPrime;
        private ToolStripButton BtnExecute;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton BtnRegenerate;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton BtnLocalVars;
        private ToolStripButton BtnAddLocalVars;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripButton BtnTab2Win;
        private ToolStripButton BtnWin2Tab;
        private ToolStripButton BtnClosePage;
        private SplitContainer splitContainer3;
        private Splitter splitter1;
        private Panel panel1;
        private FastColoredTextBoxNS.FastColoredTextBox TextBox;
        private FastColoredTextBoxNS.FastColoredTextBox SlaveTextBox;
        private FastColoredTextBoxNS.DocumentMap DocumentMap;
        private SplitContainer splitContainer2;
        private Panel panel2;
        private Label LbSameWords;
        private Label label2;
        private Label label8;
        private Label LbSelCount;
        private Label LbSelLines;
        private Label label6;
        private Label LbColNo;
        private Label label4;
        private Label LbLineNo;
        private Label label1;
        private ContextMenuStrip CmRechtsKlick;
        private ToolStripMenuItem MnuIdentName;
        private ToolStripSeparator MnuTrenn1;
        private ToolStripMenuItem MnuIdentEdit;
        private ToolStripMenuItem MnuSearchIdent;
        private ToolStripMenuItem MnuSearchText;
        private ToolStripMenuItem MnuCaseSensitive;
        private ToolStripMenuItem MnuProgOpen;
        private ToolStripMenuItem MnuDefineAs;
        private ToolStripMenuItem MnuSigDef;
        private ToolStripMenuItem MnuBoolDef;
        private ToolStripMenuItem MnuToolDef;
        private ToolStripMenuItem MnuBaseDef;
        private ToolStripMenuItem MnuFrameDef;
        private ToolStripMenuItem MnuUndef;
        private ToolStripMenuItem MnuSigTyp;
        private ToolStripMenuItem MnuAddAs;
        private ToolStripMenuItem MnuAddAsTrans;
        private ToolStripMenuItem MnuAddAsJoint;
        private ToolStripMenuItem MnuAddAsReal;
        private ToolStripMenuItem MnuAddAsInt;
        private ToolStripMenuItem MnuAddAsString;
        private ToolStripMenuItem MnuInspectionAdd;
        private ToolStripMenuItem MnuKwHelpAdd;
        private ToolStripMenuItem MnuKwHelpEdit;
        private ToolStripMenuItem MnuKwHelpDelete;
        private ToolStripMenuItem MnuCurPos;
        private ToolStripMenuItem MnuCurRelPos;
        private ToolStripMenuItem MnuMoveToPoint;
        private ToolStripMenuItem MnuSteuern;
        private ToolStripMenuItem MnuSigSet;
        private ToolStripMenuItem MnuSigReset;
        private ToolStripMenuItem MnuSetTrue;
        private ToolStripMenuItem MnuSetFalse;
        private ToolStripMenuItem MnuChangeVal;
        private ToolStripMenuItem MnuAddLocal;
        private ToolStripMenuItem MnuEditLocal;
        private ToolStripMenuItem MnuDelLocal;
        private HelpProvider helpProvider;
        private Timer TimerChange;
        private System.DateTime lastNavigatedDateTime;
    }
}
