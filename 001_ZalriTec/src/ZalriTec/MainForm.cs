/*
 * Builds and runs the main window of an editor for AS robot projects. The constructor reads the
 * configured language, sets up the two resource managers, the thread cultures and the project text
 * encoding, builds the controls and restores the stored window geometry. It then shows a splash,
 * creates the project file object, the online windows and the robot communication thread. Other
 * threads report back by posting application messages, which WndProc turns into log text,
 * heartbeat and job display, and progress bar updates. Messages that carry a string pass an
 * unmanaged Unicode buffer, and WndProc frees it after copying. WndProc also replays a left click
 * when a toolbar is clicked while the form is inactive, so that one click both activates the
 * window and triggers the button.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Reflection;
using ZalriTec.Properties;
using ZalriTec.Feedback;
using System.Collections.Generic;
using System.Resources;
using System.Globalization;

namespace ZalriTec
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Native user32 entry point; the class calls it only through the mouse_event wrapper,
        /// which skips it on Mono.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "mouse_event", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        private static extern void MouseEventWin(UInt32 dwFlags, int dx, int dy, UInt32 cButtons, UInt32 dwExtraInfo);

        /// <summary>
        /// Mono has no user32: there a relative move moves the cursor, and no click is replayed, because its
        /// driver hands the first click on an inactive window to the control itself.
        /// </summary>
        public static void mouse_event(UInt32 dwFlags, int dx, int dy, UInt32 cButtons, UInt32 dwExtraInfo)
        {
            // On Windows the flags go to user32 unchanged. On Mono only the MOUSEEVENTF_MOVE bit
            // has an effect: the cursor is shifted by dx/dy, and button bits are dropped.
            if (!Globals.OnMono)
                MouseEventWin(dwFlags, dx, dy, cButtons, dwExtraInfo);
            else if ((dwFlags & MOUSEEVENTF_MOVE) != 0)
                Cursor.Position = new Point(Cursor.Position.X + dx, Cursor.Position.Y + dy);
        }
        /// <summary>
        /// Win32 flag bits for mouse_event. They are ORed, so LEFTDOWN | LEFTUP = 0x0006 sends a
        /// press and a release in one call, as WndProc does for its replayed click.
        /// </summary>
        private const int MOUSEEVENTF_MOVE = 0x0001;
        private const int MOUSEEVENTF_LEFTDOWN = 0x0002;
        private const int MOUSEEVENTF_LEFTUP = 0x0004;
        private const int MOUSEEVENTF_RIGHTDOWN = 0x0008;
        private const int MOUSEEVENTF_RIGHTUP = 0x0010;
        /// <summary>
        /// Sent to a parent window when one of its child windows is clicked. WndProc compares the
        /// message's WParam with WM_LBUTTONDOWN to catch left clicks on any child control.
        /// </summary>
        private const int WM_PARENTNOTIFY = 0x210;
        private const int WM_LBUTTONDOWN = 0x201;

        // Windows-Meldungen der Anwendung (WM_USER + n)
        private const int MSG_END_UPDATE_CHECK = (int)Globals.MSG_UPDATE;
        /// <summary>
        /// These alias the Globals message ids under the names WndProc dispatches on. Senders post
        /// the Globals values, so both sides agree only through Globals.
        /// </summary>
        private const int MSG_LOG_TEXT = (int)Globals.MSG_LOG_TEXT;
        private const int MSG_UPDATE_CYCLE = (int)Globals.MSG_TERM_HBEAT;
        /// <summary>
        /// WndProc swallows this id: it takes no action and does not pass it to base.WndProc.
        /// </summary>
        private const int MSG_LOADING = (int)Globals.MSG_CANCEL_TRANS;
        /// <summary>
        /// Progress protocol: WParam 0 sets the bar maximum from LParam. WParam 1 sets the value
        /// from LParam. WParam 2 passes an unmanaged string for the loading label.
        /// </summary>
        private const int MSG_PM_UPD_PROGRESS = (int)Globals.MSG_LOADSAVE_PG;

        public const int ImgAsFileSource = 0;

        /// <summary>
        /// reference to this Form/Window
        /// </summary>
        public static MainForm Instance;

        /// <summary>
        /// References all dialogs/forms besides the MainForm
        /// </summary>
        public List<Form> Wins = new List<Form>();

        private List<string> CmdHistory = new List<string>();
        /// <summary>
        /// Starts at -1, which is not a valid index into CmdHistory.
        /// </summary>
        private int CmdHistoryPos = -1;
        
        /// <summary>
        /// text title of opened project
        /// </summary>
        private string ProjectTitel = "";
        private string RobotName = "";      // Name of connected robot
        public string asPath = "";          // Pfad + Dateiname *.as Projektdatei
        public string ProjectDir = "";      // path for an as project
        /// <summary>
        /// Captured once when the form is created, as a fixed-width stamp down to milliseconds.
        /// ASLogFile includes it, so each program start writes its own log file name.
        /// </summary>
        public string StartDateTime = DateTime.Now.ToString("yyyyMMdd_HHmmss_fff");

        private string quelltext = null;
        private string robot_settings = null;
        private string error_log = null;
        private string operation_log = null;
        private string progex_log = null;
        private string programme = null;
        private string tasks = null;
        private string numpgs = null;
        private string projektkommentar = null;
        private string signaloutdef = null;
        private string signalindef = null;
        private string signalintdef = null;
        private string signalsysdef = null;
        private string booldef = null;
        private string praez = null;
        private string trans = null;
        private string base_name = null;
        private string frames = null;
        private string tools = null;
        private string strings = null;
        private string ints = null;
        private string reals = null;
        private string ifpanel = null;

        private TreeNode FileNode;
        private TreeNode SourceNode;
        private TreeNode SettingsNode;
        private TreeNode ErrorlogNode;
        private TreeNode OpLogNode;
        private TreeNode ProgExNode;
        private TreeNode CmntNode;
        public TreeNode IFPNode;
        public TreeNode TransNode;
        public TreeNode JointNode;
        public TreeNode RealsNode;
        public TreeNode StringNode;
        public TreeNode IntegerNode;
        public TreeNode SignalOutNode;
        public TreeNode SignalInNode;
        public TreeNode SignalIntNode;
        public TreeNode SignalSysNode;
        public TreeNode BoolNode;
        public TreeNode ToolNode;
        public TreeNode BaseNode;
        public TreeNode FrameNode;
        private TreeNode ProgDirNode;
        private TreeNode TaskDirNode;
        private TreeNode NumPgDirNode;

        private UTF8Encoding UTF8 = new UTF8Encoding(false);      // UTF8 Codierung ohne BOM
        /// <summary>
        /// Field initializers run before the constructor body, so this lookup happens whatever
        /// language is configured. It throws if the runtime cannot supply the code page.
        /// </summary>
        private Encoding SJIS = Encoding.GetEncoding("SJIS");       // SJIS Codierung

        public MovementSettings MoveSetting = new MovementSettings();
        public string UpdatePassword = "<update-password>";  // Passwort für Updaten
        public string BetaPassword = "<beta-password>";      // Passwort für Beta-Updates

        private SplashForm Splash;
        public RobotMoveForm RobotMoveWin = null;
        public SignalsOnlineForm SigInspectWin;
        public IdentifierOnlineForm IdentOnlineWin;
        public ProgErrorForm ProgErrorWin;

        public bool PauseInspection = false;                // Flag zum manuellen Pausieren der Signalinspektion

        /// <summary>
        /// volatile covers only the field's reference: assigning a new list is seen by other
        /// threads at once. Changes to the items inside the list are not synchronized by this
        /// keyword.
        /// </summary>
        private volatile List<IdentData> InspectList = new List<IdentData>();
        private bool IsInspectRecord = false;
        private string InspRecFileName = "";
        public Stopwatch InspRecSw = new Stopwatch();
        
        private Thread UpdateThread;            // Thread für Update Prüfung
        /// <summary>
        /// WndProc reads OnlineVersionStr from this object when the update-check message arrives.
        /// It must therefore be assigned before any thread posts that message.
        /// </summary>
        private UpdateChecker UpdateChecker;    // Update Checker

        private int InspectionTimerVal = 10;
        public int InspectionTimerValDefault = 10;
        public string VersionString = "";
        public string VersionComment = "(32 Bit) Release";
        public string VersionDate = "20.11.2020";
        private bool IsASDirty;
        public string UpdateUser = "update_user";
        public string UpdateServer = "ftp.update.example";
        public string UpdatePort = "21100";
        public string UpdateDirectory = "/Update";
        public string BetaUser = "beta_user";
        public string BetaServer = "ftp.update.example";
        public string BetaPort = "21100";
        public string BetaDirectory = "/Beta";
        /// <summary>
        /// Captured during construction, so it holds the thread that creates the form and runs its
        /// message loop.
        /// </summary>
        public Thread MainThread = Thread.CurrentThread;

        /// <summary>
        /// ASLogFile appends its file name directly to FullName, so the configured path needs a
        /// trailing separator for the log to land inside this directory.
        /// </summary>
        private DirectoryInfo TempDir = new DirectoryInfo(AsConfig.ConfigManager.Instance.TempDir);

        /// <summary>
        /// Each of the three slots starts at -1, meaning no signal selected yet.
        /// </summary>
        public int[] LastIndex = new int[3] { -1, -1, -1 };       // letzte selektierte Roboter-Signale (für IO-Liste)

        /// <summary>
        /// Kept in fields because WndProc toggles the heartbeat button by comparing image
        /// references. Reading Resources again may return a new object that never compares equal.
        /// </summary>
        public Image Heartbeat0 = Resources.Heartbeat01;
        public Image Heartbeat1 = Resources.Heartbeat11;

        /// <summary>
        /// Static, and set once in the constructor, so other code can reach the open project
        /// without a form reference.
        /// </summary>
        public static As_Datei.ASDatei AsDatei;
        private bool SrcInspect;            // InspectionTimer ist aktiv/inaktiv für die Quellcodeanzeige

        /// <summary>
        /// readonly, so it can be assigned only in the constructor, which builds it from TempDir
        /// and StartDateTime.
        /// </summary>
        public readonly string ASLogFile;

        public Thread CommunicationThread;
        /// <summary>
        /// Started on CommunicationThread in the constructor. WndProc reads its Job to label the
        /// current job.
        /// </summary>
        public static RoboterConnection.CommThread CommThr;

        private bool changer;   // ignore change event in tabMoveRobotDatailTPoints

        /// <summary>
        /// Chosen once from the language code in the constructor.
        /// </summary>
        public static System.Text.Encoding AsEncoding;

        public static ResourceManager rm;
        /// <summary>
        /// rm reads message texts and rmNames reads name texts. Both are loaded from this assembly
        /// before any string is looked up.
        /// </summary>
        public static ResourceManager rmNames;

        private bool IsControl;             // flag for Ctrl-Key, to avoid 2-fold passing
        private Image TabCloseImage;

        private string LogText = "";
        private List<string> TerminalCommandList = new List<string>();

        private IContainer components;
        private MenuStrip MainMenu;
        private ToolStripMenuItem MnuFile;
        private ToolStripMenuItem MnuASNew;
        private ToolStripMenuItem MnuASOpen;
        private ToolStripMenuItem MnuASSave;
        private ToolStripMenuItem MnuASSaveAs;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem MnuCloseKIDE;
        private ToolStripMenuItem startenToolStripMenuItem;
        private ToolStripMenuItem MnuLoadFromRobot;
        private ToolStripMenuItem MnuHelp;
        private ToolStripMenuItem MnuProgramInfo;
        private ToolStripMenuItem roboterToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private SplitContainer splitContainer1;
        private ContextMenuStrip CmTabs;
        private ToolStripMenuItem closeToolStripMenuItem;
        private ToolStripMenuItem alleAnderenSchließenToolStripMenuItem;
        private ToolStripMenuItem alleTabsSchließenToolStripMenuItem;
        private TabControl tabControlTree;
        private TabPage tabPageKunden;
        private TabPage tabPageFunktionen;
        private TreeView treeViewProjekte;
        private ImageList IlASFile;
        private ContextMenuStrip CmASFile;
        private ToolStripMenuItem MnuASImport;
        private ToolStripMenuItem MnuASExport;
        private ToolStripMenuItem MnuASAdd;
        private ToolStripMenuItem MnuASProgram;
        private ToolStripMenuItem MnuASGroup;
        private ToolStripMenuItem MnuASDelete;
        private ToolStripMenuItem MnuASRename;
        private ToolStripSeparator MnuASSeparator2;
        private ContextMenuStrip CmCustomer;
        private ToolStripMenuItem MnuKndNewPrj;
        private ToolStripSeparator MnuPrjSep;
        private ToolStripMenuItem MnuKndEditKnd;
        private ToolStripMenuItem MnuKndDelKnd;
        private ToolStripMenuItem MnuKndNewFile;
        private ToolStripMenuItem MnuKndNewKnd;
        private ToolStripMenuItem MnuKndEditPrj;
        private ToolStripMenuItem MnuKndDelPrj;
        private ToolStripMenuItem MnuKndEditFile;
        private ToolStripMenuItem MnuKndDelFile;
        private ToolStripMenuItem MnuConnect;
        private ToolStripMenuItem MnuDisconnect;
        private ToolStripSeparator toolStripMenuItem3;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem MnuClosePrj;
        private ToolStripSeparator toolStripMenuItem4;
        private ToolStripMenuItem MnuHelpHelp;
        private ToolStripSeparator toolStripMenuItem5;
        private ToolStripSeparator toolStripMenuItem6;
        private ToolStripMenuItem MnuASWindow;
        private ToolStripSeparator MnuASSeparator1;
        private ToolStripMenuItem MnuSendToRobot;
        private ToolStripMenuItem TabSeparatesToolStripMenuItem;
        public TreeView treeViewASDatei;
        private HelpProvider helpProvider;
        private PictureBox K_IDE_Logo;
        private ToolStripMenuItem MnuTabPages;
        private ToolStripMenuItem MnuOpenTabs;
        private ToolStripMenuItem MnuCloseAllTabs;
        private ToolStripMenuItem MnuWindows;
        private ToolStripMenuItem MnuOpenWin;
        private ToolStripMenuItem MnuCloseAllWins;
        private ToolStripMenuItem MnuASGenerate;
        private ToolStrip MainToolbar;
        private ToolStripButton hkNeuTS;
        private ToolStripButton hkOeffnenTS;
        private ToolStripButton hkSaveTS;
        private ToolStripButton hkSaveUnterTS;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton hkConSettTS;
        private ToolStripButton hkConTS;
        private ToolStripButton hkDisconTS;
        private ToolStripButton hkRobSendTS;
        private ToolStripButton hkRobLoadTS;
        private ToolStripButton BtnCompareOnOff;
        private ImageList IlMain;
        private ToolStripMenuItem MnuKndNewKndGrp;
        private ToolStripMenuItem MnuKndEditKndGrp;
        private ToolStripMenuItem MnuKndDelKndGrp;
        private ToolStripMenuItem MnuKndNewPrjGrp;
        private ToolStripMenuItem MnuKndEditPrjGrp;
        private ToolStripMenuItem MnuKndDelPrjGrp;
        private ToolStripMenuItem MnuASRecieve;
        private ToolStripMenuItem MnuASSend;
        private ToolStripSeparator MnuASSeparator3;
        private SplitContainer splitContainer2;
        private TextBox LogWindow;
        private ContextMenuStrip CmLog;
        private ToolStripMenuItem logeinträgeLöschenToolStripMenuItem;
        private ToolStripMenuItem MnuProgExec;
        private SplitContainer splitContainer3;
        private SplitContainer splitContainer4;
        private TextBox ComInput;
        private ContextMenuStrip CmTerminal;
        private ToolStripMenuItem MnuDelHistory;
        private ToolStripMenuItem MnuASSaveAsTemp;
        private ContextMenuStrip CMenuInspection;
        private ToolStripMenuItem MnuAddInsp;
        private ToolStripMenuItem MnuDelInsp;
        private System.Windows.Forms.Timer InspectionTimer;
        private SplitContainer splitContainer5;
        private DataGridView DgvInspect;
        private ToolStrip toolStrip2;
        private ToolStripButton BtnAddInsp;
        private ToolStripButton BtnDelInsp;
        private BindingSource inspectionItemBindingSource;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripLabel toolStripLabel1;
        private SplitContainer splitContainer6;
        private ToolStrip toolStrip3;
        private ToolStripButton BtnKillForeground;
        private ToolStripButton BtnKillBackground;
        private ToolStripButton BtnMotorOn;
        private ToolStripButton BtnMotorOff;
        private ToolStripButton BtnErrReset;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripLabel toolStripLabel2;
        private ToolStripButton BtnEnableInspect;
        private ToolStripButton BtnDisableInspect;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem MnuSearch;
        private ToolStripMenuItem MnuSearchIdent;
        private ToolStripMenuItem MnuSearchText;
        private ToolStripMenuItem MnuOptions;
        private ToolStripMenuItem MnuSettings;
        private ToolStripMenuItem MnuASSyntax;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripButton BtnDasi;
        private ToolStripMenuItem MnuSendDocu;
        private ToolStripMenuItem MnuPrjDocExport;
        private ToolStripButton BtnMoveRobot;
        private ToolStripMenuItem MnuMarry;
        private ToolStripSeparator toolStripMenuItem12;
        private ToolStripMenuItem MnuAsCompare;
        private ToolStripMenuItem MnuAktASPrjDatei;
        private ToolStripButton BtnSourceInspect;
        private ToolStripButton BtnSourceUninspect;
        private ToolStripSeparator toolStripMenuItem13;
        private ToolStripMenuItem MnuSrcInspect;
        private ToolStripMenuItem MnuSrcUninspect;
        private ToolStripMenuItem MnuProgPrime;
        private ToolStripButton BtnHold;
        private ToolStripButton BtnContinue;
        private ToolStripMenuItem MnuDuplicate;
        private ToolStripMenuItem MnuCopy;
        private ToolStripMenuItem MnuPaste;
        private ImageList IlASState;
        private ToolStripMenuItem MnuUnmarkSync;
        private ToolStripMenuItem MnuConFileOperation;
        private ToolStripMenuItem MnuDasi;
        private ToolStripMenuItem MnuErrorLog;
        private ToolStripMenuItem MnuOptionsFile;
        private ToolStripMenuItem MnuOnlineToolbox;
        private ToolStripMenuItem MnuMotor;
        private ToolStripMenuItem MnuMotorOn;
        private ToolStripMenuItem MnuMotorOff;
        private ToolStripMenuItem MnuErrReset;
        private ToolStripMenuItem MnuKillForeground;
        private ToolStripMenuItem MnuKillBackground;
        private ToolStripMenuItem MnuCompareOnOff;
        private ToolStripMenuItem MnuMoveRobot;
        private ToolStripMenuItem MnuHold;
        private ToolStripMenuItem MnuContinue;
        private ToolStripLabel LbConnectionName;
        private ToolStripMenuItem MnuOperationLog;
        private ToolStripSeparator toolStripMenuItem7;
        private ToolStripMenuItem MnuCheckUpdates;
        private ToolStripMenuItem MnuMainRun;
        private ToolStripButton BtnMainRun;
        private ToolStripMenuItem MnuSetMainProg;
        private ToolStripMenuItem MnuUnsetMainProg;
        private ToolStripMenuItem MnuFullBackup;
        private ToolStripMenuItem MnuLoadRobotData;
        private ToolStripSeparator toolStripMenuItem8;
        private ToolStripMenuItem MnuSetBase;
        private ToolStripMenuItem MnuSetTool;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton BtnSigInspect;
        private ToolStripMenuItem MnuSendUnsync;
        private ToolStripMenuItem MnuIdentOnline;
        private ToolStripMenuItem MnuColorSetting;
        private ToolStripMenuItem MnuLoadSysData;
        private ToolStripMenuItem MnuRecentLoaded;
        private ToolStripSeparator MnuASSeparator4;
        private ToolStripMenuItem MnuReformat;
        private ToolStripMenuItem MnuVarOnOff;
        private ToolStripMenuItem MnuASProgHeader;
        private ToolStripMenuItem MnuProgPou;
        private ToolStripMenuItem MnuInspControl;
        private ToolStripMenuItem MnuInspSetSig;
        private ToolStripMenuItem MnuInspResetSig;
        private ToolStripMenuItem MnuInspBoolTrue;
        private ToolStripMenuItem MnuInspBoolFalse;
        private ToolStripMenuItem MnuInspEditValue;
        private ToolStripMenuItem MnuAbort;
        private ToolStripMenuItem MnuKill;
        private ToolStripMenuItem MnuKillNumPG;
        private ToolStripDropDownButton DDBtnTerminal;
        private ToolStripMenuItem MnuScrollLock;
        private System.Windows.Forms.Timer InspectionTimeoutTimer;
        private ToolStripButton BtnAllone;
        private Panel panel1;
        private SplitContainer splitContainer7;
        private Panel panel2;
        private ToolStripMenuItem MnuOpenDaSi;
        private ToolStripMenuItem MnuCleanSigNameList;
        private ToolStripLabel LbInspListName;
        private ToolStripMenuItem MnuAbortConnection;
        public TabControl MainTabCntrl;
        private System.Windows.Forms.Timer TerminalInputTimer;
        private ToolStripButton BtnHeartbeatInspect;
        private ToolStripButton BtnHeartbeatTerminal;
        private StatusStrip Statusbar;
        /// <summary>
        /// WndProc handles progress messages only while this bar is visible. Otherwise those
        /// messages go to base.WndProc.
        /// </summary>
        private ToolStripProgressBar MainPg;
        private ToolStripStatusLabel LbLoading;
        private ToolStripStatusLabel LbSolnera;
        private ToolStripLabel LbJob;
        private ToolStripLabel LbCycleTime;
        /// <summary>
        /// Enabled only at the end of the constructor, and only when ScreenTimeout is on and
        /// StOnline is off.
        /// </summary>
        private System.Windows.Forms.Timer ActivityTimer;
        private ToolStripButton BtnMonitorSpeed;
        private ToolStripMenuItem MnuProgMan;
        private ToolStripButton BtnRecord;
        private ToolStripMenuItem MnuForum;
        private ToolStripMenuItem CMSearchInspIdent;
        private DataGridViewTextBoxColumn nameArrayDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn AktValue;
        private DataGridViewTextBoxColumn Comment;


        /// <summary>
        /// Initialisierung der Komponenten
        /// </summary>
        public MainForm()
        {
            // The file version of the running assembly becomes VersionString and is shown on the
            // splash.
            Assembly assy = System.Reflection.Assembly.GetExecutingAssembly();
            FileVersionInfo fvInfo = FileVersionInfo.GetVersionInfo(assy.Location);
            
            // Reading Handle forces the window handle to be created now, before
            // InitializeComponent. Globals therefore holds a target for posted messages from the
            // start.
            Globals.MainformHandle = this.Handle;

            // The language code drives resources, cultures, encoding and the help file name below.
            string l = AsConfig.ConfigManager.Instance.GetLanguage();   // hole gewünschte Sprache

            // Base names of the embedded message and name resources. They must exist before
            // ChangeLanguage and any rm lookup.
            rm = new ResourceManager("ZalriTec.Resources.Messages.Messages", this.GetType().Assembly);
            rmNames = new ResourceManager("ZalriTec.Resources.Name", this.GetType().Assembly);
            ChangeLanguage(l);

            // The UI culture selects the resource strings. The culture controls number and date
            // formatting. An unknown code makes the CultureInfo constructor throw.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(l);
            Thread.CurrentThread.CurrentCulture = new CultureInfo(l);

            // Exact match on the code. For example, "ja" gives Shift-JIS, "zh" gives GB2312, and
            // any other value, including "ja-JP", gives UTF-8 without BOM.
            if (l == "ja")
                AsEncoding = Encoding.GetEncoding("SJIS");
            else
                if (l == "zh")
                    AsEncoding = Encoding.GetEncoding("gb2312");
                else
                    AsEncoding = new UTF8Encoding(false);
 
            // Creates all designer controls; nothing below that touches a control may move above
            // this call.
            InitializeComponent();
            // Mono gives every text box a menu of its own, which wins over its ContextMenuStrip.
            if (Globals.OnMono)
                ComInput.ContextMenu = LogWindow.ContextMenu = null;
            // Must follow InitializeComponent, because it sets splitter distances on the
            // designer's split containers.
            LoadMainFormSize();
            VersionString = fvInfo.FileVersion;

            // Needs VersionString, so it comes after the version is read.
            Splash = new SplashForm(VersionString, this.Location);
            Splash.Show(this);

            // Lets the splash paint, because the rest of the constructor runs on the same thread
            // and would block its first paint.
            System.Windows.Forms.Application.DoEvents();

            IsASDirty = false;
            // The help file path is AppPath followed by help_<code>.chm, for example help_ja.chm
            // for "ja". AppPath is used without adding a separator.
            helpProvider.HelpNamespace = AsConfig.ConfigManager.Instance.AppPath + String.Format("help_{0}.chm", l);
            MnuKillNumPG.Visible = true;
            
                // Konstruktor der Klasse As_Datei
            try
            {
                // If any step in this block throws, the steps after it are skipped. The fields
                // they set stay null, yet the constructor goes on after the message box.
                AsDatei = new As_Datei.ASDatei();
                SrcInspect = false;
                RobotMoveWin = null;
                Instance = this;

                // init order relevant
                SigInspectWin = new SignalsOnlineForm();
                IdentOnlineWin = new IdentifierOnlineForm();

                ProgErrorWin = new ProgErrorForm();
                // With the main form as owner, the error window stays above it and is minimized
                // and closed together with it.
                ProgErrorWin.Owner = this;
                // Reading Handle creates the error window's handle, so Globals gets a usable
                // target before the communication thread starts.
                Globals.ProgErrorWinHandle = ProgErrorWin.Handle;

                CommThr = new RoboterConnection.CommThread();

                // A new Thread is a foreground thread by default. This one keeps the process alive
                // until DoThread returns.
                CommunicationThread = new Thread(CommThr.DoThread);
                CommunicationThread.Start();
            }
            catch (Exception ex)
            {
                // Shows the full exception text, stack trace included, then lets construction
                // continue.
                MessageBox.Show(ex.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Built as TempDir.FullName + "ASFile_" + StartDateTime + ".log".
            ASLogFile = String.Format("{0}ASFile_{1}.log", TempDir.FullName, StartDateTime);

            // Removes any leftover file of the same name, so this run's log starts empty.
            if (File.Exists(ASLogFile))
                File.Delete(ASLogFile);

            // The compare menu is active only if the configured compare tool exists. File.Exists
            // returns false for a null or empty path.
            MnuAsCompare.Enabled = File.Exists(AsConfig.ConfigManager.Instance.WinMergePath);

            // The activity timer runs only when the screen timeout is configured and StOnline is
            // off.
            if (AsConfig.ConfigManager.Instance.ScreenTimeout && !AsConfig.ConfigManager.Instance.StOnline)
                ActivityTimer.Enabled = true;
        }

        #region Activity Timer

        private Point MouseStart = new Point(0, 0);

        #endregion

        private void MainForm_Load(object sender, EventArgs e)
        {
            // Runs at Load, after construction, so the tab close image is ready before any tab is
            // drawn.
            this.TabCloseImage = Resources.CloseTab;
        }

        /// <summary>
        /// Handles the toolbar click replay first, then dispatches the application messages. Most
        /// application messages are consumed here. MSG_UPDATE_CYCLE, WM_PARENTNOTIFY and any
        /// unmatched message also reach base.WndProc.
        /// </summary>
        protected override void WndProc(ref Message msg)
        {
            Point OldPosCurshor, RefPoint;
            Control ChildCtrl, ActiveCtrl;

            if (msg.Msg == WM_PARENTNOTIFY)     // generates 2 messages
            {
                // Only a left button press on a child control leads to the click replay.
                if (msg.WParam.ToInt32() == WM_LBUTTONDOWN)
                {
                    // Form.ActiveForm is static, so this test is true while another window of this
                    // or another application has focus.
                    if (MainForm.ActiveForm != this)        // only, if Form is deactivated
                    {
                        // Converts the screen cursor position into the form's client coordinates.
                        // Point is a struct, so RefPoint keeps an unshifted copy.
                        OldPosCurshor = this.PointToClient(Cursor.Position);        // current global mouse position
                        RefPoint = OldPosCurshor;
                        ChildCtrl = this.GetChildAtPoint(OldPosCurshor);    // Steuerelement unter dem Mauszeiger
                        ActiveCtrl = null;                                   // crawl upwards ...
                        // Walks down to the innermost control under the cursor, shifting the point
                        // into each child's coordinates. Example: cursor at (120,40) over a panel
                        // at (100,30) gives (20,10) inside that panel, and so on until no child is
                        // found.
                        while (ChildCtrl != null)
                        {
                            ActiveCtrl = ChildCtrl;
                            OldPosCurshor.Offset(-ChildCtrl.Left, -ChildCtrl.Top);
                            ChildCtrl = ChildCtrl.GetChildAtPoint(OldPosCurshor);
                        }

                        if (ActiveCtrl != null)                             // Wenn ein Steuerelement unter der Maus eine Toolbar ist
                            if (ActiveCtrl is ToolStrip)
                            {
                                Thread.Sleep(200);                          // needed to wait for Form activation, otherwise mouse will be misplaced!
                                // There is no MOVE bit, so Windows ignores the RefPoint values and
                                // clicks at the current cursor position. On Mono the wrapper sends
                                // nothing.
                                mouse_event(MOUSEEVENTF_LEFTDOWN | MOUSEEVENTF_LEFTUP, RefPoint.X, RefPoint.Y, 0, 0);  // virtual left mouse click
                            }
                    }
                }
            }

            // If ChkUpdate is off, this id fails every test in the chain and ends in base.WndProc.
            if (msg.Msg == MSG_END_UPDATE_CHECK && AsConfig.ConfigManager.Instance.ChkUpdate)  // check für Update per Forms Meldung
            {
                UpdateForm UpdWin = new ZalriTec.Feedback.UpdateForm(this);
                System.Windows.Forms.Application.DoEvents();
                UpdWin.NewVersion = this.UpdateChecker.OnlineVersionStr;
                // Modal: the message handler waits here until the update dialog is closed.
                UpdWin.ShowDialog(this);
            }
            else if (msg.Msg == MSG_LOG_TEXT)  // Log-Text über PostMessage
            {
                // LParam points to a Unicode string in unmanaged memory, which is copied and then
                // released with FreeHGlobal. Each posted MSG_LOG_TEXT must therefore carry its own
                // buffer from AllocHGlobal, delivered once.
                string errInfo = Marshal.PtrToStringUni(msg.LParam);
                SetLogText(errInfo);                                // tatsächliches Speichern des Textes erst hier, da Windows Message
                Marshal.FreeHGlobal(msg.LParam);
                errInfo = "";
            }
            else if (msg.Msg == MSG_UPDATE_CYCLE) // Update der Zyklus-Anzeige per Forms Meldung
            {
                // WParam 0 flips the image on every message, so one blink cycle spans two
                // messages. Any other value resets the button to Heartbeat0.
                if ((int)msg.WParam == 0)
                {
                    if (BtnHeartbeatTerminal.Image == Heartbeat0)
                        BtnHeartbeatTerminal.Image = Heartbeat1;
                    else
                        BtnHeartbeatTerminal.Image = Heartbeat0;
                }
                else
                {
                    if (BtnHeartbeatTerminal.Image != Heartbeat0)
                        BtnHeartbeatTerminal.Image = Heartbeat0;
                }

                // The resource key is built from the numeric job, so job 3 reads "job_3".
                // ResourceManager.GetString returns null for a missing key.
                LbJob.Text = rm.GetString(String.Format("job_{0}", (int)CommThr.Job));
                // Unlike the other application messages, this one is also passed to base.WndProc.
                base.WndProc(ref msg);
            }
            else if (msg.Msg == MSG_LOADING)            //  während des Ladens einer Datei auf die Windowsmeldung aus Endlosschleife klinken
            {
                //Do nothing here...
            }
            else if (msg.Msg == MSG_PM_UPD_PROGRESS && MainPg.Visible)
            {
                // WParam 0 starts a new run: LParam becomes the maximum and the value resets to 0.
                if ((int)msg.WParam == 0)
                {
                    MainPg.Maximum = (int)msg.LParam;
                    MainPg.Value = 0;
                }
                else if ((int)msg.WParam == 1)
                {
                    // A value beyond the maximum raises the maximum instead of being rejected.
                    // Example: maximum 100 and LParam 120 give maximum 120 and value 120, a full
                    // bar.
                    if ((int)msg.LParam <= MainPg.Maximum)
                        MainPg.Value = (int)msg.LParam;
                    else
                    {
                        MainPg.Maximum = (int)msg.LParam;
                        MainPg.Value = MainPg.Maximum;
                    }
                }
                else if ((int)msg.WParam == 2)
                {
                    // The string buffer is freed right after copying, then inserted into the
                    // "loading_xxx" format at {0}.
                    string loadingStr = Marshal.PtrToStringUni(msg.LParam);
                    Marshal.FreeHGlobal(msg.LParam);
                    LbLoading.Text = String.Format(MainForm.rm.GetString("loading_xxx"), loadingStr);
                    loadingStr = "";
                }
                else if ((int)msg.WParam == 2)
                {
                    string loadingStr = Marshal.PtrToStringUni(msg.LParam);
                    Marshal.FreeHGlobal(msg.LParam);
                    LbLoading.Text = loadingStr;
                    loadingStr = "";
                }
            }
            else
            {
                base.WndProc(ref msg);  // baseclass operation ...
            }
        }


        /// <summary>
        /// Restores the stored position and size, each kept as "a;b" text. Then it applies the
        /// maximized state and the splitter positions. Unparsable entries leave the designer values
        /// in place.
        /// </summary>
        public void LoadMainFormSize()
        {
            string formPos = InitManager.Instance.FormPosition;
            // Example: "120;80" has its semicolon at index 3, giving x "120" and y "80".
            // "120;80;5" gives y "80;5", which fails TryParse, so the location stays as it was.
            int semicolon = formPos.IndexOf(';');
            if (semicolon > -1)
            {
                string x = formPos.Substring(0, semicolon);
                string y = formPos.Substring(semicolon + 1);
                int pX, pY;
                if (Int32.TryParse(x, out pX) && Int32.TryParse(y, out pY))
                {
                    this.Location = new Point(pX, pY);
                }
            }

            // Same parsing for "width;height", applied as the form size.
            formPos = InitManager.Instance.FormSize;
            semicolon = formPos.IndexOf(';');
            if (semicolon > -1)
            {
                string x = formPos.Substring(0, semicolon);
                string y = formPos.Substring(semicolon + 1);
                int pX, pY;
                if (Int32.TryParse(x, out pX) && Int32.TryParse(y, out pY))
                {
                    this.Size = new System.Drawing.Size(pX, pY);
                }
            }

            // When IsOnScreen(this) is false, the form is moved to (0,0) so it cannot open out of
            // view.
            if (!IsOnScreen(this))
                this.Location = new Point(0, 0);

            if (InitManager.Instance.WindowMaximized)
                this.WindowState = FormWindowState.Maximized;

            // Two stored splitter distances exist, one for the maximized state and one for the
            // normal state, picked by the same stored flag as the window state.
            if (InitManager.Instance.WindowMaximized)
                this.splitContainer1.SplitterDistance = InitManager.Instance.SplitterDistanceMaximized;
            else
                this.splitContainer1.SplitterDistance = InitManager.Instance.SplitterDistanceNormal;

            int initialVal;
            Size splitContainer2Size = splitContainer2.Size;
            // Puts the splitter at the bottom edge. Example: height 400 with a 4-pixel splitter
            // gives 396, leaving the lower panel at its smallest.
            initialVal = splitContainer2Size.Height - splitContainer2.SplitterWidth;

            // A container shorter than its splitter would give a negative distance, so the value
            // is clamped to 0.
            if (initialVal < 0)
                initialVal = 0;
            this.splitContainer2.SplitterDistance = initialVal;
            // Leaves 170 pixels to the right of the splitter. Example: width 900 gives a distance
            // of 730.
            splitContainer7.SplitterDistance = splitContainer7.Size.Width - 170;

        }
    }
}
