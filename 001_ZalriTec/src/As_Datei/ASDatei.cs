/*
 * Holds one AS data file in memory and converts it in both directions. LoadASData splits the text
 * into fQuelle and hands each dot header to a loader that reads up to its .END and returns the
 * index where it stopped, from which the scan resumes. The loaders fill the identifier list,
 * sections, logs, panel data, robot info and the raw comment block. BuildPrgList, SetIDEComments
 * and SetIdentifierCase then run in that order, because comments and spelling attach to
 * identifiers that are already loaded. Generate and GenerateIDEComments write these structures
 * back in the format the loaders read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using ZalriTec;
using System.IO.Compression;
using FastColoredTextBoxNS;
using System.Globalization;
using System.Runtime.InteropServices;
using System.IO;
using System.Diagnostics;
using System.Text.RegularExpressions;

namespace As_Datei
{
    public class ASDatei : IDisposable
    {
        // Public static Props
        public static string CmntProgName = "Comment___";
        /// <summary>
        /// Name used in the export comment header. GenerateIDEComments writes ".* " plus this name,
        /// and LoadASData recognises the block by comparing the trimmed, upper-cased line with
        /// UCmntExpHeader.
        /// </summary>
        public static string CmntExpName = "IDE Comments";
        /// <summary>
        /// The comparison is made after trimming and upper-casing. Leading and trailing spaces and
        /// letter case therefore do not matter, but a different number of spaces inside the header
        /// prevents the match.
        /// </summary>
        public static string IDECmntExpHeader = ".* " + CmntExpName;

        // Instance members
        private Idents fIdentList;
        /// <summary>
        /// Source lines without line breaks. Every loader takes a zero-based index into this list
        /// and returns an index into it. Generate rebuilds the list before joining it into
        /// ASQuelle.
        /// </summary>
        private List<string> fQuelle;
        /// <summary>
        /// Full text. After LoadASData it holds the raw input; after Generate() it holds the
        /// CRLF-joined output with one trailing CRLF.
        /// </summary>
        public string ASQuelle;
        /// <summary>
        /// Generic sections kept verbatim, header first and ".END" last. LoadSection numbers them
        /// 1, 2, 3 in load order, and Generate writes them in dictionary order.
        /// </summary>
        private Dictionary<int, List<string>> fSections;
        /// <summary>
        /// The leading ".*" lines of the file. Generate writes them back before everything else.
        /// </summary>
        private List<string> fComment;
        /// <summary>
        /// The whole first .NETCONF line as read, which Generate writes back unchanged. fNetConf2
        /// does the same for the .NETCONF2 line.
        /// </summary>
        private string fNetConf;
        private string fNetConf2;
        /// <summary>
        /// Project comment lines read under the PROJECT tag and written back under the same tag.
        /// </summary>
        private List<string> fPrjCmnt;
        /// <summary>
        /// History entries. The key is the whole timestamp line, and the value holds the text lines
        /// written below it.
        /// </summary>
        private Dictionary<string, List<string>> fHistory;
        /// <summary>
        /// Ordered program list used by Generate and GenerateIDEComments. BuildPrgList and
        /// ReadProgram number it from 0; AddIdent appends under key Count + 1.
        /// </summary>
        private Dictionary<int, IdentData> fPrgList;
        /// <summary>
        /// Inspection groups by name. "*Standard*" is the default group: ReadInspect creates it
        /// first, and GenerateIDEComments writes it without a "~" line.
        /// </summary>
        private Dictionary<string, List<IdentData>> fInspLists;
        /// <summary>
        /// Largest axis count seen. It starts at 6, JOINTS and TRANS lines with more values raise
        /// it, and the OPEINFO line of OPE_INFO1 sets it.
        /// </summary>
        private int fNumAxis;
        private int fExtAxis;
        private int fIntAxis;
        private string fConnectionName = "";
        private string fConnectionComIP = "";
        private string fConnectionBaudPort = "";
        /// <summary>
        /// Two language slots. When ROBOTDATA1 is parsed, one of them is chosen by fLangNo - 1.
        /// </summary>
        private RobotLanguage[] fLanguages = new RobotLanguage[] { RobotLanguage.None, RobotLanguage.None };
        /// <summary>
        /// 1 or 2, taken from the ZLANGUAGE line of ROBOTDATA1. 0 means that line has not been
        /// seen, and then no slot is chosen.
        /// </summary>
        private int fLangNo;
        private RobotLanguage fLanguage = RobotLanguage.None;
        /// <summary>
        /// Display data for the robot, keyed by fixed names such as "ASVersion", "IP1" or
        /// "SerialNo". Values are inserted with Add, which throws on an existing key. Every
        /// insertion sits behind a ContainsKey check or a flag that lets its section be parsed only
        /// once per load.
        /// </summary>
        private Dictionary<string, string> fRobotInfo;
        /// <summary>
        /// Error log items keyed 0, 1, 2 in file order. OpLog and ProgExLog below are keyed the
        /// same way.
        /// </summary>
        private Dictionary<int, ErrorLogItem> fErrorLog;
        private Dictionary<int, OperationLogItem> fOpLog;
        private Dictionary<int, ProgExecLogItem> fProgExLog;
        /// <summary>
        /// Interface panel fields, page titles and colours. The INTER_PANEL loaders fill it, and
        /// Generate writes it back.
        /// </summary>
        private IFPanel fIFPanel;
        private bool _IsDisposed = false;
        /// <summary>
        /// "E", "F" or "D", taken from the AS version comment. With "D", Generate leaves out the
        /// INTER_PANEL_TITLE section.
        /// </summary>
        private string _ControllerType = "";
        private string _Firmware = "";
        /// <summary>
        /// Sixth word of the ZROBOT.TYPE line in ROBOTDATA1. IsDuAro and NumTasks both test it.
        /// </summary>
        private string _RobotType = "";
        /// <summary>
        /// Set when the first .ROBOTDATA0 section is met, so only that section is scanned for robot
        /// info. The next two flags do the same for .ROBOTDATA1 and .OPE_INFO1. LoadASData resets
        /// all three at its start.
        /// </summary>
        private bool _RobotData0Loaded = false;
        private bool _RobotData1Loaded = false;
        private bool _OpeInfo01Loaded = false;
        /// <summary>
        /// Derived from the controller type and the firmware while the version comment is read, and
        /// exposed as HasIDE_CMT.
        /// </summary>
        private bool _HasIDE_CMT = false;
        /// <summary>
        /// UTF-8 encoding that emits no byte-order mark.
        /// </summary>
        private UTF8Encoding UTF8 = new UTF8Encoding(false);

        // Errors found while loading
        public List<string> LoadErrorList = new List<string>();

        #region IDE-Comments

        // IDE-Comments-Tag-Names
        public string[] IDECmntTagNames = new string[] {    "", 
                                                            "PROJECT", 
                                                            "HISTORY", 
                                                            "INSPECTION", 
                                                            "CONNECTION", 
                                                            "PROGRAM", 
                                                            "TRANS", 
                                                            "JOINTS", 
                                                            "REALS", 
                                                            "STRINGS", 
                                                            "INTEGER", 
                                                            "SIGNALS", 
                                                            "TOOLS", 
                                                            "BASE", 
                                                            "FRAME", 
                                                            "BOOL" 
                                                        };

        /// <summary>
        /// First line of the comment block when it is written as a program (ProgCmnt). On load, any
        /// .PROGRAM line whose upper-case text contains UCmntProgName goes to LoadIDECmntData
        /// instead of LoadProgram. The tag-name table above is indexed by IDECmntTags values, so
        /// its order must match that enum. Entry 0 is never matched, because GetCmntTag starts at
        /// index 1.
        /// </summary>
        public string IDECmntHeader = ".PROGRAM " + CmntProgName + " () ; Comments for IDE. Do not use.";
        /// <summary>
        /// Upper-case copies, because LoadASData compares them against upper-cased lines.
        /// </summary>
        public string UCmntProgName = ASDatei.CmntProgName.ToUpper();
        public string UCmntExpHeader = ASDatei.IDECmntExpHeader.ToUpper();

        // IDE-Comments
        public IdentData IDEComments = null;
        /// <summary>
        /// Raw lines from the one comment source chosen while loading: an .IDE_CMT section, the
        /// comment program or the export block. SetIDEComments parses these lines. IDEComments
        /// above holds the block as generated text.
        /// </summary>
        public IDECmntData IDECommentData = null;
        #endregion

        // Progress message to main form
        private const uint WM_LOAD_PROGRESS = Globals.MSG_LOADSAVE_PG;

        // WIN-API functions (through Globals, which also serves them under Mono)
        static bool PostMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam) => Globals.PostMessage(hWnd, Msg, wParam, lParam);

        /// <summary>
        /// Progress messages carry a code in wParam. Code 0 comes with the line count, 1 with the
        /// current line index, and 2 and 3 with a label passed as a pointer from
        /// Marshal.StringToHGlobalUni.
        /// </summary>
        static IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam) => Globals.SendMessage(hWnd, Msg, wParam, lParam);

        // Number format of AS data
        public CultureInfo ASNumCulture = new CultureInfo("en-US");

        //-- ASDatei implementation --------------------------------------------------
        public ASDatei()
        {
            // Defaults are 6 axes, all internal and none external, with no language. RemoveAll
            // restores the same values.
            fIdentList = new Idents();
            fQuelle = new List<string>();
            ASQuelle = "";
            fNetConf = "";
            fNetConf2 = "";
            fSections = new Dictionary<int, List<string>>();
            fComment = new List<string>();
            IDEComments = null;
            fPrjCmnt = new List<string>();
            fHistory = new Dictionary<string, List<string>>();
            fPrgList = new Dictionary<int, IdentData>();
            fInspLists = new Dictionary<string, List<IdentData>>();
            fConnectionName = "";
            fConnectionComIP = "";
            fConnectionBaudPort = "";
            fNumAxis = 6;
            fIntAxis = 6;
            fExtAxis = 0;
            fLangNo = 0;
            fRobotInfo = new Dictionary<string, string>();
            fErrorLog = new Dictionary<int, ErrorLogItem>();
            fOpLog = new Dictionary<int, OperationLogItem>();
            fProgExLog = new Dictionary<int, ProgExecLogItem>();
            fLanguage = RobotLanguage.None;
            fLanguages[0] = RobotLanguage.None;
            fLanguages[1] = RobotLanguage.None;
            fIFPanel = new IFPanel();
        }

        //..........................................................................
        public void RemoveAll()
        {
            // Clears every loaded structure so that a new load starts empty. Lists held inside
            // dictionaries are cleared before the dictionaries themselves. Log items are disposed
            // as they are dropped.
            fQuelle.Clear();
            ASQuelle = "";

            foreach (KeyValuePair<int, List<string>> kv in fSections)
                kv.Value.Clear();

            fSections.Clear();
            fComment.Clear();
            fNetConf = "";
            fNetConf2 = "";

            // IDEComments is cleared here, not set to null, so the instance remains in place.
            if (IDEComments != null)
                IDEComments.Clear();

            fPrjCmnt.Clear();

            foreach (KeyValuePair<string, List<string>> kv in fHistory)
                kv.Value.Clear();

            fHistory.Clear();

            fPrgList.Clear();

            foreach (KeyValuePair<string, List<IdentData>> kv in fInspLists)
                kv.Value.Clear();

            fInspLists.Clear();

            fConnectionName = "";
            fConnectionComIP = "";
            fConnectionBaudPort = "";

            fNumAxis = 6;
            fIntAxis = 6;
            fExtAxis = 0;
            fLangNo = 0;
            fLanguages[0] = fLanguages[1] = (RobotLanguage)(-1);
            fLanguage = RobotLanguage.None;
            fRobotInfo.Clear();

            foreach (KeyValuePair<int, ErrorLogItem> kv in fErrorLog)
                kv.Value.Dispose();
            fErrorLog.Clear();

            foreach (KeyValuePair<int, OperationLogItem> kv in fOpLog)
                kv.Value.Dispose();
            fOpLog.Clear();

            foreach (KeyValuePair<int, ProgExecLogItem> kv in fProgExLog)
                kv.Value.Dispose();
            fProgExLog.Clear();

            fLanguage = RobotLanguage.None;
            fLanguages[0] = fLanguages[1] = RobotLanguage.None;

            fIFPanel.Clear();

            _ControllerType = "";
            _Firmware = "";
            _RobotType = "";
            _HasIDE_CMT = false;

            // Setting IDECommentData to null lets the next load accept a comment program or an
            // export block again. LoadIDECmntData skips both while it is non-null.
            if (IDECommentData != null)
            {
                IDECommentData.Dispose();
                IDECommentData = null;
            }
            // Identifiers are removed last, after the program list and the inspection lists, which
            // refer to them, have been emptied.
            fIdentList.RemoveAll();

            // Errors from the previous load are discarded. Because LoadASData calls RemoveAll, the
            // list starts empty for each load.
            LoadErrorList.Clear();
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// Dispose
        /// </summary>
        public void Dispose()
        {
            // Runs the cleanup once and tells the runtime not to call the finalizer afterwards.
            Dispose(true);            
            GC.SuppressFinalize(this);
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// Disposes of all resources used by this instance.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // A second call returns here, so Dispose and the finalizer can both be reached without
            // repeating the cleanup.
            if (_IsDisposed == true)
                return;

            // The flag is set before any cleanup, so a call made during the cleanup also returns
            // at the guard.
            _IsDisposed = true;

            // If disposing equals true, dispose all managed
            // and unmanaged resources.
            if (disposing == true)
            {
                // Dispose managed resources.
                fIFPanel.Dispose();
            }

            // Call the appropriate methods to clean up unmanaged resources here.
            RemoveAll();
            // After these assignments the instance can no longer be used: members that read these
            // fields would throw NullReferenceException.
            fIdentList = null;
            fQuelle = null;
            fSections = null;
            fComment = null;
            IDEComments = null;
            fPrjCmnt = null;
            fHistory = null;
            fPrgList = null;
            fInspLists = null;
            fRobotInfo = null;
            fErrorLog = null;
            fOpLog = null;
            fProgExLog = null;
            fIFPanel = null;
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// Use C# destructor syntax for finalization code.
        /// This destructor will run only if the Dispose method
        /// does not get called.
        /// It gives your base class the opportunity to finalize.
        /// Do not provide destructors in types derived from this class.
        /// </summary>
        ~ASDatei()
        {
            // Do not re-create Dispose clean-up code here.
            // Calling Dispose(false) is optimal in terms of
            // readability and maintainability.
            Dispose(false);
        }

        // Properties ============================================================
        public List<string> Quelle
        {
            get { return fQuelle;}
            set { fQuelle = value;}
        }
        public Dictionary<int, List<string>> Sections
        {
            get { return fSections;}
            set { fSections = value;}
        }
        public List<string> PrjCmnt
        {
            get { return fPrjCmnt;}
            set { fPrjCmnt = value;}
        }
        public Dictionary<string, string> RobotInfo
        {
            get { return fRobotInfo; }
        }
        public Dictionary<string, List<string>> History
        {
            get { return fHistory;}
            set { fHistory = value;}
        }
        public Idents IdentList
        {
            get { return fIdentList;}
            set { fIdentList = value;}
        }
        public Dictionary<int, IdentData> PrgList
        {
            get { return fPrgList;}
            set { fPrgList = value;}
        }
        public Dictionary<string, List<IdentData>> InspLists
        {
            get { return fInspLists;}
            set { fInspLists = value;}
        }
        public string ConnectionName
        {
            get { return fConnectionName; }
            set { fConnectionName = value; }
        }
        public string ConnectionComIP
        {
            get { return fConnectionComIP; }
            set { fConnectionComIP = value; }
        }
        public string ConnectionBaudPort
        {
            get { return fConnectionBaudPort; }
            set { fConnectionBaudPort = value; }
        }
        public int NumAxis
        {
            get { return fNumAxis; }
            set { fNumAxis = value; }
        }
        /// <summary>
        /// Read-only from outside. The constructor, RemoveAll and LoadASData set it to 0, and no
        /// other code in this class assigns it.
        /// </summary>
        public int ExtAxis
        {
            get { return fExtAxis; }
        }
        public int IntAxis
        {
            get { return fIntAxis; }
        }
        public RobotLanguage Language
        {
            // Set while loading, from a .LANGUAGE line or from the language entries of ROBOTDATA0
            // or ROBOTDATA1. The last one processed wins.
            get { return fLanguage; }
        }
        public List<string> Comment
        {
            get { return fComment; }
            set { fComment = value; }
        }
        public string NetConf
        {
            get { return fNetConf; }
            set { fNetConf = value; }
        }
        public string NetConf2
        {
            get { return fNetConf2; }
            set { fNetConf2 = value; }
        }
        public Dictionary<int, ErrorLogItem> ErrorLog
        {
            get { return fErrorLog; }
            set { fErrorLog = value; }
        }
        public Dictionary<int, OperationLogItem> OpLog
        {
            get { return fOpLog; }
            set { fOpLog = value; }
        }
        public Dictionary<int, ProgExecLogItem> ProgExLog
        {
            get { return fProgExLog; }
            set { fProgExLog = value; }
        }
        public IFPanel IFPanel
        {
            get { return fIFPanel; }
            set { fIFPanel = value; }
        }
        public string ControllerType
        {
            get { return _ControllerType; }
            set { _ControllerType = value; }
        }
        public string Firmware
        {
            // The part of the version word after its prefix. It stays empty until an AS version
            // comment has been read.
            get { return _Firmware; }
        }
        public string RobotType
        {
            get { return _RobotType; }
        }
        public bool HasIDE_CMT
        {
            // True for controller "F", or for "E" with a matching firmware string. It is false
            // until a version comment has been read.
            get { return _HasIDE_CMT; }
        }
        public bool IsDuAro
        {
            // _RobotType is empty until ROBOTDATA1 has been read, so this is false before then.
            // LoadASData tests it to accept the ".* .ERRLOG" and ".* .OPELOG" headers, so those
            // forms are only recognised when ROBOTDATA1 comes earlier in the file.
            get { return _RobotType.Contains("WD"); }
        }
        public int NumTasks
        {
            get 
            { 
                // 8 when the robot type contains "WD", otherwise 5. While no type has been read,
                // the result is 5.
                if (_RobotType.Contains("WD"))
                    return 8;
                else
                    return 5;
            }
        }
        #region Load As data 

        //----------------------------------------------------------------------
        /// <summary>
        /// Load As data from string
        /// </summary>
        /// <param name="data">As data</param>
        /// <param name="build_proglist">If true build program list (default = true)</param>
        /// <param name="process_comments">If true process comments (default = true)</param>
        /// <param name="set_case">If true set identifier case (default = true)</param>
        /// <param name="typ">Type of load (if != ALL any other from ASTypes enum</param>
        public void LoadASData(string data, bool build_proglist = true, bool process_comments = true, bool set_case = true, ASTypes typ = ASTypes.All)
        {
            // Starts at -1 because the loop increments before reading, so the first line read is
            // index 0.
            int i = -1;
            string zeile = "";
            int num;
            // True only while the leading block of ".*" lines is being read. The first other line
            // clears it for the rest of the load.
            bool has_comment =      true;
            bool has_netconf =      false;
            bool has_netconf2 =     false;
            bool has_language =     false;
            bool has_errorlog =     false;
            bool has_opelog =       false;
            bool has_proglog =      false;
            bool has_ide_cmt =      false;
            bool has_ifp_data =     false;
            bool has_ifp_title =    false;
            bool has_ifp_color =    false;
            // Limits repeated invalid-line errors. Only the first non-empty line of a run of lines
            // outside any section is reported: bad lines at 5, 6 and 7 give one error for 5. The
            // next valid dot line re-arms the report.
            bool has_rarserror =    false;
            string wert = "";

            // Reset so that LoadSection extracts robot info from the first ROBOTDATA0, ROBOTDATA1
            // and OPE_INFO1 of this load. RemoveAll does not touch these flags.
            _RobotData0Loaded = false;
            _RobotData1Loaded = false;
            _OpeInfo01Loaded = false;

            // Clear ALL 
            RemoveAll();

            fNumAxis = 6;
            fExtAxis = 0;
            fIntAxis = 6;

            AddLogFile("Building AS data after loading");

            // Get As code an build As code list
            fQuelle = data.Replace("\r", "").Split(new char[] { '\n' }).ToList<string>();
            ASQuelle = data;
            // Only the local reference is dropped; ASQuelle still refers to the same text.
            data = "";

            int lps = fQuelle.Count;
            // Code 0 tells the main form the total number of lines.
            PostMessage(Globals.MainformHandle, WM_LOAD_PROGRESS, (IntPtr)0, (IntPtr)lps);

            // Load all program item, get project structure
            // loop through As code list
            while (i < lps - 1)
            {   
                // A loader returns the index where it stopped, normally its .END or the line
                // before a header that came too early. The increment here then moves to the next
                // line, which is how a header that arrived without .END gets read again as a new
                // section.
                i++;
                zeile = fQuelle[i];

                // Bail out if structural data invalid
                if (zeile.Length < 2 || zeile[0] != '.')
                {
                    // A line outside any section must start with '.' and have at least two
                    // characters. The test runs on the untrimmed line, so an indented header
                    // counts as invalid. Empty lines pass silently. The i in the message is the
                    // zero-based line index.
                    if (!has_rarserror && zeile.Length > 0)
                    {
                        LoadErrorList.Add(string.Format(MainForm.rm.GetString("lerr_invalid_data"), i));
                        has_rarserror = true;
                    }
                    continue;
                }
                // A valid dot line ends the invalid run, so the next bad line is reported again.
                has_rarserror = false;

                // Clear 
                zeile = zeile.Trim();

                // Update progress status bar
                Application.DoEvents();

                // Process comments
                if (has_comment && zeile.StartsWith(".*") && !zeile.ToUpper().Equals(UCmntExpHeader))
                {
                    // Leading header comments are stored verbatim for Generate and scanned for
                    // version data. The export-comment header is excluded here; it goes to the
                    // else branch, which also ends the header phase.
                    fComment.Add(zeile);

                    // Any line holding one of these markers can supply the AS version, but only
                    // the first such line fills ASVersion. The version word is the text after the
                    // first ':' up to the next space, upper-cased.
                    if (
                        Regex.IsMatch(zeile, ": ASE[0-9A-Z]+ ") || 
                        zeile.Contains("ASE_") || zeile.Contains("ASF_") || 
                        zeile.Contains("AS_") || zeile.Contains(": UAS"))
                    {
                        if (!fRobotInfo.ContainsKey("ASVersion"))
                        {
                            // zeile is overwritten with the text after the colon. The servo check
                            // below therefore searches this remainder, not the whole comment line.
                            num = zeile.IndexOf(":");

                            if (num > 0)
                            {
                                zeile = zeile.Remove(0, num + 1).Trim();
                                num = zeile.IndexOf(" ");

                                if (num > 0)
                                {
                                    // wert receives the version word inside the Add call. If no
                                    // space follows the word, nothing is added and wert stays
                                    // empty, so the controller is not set.
                                    fRobotInfo.Add("ASVersion", wert = zeile.Remove(num).Trim().ToUpper());
                                }
                            }
                            
                            if (wert != "")
                            {
                                num = -1;

                                // Prefixes are tested from longest to shortest: "ASE_" before
                                // "ASE", and "AS" only after "ASE" and "ASF", because "AS" begins
                                // both. num is the length cut off to get the firmware. For
                                // example, "ASF_0123" gives controller "F" and firmware "0123".
                                // "UAS" does not start with "AS", so it needs its own branch.
                                if (wert.StartsWith("ASE_"))
                                {
                                    _ControllerType = "E";
                                    num = 4;
                                }
                                else
                                if (wert.StartsWith("ASE"))
                                {
                                    _ControllerType = "E";
                                    num = 3;
                                }
                                else
                                if (wert.StartsWith("ASF"))
                                {
                                    _ControllerType = "F";
                                    num = 4;
                                }
                                else
                                if (wert.StartsWith("AS"))
                                {
                                    _ControllerType = "D";
                                    num = 3;
                                }
                                else
                                if (wert.StartsWith("UAS"))
                                {
                                    _ControllerType = "D";
                                    num = 3;
                                }

                                if (num > -1)
                                {
                                    _Firmware = wert.Substring(num);
                                }

                                // Controller F always gets the flag. Controller E gets it only if
                                // the firmware starts with "01" and sorts after the fixed
                                // reference string under String.CompareTo, which compares by
                                // culture, not ordinally. Any other controller value, including
                                // none, gives false.
                                _HasIDE_CMT = 
                                    ((ControllerType == "F") || 
                                    ((ControllerType == "E") && 
                                    (_Firmware.CompareTo("010100X3D") > 0) && 
                                    (_Firmware.StartsWith("01"))));
                            }
                        }
                    }

                    // Servo version comes from the first line with one of these markers. It is the
                    // text after the first ':' up to the next space, kept in its original case.
                    if ((zeile.Contains("SVE_") || zeile.Contains("SVF_") || zeile.Contains("ASVE")) && 
                        !fRobotInfo.ContainsKey("ServoVersion"))
                    {
                        num = zeile.IndexOf(":");
                        if (num > 0)
                        {
                            zeile = zeile.Remove(0, num + 1).Trim();
                            num = zeile.IndexOf(" ");

                            if (num > 0)
                            {
                                fRobotInfo.Add("ServoVersion", zeile.Remove(num).Trim());
                            }
                        }
                    }
                    
                    // has_comment stays true only while the file starts with ".*" lines other
                    // than the export header. Later ".*" lines are not header comments; they are
                    // handled by the section checks below, for example the ".* .ERRLOG" form.
                    continue;
                }
                else
                {
                    // Any line that reaches here ends the header phase for the rest of the load,
                    // so later ".*" lines are no longer collected as header comments.
                    has_comment = false;

                    // Process .netconf
                    if (!has_netconf && zeile[1] == 'N' && zeile.StartsWith(".NETCONF "))
                    {
                        // Only the first .NETCONF line is taken. A repeated one is not matched
                        // here and ends up in LoadSection as a generic section. The test zeile[1]
                        // == 'N' is a cheap pre-filter before StartsWith. ".NETCONF2 " does not
                        // start with ".NETCONF ", because of the '2', so the two branches never
                        // take the same line.
                        AddLogFile(">> NETCONF");
                        PostMessage(Globals.MainformHandle, WM_LOAD_PROGRESS, (IntPtr)1, (IntPtr)i);
                        PostMessage(Globals.MainformHandle, WM_LOAD_PROGRESS, (IntPtr)2, Marshal.StringToHGlobalUni("NETCONF"));

                        // The complete line is kept for Generate. IP1 is the text before the first
                        // comma of what remains after a fixed-length prefix is cut off. Without a
                        // comma after position 0, no IP1 entry is made.
                        fNetConf = zeile;
                        zeile = zeile.Remove(0, 10).Trim();
                        num = zeile.IndexOf(",");
                        if (num > 0)
                        {
                            fRobotInfo.Add("IP1", zeile.Remove(num));
                        }

                        has_netconf = true;
                        continue;
                    }

                    // Process .netconf2
                    if (!has_netconf2 && zeile[1] == 'N' && zeile.StartsWith(".NETCONF2 "))
                    {
                        // The second network line is handled the same way and stored under IP2.
                        AddLogFile(">> NETCONF2");
                        PostMessage(Globals.MainformHandle, WM_LOAD_PROGRESS, (IntPtr)1, (IntPtr)i);
                        PostMessage(Globals.MainformHandle, WM_LOAD_PROGRESS, (IntPtr)2, Marshal.StringToHGlobalUni("NETCONF2"));

                        fNetConf2 = zeile;
                        zeile = zeile.Remove(0, 11).Trim();
                        num = zeile.IndexOf(",");
                        if (num > 0)
                        {
                            fRobotInfo.Add("IP2", zeile.Remove(num));
                        }

                        has_netconf2 = true;
                        continue;
                    }

                    // Process .language
                    if (!has_language && zeile[1] == 'L' && zeile.StartsWith(".LANGUAGE "))
                    {
                        // The text after the first space, upper-cased, selects English or
                        // Japanese; any other value leaves fLanguage unchanged. This test and the
                        // NETCONF tests above run before the line is upper-cased, so these three
                        // headers only match when written in upper case.
                        AddLogFile(">> LANGUAGE");
                        PostMessage(Globals.MainformHandle, WM_LOAD_PROGRESS, (IntPtr)1, (IntPtr)i);
                        PostMessage(Globals.MainformHandle, WM_LOAD_PROGRESS, (IntPtr)2, Marshal.StringToHGlobalUni("LANGUAGE"));
                        num = zeile.IndexOf(' ');

                        if (num > 0)
                        {
                            wert = zeile.Remove(0, num).Trim().ToUpper();
                        }

                        if (wert == "ENGLISH")
                            fLanguage = RobotLanguage.English;
                        else
                        if (wert == "JAPANESE")
                            fLanguage = RobotLanguage.Japanese;

                        if (!fRobotInfo.ContainsKey("RobotLanguage"))
                        {
                            // The display name is looked up as "lang_" plus the numeric value of
                            // fLanguage. It is added only if no language entry exists yet.
                            fRobotInfo.Add("RobotLanguage", MainForm.rmNames.GetString(string.Format("lang_{0}", (int)fLanguage)));
                        }

                        has_language = true;
                        continue;
                    }

                    // From here on, header comparisons ignore letter case.
                    zeile = zeile.ToUpper();

                    // Process .errlog
                    if (!has_errorlog && 
                        (zeile.Equals(".ERRLOG") || (IsDuAro && zeile.Equals(".* .ERRLOG"))) && 
                        (typ == ASTypes.All))
                    {
                        // Taken once and only for a full load. The commented form ".* .ERRLOG" is
                        // accepted only if IsDuAro is already true; among the leading header
                        // comments it is stored as a header comment instead. A second .ERRLOG
                        // header, or any .ERRLOG on a filtered load, falls through to LoadSection
                        // as a generic section.
                        AddLogFile(">> ERRLOG");
                        PostMessage(Globals.MainformHandle, WM_LOAD_PROGRESS, (IntPtr)1, (IntPtr)i);
                        PostMessage(Globals.MainformHandle, WM_LOAD_PROGRESS, (IntPtr)2, Marshal.StringToHGlobalUni("ERRLOG"));
                        i = LoadErrorLog(i);
                        has_errorlog = true;
                        continue;
                    }

                    // Process .oplog
                    if (!has_opelog && 
                        (zeile.Equals(".OPELOG") || (IsDuAro && zeile.Equals(".* .OPELOG"))) && 
                        (typ == ASTypes.All))
                    {
                        // The operation log follows the same rules as the error log.
                        AddLogFile(">> OPELOG");
                        PostMessage(Globals.MainformHandle, WM_LOAD_PROGRESS, (IntPtr)1, (IntPtr)i);
                        PostMessage(Globals.MainformHandle, WM_LOAD_PROGRESS, (IntPtr)2, Marshal.StringToHGlobalUni("OPELOG"));
                        i = LoadOpLog(i);
                        has_opelog = true;
                        continue;
                    }

                    // Process ide-comments
                    if (!has_ide_cmt && zeile.Equals(UCmntExpHeader))
                    {
                        // Only the first export block is read. The loader returns the index of the
                        // first following line that does not start with ".*". There is no continue
                        // here, but the else chain below is skipped, so the loop simply moves on.
                        AddLogFile(">> Comments from Export");
                        PostMessage(Globals.MainformHandle, WM_LOAD_PROGRESS, (IntPtr)1, (IntPtr)i);
                        PostMessage(Globals.MainformHandle, WM_LOAD_PROGRESS, (IntPtr)2, Marshal.StringToHGlobalUni("Exported comments"));
                        i = LoadIDECmntData(i, IDECmntType.ExportCmnt);
                        has_ide_cmt = true;
                    }
                    else
                    if (zeile[1] != '*')
                    {
                        // Other ".*" lines after the header phase are ignored by this branch.
                        // Programs whose header contains the comment-program name go to
                        // LoadIDECmntData. Other programs are loaded only on a full or program
                        // load; otherwise only the header is passed over, and the program's lines
                        // are then read as lines outside any section.
                        if (zeile[1] == 'P' && zeile.StartsWith(".PROGRAM"))
                        {
                            // Process program
                            AddLogFile(">> PROGRAM: " + fQuelle[i].Trim());
                            PostMessage(Globals.MainformHandle, WM_LOAD_PROGRESS, (IntPtr)1, (IntPtr)i);
                            PostMessage(Globals.MainformHandle, WM_LOAD_PROGRESS, (IntPtr)2, Marshal.StringToHGlobalUni("Program " + fQuelle[i].Trim()));

                            if (zeile.Contains(UCmntProgName))
                                i = LoadIDECmntData(i, IDECmntType.ProgCmnt);
                            else if (typ == ASTypes.All || typ == ASTypes.Program)
                                i = LoadProgram(i);
                            continue;
                        }

                        // Process .joints
                        if (zeile[1] == 'J' && zeile.Equals(".JOINTS"))
                        {
                            // When the type filter excludes this block, no continue is reached.
                            // The header then falls through to the generic LoadSection at the end,
                            // so the data is kept verbatim as a section. TRANS, REALS, INTEGER and
                            // STRINGS below behave the same way.
                            if (typ == ASTypes.All || typ == ASTypes.Joints)
                            {
                                AddLogFile(">> JOINTS");
                                PostMessage(Globals.MainformHandle, WM_LOAD_PROGRESS, (IntPtr)1, (IntPtr)i);
                                PostMessage(Globals.MainformHandle, WM_LOAD_PROGRESS, (IntPtr)2, Marshal.StringToHGlobalUni("JOINTS"));
                                i = LoadJoints(i);
                                continue;
                            }
                        }

                        // Process .trans
                        if (zeile[1] == 'T' && zeile.Equals(".TRANS"))
                        {
                            if (typ == ASTypes.All || typ == ASTypes.Trans)
                            {
                                AddLogFile(">> TRANS");
                                PostMessage(Globals.MainformHandle, WM_LOAD_PROGRESS, (IntPtr)1, (IntPtr)i);
                                PostMessage(Globals.MainformHandle, WM_LOAD_PROGRESS, (IntPtr)2, Marshal.StringToHGlobalUni("TRANS"));
                                i = LoadTrans(i);
                                continue;
                            }
                        }

                        // Process .reals
                        if (zeile[1] == 'R' && zeile.Equals(".REALS"))
                        {
                            if (typ == ASTypes.All || typ == ASTypes.Reals)
                            {
                                AddLogFile(">> REALS");
                                PostMessage(Globals.MainformHandle, WM_LOAD_PROGRESS, (IntPtr)1, (IntPtr)i);
                                PostMessage(Globals.MainformHandle, WM_LOAD_PROGRESS, (IntPtr)2, Marshal.StringToHGlobalUni("REALS"));
                                i = LoadReals(i);
                                continue;
                            }
                        }

                        // Process .integer
                        if (zeile[1] == 'I' && zeile.Equals(".INTEGER"))
                        {
                            if (typ == ASTypes.All || typ == ASTypes.Integer)
                            {
                                AddLogFile(">> INTEGER");
                                PostMessage(Globals.MainformHandle, WM_LOAD_PROGRESS, (IntPtr)1, (IntPtr)i);
                                PostMessage(Globals.MainformHandle, WM_LOAD_PROGRESS, (IntPtr)2, Marshal.StringToHGlobalUni("INTEGER"));
                                i = LoadInteger(i);
                                continue;
                            }
                        }

                        // Process .strings
                        if (zeile[1] == 'S' && zeile.Equals(".STRINGS"))
                        {
                            if (typ == ASTypes.All || typ == ASTypes.Strings)
                            {
                                AddLogFile(">> STRINGS");
                                PostMessage(Globals.MainformHandle, WM_LOAD_PROGRESS, (IntPtr)1, (IntPtr)i);
                                PostMessage(Globals.MainformHandle, WM_LOAD_PROGRESS, (IntPtr)2, Marshal.StringToHGlobalUni("STRINGS"));
                                i = LoadStrings(i);
                                continue;
                            }
                        }

                        // Process .execpglog
                        if (!has_proglog && zeile[1] == 'E' && zeile.Equals(".EXECPGLOG") && (typ == ASTypes.All))
                        {
                            // The execution log, IDE_CMT and the three panel sections are chained
                            // with else, so at most one of them takes the line. Any other line
                            // that is not a stray .END becomes a generic section.
                            AddLogFile(">> EXECPGLOG");
                            PostMessage(Globals.MainformHandle, WM_LOAD_PROGRESS, (IntPtr)1, (IntPtr)i);
                            PostMessage(Globals.MainformHandle, WM_LOAD_PROGRESS, (IntPtr)2, Marshal.StringToHGlobalUni("EXECPGLOG"));
                            i = LoadProgExLog(i);
                            has_proglog = true;
                        }
                        else
                        // Process .ide_cmt
                        if (!has_ide_cmt && zeile[1] == 'I' && zeile.Equals(".IDE_CMT"))
                        {
                            // Every .IDE_CMT section is read, each replacing the comment data read
                            // before it. Once an export block has been read (has_ide_cmt), this
                            // header no longer matches and the section is kept by LoadSection
                            // instead.
                            AddLogFile(">> IDE_CMT");
                            PostMessage(Globals.MainformHandle, WM_LOAD_PROGRESS, (IntPtr)1, (IntPtr)i);
                            PostMessage(Globals.MainformHandle, WM_LOAD_PROGRESS, (IntPtr)2, Marshal.StringToHGlobalUni("IDE_CMT"));
                            i = LoadIDECmntData(i, IDECmntType.ASCmnt);
                        }
                        else
                        // Process .inter_panel_d
                        if (!has_ifp_data && zeile[1] == 'I' && zeile.Equals(".INTER_PANEL_D") && (typ == ASTypes.All))
                        {
                            AddLogFile(">> INTER_PANEL_D");
                            PostMessage(Globals.MainformHandle, WM_LOAD_PROGRESS, (IntPtr)1, (IntPtr)i);
                            PostMessage(Globals.MainformHandle, WM_LOAD_PROGRESS, (IntPtr)2, Marshal.StringToHGlobalUni("INTER_PANEL_D"));
                            i = LoadIFPData(i);
                            has_ifp_data = true;
                        }
                        else
                        // Process .inter_panel_title
                        if (!has_ifp_title && zeile[1] == 'I' && zeile.Equals(".INTER_PANEL_TITLE") && (typ == ASTypes.All))
                        {
                            AddLogFile(">> INTER_PANEL_TITLE");
                            PostMessage(Globals.MainformHandle, WM_LOAD_PROGRESS, (IntPtr)1, (IntPtr)i);
                            PostMessage(Globals.MainformHandle, WM_LOAD_PROGRESS, (IntPtr)2, Marshal.StringToHGlobalUni("INTER_PANEL_TITLE"));
                            i = LoadIFPTitle(i);
                            has_ifp_title = true;
                        }
                        else
                        // Process .inter_panel_color_d
                        if (!has_ifp_color && zeile[1] == 'I' && zeile.Equals(".INTER_PANEL_COLOR_D") && (typ == ASTypes.All))
                        {
                            AddLogFile(">> INTER_PANEL_COLOR_D");
                            PostMessage(Globals.MainformHandle, WM_LOAD_PROGRESS, (IntPtr)1, (IntPtr)i);
                            PostMessage(Globals.MainformHandle, WM_LOAD_PROGRESS, (IntPtr)2, Marshal.StringToHGlobalUni("INTER_PANEL_COLOR_D"));
                            i = LoadIFPColors(i);
                            has_ifp_color = true;
                        }
                        else
                        if (!zeile.Equals(".END"))
                        {
                            // All other sections without or not to process
                            PostMessage(Globals.MainformHandle, WM_LOAD_PROGRESS, (IntPtr)1, (IntPtr)i);
                            // Unknown headers, and known ones rejected by the type filter or a
                            // once-only flag, are stored verbatim by LoadSection. A lone .END
                            // between sections is dropped.
                            PostMessage(Globals.MainformHandle, WM_LOAD_PROGRESS, (IntPtr)2, Marshal.StringToHGlobalUni("Section " + fQuelle[i].Trim()));
                            i = LoadSection(i);
                        }
                    }
                }
            }
            zeile = "";

            // Build program list
            PostMessage(Globals.MainformHandle, WM_LOAD_PROGRESS, (IntPtr)1, (IntPtr)lps);
            // Code 1 with the line count marks the scan as complete. Code 3 reports each
            // post-processing phase.
            PostMessage(Globals.MainformHandle, WM_LOAD_PROGRESS, (IntPtr)3, Marshal.StringToHGlobalUni("Build program list"));
            AddLogFile(">> Building program list");
            // Numbers the programs in identifier-list order. SetIDEComments may rebuild this list
            // from the PROGRAM tag afterwards.
            if (build_proglist)
                BuildPrgList();

            // Set identifier comments
            PostMessage(Globals.MainformHandle, WM_LOAD_PROGRESS, (IntPtr)3, Marshal.StringToHGlobalUni("Set identifier comments"));
            AddLogFile(">> Set identifier comments");
            // Comments are applied only after all sections have been read, because they look up
            // identifiers and programs already in fIdentList.
            if (process_comments)
            {
                PostMessage(Globals.MainformHandle, WM_LOAD_PROGRESS, (IntPtr)3, Marshal.StringToHGlobalUni("Process comments"));
                SetIDEComments(typ);
            }

            // Set identifiers sourcecode case
            AddLogFile(">> Set sourcecode case");
            // Case correction runs last. It uses the names as restored by the comments and the
            // local variables that ReadProgram attached to the programs.
            if (set_case)
            {
                PostMessage(Globals.MainformHandle, WM_LOAD_PROGRESS, (IntPtr)3, Marshal.StringToHGlobalUni("Set identifier case"));
                SetIdentifierCase();
            }

            AddLogFile("AS data building done.");
			AddLogFile("--------------------------------------");
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// Load program
        /// </summary>
        /// <param name="z">Line number</param>
        /// <returns>New line number</returns>
        private int LoadProgram(int z)
        {
            // Parses the header ".PROGRAM name(args) ;comment", collects a leading block of ';'
            // lines as the program comment, and gathers code lines until .END or the start of
            // another section. Returns the index of the .END, of the line before an early header,
            // or fQuelle.Count when the file ends. Example: ".PROGRAM pick(a,b) ;Pick part" gives
            // name "pick", arguments "a" and "b", and comment "Pick part".
            string name = "";
            string args;
            string comment = "";
            string zeile = fQuelle[z].Trim();
            string prgcmnt;
            int pos = zeile.IndexOf(' ');
            int i = z + 1;
            List<string> pargs = new List<string>();
            List<string> prg = new List<string>();
            List<string> cmnt = new List<string>();
            bool is_cmnt;
            bool p_end = false;

            // The text after the first space is parsed. The name is the part before '(', and the
            // arguments are the part between '(' and the first ')'. With "()" the ')' sits at
            // position 0, so no arguments are taken.
            if (pos > -1)
            {
                zeile = zeile.Remove(0, pos);
                pos = zeile.IndexOf('(');
                if (pos > -1)
                {
                    name = zeile.Substring(0, pos).Trim();
                    zeile = zeile.Remove(0, pos + 1);
                    pos = zeile.IndexOf(')');
                    if (pos > 0)
                    {
                        args = zeile.Remove(pos).Trim();
                        pargs.AddRange(args.Split(new char[] { ',' }).ToList<string>());
                    }
                }
                // The header comment follows the first ';'. A header without parentheses takes its
                // name from the text before ';', or from the whole remainder when there is no ';'.
                pos = zeile.IndexOf(';');
                if (pos > -1)
                {
                    comment = zeile.Substring(pos + 1, zeile.Length - pos - 1).Trim();

                    if (name == "")
                        name = zeile.Substring(0, pos).Trim();
                }
                else
                    if (name == "")
                        name = zeile.Trim();

                // Comment collection is on only if the line directly after the header starts with
                // ';'. It switches off at the first line that does not, and never switches back
                // on.
                is_cmnt = fQuelle[i].Trim().IndexOf(';') == 0;

                prg.Add(fQuelle[z]);

                #region Search program end by scanning text
                // Comment lines are collected into cmnt and also kept in the program code, because
                // the add at the bottom of the loop runs for them too.
                while (i < fQuelle.Count)
                {
                    prgcmnt = fQuelle[i].Trim();
                    if (is_cmnt)
                    {
                        if (prgcmnt.StartsWith(";"))
                    {
                            cmnt.Add(prgcmnt.Substring(1, prgcmnt.Length - 1).Trim());
                    }
                    else
                    {
                            is_cmnt = false;
                    }
                    }
                    if (!is_cmnt)
                    {

                        // A trailing comment is cut before the line is tested for structure, so a
                        // line "; .END" is ordinary code, not an end marker.
                        pos = prgcmnt.IndexOf(';');
                        if (pos > -1)
                        {
                            prgcmnt = prgcmnt.Remove(pos);
                        }
                        if (prgcmnt.StartsWith("."))
                        {
                            // A lone "." is skipped and not copied into the code.
                            if (prgcmnt.Length < 2)
                            {
                                i++;
                                continue;
                            }
                            // ".*" and ".." lines stay inside the program as code.
                            if (prgcmnt[1] == '*')
                            {
                                prg.Add(fQuelle[i]);
                                i++;
                                continue;
                            }
                            if (prgcmnt[1] == '.')
                            {
                                prg.Add(fQuelle[i]);
                                i++;
                                continue;
                            }
                            prgcmnt = prgcmnt.Trim().ToUpper();
                            // ".END" is copied by the add below and then ends the loop.
                            p_end = prgcmnt.Equals(".END");
                            // Another .PROGRAM header ends this program without .END. Stepping
                            // back one line lets the main loop read that header again.
                            if (!p_end && prgcmnt.Contains(".PROGRAM "))
                        {
                            i--;
                            break;
                        }
                            // A dot word with no space, '[', '(', '=' or '+' is taken as a section
                            // header such as ".TRANS", and ends the program the same way. ".x = 1"
                            // or ".pos[2]" stays code. The test runs on the comment-stripped,
                            // upper-cased text.
                            if (!p_end && !prgcmnt.Contains(" ") && 
                                !prgcmnt.Contains("[") && !prgcmnt.Contains("(") && 
                                !prgcmnt.Contains("=") && !prgcmnt.Contains("+"))
                        {
                            i--;
                            break;
                        }
                    }
                }
                    prg.Add(fQuelle[i]);
                    if (p_end) break;
                        
                    i++;
                    }
                #endregion

                // Only a named program with its header plus at least one more line is kept.
                if ((name != "") && (prg.Count >= 2))
                {
                    IdentData id = new IdentData();
                    id.Name = name;
                    id.Typ = ASTypes.Program;
                    id.Comment = comment;
                    id.PrgComment.AddRange(cmnt);
                    id.PrgCode = String.Join("\r\n", prg);
                    // A missing .END is reported with the name and the index where the scan
                    // stopped, and ".END" is appended so the stored code is complete.
                    if (!p_end)
                {
                        LoadErrorList.Add(string.Format(ZalriTec.MainForm.rm.GetString("lerr_missing_pend"), name, i));
                        if (!id.PrgCode.EndsWith("\r\n"))
                            id.PrgCode += "\r\n.END";
                        else
                            id.PrgCode += ".END";
                    }

                    id.PrgArgs = String.Join(",", pargs);
                    pargs.Clear();
                    prg.Clear();
                    cmnt.Clear();
                    // Program kinds come from the upper-case name: a ".PC" suffix sets IsPC, and
                    // "NUMPG" or a ".NP" suffix sets IsNumPg. ReadProgram may override both from
                    // the comment block.
                    if (id.UName.EndsWith(".PC"))
                        id.IsPC = true;
                    if (id.UName == "NUMPG" || id.UName.EndsWith(".NP"))
                        id.IsNumPg = true;
                    // A program carrying the comment-program name is not listed; its content goes
                    // into IDEComments instead.
                    if (id.UName == UCmntProgName)
                    {
                        IDEComments.CopyFrom(id);
                        id.Dispose();
                    }
                    else
                        fIdentList.Add(id);
                }
            }
            pargs.Clear();
            prg.Clear();
            cmnt.Clear();

            pargs = null;
            prg = null;
            cmnt = null;

            return i;
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// Load section
        /// </summary>
        /// <param name="z">Line number</param>
        /// <returns>New line number</returns>
        public int LoadSection(int z)
        {
            // Copies a section verbatim into fSections, header first. For the first ROBOTDATA0,
            // ROBOTDATA1 and OPE_INFO1 of a load, it also extracts robot information. Returns the
            // index of the .END, of the line before a header that came first, or fQuelle.Count at
            // the end of the file.
            string zeile = fQuelle[z].Trim();
            string zeile2 = zeile.ToUpper();
            string origline = zeile;
            string ucline = zeile2;
            int zlaufzeit;
            int j = z;
            List<string> section = new List<string>();
            bool is_robotdata0 = false;
            bool is_robotdata1 = false;
            bool is_oi01 = false;
            RobotLanguageECon[] econ_langs = new RobotLanguageECon[2];
            RobotLanguageECon econ_lang = RobotLanguageECon.None;

            // Each kind is parsed only in its first occurrence. Later sections of the same kind
            // are still stored, but not scanned.
            if (!_RobotData0Loaded)
            {
                is_robotdata0 = ucline.Equals(".ROBOTDATA0");
                if (is_robotdata0) _RobotData0Loaded = true;
            }

            if (!_RobotData1Loaded)
            {
                is_robotdata1 = ucline.Equals(".ROBOTDATA1");
                if (is_robotdata1) _RobotData1Loaded = true;
            }

            if (!_OpeInfo01Loaded)
            {
                is_oi01 = ucline.Equals(".OPE_INFO1");
                if (is_oi01) _OpeInfo01Loaded = true;
            }

            // The loop starts at the header itself, so the header becomes the first stored line.
            // The j > z test below keeps the header from ending the section.
            while (j < fQuelle.Count)
            {
                zeile = fQuelle[j].Trim();
                zeile2 = zeile.ToUpper();

                // Blank lines are dropped from the stored copy.
                if (zeile == "")
                {
                    j++;
                    continue;
                }

                // A line whose first column is '.' followed by a letter ends the section. ".*"
                // lines and dot-digit lines count as content.
                if (j > z && fQuelle[j][0] == '.' && fQuelle[j].Length > 1 && fQuelle[j][1] != '*' && Char.IsLetter(fQuelle[j][1]))
                {
                    // Whatever ends the section, the stored copy closes with a literal ".END". If
                    // the ending line is another header, it is reported, and the index steps back
                    // so the caller reads it next. Example: header at 10, data at 11 and ".END" at
                    // 12 store three lines and return 12.
                    if (j > (z + 1))
                    {
                        section.Add(".END");
                        if (!zeile2.Equals(".END"))
                        {
                            LoadErrorList.Add(string.Format(ZalriTec.MainForm.rm.GetString("lerr_missing_send"), origline, j));
                            j--;
                        }
                    }
                    else
                    {
                        // The header is followed directly by another header: the section keeps
                        // only its own header line, and the caller resumes on the next line. A
                        // directly following .END is kept as the section's end line.
                        if (zeile2.Equals(".END"))
                            section.Add(".END");
                        else
                            j--;
                    }
                    break;
                }

                section.Add(fQuelle[j]);

                // ZROBOT.TYPE needs at least ten words. Words 3, 4, 6, 8 and 9 (zero-based) give
                // the axis count, serial number, robot type, date and time.
                if (is_robotdata1 && zeile2.Contains("ZROBOT.TYPE"))
                {
                    List<string> words = zeile.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).ToList<string>();
                    if (words.Count >= 10)
                    {
                        fRobotInfo.Add("AnzAxis", words[3]);
                        fRobotInfo.Add("SerialNo", words[4]);
                        fRobotInfo.Add("RobotType", words[6]);
                        fRobotInfo.Add("RobotDate", words[8]);
                        fRobotInfo.Add("RobotTime", words[9]);

                        // _RobotType is set only here, so IsDuAro and NumTasks depend on this line
                        // having been read.
                        _RobotType = words[6];
                    }

                    words.Clear();
                    words = null;
                }

                // Any "ON" in the line selects slot 2, otherwise slot 1. The keyword ZLANGUAGE
                // itself contains no "ON". fLangNo is then always 1 or 2, so a slot is taken.
                if (is_robotdata1 && zeile2.StartsWith("ZLANGUAGE"))
                {
                    if (zeile2.Contains("ON"))
                        fLangNo = 2;
                    else
                        fLangNo = 1;

                    if (fLangNo > 0 && fLangNo <= 2)
                        fLanguage = fLanguages[fLangNo - 1];
                }

                // ROBOTDATA0 uses a simple switch: "ON" means Japanese, anything else means
                // English.
                if (is_robotdata0 && zeile2.StartsWith("ZLANGUAGE"))
                {
                    if (zeile2.Contains("ON"))
                        fLanguage = RobotLanguage.Japanese;
                    else
                        fLanguage = RobotLanguage.English;
                }

                // "LANGUAGE n" sets the language directly from the number when it lies in -1..12.
                // Other values leave the language unchanged. The test does not catch LANG_NO or
                // ZLANGUAGE lines, because neither starts with "LANGUAGE".
                if (is_robotdata1 && zeile2.StartsWith("LANGUAGE"))
                {
                    List<string> words = zeile.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).ToList<string>();
                    if (words.Count >= 2)
                    {
                        if (int.TryParse(words[1], out zlaufzeit))
                        {
                            if (zlaufzeit >= -1 && zlaufzeit < 13)
                                fLanguage = (RobotLanguage)zlaufzeit;
                        }
                    }

                    words.Clear();
                    words = null;
                }

                // "LANG_NO a b" gives one code per slot. Each code is incremented before the cast,
                // so file value 0 becomes RobotLanguageECon value 1; "LANG_NO 1 0" stores 2 and 1.
                // The slot chosen by fLangNo is then mapped. If ZLANGUAGE has not been read yet,
                // fLangNo is 0, econ_lang stays None, and the language becomes None.
                if (is_robotdata1 && zeile2.StartsWith("LANG_NO"))
                {
                    List<string> words = zeile.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).ToList<string>();
                    if (words.Count >= 3)
                    {
                        if (int.TryParse(words[1], out zlaufzeit))
                        {
                            if (++zlaufzeit > 0 && zlaufzeit < 13)
                                econ_langs[0] = (RobotLanguageECon)zlaufzeit;
                        }
                        if (int.TryParse(words[2], out zlaufzeit))
                        {
                            if (++zlaufzeit > 0 && zlaufzeit < 13)
                                econ_langs[1] = (RobotLanguageECon)zlaufzeit;
                        }

                        if (fLangNo > 0 && fLangNo <= 2)
                            econ_lang = econ_langs[fLangNo - 1];

                        // The slot code is mapped to the RobotLanguage with the same name. Any
                        // other code gives None.
                        switch (econ_lang)
                        {
                            case RobotLanguageECon.Japanese:
                                fLanguage = RobotLanguage.Japanese;
                                break;
                            case RobotLanguageECon.English:
                                fLanguage = RobotLanguage.English;
                                break;
                            case RobotLanguageECon.German:
                                fLanguage = RobotLanguage.German;
                                break;
                            case RobotLanguageECon.Italian:
                                fLanguage = RobotLanguage.Italian;
                                break;
                            case RobotLanguageECon.French:
                                fLanguage = RobotLanguage.French;
                                break;
                            case RobotLanguageECon.Dutch:
                                fLanguage = RobotLanguage.Dutch;
                                break;
                            case RobotLanguageECon.Korean:
                                fLanguage = RobotLanguage.Korean;
                                break;
                            case RobotLanguageECon.Chinese:
                                fLanguage = RobotLanguage.Chinese;
                                break;
                            case RobotLanguageECon.Russian:
                                fLanguage = RobotLanguage.Russian;
                                break;
                            case RobotLanguageECon.Polish:
                                fLanguage = RobotLanguage.Polish;
                                break;
                            case RobotLanguageECon.Spanish:
                                fLanguage = RobotLanguage.Spanish;
                                break;
                            default:
                                fLanguage = RobotLanguage.None;
                                break;
                        }
                    }

                    words.Clear();
                    words = null;
                }

                // The display entry is fixed by the first line of ROBOTDATA1 at which fLanguage
                // lies in 0..12. Language lines read later in the section change fLanguage, but
                // not this entry.
                if (is_robotdata1 && (int)fLanguage > -1 && (int)fLanguage < 13 && !fRobotInfo.ContainsKey("RobotLanguage"))
                {
                    fRobotInfo.Add("RobotLanguage", MainForm.rmNames.GetString(string.Format("lang_{0}", (int)fLanguage)));
                }

                // The axis count is the fourth word of an OPEINFO line at most two lines below the
                // header. A value outside 6..16, or one that does not parse (TryParse then gives
                // 0), becomes 6. So "8" stays 8, and "18" becomes 6.
                if (is_oi01 && zeile2.Contains("OPEINFO") && ((j - z) < 3))
                {
                    List<String> words = zeile.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).ToList<string>();
                    if (words.Count > 3)
                    {
                        int.TryParse(words[3], out fNumAxis);
                        if (fNumAxis < 6 || fNumAxis > 16)
                            fNumAxis = 6;

                        fRobotInfo.Add("AxisCnt", string.Format("{0}", fNumAxis));
                    }
                    words.Clear();
                    words = null;
                }

                // The counters are stored as the text of their second word, without parsing.
                // MTON_CNT, ESTP_CNT and BRKE_CNT below work the same way.
                if (is_oi01 && zeile2.StartsWith("CONT_TIM"))
                {
                    List<string> words = zeile.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).ToList<string>();
                    if (words.Count > 1)
                    {
                        fRobotInfo.Add("ContTim", words[1]);
                    }
                    words.Clear();
                    words = null;
                }

                if (is_oi01 && zeile2.StartsWith("SERV_TIM"))
                {
                    List<string> words = zeile.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).ToList<string>();
                    if (words.Count > 1)
                    {
                        fRobotInfo.Add("ServTim", words[1]);
                    }
                    words.Clear();
                    words = null;
                }

                if (is_oi01 && zeile2.StartsWith("MTON_CNT"))
                {
                    List<string> words = zeile.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).ToList<string>();
                    if (words.Count > 1)
                    {
                        fRobotInfo.Add("MtonCnt", words[1]);
                    }
                    words.Clear();
                    words = null;
                }

                if (is_oi01 && zeile2.StartsWith("ESTP_CNT"))
                {
                    List<string> words = zeile.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).ToList<string>();
                    if (words.Count > 1)
                    {
                        fRobotInfo.Add("EstpCnt", words[1]);
                    }
                    words.Clear();
                    words = null;
                }

                if (is_oi01 && zeile2.StartsWith("BRKE_CNT"))
                {
                    List<string> words = zeile.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).ToList<string>();
                    if (words.Count > 1)
                    {
                        fRobotInfo.Add("BrkeCnt", words[1]);
                    }
                    words.Clear();
                    words = null;
                }

                j++;
            }

            // Keys run 1, 2, 3 in load order. GenerateSigNames later adds a section under the key
            // after the last one.
            fSections.Add(fSections.Count + 1, section);

            return j;
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// Load interface panel title
        /// </summary>
        /// <param name="z">Line number</param>
        /// <returns>New line number</returns>
        public int LoadIFPTitle(int z)
        {

            // Reads one page title per line, in the form "title",flag, into page slots 0, 1, 2 in
            // order. Only lines that end up with exactly two fields fill a slot. A flag different
            // from 0 sets PageActive. Returns the index of the .END, or of the line before an
            // early header.
            int l = z + 1;
            int n = 0;
            int i;
            int num;
            string zeile;
            List<string> data = null;
            string temp;

            while (l < fQuelle.Count)
            {
                zeile = fQuelle[l].Trim();
                if (zeile == "")
                {
                    l++;
                    continue;
                }
                // '.' followed by a letter ends the block: .END normally, or any other header as a
                // missing-end error, after which the caller reads that line again.
                if (zeile[0] == '.' && zeile.Length > 1 && zeile[1] != '*' && Char.IsLetter(zeile[1]))
                {
                    if (zeile.ToUpper().Equals(".END"))
                        break;
                    else
                    {
                        LoadErrorList.Add(string.Format(ZalriTec.MainForm.rm.GetString("lerr_missing_send"), ".INTER_PANEL_TITLE", l));
                        l--;
                        break;
                    }
                }

                // A comma inside a quoted title splits it. A piece that starts but does not end
                // with a quote is merged with the next piece, then all quotes are removed.
                // Example: the line "A,B",1 first splits into "A, B" and 1. The first two pieces
                // are merged and stripped to A,B, which leaves two fields.
                data = zeile.Split(',').ToList<string>();
                for (i = 0; i < data.Count; i++)
                {
                    // Join entries of title if "," inside title
                    if (data[i].StartsWith("\"") && !data[i].EndsWith("\"") && (i < data.Count - 1))
                    {
                        temp = data[i] + "," + data[i + 1];
                        data.RemoveAt(i + 1);
                        data[i] = temp;
                    }

                    // Remove trailing "
                    data[i] = data[i].Replace("\"", "");
                }
                if (data.Count == 2)
                {
                    fIFPanel.PageTitle[n] = data[0];
                    // A flag that does not parse leaves PageActive as it was. The title is still
                    // taken, and the slot counter still advances.
                    if (int.TryParse(data[1], out num))
                    {
                        fIFPanel.PageActive[n] = num != 0;
                    }
                    n++;
                }
                l++;
            }

            if (data != null)
            {
                data.Clear();
                data = null;
            }

            return l;
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// Load interface panel data
        /// </summary>
        /// <param name="z">Line number</param>
        /// <returns>New line number</returns>
        public int LoadIFPData(int z)
        {
            // Each non-empty line is parsed by the IFPData constructor. A field is kept only if
            // its type is known, its number lies in 0..223, and that number is not taken yet, so
            // the first definition of a field wins. Returns the index of the .END, or of the line
            // before an early header.
            int l = z + 1;
            string zeile;
            IFPData d;

            while (l < fQuelle.Count)
            {
                zeile = fQuelle[l].Trim();
                if (zeile == "")
                {
                    l++;
                    continue;
                }
                if (zeile[0] == '.' && zeile.Length > 1 && zeile[1] != '*' && Char.IsLetter(zeile[1]))
                {
                    if (zeile.ToUpper().Equals(".END"))
                        break;
                    else
                    {
                        LoadErrorList.Add(string.Format(ZalriTec.MainForm.rm.GetString("lerr_missing_send"), ".INTER_PANEL_D", l));
                        l--;
                        break;
                    }
                }

                d = new IFPData(zeile);
                if (d.Typ != IFPType.None)
                {
                    if (d.FieldNo > -1 && d.FieldNo < 224 && !fIFPanel.PanelData.ContainsKey(d.FieldNo))
                        fIFPanel.PanelData.Add(d.FieldNo, d);
                }

                l++;
            }
            return l;
        }
        

        //----------------------------------------------------------------------
        /// <summary>
        /// Load interface panel colors
        /// </summary>
        /// <param name="z">Line number</param>
        /// <returns>New line number</returns>
        public int LoadIFPColors(int z)
        {
            // A colour line needs at least 16 comma-separated fields. The first 16 are parsed and
            // set by index, and fields that are not integers are skipped. Generate writes each of
            // the 16 values followed by a comma, which gives 17 fields with an empty last one;
            // that still passes the count test.
            int l = z + 1;
            int i;
            int num;
            string zeile;
            List<string> data = null;

            while (l < fQuelle.Count)
            {
                zeile = fQuelle[l].Trim();
                if (zeile == "")
                {
                    l++;
                    continue;
                }
                if (zeile[0] == '.' && zeile.Length > 1 && zeile[1] != '*' && Char.IsLetter(zeile[1]))
                {
                    if (zeile.ToUpper().Equals(".END"))
                        break;
                    else
                    {
                        LoadErrorList.Add(string.Format(ZalriTec.MainForm.rm.GetString("lerr_missing_send"), ".INTER_PANEL_COLOR_D", l));
                        l--;
                        break;
                    }
                }

                data = zeile.Split(',').ToList<string>();
                if (data.Count >= 16)
                {
                    for (i = 0; i < 16 && i < data.Count; i++)
                    {
                        if (int.TryParse(data[i], out num))
                        {
                            fIFPanel.SetColor(i, num);
                        }
                    }
                }
                l++;
            }

            if (data != null)
            {
                data.Clear();
                data = null;
            }

            return l;
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// Load joints
        /// </summary>
        /// <param name="z">Line number</param>
        /// <returns>New line number</returns>
        public int LoadJoints(int z)
        {
            // Each line is "name v1 v2 ..." separated by white space. Up to 20 values are parsed
            // with the en-US culture, and a value that does not parse becomes 0.0. An entry is
            // kept only with at least 6 values. Returns the index of the .END, or of the line
            // before an early header.
            string zeile;
            int i = z + 1;
            int j, n;
            string chars;
            string nums;
            bool has_char;
            IdentData id;
            while (i < fQuelle.Count)
            {
                zeile = fQuelle[i].Trim();
                if (string.IsNullOrEmpty(zeile))
                {
                    i++;
                    continue;
                }
                else
                if (zeile[0] == '.')
                {
                    // A dot line is one of three things. It may be .END. It may be a header that
                    // arrived without .END, which is reported and then read again by the caller
                    // after the step back. Or it may be a dot not followed by a letter, which is
                    // skipped.
                    if (zeile.ToUpper().Equals(".END"))
                        break;
                    if (zeile.Length < 2 || !Char.IsLetter(zeile[1]))
                    {
                        i++;
                        continue;
                    }
                    LoadErrorList.Add(string.Format(ZalriTec.MainForm.rm.GetString("lerr_missing_send"), ".JOINTS", i));
                    i--;
                    break;
                }

                // The appended space makes the last token end at white space, so it is stored like
                // the others.
                zeile += ' ';

                chars = "";
                nums = "";
                has_char = false;
                id = null;
                j = n = 0;
                // The first token becomes the name, and every later token is a value. Example:
                // "#home 0 0 90 0 90 0" gives name "#home" and six values.
                while (j < zeile.Length)
                {
                    if (Char.IsWhiteSpace(zeile[j]))
                    {
                        if (!has_char && !string.IsNullOrEmpty(chars))
                        {
                            id = new IdentData();
                            id.Name = chars;
                            id.Typ = ASTypes.Joints;
                            has_char = true;
                        }
                        else
                        if (has_char && !string.IsNullOrEmpty(nums))
                        {
                            if (id != null)
                            {
                                if (n < 20)
                                {
                                    // NumberStyles.Number with ASNumCulture accepts '.' as the
                                    // decimal point and ',' as group separator, whatever the
                                    // user's culture is.
                                    if (!double.TryParse(nums, NumberStyles.Number, ASNumCulture, out id.Values[n]))
                                        id.Values[n] = 0.0;
                                    n++;
                                    nums = "";
                                }
                            }
                        }
                    }
                    else
                    if (!has_char)
                    {
                        chars += zeile[j];
                    }
                    else
                    {
                        nums += zeile[j];
                    }
                    j++;
                } 

                if (id != null)
                {
                    if (n >= 6)
                    {
                        fIdentList.Add(id);
                        // fNumAxis grows to the largest value count seen; a seven-value entry
                        // raises 6 to 7. ExtAxis and IntAxis are not touched.
                        if (n > fNumAxis)
                            fNumAxis = n;
                    }
                    else
                    {
                        // Entries with fewer than 6 values are discarded.
                        id.Dispose();
                        id = null;
                    }
                }
                i++;
            }
            return i;
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// Load trans
        /// </summary>
        /// <param name="z">Line number</param>
        /// <returns>New line number</returns>
        public int LoadTrans(int z)
        {
            // Uses the same line format and rules as LoadJoints: a name followed by at least 6 and
            // at most 20 parsed values. The entries are stored as Trans identifiers, and their
            // value count can raise fNumAxis as well.
            string zeile;
            int i = z + 1;
            int j, n;
            string chars;
            string nums;
            bool has_char;
            IdentData id;
            while (i < fQuelle.Count)
            {
                zeile = fQuelle[i].Trim();
                if (string.IsNullOrEmpty(zeile))
                {
                    i++;
                    continue;
                }
                else
                    if (zeile[0] == '.')
                    {
                        if (zeile.ToUpper().Equals(".END"))
                            break;
                        if (zeile.Length < 2 || !Char.IsLetter(zeile[1]))
                        {
                            i++;
                            continue;
                        }
                        LoadErrorList.Add(string.Format(ZalriTec.MainForm.rm.GetString("lerr_missing_send"), ".TRANS", i));
                        i--;
                        break;
                    }
                zeile += ' ';

                chars = "";
                nums = "";
                has_char = false;
                id = null;
                j = n = 0;
                while (j < zeile.Length)
                {
                    if (Char.IsWhiteSpace(zeile[j]))
                    {
                        if (!has_char && !string.IsNullOrEmpty(chars))
                        {
                            id = new IdentData();
                            id.Name = chars;
                            id.Typ = ASTypes.Trans;
                            has_char = true;
                        }
                        else
                            if (has_char && !string.IsNullOrEmpty(nums))
                            {
                                if (id != null)
                                {
                                    if (n < 20)
                                    {
                                        if (!double.TryParse(nums, NumberStyles.Number, ASNumCulture, out id.Values[n]))
                                            id.Values[n] = 0.0;
                                        n++;
                                        nums = "";
                                    }
                                }
                            }
                    }
                    else
                        if (!has_char)
                        {
                            chars += zeile[j];
                        }
                        else
                        {
                            nums += zeile[j];
                        }
                    j++;
                }

                if (id != null)
                {
                    if (n >= 6)
                    {
                        fIdentList.Add(id);
                        if (n > fNumAxis)
                            fNumAxis = n;
                    }
                    else
                    {
                        id.Dispose();
                    }
                }
                i++;
            }
            return i;

        }

        //----------------------------------------------------------------------
        /// <summary>
        /// Load reals
        /// </summary>
        /// <param name="z">Line number</param>
        /// <returns>New line number</returns>
        public int LoadReals(int z)
        {
            // Each line is "name = value", split at the first '='. The value is parsed as a double
            // with the en-US culture, and a value that does not parse becomes 0.0. Lines without
            // '=' or with an empty name are skipped. Returns the index of the .END, or of the line
            // before an early header.
            string zeile, name, wert;
            int i = z + 1;
            int pos;
            while (i < fQuelle.Count)
            {
                zeile = fQuelle[i].Trim();
                if (string.IsNullOrEmpty(zeile))
                {
                    i++;
                    continue;
                }
                else
                    if (zeile[0] == '.')
                    {
                        if (zeile.ToUpper().Equals(".END"))
                            break;
                        if (zeile.Length < 2 || !Char.IsLetter(zeile[1]))
                        {
                            i++;
                            continue;
                        }
                        LoadErrorList.Add(string.Format(ZalriTec.MainForm.rm.GetString("lerr_missing_send"), ".REALS", i));
                        i--;
                        break;
                    }

                pos = zeile.IndexOf('=');
                if (pos > -1)
                {
                    name = zeile.Substring(0, pos).Trim();
                    wert = zeile.Substring(pos + 1).Trim();
                    if (!string.IsNullOrEmpty(name))
                    {
                        IdentData id = new IdentData();
                        id.Name = name;
                        id.Typ = ASTypes.Reals;
                        if (!double.TryParse(wert, NumberStyles.Number, ASNumCulture, out id.Values[0]))
                            id.Values[0] = 0.0;
                        fIdentList.Add(id);
                    }
                }
                i++;
            }
            return i;
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// Load integer
        /// </summary>
        /// <param name="z">Line number</param>
        /// <returns>New line number</returns>
        public int LoadInteger(int z)
        {
            // Uses the same format as LoadReals. The value is stored as a double in Values[0], so
            // "n = 3" holds 3.0 and a non-numeric value holds 0.0.
            string zeile, name, wert;
            int i = z + 1;
            int pos;
            while (i < fQuelle.Count)
            {
                zeile = fQuelle[i].Trim();
                if (string.IsNullOrEmpty(zeile))
                {
                    i++;
                    continue;
                }
                else
                    if (zeile[0] == '.')
                    {
                        if (zeile.ToUpper().Equals(".END"))
                            break;
                        if (zeile.Length < 2 || !Char.IsLetter(zeile[1]))
                        {
                            i++;
                            continue;
                        }
                        LoadErrorList.Add(string.Format(ZalriTec.MainForm.rm.GetString("lerr_missing_send"), ".INTEGER", i));
                        i--;
                        break;
                    }

                pos = zeile.IndexOf('=');
                if (pos > -1)
                {
                    name = zeile.Substring(0, pos).Trim();
                    wert = zeile.Substring(pos + 1).Trim();
                    if (!string.IsNullOrEmpty(name))
                    {
                        IdentData id = new IdentData();
                        id.Name = name;
                        id.Typ = ASTypes.Integer;
                        if (!double.TryParse(wert, NumberStyles.Number, ASNumCulture, out id.Values[0]))
                            id.Values[0] = 0.0;
                        fIdentList.Add(id);
                    }
                }
                i++;
            }
            return i;
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// Load strings
        /// </summary>
        /// <param name="z">Line number</param>
        /// <returns>New line number</returns>
        public int LoadStrings(int z)
        {
            // Uses the same "name = value" format. The value keeps its text but loses every double
            // quote, including quotes inside it, so $msg = "Hello" stores Hello.
            string zeile, name, wert;
            int i = z + 1;
            int pos;
            while (i < fQuelle.Count)
            {
                zeile = fQuelle[i].Trim();
                if (string.IsNullOrEmpty(zeile))
                {
                    i++;
                    continue;
                }
                else
                    if (zeile[0] == '.')
                    {
                        if (zeile.ToUpper().Equals(".END"))
                            break;
                        if (zeile.Length < 2 || !Char.IsLetter(zeile[1]))
                        {
                            i++;
                            continue;
                        }
                        LoadErrorList.Add(string.Format(ZalriTec.MainForm.rm.GetString("lerr_missing_send"), ".STRINGS", i));
                        i--;
                        break;
                    }

                pos = zeile.IndexOf('=');
                if (pos > -1)
                {
                    name = zeile.Substring(0, pos).Trim();
                    wert = zeile.Substring(pos + 1).Trim().Replace("\"", "");
                    if (!string.IsNullOrEmpty(name))
                    {
                        IdentData id = new IdentData();
                        id.Name = name;
                        id.Typ = ASTypes.Strings;
                        id.ValueString = wert;
                        fIdentList.Add(id);
                    }
                }
                i++;
            }
            return i;
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// Load error log
        /// </summary>
        /// <param name="z">Line number</param>
        /// <returns>New line number</returns>
        public int LoadErrorLog(int z)
        {
            // Groups log lines into items. Lines are collected until one containing "---", which
            // closes the item and belongs to it. Lines after the last separator are not stored.
            // Items are keyed 0, 1, 2 in order. Returns the index of the .END, or of the line
            // before an early header.
            string zeile;
            string orig;
            List<string> elem = new List<string>();
            int i = z + 1;
            int num = 0;
            // A header of the form ".* .ERRLOG" means every line of the block carries a
            // three-character prefix, which is cut off; shorter lines become empty. ".* .END" then
            // ends the block as ".END".
            bool ad = fQuelle[z][1] == '*';
            
            while (i < fQuelle.Count)
            {
                if (ad)
                {
                    orig = fQuelle[i].Substring(Math.Min(3, fQuelle[i].Length));
                    zeile = orig.Trim();
                }
                else
                {
                    // Lines are stored untrimmed, so the item keeps its original layout.
                    orig = fQuelle[i];
                    zeile = orig.Trim();
                }

                if (string.IsNullOrEmpty(zeile))
                {
                    i++;
                    continue;
                }
                else
                if (zeile[0] == '.')
                {
                    if (zeile.ToUpper().Equals(".END"))
                        break;
                    if (zeile.Length < 2 || !Char.IsLetter(zeile[1]))
                    {
                        i++;
                        continue;
                    }
                    LoadErrorList.Add(string.Format(ZalriTec.MainForm.rm.GetString("lerr_missing_send"), ".ERRLOG", i));
                    i--;
                    break;
                }
                else
                {
                    if (!zeile.Contains("---"))
                    {
                        if (fQuelle[i].Trim() != "")
                            elem.Add(orig);
                    }
                    else
                    {
                        elem.Add(orig);
                        ErrorLogItem item = new ErrorLogItem(elem);
                        fErrorLog.Add(num++, item);
                        elem.Clear();
                    }
                }
                i++;
            }
            elem.Clear();
            elem = null;

            return i;
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// Load operation log
        /// </summary>
        /// <param name="z">Line number</param>
        /// <returns>New line number</returns>
        public int LoadOpLog(int z)
        {
            // Every non-empty line becomes one operation log item, keyed 0, 1, 2. The prefix rule
            // for the ".* .OPELOG" form is the same as in LoadErrorLog.
            string zeile;
            string orig;
            int i = z + 1;
            int num = 0;
            bool ad = fQuelle[z][1] == '*';

            while (i < fQuelle.Count)
            {
                if (ad)
                {
                    orig = fQuelle[i].Substring(Math.Min(3, fQuelle[i].Length));
                    zeile = orig.Trim();
                }
                else
                {
                    orig = fQuelle[i];
                    zeile = orig.Trim();
                }
                if (string.IsNullOrEmpty(zeile))
                {
                    i++;
                    continue;
                }
                else
                    if (zeile[0] == '.')
                    {
                        if (zeile.ToUpper().Equals(".END"))
                            break;
                        if (zeile.Length < 2 || !Char.IsLetter(zeile[1]))
                        {
                            i++;
                            continue;
                        }
                        LoadErrorList.Add(string.Format(ZalriTec.MainForm.rm.GetString("lerr_missing_send"), ".OPELOG", i));
                        i--;
                        break;
                    }
                    else
                    {
                        OperationLogItem item = new OperationLogItem(orig);
                        try
                        {
                            fOpLog.Add(num++, item);
                        }
                        catch (Exception)
                        {
                        }
                    }
                i++;
            }
            return i;
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// Load prgram execution log
        /// </summary>
        /// <param name="z">Line number</param>
        /// <returns>New line number</returns>
        public int LoadProgExLog(int z)
        {

            // A line without '[' starts a new record and becomes its key line; lines with '['
            // belong to the record being built. A record is stored when the next key line arrives,
            // at .END, or before an early header is reported. Example: PROG1, [1]..., [2]...,
            // PROG2, [1]..., .END gives two records.
            string zeile;
            string key = "";

            List<string> recs = new List<string>();
            
            int i = z + 1;
            int recnum = 0;
            
            while (i < fQuelle.Count)
            {
                zeile = fQuelle[i].Trim();
                if (string.IsNullOrEmpty(zeile))
                {
                    i++;
                    continue;
                }
                else
                if (zeile[0] == '.')
                {
                    if (zeile.ToUpper().Equals(".END"))
                    {
                        // At .END the record in progress is stored, provided a key line has been
                        // seen.
                        if (key != "")
                        {
                            ProgExecLogItem recitem = new ProgExecLogItem(recs);
                            fProgExLog.Add(recnum++, recitem);
                        }
                        break;
                    }
                    if (zeile.Length < 2 || !Char.IsLetter(zeile[1]))
                    {
                        i++;
                        continue;
                    }
                    if (key != "")
                    {
                        // The record in progress is stored before the missing-end error, so its
                        // lines are kept.
                        ProgExecLogItem recitem = new ProgExecLogItem(recs);
                        fProgExLog.Add(recnum++, recitem);
                    }
                    LoadErrorList.Add(string.Format(ZalriTec.MainForm.rm.GetString("lerr_missing_send"), ".EXECPGLOG", i));
                    i--;
                    break;
                }
                else
                {
                    // Lines with '[' that come before any key line are kept and end up in the
                    // first record.
                    if (zeile.Contains("["))
                    {
                        if (zeile != "")
                            recs.Add(zeile);
                    }
                    else
                    {
                        if (key != "")
                        {
                            ProgExecLogItem recitem = new ProgExecLogItem(recs);
                            fProgExLog.Add(recnum++, recitem);
                            recs.Clear();
                            recs.Add(zeile);
                            key = zeile;
                        }
                        else
                        {
                            key = zeile;
                            recs.Add(zeile);
                        }
                    }
                }
                i++;
            }
            recs.Clear();
            recs = null;

            return i;
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// Load error log
        /// </summary>
        public void LoadErrorLog(string txt)
        {
            // Parses error log text from a separate string instead of fQuelle. Existing entries
            // are removed first, and lines before ".ERRLOG" are ignored. Unlike the file loader,
            // this one stores lines trimmed.
            List<string> zeilen = txt.Replace("\r", "").Split(new char[] { '\n' }).ToList<string>();
            string zeile;
            List<string> elem = new List<string>();
            int i = 0;
            int num = 0;
            int p;
            bool in_eltyp = false;

            fErrorLog.Clear();
            while (i < zeilen.Count)
            {
                zeile = zeilen[i++].Trim();
                if (string.IsNullOrEmpty(zeile))
                {
                    continue;
                }
                else
                    if (zeile.ToUpper().Equals(".ERRLOG"))
                    {
                        in_eltyp = true;
                    }
                    else
                        if (in_eltyp)
                        {
                            if (zeile[0] == '.')
                            {
                                if (zeile.ToUpper().Equals(".END"))
                                    break;
                                if (zeile.Length < 2 || !Char.IsLetter(zeile[1]))
                                {
                                    continue;
                                }
                                LoadErrorList.Add(string.Format(ZalriTec.MainForm.rm.GetString("lerr_missing_send"), ".ERRLOG", i));
                                i--;
                                break;
                            }
                            p = zeile.IndexOf("---");
                            if (p == -1)
                            {
                                if (zeile.Trim() != "")
                                    elem.Add(zeile);
                            }
                            else
                            {
                                elem.Add(zeile);
                                ErrorLogItem item = new ErrorLogItem(elem);
                                fErrorLog.Add(num++, item);
                                elem.Clear();
                            }
                        }
            }
            zeilen.Clear();
            zeilen = null;
            elem.Clear();
            elem = null;
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// Load operation log
        /// </summary>
        public void LoadOpLog(string txt)
        {
            // Handles operation log text the same way: each line after ".OPELOG" up to .END
            // becomes one trimmed item, keyed from 0.
            List<string> zeilen = txt.Replace("\r", "").Split(new char[] { '\n' }).ToList<string>();
            string zeile;
            int i = 0;
            int num = 0;
            bool in_opelog = false;

            fOpLog.Clear();
            while (i < zeilen.Count)
            {
                zeile = zeilen[i++].Trim();
                if (string.IsNullOrEmpty(zeile))
                {
                    continue;
                }
                else
                    if (zeile.ToUpper().Equals(".OPELOG"))
                    {
                        in_opelog = true;
                    }
                    else
                        if (in_opelog)
                        {
                            if (zeile[0] == '.')
                            {
                                if (zeile.ToUpper().Equals(".END"))
                                    break;
                                if (zeile.Length < 2 || !Char.IsLetter(zeile[1]))
                                {
                                    continue;
                                }
                                LoadErrorList.Add(string.Format(ZalriTec.MainForm.rm.GetString("lerr_missing_send"), ".OPELOG", i));
                                i--;
                                break;
                            }
                            OperationLogItem item = new OperationLogItem(zeile);
                            fOpLog.Add(num++, item);
                        }
            }
            zeilen.Clear();
            zeilen = null;
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// Load prgram execution log
        /// </summary>
        public void LoadProgExLog(string txt)
        {
            // Applies the same record rules as the file loader, to text that starts at
            // ".EXECPGLOG". A record is stored only if it holds at least one line.
            List<string> zeilen = txt.Replace("\r", "").Split(new char[] { '\n' }).ToList<string>();
            string zeile;
            string key = "";
            List<string> recs = new List<string>();
            int i = 0;
            int recnum = 0;
            bool in_progexlog = false;

            fProgExLog.Clear();
            while (i < zeilen.Count)
            {
                zeile = zeilen[i++].Trim();
                if (string.IsNullOrEmpty(zeile))
                {
                    continue;
                }
                else
                    if (zeile.ToUpper().Equals(".EXECPGLOG"))
                    {
                        in_progexlog = true;
                    }
                    else
                        if (in_progexlog)
                        {
                            if (zeile[0] == '.')
                            {
                                if (zeile.ToUpper().Equals(".END"))
                                {
                                    if (key != "" && recs.Count > 0)
                                    {
                                        ProgExecLogItem recitem = new ProgExecLogItem(recs);
                                        fProgExLog.Add(recnum++, recitem);
                                    }
                                    break;
                                }
                                if (zeile.Length < 2 || !Char.IsLetter(zeile[1]))
                                {
                                    continue;
                                }
                                if (key != "" && recs.Count > 0)
                                {
                                    ProgExecLogItem recitem = new ProgExecLogItem(recs);
                                    fProgExLog.Add(recnum++, recitem);
                                }
                                LoadErrorList.Add(string.Format(ZalriTec.MainForm.rm.GetString("lerr_missing_send"), ".EXECPGLOG", i));
                                i--;
                                break;
                            }
                            else
                            {
                                if (zeile.Contains("["))
                                {
                                    if (zeile != "")
                                        recs.Add(zeile);
                                }
                                else
                                    if (!string.IsNullOrEmpty(key))
                                    {
                                        ProgExecLogItem recitem = new ProgExecLogItem(recs);
                                        fProgExLog.Add(recnum++, recitem);
                                        recs.Clear();
                                        recs.Add(zeile);
                                        key = zeile;
                                    }
                                    else
                                    {
                                        key = zeile;
                                        recs.Add(zeile);
                                    }
                            }
                        }
            }
            zeilen.Clear();
            zeilen = null;
            recs.Clear();
            recs = null;
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// Load IDE comments
        /// </summary>
        /// <param name="z">Line number</param>
        /// <returns>New line number</returns>
        private int LoadIDECmntData(int z, IDECmntType typ)
        {
            // Collects the lines of one comment source into a new IDECommentData. An .IDE_CMT
            // section or a comment program ends at .END, and the returned index is that .END line.
            // An export block ends at the first line not starting with ".*", and the returned
            // index is that line.
            List<string> prg_code = new List<string>();
            int j = z + 1;
            
            // Any other comment type is ignored, and the caller resumes after the header.
            if (typ != IDECmntType.ASCmnt && typ != IDECmntType.ExportCmnt &&typ != IDECmntType.ProgCmnt)
                return j;

            // Precedence of comment sources: once IDECommentData exists, program and export
            // comment blocks are ignored (a comment program up to its .END). A later .IDE_CMT
            // section still replaces whatever was read before. RemoveAll nulls IDECommentData so
            // that the next load starts with no source chosen.
            if (IDECommentData != null && typ != IDECmntType.ASCmnt)
                return typ == IDECmntType.ProgCmnt ? SkipSection(z) : j;

            if (IDECommentData != null)
            {
                IDECommentData.Dispose();
                IDECommentData = null;
            }

            while (j < fQuelle.Count)
            {
                int num;

                string cmnt = fQuelle[j].Trim();

                if ((typ == IDECmntType.ASCmnt || typ == IDECmntType.ProgCmnt) && cmnt.ToUpper().Equals(".END"))
                    break;

                if (typ == IDECmntType.ExportCmnt && !cmnt.StartsWith(".*"))
                    break;

                switch (typ)
                {
                    case IDECmntType.ASCmnt: 
                        prg_code.Add(cmnt);
                        break;
                    case IDECmntType.ProgCmnt:
                        // Program lines keep only the text after their first ';'. A line made of a
                        // tab, "; " and "@@@ PROJECT @@@" becomes "@@@ PROJECT @@@". Lines without
                        // ';' are kept whole.
                        num = cmnt.IndexOf(';');
                        if (num > -1)
                        {
                            cmnt = cmnt.Remove(0, num + 1).Trim();
                        }
                        prg_code.Add(cmnt);
                        break;
                    case IDECmntType.ExportCmnt:
                        // Export lines lose everything up to and including the first ".*". The
                        // second export header line is collected as well, but SetIDEComments
                        // ignores lines without "@@@".
                        num = cmnt.IndexOf(".*");
                        if (num > -1)
                        {
                            cmnt = cmnt.Remove(0, num + 2).Trim();
                        }
                        prg_code.Add(cmnt);
                        break;
                }
                j++;
            }
            
            // An empty block leaves IDECommentData null, and SetIDEComments then does nothing.
            if (prg_code.Count > 0)
            {
                IDECommentData = new IDECmntData(prg_code);
                prg_code.Clear();
                prg_code = null;
            }

            return j;

        }
        
        //----------------------------------------------------------------------
        /// <summary>
        /// Skip unknown section
        /// </summary>
        /// <param name="z">Line number</param>
        /// <returns>New line number</returns>
        public int SkipSection(int z)
        {
            // Returns the index of the next line that reads .END in any letter case, or
            // fQuelle.Count if there is none. The main loop continues after that index.
            int j = z + 1;
            string zeile;

            while (j < fQuelle.Count)
            {
                zeile = fQuelle[j].Trim();
                if (zeile.ToUpper().Equals(".END"))
                    break;

                j++;
            }
            return j;
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// Build program list
        /// </summary>
        private void BuildPrgList()
        {
            // Numbers the programs 0, 1, 2 in the order FindAll returns them. PrgList must be
            // empty beforehand, because Add throws on an existing key; within LoadASData,
            // RemoveAll has emptied it.
            int z = 0;
            Dictionary<int, IdentData> prgs = fIdentList.FindAll(ASTypes.Program, ASSubTypes.All, ASSigTypes.All);
            foreach (KeyValuePair<int, IdentData> kv in prgs)
            {
                PrgList.Add(z++, kv.Value);
            }
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// Setze IDE-Kommentare, falls vorhanden
        /// </summary>
        /// <param name="typ">Type of asdata (Normal is full .as file)</param>
        public void SetIDEComments(ASTypes typ = ASTypes.All)
        {
            // Walks the comment lines and hands each tagged section to its reader. A reader
            // returns the index of the last line it consumed, the one before the next tag, so the
            // loop increment lands on that tag. Each tag is applied at most once. Project,
            // history, inspection and connection data apply only on a full load; program and
            // variable data apply when typ matches.
            List<string> prg_code;
            Boolean f1 = false; // Project properties
            Boolean f2 = false; // History
            Boolean f3 = false; // Inspection
            Boolean f4 = false; // Connection
            Boolean f5 = false; // Programme
            Boolean f61 = false; // Global joints
            Boolean f62 = false; // Global reals
            Boolean f8 = false; // Trans list
            Boolean f9 = false; // Strings
            Boolean f10 = false; // Integer
            Boolean f11 = false; // Signals
            Boolean f12 = false; // Tools
            Boolean f13 = false; // Base
            Boolean f14 = false; // Frames
            Boolean f15 = false; // Reals Bool

            // Nothing to apply when no comment source was loaded.
            if (IDECommentData == null)
                return;

            prg_code = IDECommentData.Data;

            // At least a tag line and one line after it are needed.
            if (prg_code.Count >= 2)
            {
                for (int i = 0; i < prg_code.Count; i++)
                {
                    string line = prg_code[i];
                    // Only lines containing "@@@" are examined. When the type filter skips a
                    // section, its lines are stepped through one at a time and ignored.
                    if (line.Contains("@@@"))
                    {
                        // A reader that throws is abandoned. i is unchanged, the flag for that tag
                        // stays false, and scanning continues with the next line.
                        try
                        {
                            switch (GetCmntTag(line))
                            {
                                case IDECmntTags.PrjCmnt:
                                    if (!f1 && typ == ASTypes.All)
                                        i = ReadPrjCmnt(prg_code, i);
                                    f1 = true;
                                    break;
                                case IDECmntTags.History:
                                    if (!f2 && typ == ASTypes.All)
                                        i = ReadHistory(prg_code, i);
                                    f2 = true;
                                    break;
                                case IDECmntTags.Inspect:
                                    if (!f3 && typ == ASTypes.All)
                                        i = ReadInspect(prg_code, i);
                                    f3 = true;
                                    break;
                                case IDECmntTags.Connection:
                                    if (!f4 && typ == ASTypes.All)
                                        i = ReadConnection(prg_code, i);
                                    f4 = true;
                                    break;
                                case IDECmntTags.Program:
                                    if (!f5)
                                        if (typ == ASTypes.All || typ == ASTypes.Program)
                                            i = ReadProgram(prg_code, i);
                                    f5 = true;
                                    break;
                                case IDECmntTags.Trans:
                                    if (!f8)
                                        if (typ == ASTypes.All || typ == ASTypes.Trans)
                                            i = ReadVars(prg_code, i, ASTypes.Trans);
                                    f8 = true;
                                    break;
                                case IDECmntTags.Joint:
                                    if (!f61)
                                        if (typ == ASTypes.All || typ == ASTypes.Joints)
                                            i = ReadVars(prg_code, i, ASTypes.Joints);
                                    f61 = true;
                                    break;
                                case IDECmntTags.Reals:
                                    if (!f62)
                                        if (typ == ASTypes.All || typ == ASTypes.Reals)
                                            i = ReadVars(prg_code, i, ASTypes.Reals);
                                    f62 = true;
                                    break;
                                case IDECmntTags.Strings:
                                    if (!f9)
                                        if (typ == ASTypes.All || typ == ASTypes.Strings)
                                            i = ReadVars(prg_code, i, ASTypes.Strings);
                                    f9 = true;
                                    break;
                                case IDECmntTags.Integer:
                                    if (!f10)
                                        if (typ == ASTypes.All || typ == ASTypes.Integer)
                                            i = ReadVars(prg_code, i, ASTypes.Integer);
                                    f10 = true;
                                    break;
                                // Signals and Bool are sub-kinds of REALS; Tools, Base and Frame
                                // are sub-kinds of TRANS. Each of them uses ReadSubVars with its
                                // own flag set.
                                case IDECmntTags.Signals:
                                    if (!f11)
                                        if (typ == ASTypes.All || typ == ASTypes.Reals)
                                            i = ReadSubVars(prg_code, i, ASTypes.Reals, true, false, false, false, false);
                                    f11 = true;
                                    break;
                                case IDECmntTags.Tools:
                                    if (!f12)
                                        if (typ == ASTypes.All || typ == ASTypes.Trans)
                                            i = ReadSubVars(prg_code, i, ASTypes.Trans, false, true, false, false, false);
                                    f12 = true;
                                    break;
                                case IDECmntTags.Base:
                                    if (!f13)
                                        if (typ == ASTypes.All || typ == ASTypes.Trans)
                                            i = ReadSubVars(prg_code, i, ASTypes.Trans, false, false, true, false, false);
                                    f13 = true;
                                    break;
                                case IDECmntTags.Frame:
                                    if (!f14)
                                        if (typ == ASTypes.All || typ == ASTypes.Trans)
                                            i = ReadSubVars(prg_code, i, ASTypes.Trans, false, false, false, true, false);
                                    f14 = true;
                                    break;
                                case IDECmntTags.Bool:
                                    if (!f15)
                                        if (typ == ASTypes.All || typ == ASTypes.Reals)
                                            i = ReadSubVars(prg_code, i, ASTypes.Reals, false, false, false, false, true);
                                    f15 = true;
                                    break;
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
        }
        //----------------------------------------------------------------------
        /// <summary>
        /// Get IDE comments tag type
        /// </summary>
        /// <param name="zeile">comment line</param>
        /// <returns>Tag type</returns>
        public IDECmntTags GetCmntTag(string zeile)
        {
            // Strips every "@@@" and matches the rest exactly, letter case included, against the
            // tag-name table from index 1. "@@@ PROJECT @@@" gives the tag with value 1. Lines
            // that do not start with "@@@", or that carry an unknown name, give None.
            string lz = zeile.Trim();
            if (lz.StartsWith("@@@"))
            {
                lz = lz.Replace("@@@", "").Trim();
                for (int i = 1; i < IDECmntTagNames.Count(); i++)
                {
                    if (lz == IDECmntTagNames[i])
                        return (IDECmntTags)i;
                }
            }
            return IDECmntTags.None;
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// Read project comments section
        /// </summary>
        /// <param name="prg_code">Program code</param>
        /// <param name="z">Actual position</param>
        /// <returns>Position after read</returns>
        private int ReadPrjCmnt(List<string> prg_code, int z)
        {
            // Takes every line up to the next tag, trimmed; blank lines are kept as empty entries.
            // Returns the index before the tag, or the line count at the end.
            int j = z + 1;
            string lz;

            while (j < prg_code.Count)
            {
                lz = prg_code[j].Trim();

                if (lz.StartsWith("@@@"))
                {
                    j--;
                    break;
                }
                fPrjCmnt.Add(lz);

                j++;
            }
            return j;
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// Read history comments section
        /// </summary>
        /// <param name="prg_code">Program code</param>
        /// <param name="z">Actual position</param>
        /// <returns>Position after read</returns>
        private int ReadHistory(List<string> prg_code, int z)
        {
            // An entry starts at any line containing a timestamp of the form dd.mm.yyyy hh:mm:ss,
            // and the whole line is its key. The following lines, up to the next timestamp or tag
            // line, are its text, each cut after its first ';'. Lines before the first timestamp
            // are ignored.
            char[] sps = {' '};

            int j = z + 1;
            List<string> parms = new List<string>();
            List<string> hist = new List<string>();
            string lz;

            while (j < prg_code.Count)
            {
                lz = prg_code[j].Trim();

                if (lz.StartsWith("@@@"))
                {
                    j--;
                    break;
                }

                parms.Clear();
                parms.AddRange(lz.Split(sps, StringSplitOptions.RemoveEmptyEntries).ToList<string>());

                if (Regex.IsMatch(lz, @"[0-3][0-9]\.[0-1][0-9]\.[0-9]{4,4} [0-2][0-9]:[0-5][0-9]:[0-5][0-9]"))
                {
                    string mod = lz;
                    hist.Clear();
                    int k = j + 1;
                    while (k < prg_code.Count)
                    {
                        lz = prg_code[k];
                        int pos = lz.IndexOf(';');
                        if (pos > -1)
                        {
                            lz = lz.Remove(0, pos + 1).Trim();
                        }

                        parms.Clear();
                        parms.AddRange(lz.Split(sps, StringSplitOptions.RemoveEmptyEntries).ToList<string>());
                        // A three-word line "@@@ name @@@" is a tag and ends the entry.
                        if (parms.Count == 3)
                        {
                            if (parms[0].Trim() == "@@@" && parms[2].Trim() == "@@@")
                            {
                                k--;
                                break;
                            }
                        }

                        if (Regex.IsMatch(lz, @"[0-3][0-9]\.[0-1][0-9]\.[0-9]{4,4} [0-2][0-9]:[0-5][0-9]:[0-5][0-9]"))
                        {
                            // Stepping k back one line means that after j = k and j++, the outer
                            // loop starts on the next timestamp line itself.
                            k--;
                            break;
                        }
                        hist.Add(lz);
                        k++;
                    }
                    // Add throws on a timestamp line that occurs twice. SetIDEComments swallows
                    // the exception, and this reader stops there.
                    fHistory.Add(mod, new List<string>(hist));
                    j = k;
                }

                j++;
            }
            parms.Clear();
            hist.Clear();

            return j;
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// Read inspection comments section
        /// </summary>
        /// <param name="prg_code">Program code</param>
        /// <param name="z">Actual position</param>
        /// <returns>Position after read</returns>
        private int ReadInspect(List<string> prg_code, int z)
        {
            // Fills the inspection groups. The default group "*Standard*" is created first and
            // receives names until a "~group" line switches groups; a group is created on first
            // use, and "~" alone keeps the current group. fInspLists must not hold the default
            // group yet, because Add throws; RemoveAll empties it before each load.
            int j = z + 1;
            string lz, key, name;
            string group = "*Standard*";
            Dictionary<int, IdentData> vars;
            List<IdentData> ids;

            vars = fIdentList.FindAll();
            ids = new List<IdentData>();
            fInspLists.Add(group, ids);

            while (j < prg_code.Count)
            {
                lz = prg_code[j].Trim();

                if (lz.StartsWith("@@@"))
                {
                    j--;
                    break;
                }

                if (lz.StartsWith("~"))
                {
                    lz = lz.Remove(0, 1);
                    group = lz;
                    if (!string.IsNullOrEmpty(group))
                    {
                        if (fInspLists.ContainsKey(group))
                        {
                            fInspLists.TryGetValue(group, out ids);
                        }
                        else
                        {
                            ids = new List<IdentData>();
                            fInspLists.Add(group, ids);
                        }
                    }
                }
                else
                {
                    // The first word is the identifier name. It is compared in upper case with
                    // UNameArray of all identifiers, and the first match is appended. A name with
                    // no match is dropped.
                    if (lz.Contains(" "))
                    {
                        name = lz.Remove(lz.IndexOf(" "));
                    }
                    else
                    {
                        name = lz;
                    }

                    key = name.ToUpper();
                    foreach (KeyValuePair<int, IdentData> kv in vars)
                    {
                        if (kv.Value.UNameArray.Equals(key))
                        {
                            ids.Add(kv.Value);
                            break;
                        }                            
                    }
                }

                j++;
            }
            vars.Clear();
            vars = null;

            return j;
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// Read connection section
        /// </summary>
        /// <param name="prg_code">Program code</param>
        /// <param name="z">Actual position</param>
        /// <returns>Position after read</returns>
        private int ReadConnection(List<string> prg_code, int z)
        {
            // The first three lines are the connection name, the COM or IP setting, and the baud
            // rate or port, in the order GenerateIDEComments writes them. Any further lines are
            // read but ignored.
            int j = z + 1;
            string lz;
            int n = 0;

            while (j < prg_code.Count)
            {
                lz = prg_code[j].Trim();

                if (lz.StartsWith("@@@"))
                {
                    j--;
                    break;
                }

                if (n == 0)
                    fConnectionName = lz;
                else
                if (n == 1)
                    fConnectionComIP = lz;
                else
                if (n == 2)
                    fConnectionBaudPort = lz;

                j++;
                n ++;
            }

            return j;
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// Read program section
        /// </summary>
        /// <param name="prg_code">Program code</param>
        /// <param name="z">Actual position</param>
        /// <returns>Position after read</returns>
        private int ReadProgram(List<string> prg_code, int z)
        {
            // Rebuilds PrgList in comment order. "Group:name:n[:extra]" defines group n, with
            // extra appended on a new line of the name. "MainProg:name" marks the main program.
            // "n:name:t" puts a program in group n, restores the case of its name and sets its
            // kind from t. Dot lines after a program line hold its local variable comments.
            char[] setcomma = { ':' };

            int j = z + 1;
            int n;
            int i = 0;
            string lz;
            List<string> values = new List<string>();
            SortedList<int, string> grps = new SortedList<int, string>();
            Dictionary<int,IdentData> prgs = fIdentList.FindAll(ASTypes.Program, ASSubTypes.All, ASSigTypes.All);
            IdentData last = null;
            // The list is rebuilt from scratch here and replaces what BuildPrgList produced.
            PrgList.Clear();

            while (j < prg_code.Count)
            {
                lz = prg_code[j].Trim();

                if (string.IsNullOrEmpty(lz))
                {
                    j++;
                    continue;
                }

                if (lz.StartsWith("@@@"))
                {
                    j--;
                    break;
                }

                // Before the next program line is handled, local variables found in the previous
                // program's code get an entry with an empty comment if the comment block did not
                // list them.
                if (!lz.StartsWith("."))
                {
                    if (last != null)
                    {
                        List<string> locs = GetAllLocalVars(last.PrgCode);

                        foreach (string loc in locs)
                        {
                            if (!last.LocalVars.ContainsKey(loc.ToLower()))
                            {
                                last.LocalVars.Add(loc.ToLower(), new LocalVar(loc, ""));
                            }
                        }
                    }
                    last = null;
                    values.Clear();
                    // Fields are split at ':', so a group or program name that contains a colon is
                    // split as well.
                    values.AddRange(lz.Split(setcomma));
                    if (values.Count > 1)
                    {
                        // Example: "Group:Welding:2" maps group 2 to Welding. A group number that
                        // does not parse leaves the line without effect.
                        if (values[0].ToUpper().Equals("GROUP"))
                        {
                            if (values.Count >= 3)
                            {
                                string gname = values[1];
                                if (values.Count > 3)
                                {
                                    // A fourth field is appended to the group name after a CRLF.
                                    gname += "\r\n" + values[3];
                                }
                                if (int.TryParse(values[2], out n))
                                {
                                    grps.Add(n, gname);
                                }
                            }
                        }
                        else
                        if (values[0].ToUpper().Equals("MAINPROG"))
                        {
                            string name = values[1];
                            string key = name.ToUpper();
                            foreach (KeyValuePair<int, IdentData> kv in prgs)
                            {
                                if (kv.Value.UName == key)
                                {
                                    kv.Value.IsMain = true;
                                }
                            }
                        }
                        else
                        if (values.Count > 1)
                        {
                            string name;
                            char typ;
                            name = values[1];
                            string key = name.ToUpper();
                            if (values.Count > 2)
                                typ = values[2][0];
                            else
                                typ = ' ';
                            // Example: "2:Weld1:B" finds program WELD1 by its upper-case name,
                            // renames it Weld1, puts it in group 2, marks it IsPC only, and
                            // appends it to PrgList. 'F' clears both kinds and 'N' marks IsNumPg
                            // only; any other letter keeps the kinds set while loading.
                            if (int.TryParse(values[0], out n))
                            {
                                foreach (KeyValuePair<int, IdentData> kv in prgs)
                                {
                                    if (kv.Value.UName == key)
                                    {
                                        kv.Value.Name = name;
                                        kv.Value.GroupNr = n;
                                        last = kv.Value;

                                        // reset pc and num prog
                                        if (typ == 'F')
                                            kv.Value.IsPC = kv.Value.IsNumPg = false;
                                        if (typ == 'B')
                                        {
                                            kv.Value.IsPC = true;
                                            kv.Value.IsNumPg = false;
                                        }
                                        if (typ == 'N')
                                        {
                                            kv.Value.IsPC = false;
                                            kv.Value.IsNumPg = true;
                                        }
                                        // Every matching program is appended. i counts PrgList
                                        // positions across the whole section.
                                        PrgList.Add(i++, kv.Value);
                                    }
                                }
                            }
                        }
                    }
                }
                else
                if (last != null)
                {
                    int pos;
                    LocalVar lv;

                    // A local variable line is "name comment". Without a space, the whole line is
                    // the name and the comment is empty.
                    pos = lz.IndexOf(' ');
                    if (pos > -1)
                    {
                        lv = new LocalVar(lz.Substring(0, pos).Trim(), lz.Substring(pos + 1).Trim());
                        last.LocalVars.Add(lv.LName, lv);
                    }
                    else
                    {
                        lv = new LocalVar(lz, "");
                        last.LocalVars.Add(lv.LName, lv);
                    }
                }

                j++;
            }
            
            // A group number without a Group line is reset to 0 with an empty group name. Programs
            // with a negative group number are appended last with group 0. A program the block
            // never listed is added only in that case.
            foreach (KeyValuePair<int, IdentData> kv in prgs)
            {
                if (kv.Value.GroupNr > 0)
                {
                    if (!grps.TryGetValue(kv.Value.GroupNr, out kv.Value.GroupName))
                    {
                        kv.Value.GroupName = "";
                        kv.Value.GroupNr = 0;
                    }
                }
                if (kv.Value.GroupNr < 0)
                {
                    kv.Value.GroupNr = 0;
                    PrgList.Add(i++, kv.Value);
                }
            }
            values.Clear();
            return j;
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// Read vars section
        /// </summary>
        /// <param name="prg_code">Program code</param>
        /// <param name="z">Actual position</param>
        /// <param name="typ">Type of var</param>
        /// <returns>Position after read</returns>
        private int ReadVars(List<string> prg_code, int z, ASTypes typ)
        {
            // Applies comment lines to identifiers of one type. Each line is "name comment", with
            // an optional arm number after a '☺' in the comment. The name, with any "[...]" index
            // cut off, is matched in upper case, and a match receives the name's original case,
            // the comment and the arm number. "Pos1 Pick position☺2" gives Pos1, "Pick position"
            // and 2.
            int j = z + 1;
            int n;
            bool isArray;
            string lz, orig, wert, key, na;
            string arm = "";

            // Find all identifiers of this type
            Dictionary<int, IdentData> found = fIdentList.FindAll(typ, ASSubTypes.All, ASSigTypes.All);

            while (j < prg_code.Count)
            {
                lz = prg_code[j].Trim();

                if (lz.StartsWith("@@@"))
                {
                    j--;
                    break;
                }

                n = 0;
                wert = "";
                orig = "";
                arm = "";

                // Only the first token matters. The inner loop handles the line and breaks at the
                // first white space, or at the last character.
                while (n < lz.Length)
                {
                    if (lz[n] != ' ' && lz[n] != '\t' && lz[n] != '\r' && lz[n] != '\n' && n < lz.Length - 1)
                    {
                        orig += lz[n];
                    }
                    else
                    {
                        if (n == lz.Length - 1)
                        {
                            orig += lz[n];
                        }

                        key = orig.ToLower();

                        if (n < lz.Length - 2)
                        {
                            wert = lz.Remove(0, n + 1).Trim();
                            if (wert.Contains('☺'))
                            {
                                int pos = wert.IndexOf('☺');
                                if (pos > -1)
                                {
                                    arm = wert.Substring(pos + 1);
                                    wert = wert.Remove(pos);
                                }
                            }
                        }

                        // An all-lowercase name with no comment and no arm number has nothing to
                        // restore, so the line is skipped. GenerateIDEComments applies the
                        // matching filter when it writes these sections, writing only names with
                        // upper-case letters or a comment.
                        if ((key == orig) && (wert == ""))
                        {
                            if (arm == "")
                                break;
                        }

                        na = orig.ToUpper();

                        isArray = false;
                        int o = na.IndexOf('[');
                        if (o > -1)
                        {
                            isArray = true;
                            na = na.Remove(o);
                            orig = orig.Remove(o);
                        }
                        int idx = -1;
                        foreach (KeyValuePair<int, IdentData> kv in found)
                        {
                            if (kv.Value.UName == na)
                            {
                                kv.Value.Name = orig;
                                kv.Value.Comment = wert;
                                if (arm != "")
                                {
                                    int iarm;
                                    // An arm text that is not a number sets arm number 0.
                                    if (!int.TryParse(arm, out iarm))
                                    {
                                        kv.Value.ArmNumber = 0;
                                    }
                                    else
                                    {
                                        kv.Value.ArmNumber = iarm;
                                    }
                                }
                                idx = kv.Key;
                                // A plain identifier is matched once and then removed from found,
                                // so a repeated line cannot match it again. When the line named an
                                // array, the loop does not stop at the first match: every
                                // identifier with that upper-case name gets the comment, and none
                                // is removed.
                                if (!isArray)
                                    break;
                            }
                        }

                        if (idx <= -1 || isArray)
                            break;

                        found.Remove(idx);
                        break;
                    }
                    n++;
                }

                j++;
            }
            found.Clear();

            return j;
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// Read vars section
        /// </summary>
        /// <param name="prg_code">Program code</param>
        /// <param name="z">Actual position</param>
        /// <param name="typ">Type of var</param>
        /// <param name="is_sig">Reals is signal</param>
        /// <returns>Position after read</returns>
        private int ReadSubVars(List<string> prg_code, int z, ASTypes typ, 
            bool is_sig, bool is_tool, bool is_base, bool is_frame, bool is_bool)
        {
            // Parses the same way as ReadVars, and also sets the five sub-kind flags as passed;
            // each caller passes exactly one of them as true. Because all five are assigned, an
            // identifier listed under two of these tags keeps the flags of the tag read last.
            // Tools followed by Base, for example, leaves only IsBase set.
            int j = z + 1;
            int n;
            int pos;
            bool isArray;
            string lz, orig, wert, key;
            string arm = "";
            int iarm;

            // Find all identifiers of this type
            Dictionary<int, IdentData> found = fIdentList.FindAll(typ, ASSubTypes.All, ASSigTypes.All);

            while (j < prg_code.Count)
            {
                lz = prg_code[j].Trim();

                if (lz.StartsWith("@@@"))
                {
                    j--;
                    break;
                }

                n = 0;
                wert = "";
                orig = "";
                arm = "";
                while (n < lz.Length)
                {
                    if (lz[n] != ' ' && lz[n] != '\t' && lz[n] != '\r' && lz[n] != '\n' && n < lz.Length - 1)
                    {
                        orig += lz[n];
                    }
                    else
                    {
                        if (n == lz.Length - 1)
                        {
                            orig += lz[n];
                        }

                        key = orig.ToLower();

                        if (n < lz.Length - 2)
                        {
                            wert = lz.Remove(0, n + 1).Trim();
                            if (wert.Contains('☺'))
                            {
                                pos = wert.IndexOf('☺');
                                if (pos > -1)
                                {
                                    arm = wert.Substring(pos + 1);
                                    wert = wert.Remove(pos);
                                }
                            }
                        }

                        // The skip for plain lowercase lines applies only when no flag is set.
                        // With a flag, every listed identifier must be marked, which is why
                        // GenerateIDEComments writes these sections without the case filter.
                        if ((key == orig) && (wert == "") && (!is_sig) && (!is_tool) && (!is_base) && (!is_frame) && (!is_bool))
                        {
                            if (arm == "")
                                break;
                        }

                        string name = orig.ToUpper();

                        isArray = false;
                        pos = name.IndexOf('[');
                        if (pos > -1)
                        {
                            isArray = true;
                            name = name.Remove(pos);
                            orig = orig.Remove(pos);
                        }
                        int idx = -1;
                        foreach (KeyValuePair<int, IdentData> kv in found)
                        {
                            if (kv.Value.UName == name)
                            {
                                kv.Value.Name = orig;
                                kv.Value.Comment = wert;
                                kv.Value.IsSignal = is_sig;
                                kv.Value.IsTool = is_tool;
                                kv.Value.IsBase = is_base;
                                kv.Value.IsFrame = is_frame;
                                kv.Value.IsBool = is_bool;
                                if (arm != "")
                                {
                                    if (!int.TryParse(arm, out iarm))
                                    {
                                        kv.Value.ArmNumber = 0;
                                    }
                                    else
                                    {
                                        kv.Value.ArmNumber = iarm;
                                    }
                                }
                                idx = kv.Key;
                                if (!isArray)
                                    break;
                            }
                        }
                        if (idx <= -1 || isArray)
                            break;

                        found.Remove(idx);
                        break;
                    }
                    n++;
                }

                j++;
            }
            found.Clear();

            return j;
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// Sets all identifiers to source code case
        /// </summary>
        public Dictionary<int, IdentData> SetIdentifierCase()
        {
            // Rewrites each program so that identifiers use the spelling stored in the identifier
            // list and, per program, in its local variables. Words inside double quotes and after
            // ';' stay untouched. Returns the changed programs, keyed 0, 1, 2.
            Dictionary<int, IdentData> prgs = fIdentList.FindAll(ASTypes.Program, ASSubTypes.All, ASSigTypes.All);
            Dictionary<int, IdentData> vars = fIdentList.FindAll();
            Dictionary<int, IdentData> changed = new Dictionary<int, IdentData>();
            Dictionary<string, string> names = new Dictionary<string, string>();
            Dictionary<string, string> namesvar = new Dictionary<string, string>();
            string prgcode;
            string word = "";
            bool has_word;
            bool in_string;
            bool in_comment;
            bool was_changed;
            int start = 0;
            int wl;
            int ci = 0;

            // When several identifiers share an upper-case name, the first one wins.
            foreach (KeyValuePair<int, IdentData> kv in vars)
            {
                if (!names.ContainsKey(kv.Value.UName))
                    names.Add(kv.Value.UName, kv.Value.Name);
            }

            foreach (KeyValuePair<int, IdentData> kv in prgs)
            {
                prgcode = kv.Value.PrgCode;

                // Each program gets a fresh copy of the global names plus its own local variables.
                // A global name wins over a local one with the same upper-case text.
                namesvar.Clear();
                foreach (KeyValuePair<string, string> sv in names)
                    namesvar.Add(sv.Key, sv.Value);

                foreach (KeyValuePair<string, LocalVar> vv in kv.Value.LocalVars)
                {
                    if (!namesvar.ContainsKey(vv.Value.Name.ToUpper()))
                        namesvar.Add(vv.Value.Name.ToUpper(), vv.Value.Name);
                }

                was_changed = false;
                word = "";
                has_word = false;
                in_string = false;
                in_comment = false;
                start = 0;
                wl = 0;
                // A word starts with a letter, '#', '.', '$', '@' or '_' and continues with
                // letters, digits, '_' and '.'. Example: with POS1 stored as Pos1, "JMOVE pos1"
                // becomes "JMOVE Pos1", and JMOVE stays as written unless it is itself a known
                // name.
                for (int n = 0; n < prgcode.Length; n++)
                {
                    // check if in word
                    if (!in_string && !in_comment)
                    {
                        if (!has_word)
                        {
                            // starts a word with [a-z, A-Z, $, #, @, ., _]
                            if (Char.IsLetter(prgcode[n]) || prgcode[n] == '#' || prgcode[n] == '.' ||
                                prgcode[n] == '$' || prgcode[n] == '@' || prgcode[n] == '_')
                            {
                                has_word = true;
                                wl = 1;
                                start = n;
                                word += prgcode[n];
                            }
                        }
                        else
                        {
                            // ends word with ...[A-Z, a-z, 0-9, ,, ), ]] or no [A-Z, a-z, 0-9, _, .]
                            if (Char.IsLetterOrDigit(prgcode[n]) || prgcode[n] == '_' || prgcode[n] == '.')
                            {
                                wl++;
                                word += prgcode[n];
                            }
                            else
                            {
                                string nam = word.ToUpper();
                                string repl;
                                if (namesvar.TryGetValue(nam, out repl))
                                {
                                    if (repl != word)
                                    {
                                        // The word is replaced only when its stored spelling
                                        // differs, and was_changed records that the program goes
                                        // into the result.
                                        prgcode = prgcode.Remove(start, wl);
                                        prgcode = prgcode.Insert(start, repl);
                                        was_changed = true;
                                        has_word = false;
                                    }
                                }

                                word = "";
                                has_word = false;
                                wl = 0;
                                start = 0;
                            }
                        }
                    }

                    // Find strings and comments
                    if (prgcode[n] == '"')
                    {
                        // Quote and comment state is updated after the word check, so a word
                        // directly followed by '"' or ';' is still closed and corrected first.
                        in_string = !in_string;
                    }
                    if (prgcode[n] == ';' && !in_string)
                    {
                        in_comment = true;
                    }
                    
                    // Reset after line
                    if (prgcode[n] == '\r' || prgcode[n] == '\n')
                    {
                        // The state resets at every line break, so an unclosed quote or a comment
                        // never carries over into the next line.
                        in_comment = false;
                        in_string = false;
                        if (has_word)
                        {
                            string nam = word.ToUpper();
                            string repl;
                            if (namesvar.TryGetValue(nam, out repl))
                            {
                                if (repl != word)
                                {
                                    prgcode = prgcode.Remove(start, wl);
                                    prgcode = prgcode.Insert(start, repl);
                                    was_changed = true;
                                }
                            }
                        }
                        word = "";
                        has_word = false;
                        wl = 0;
                        start = 0;
                    }
                }

                // A word that runs to the very end of the code has no delimiter after it, so it is
                // handled here.
                if (has_word)
                {
                    string nam = word.ToUpper();
                    string repl;
                    if (namesvar.TryGetValue(nam, out repl))
                    {
                        if (repl != word)
                        {
                            prgcode = prgcode.Remove(start, wl);
                            prgcode = prgcode.Insert(start, repl);
                            was_changed = true;
                        }
                    }
                }

                kv.Value.PrgCode = prgcode;

                if (was_changed)
                    changed.Add(ci++, kv.Value);
            }

            prgs.Clear();
            prgs = null;
            vars.Clear();
            vars = null;

            return changed;
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// Sets text to source code case
        /// </summary>
        /// <param name="prg_code">Code</param>
        /// <returns>Changed code</returns>
        public string SetTextCase(string prg_code)
        {
            // Runs the same word scan as SetIdentifierCase over any text, using only the global
            // identifier names, and returns the result.
            Dictionary<int, IdentData> vars = fIdentList.FindAll();
            Dictionary<string, string> names = new Dictionary<string, string>();
            string word = "";
            bool has_word;
            bool in_string;
            bool in_comment;
            int start = 0;
            int wl;

            foreach (KeyValuePair<int, IdentData> kv in vars)
            {
                if (!names.ContainsKey(kv.Value.UName))
                    names.Add(kv.Value.UName, kv.Value.Name);
            }

            has_word = false;
            in_string = false;
            in_comment = false;
            start = 0;
            wl = 0;
            for (int n = 0; n < prg_code.Length; n++)
            {
                // check if in word
                if (!in_string && !in_comment)
                {
                    if (!has_word)
                    {
                        // starts a word with [a-z, A-Z, $, #, @, ., _]
                        if (Char.IsLetter(prg_code[n]) || prg_code[n] == '#' || prg_code[n] == '.' || 
                            prg_code[n] == '$' || prg_code[n] == '@' || prg_code[n] == '_') 
                        {
                            has_word = true;
                            wl = 1;
                            start = n;
                            word += prg_code[n];
                        }
                    }
                    else
                    {
                        // ends word with ...[A-Z, a-z, 0-9, ,, ), ]] or no [A-Z, a-z, 0-9, _, .]
                        if (Char.IsLetterOrDigit(prg_code[n]) || prg_code[n] == '_' || prg_code[n] == '.')
                        {
                            wl++;
                            word += prg_code[n];
                        }
                        else
                        {
                            string nam = word.ToUpper();
                            string repl;
                            if (names.TryGetValue(nam, out repl))
                            {
                                if (repl != word)
                                {
                                    prg_code = prg_code.Remove(start, wl);
                                    prg_code = prg_code.Insert(start, repl);
                                    has_word = false;
                                }
                            }

                            word = "";
                            has_word = false;
                            wl = 0;
                            start = 0;
                        }
                    }
                }

                // Find strings and comments
                if (prg_code[n] == '"')
                {
                    in_string = !in_string;
                }
                if (prg_code[n] == ';' && !in_string)
                {
                    in_comment = true;
                }
                
                // Reset after line
                if (prg_code[n] == '\r' || prg_code[n] == '\n')
                {
                    in_comment = false;
                    in_string = false;
                    if (has_word)
                    {
                        string nam = word.ToUpper();
                        string repl;
                        if (names.TryGetValue(nam, out repl))
                        {
                            if (repl != word)
                            {
                                prg_code = prg_code.Remove(start, wl);
                                prg_code = prg_code.Insert(start, repl);
                            }
                        }
                    }
                    word = "";
                    has_word = false;
                    wl = 0;
                    start = 0;
                }
            }

            if (has_word)
            {
                string nam = word.ToUpper();
                string repl;
                if (names.TryGetValue(nam, out repl))
                {
                    if (repl != word)
                    {
                        prg_code = prg_code.Remove(start, wl);
                        prg_code = prg_code.Insert(start, repl);
                    }
                }
            }

            vars.Clear();
            vars = null;

            return prg_code;
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// Replace location by another location
        /// </summary>
        /// <param name="floc">Location</param>
        /// <param name="old_name">Current name</param>
        /// <param name="new_name">New name</param>
        public void ReplaceLocation(FLocData floc, string old_name, string new_name)
        {
            // Replaces floc.Length characters at floc.CharNr on line floc.LineNr with new_name. It
            // does so in the first program from FindAll for floc.Name whose line exists and is
            // longer than CharNr. Lines are split as in SearchIdent and SearchText, so their line
            // and column numbers apply here. The code is rejoined with CRLF.
            Dictionary<int, IdentData> prgs = fIdentList.FindAll(ASTypes.Program, floc.Name, ASSubTypes.All);

            List<string> prg = new List<string>();
            int p, l;
            string zeile;

            foreach (KeyValuePair<int, IdentData> kv in prgs)
            {
                prg = kv.Value.PrgCode.Replace("\r", "").Split(new char[] { '\n' }).ToList<string>();

                if (prg.Count > floc.LineNr && prg[floc.LineNr].Length > floc.CharNr)
                {
                    zeile = prg[floc.LineNr];
                    p = floc.CharNr;
                    l = floc.Length;
                    zeile = zeile.Remove(p, l);
                    zeile = zeile.Insert(p, new_name);
                    prg[floc.LineNr] = zeile;
                    zeile = "";
                    kv.Value.PrgCode = String.Join("\r\n", prg);
                    break;
                }
            }

            prg.Clear();
            prg = null;
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// Get all local vars
        /// </summary>
        /// <param name="prog">program code</param>
        /// <returns>List of vars</returns>
        public List<string> GetAllLocalVars(string prog)
        {
            // Lists the words that start with '.' and a letter right after a non-letter, outside
            // strings and comments, in the code from the first '(' to the last ".END". Example:
            // "(.x)" and " .y = .x + 1" give .x and .y once each. "1.5" is skipped because the
            // character after the dot is not a letter. Without '(' the list is empty.
            List<string> vars = new List<string>();
            string prgcode = prog;
            string word = "";
            int pos;
            char c;
            Boolean has_word = false;
            Boolean in_string = false;
            Boolean in_comment = false;
            Boolean in_arry = false;

            pos = prgcode.IndexOf('(');
            if (pos < 0)
                return vars;

            prgcode = prgcode.Remove(0, pos);
            pos = prgcode.LastIndexOf(".END");
            if (pos > -1)
            {
                prgcode = prgcode.Remove(pos);
            }

            for (int i = 0; i < prgcode.Length; i++)
            {
                c = prgcode[i];
                // A closing quote ends this step early, so the quote character never becomes part
                // of a word.
                if (c == '"')
                {
                    if (!in_string)
                    {
                        in_string = true;
                    }
                    else
                    {
                        in_string = false;
                    }

                    if (!in_string)
                    {
                        continue;
                    }
                }

                if (c == ';')
                {
                    in_comment = true;
                }
                if (c == '\r' || c == '\n')
                {
                    in_comment = false;
                    in_string = false;
                }

                if (!has_word)
                {
                    // The dot must not follow a letter, so the dot in "a.b" does not start a local
                    // name.
                    if ((c == '.') && !in_string && !in_comment && (i > 0) && !Char.IsLetter(prgcode[i - 1]))
                    {
                            has_word = true;
                            in_arry = true;
                    }
                }
                else
                {
                    // For arrays there is no end with . like x[i].Axis
                    if (in_arry)
                    {
                        // The character right after the dot decides: a letter starts the word, and
                        // anything else cancels it.
                        if (Char.IsLetter(c) && !in_string && !in_comment && c != '\r' && c != '\n')
                        {
                            word = "." + c;
                            in_arry = false;
                        }
                        else
                        {
                            has_word = in_arry = false;
                            word = "";
                        }
                        continue;
                    }

                    if (Char.IsLetterOrDigit(c) || c == '_' || c == '.')
                    {
                        word += c;
                    }
                    else
                    {
                        // A word is recorded once, when a non-word character ends it. A word still
                        // open at the end of the scanned text is not recorded.
                        if (word.Length > 1)
                            if (!vars.Contains(word))
                                vars.Add(word);

                        word = "";
                        has_word = false;
                        in_arry = false;
                    }
                }
            }
            return vars;
        }

        #endregion

        #region Generate As data
		//----------------------------------------------------------------------
        /// <summary>
        /// Generate As data
        /// </summary>
        /// <param name="cmnt_typ"></param>
        public void Generate(IDECmntType cmnt_typ = IDECmntType.ProgCmnt)
		{
            // Rebuilds fQuelle in a fixed order: header comments, network lines, generic sections
            // and logs. Then come the comments as .IDE_CMT (ASCmnt), the interface panel,
            // programs, and the comments as a program (ProgCmnt). TRANS, JOINTS, REALS, INTEGER
            // and STRINGS follow, and last the export block (ExportCmnt). The result is joined
            // with CRLF into ASQuelle.
            string[] sep = { "\r\n" };
            string txt;
            Dictionary<int, IdentData> result;

            fQuelle.Clear();
            ASQuelle = "";

            // IDEComments is created when missing, so the comment branches below always have a
            // target.
            if (IDEComments == null)
            {
                IDEComments = new IdentData();
                IDEComments.Typ = ASTypes.Program;
            }

			AddLogFile("Geneating AS file");
			AddLogFile(">> File header");
            fQuelle.AddRange(fComment);

            if (!string.IsNullOrEmpty(fNetConf))
            {
                fQuelle.Add(fNetConf);
            }

            if (!string.IsNullOrEmpty(fNetConf2))
            {
                fQuelle.Add(fNetConf2);
            }
            
			AddLogFile(">> Signal names");
            // Signal names are merged into the .AUXDATA section before the sections are written,
            // so the output carries the current signals.
            GenerateSigNames();

			AddLogFile(">> Sections");
            foreach (KeyValuePair<int, List<string>> kv in fSections)
            {
                fQuelle.AddRange(kv.Value);
            }

            if (fErrorLog.Count > 0)
            {
				AddLogFile(">> ERRLOG");
                fQuelle.Add(".ERRLOG");
                foreach (KeyValuePair<int, ErrorLogItem> kv in fErrorLog)
                {
                    fQuelle.AddRange(kv.Value.Data);
                }
                fQuelle.Add(".END");
            }

            if (fOpLog.Count > 0)
            {
				AddLogFile(">> OPELOG");
                fQuelle.Add(".OPELOG");
                foreach (KeyValuePair<int, OperationLogItem> kv in fOpLog)
                {
                    fQuelle.Add(kv.Value.Data);
                }
                fQuelle.Add(".END");
            }

            if (fProgExLog.Count > 0)
            {
				AddLogFile(">> EXECPGLOG");
                fQuelle.Add(".EXECPGLOG");
                foreach (KeyValuePair<int, ProgExecLogItem> kv in fProgExLog)
                {
                    fQuelle.AddRange(kv.Value.Data);
                }
                fQuelle.Add(".END");
            }
			
            // Only one of the three comment branches runs for a given cmnt_typ, so the block
            // appears exactly once and in a position that depends on that type.
            if (cmnt_typ == IDECmntType.ASCmnt)
            {
				AddLogFile(">> IDE-Comments");
				GenerateIDEComments(IDECmntType.ASCmnt);
                fQuelle.AddRange(IDEComments.PrgCode.Split(sep, StringSplitOptions.None));
            }

            if (fIFPanel.PanelData.Count > 0)
            {
				AddLogFile(">> INTER_PANEL_D");
                fQuelle.Add(".INTER_PANEL_D");
                foreach (KeyValuePair<int, IFPData> kv in fIFPanel.PanelData)
                {
                    txt = kv.Value.ToString();
                    // Each line is the field number followed by the field's own text. A field with
                    // empty text is left out.
                    if (txt != "")
                        fQuelle.Add(kv.Key.ToString() + txt);
                }
                fQuelle.Add(".END");
                
                // The page-title section is left out for controller type D.
                if (ControllerType != "D")
                {
					AddLogFile(">> INTER_PANEL_TITLE");
                    fQuelle.Add(".INTER_PANEL_TITLE");
                    for (int i = 0; i < 8; i++)
                    {
                        fQuelle.Add(string.Format("\"{0}\",{1}", fIFPanel.PageTitle[i], fIFPanel.PageActive[i] ? 1 : 0));
                    }
                    fQuelle.Add(".END");
                }

				AddLogFile(">> INTER_PANEL_COLOR_D");
                fQuelle.Add(".INTER_PANEL_COLOR_D");
                txt = "";
                // All 16 colours go on one line, each followed by a comma.
                for(int i = 0; i < 16; i++)
                {
                    txt += string.Format("{0},", fIFPanel.PanelColors[i]);
                }
                fQuelle.Add(txt);
                fQuelle.Add(".END");
            }

            foreach (KeyValuePair<int, IdentData> kv in fPrgList)
            {
                // Skip program group entries
                if (kv.Value.IsProgGrp)
                    continue;

				// Programs follow fPrgList order. Group entries are skipped here;
				// GenerateIDEComments writes them as Group lines.
				AddLogFile(">> PROGRAM: " + kv.Value.Name);
                fQuelle.AddRange(kv.Value.PrgCode.Split(sep, StringSplitOptions.None));
            }

			if (cmnt_typ == IDECmntType.ProgCmnt)
			{
				AddLogFile(">> IDE-Comments");
				GenerateIDEComments(IDECmntType.ProgCmnt);
                fQuelle.AddRange(IDEComments.PrgCode.Split(sep, StringSplitOptions.None));
			}

            // Subtype All means tools, bases and frames are written as ordinary TRANS entries.
            // Their sub-kinds are carried only by the comment block.
            result = IdentList.FindAll(ASTypes.Trans, ASSubTypes.All, ASSigTypes.All);
            if (result.Count > 0)
            {
				AddLogFile(">> TRANS");
                fQuelle.Add(".TRANS");
                foreach (KeyValuePair<int, IdentData> kv in result)
                {
                    fQuelle.Add(kv.Value.ContentToString());
                }
                fQuelle.Add(".END");
            }

            result.Clear();

            result = IdentList.FindAll(ASTypes.Joints, ASSubTypes.All, ASSigTypes.All);
            if (result.Count > 0)
            {
				AddLogFile(">> JOINTS");
                fQuelle.Add(".JOINTS");
                foreach (KeyValuePair<int, IdentData> kv in result)
                {
                    fQuelle.Add(kv.Value.ContentToString());
                }
                fQuelle.Add(".END");
            }

            result.Clear();

            result = IdentList.FindAll(ASTypes.Reals, ASSubTypes.All, ASSigTypes.All);
            if (result.Count > 0)
            {
				AddLogFile(">> REALS");
                fQuelle.Add(".REALS");
                foreach (KeyValuePair<int, IdentData> kv in result)
                {
                    fQuelle.Add(kv.Value.ContentToString());
                }
                fQuelle.Add(".END");
            }

            result.Clear();

            result = IdentList.FindAll(ASTypes.Integer, ASSubTypes.All, ASSigTypes.All);
            if (result.Count > 0)
            {
				AddLogFile(">> INTEGER");
                fQuelle.Add(".INTEGER");
                foreach (KeyValuePair<int, IdentData> kv in result)
                {
                    fQuelle.Add(kv.Value.ContentToString());
                }
                fQuelle.Add(".END");
            }

            result.Clear();

            result = IdentList.FindAll(ASTypes.Strings, ASSubTypes.All, ASSigTypes.All);
            if (result.Count > 0)
            {
				AddLogFile(">> STRINGS");
                fQuelle.Add(".STRINGS");
                foreach (KeyValuePair<int, IdentData> kv in result)
                {
                    fQuelle.Add(kv.Value.ContentToString());
                }
                fQuelle.Add(".END");
            }

            result.Clear();
			
            if (cmnt_typ == IDECmntType.ExportCmnt)
            {
				AddLogFile(">> IDE-Comments");
				GenerateIDEComments(IDECmntType.ExportCmnt);
                fQuelle.AddRange(IDEComments.PrgCode.Split(sep, StringSplitOptions.None));
            }

			// A final CRLF ends the last line.
			ASQuelle = String.Join("\r\n", fQuelle) + "\r\n";
            

            AddLogFile("Generating AS file done.");
			AddLogFile("--------------------------------------");
		}

        //----------------------------------------------------------------------
        /// <summary>
        /// Generate As data
        /// </summary>
        /// <param name="cmnt_typ"></param>
        public string Generate(string sections, IDECmntType cmnt_typ = IDECmntType.ProgCmnt)
        {
            // Builds text for a chosen subset without touching fQuelle or ASQuelle. "*" selects
            // everything. Otherwise a part is included when sections contains its marker, such as
            // "@@@SECTIONS@@@", "@@@PROGRAMS@@@" or ".TRANS". Lines end with Environment.NewLine
            // from AppendLine.
            StringBuilder txt = new StringBuilder();
            Dictionary<int, IdentData> result;

            bool all = (sections == "*");

            AddLogFile("Geneating AS file");
            AddLogFile(">> File header");

            if (IDEComments == null)
            {
                IDEComments = new IdentData();
                IDEComments.Typ = ASTypes.Program;
            }

            // With no header comments, this still appends an empty line.
            if (all || sections.Contains("@@@ASCOMENT@@@"))
                txt.AppendLine(String.Join("\r\n", fComment));

            if (!string.IsNullOrEmpty(fNetConf))
            {
                // A string containing ".NETCONF2" also contains ".NETCONF", so selecting the
                // second network line selects the first one too.
                if (all || sections.Contains(".NETCONF"))
                    txt.AppendLine(fNetConf);
            }

            if (!string.IsNullOrEmpty(fNetConf2))
            {
                if (all || sections.Contains(".NETCONF2"))
                    txt.AppendLine(fNetConf2);
            }

            // The sections marker also selects the three logs.
            if (all || sections.Contains("@@@SECTIONS@@@"))
            {

                AddLogFile(">> Signal names");
                GenerateSigNames();

                AddLogFile(">> Sections");

                foreach (KeyValuePair<int, List<string>> kv in fSections)
                {
                    if (kv.Value.Count > 0)
                    {
                        // A single section is selected when its header line appears anywhere in
                        // sections, with the same letter case.
                        if (all || sections.IndexOf(kv.Value[0]) > -1)
                        {
                            txt.AppendLine(String.Join("\r\n", kv.Value));
                        }
                    }
                }

                if (fErrorLog.Count > 0)
                {
                    AddLogFile(">> ERRLOG");
                    txt.AppendLine(".ERRLOG");
                    foreach (KeyValuePair<int, ErrorLogItem> kv in fErrorLog)
                    {
                        txt.AppendLine(String.Join("\r\n", kv.Value.Data));
                    }
                    txt.AppendLine(".END");
                }

                if (fOpLog.Count > 0)
                {
                    AddLogFile(">> OPELOG");
                    txt.AppendLine(".OPELOG");
                    foreach (KeyValuePair<int, OperationLogItem> kv in fOpLog)
                    {
                        txt.AppendLine(kv.Value.Data);
                    }
                    txt.AppendLine(".END");
                }

                if (fProgExLog.Count > 0)
                {
                    AddLogFile(">> EXECPGLOG");
                    txt.AppendLine(".EXECPGLOG");
                    foreach (KeyValuePair<int, ProgExecLogItem> kv in fProgExLog)
                    {
                        txt.AppendLine(String.Join("\r\n", kv.Value.Data));
                    }
                    txt.AppendLine(".END");
                }
            }
            if (all || sections.Contains("@@@IDE_COMMENTS@@@"))
            {
                if (cmnt_typ == IDECmntType.ASCmnt)
                {
                    AddLogFile(">> IDE-Comments");
                    GenerateIDEComments(IDECmntType.ASCmnt);
                    txt.AppendLine(IDEComments.PrgCode);
                }
            }
            if (all || sections.Contains("@@@IFPANEL@@@"))
            {
                if (fIFPanel.PanelData.Count > 0)
                {
                    AddLogFile(">> INTER_PANEL_D");
                    txt.AppendLine(".INTER_PANEL_D");
                    foreach (KeyValuePair<int, IFPData> kv in fIFPanel.PanelData)
                    {
                        // Unlike Generate(), a field with empty text still produces a line,
                        // holding only its number.
                        txt.AppendLine(kv.Key.ToString() + kv.Value.ToString());
                    }
                    txt.AppendLine(".END");

                    if (ControllerType != "D")
                    {
                        AddLogFile(">> INTER_PANEL_TITLE");
                        txt.AppendLine(".INTER_PANEL_TITLE");
                        for (int i = 0; i < 8; i++)
                        {
                            txt.AppendLine(string.Format("\"{0}\",{1}", fIFPanel.PageTitle[i], fIFPanel.PageActive[i] ? 1 : 0));
                        }
                        txt.AppendLine(".END");
                    }

                    AddLogFile(">> INTER_PANEL_COLOR_D");
                    txt.AppendLine(".INTER_PANEL_COLOR_D");
                    {
                        for (int i = 0; i < 16; i++)
                        {
                            txt.Append(string.Format("{0},", fIFPanel.PanelColors[i]));
                        }
                    }
                    // The line break before ".END" closes the colour line that was built with
                    // Append.
                    txt.AppendLine("\r\n.END");
                }
            }

            if (all || sections.Contains("@@@PROGRAMS@@@"))
            {
                foreach (KeyValuePair<int, IdentData> kv in fPrgList)
                {
                    // Skip program group entries
                    if (kv.Value.IsProgGrp)
                        continue;

                    AddLogFile(">> PROGRAM: " + kv.Value.Name);
                    txt.AppendLine(kv.Value.PrgCode);
                }
            }

            if (all || sections.Contains("@@@IDE_COMMENTS@@@"))
            {

                if (cmnt_typ == IDECmntType.ProgCmnt)
                {
                    AddLogFile(">> IDE-Comments");
                    GenerateIDEComments(IDECmntType.ProgCmnt);
                    txt.AppendLine(IDEComments.PrgCode);
                }
            }

            if (all || sections.Contains(".TRANS"))
            {
                AddLogFile(">> TRANS");
                result = IdentList.FindAll(ASTypes.Trans, ASSubTypes.All, ASSigTypes.All);
                if (result.Count > 0)
                {
                    txt.AppendLine(".TRANS");
                    foreach (KeyValuePair<int, IdentData> kv in result)
                    {
                        txt.AppendLine(kv.Value.ContentToString());
                    }
                    txt.AppendLine(".END");
                }
            }

            if (all || sections.Contains(".JOINTS"))
            {
                AddLogFile(">> JOINTS");
                result = IdentList.FindAll(ASTypes.Joints, ASSubTypes.All, ASSigTypes.All);
                if (result.Count > 0)
                {
                    txt.AppendLine(".JOINTS");
                    foreach (KeyValuePair<int, IdentData> kv in result)
                    {
                        txt.AppendLine(kv.Value.ContentToString());
                    }
                    txt.AppendLine(".END");
                    result.Clear();
                }
            }

            if (all || sections.Contains(".REALS"))
            {
                AddLogFile(">> REALS");
                result = IdentList.FindAll(ASTypes.Reals, ASSubTypes.All, ASSigTypes.All);
                if (result.Count > 0)
                {
                    txt.AppendLine(".REALS");
                    foreach (KeyValuePair<int, IdentData> kv in result)
                    {
                        txt.AppendLine(kv.Value.ContentToString());
                    }
                    txt.AppendLine(".END");
                    result.Clear();
                }
            }

            if (all || sections.Contains(".INTEGER"))
            {
                AddLogFile(">> INTEGER");
                result = IdentList.FindAll(ASTypes.Integer, ASSubTypes.All, ASSigTypes.All);
                if (result.Count > 0)
                {
                    txt.AppendLine(".INTEGER");
                    foreach (KeyValuePair<int, IdentData> kv in result)
                    {
                        txt.AppendLine(kv.Value.ContentToString());
                    }
                    txt.AppendLine(".END");
                    result.Clear();
                }
            }

            if (all || sections.Contains(".STRINGS"))
            {
                AddLogFile(">> STRINGS");
                result = IdentList.FindAll(ASTypes.Strings, ASSubTypes.All, ASSigTypes.All);
                if (result.Count > 0)
                {
                    txt.AppendLine(".STRINGS");
                    foreach (KeyValuePair<int, IdentData> kv in result)
                    {
                        txt.AppendLine(kv.Value.ContentToString());
                    }
                    txt.AppendLine(".END");
                    result.Clear();
                }
            }

            if (all || sections.Contains("@@@IDE_COMMENTS@@@"))
            {
                if (cmnt_typ == IDECmntType.ExportCmnt)
                {
                    AddLogFile(">> IDE-Comments");
                    GenerateIDEComments(typ:cmnt_typ);
                    txt.AppendLine(IDEComments.PrgCode);
                }
            }

            txt.AppendLine("");

            AddLogFile("Generating AS file done.");
            AddLogFile("--------------------------------------");

            return txt.ToString();
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// Add all auxdata.signame to the .auxdata header section
        /// </summary>
        private void GenerateSigNames()
        {
            // Writes the current signal names into the .AUXDATA section. Lines containing N_WX,
            // N_OX or N_INT are removed, and one line per signal is inserted before .END in
            // GetSignals order. With no signals the method returns at once and leaves the section
            // as it was.
            int count = 0;
            List<string> fsec = null;

            SortedDictionary<int, IdentData> allsigs;
            allsigs = IdentList.GetSignals();
            
            if (allsigs.Count < 1) return;

            foreach (KeyValuePair<int, List<string>> kv in fSections)
            {
                // The section is found by an exact, case-sensitive match on its first line.
                if (kv.Value.Count > 0 && kv.Value[0] == ".AUXDATA")
                {
                    fsec = kv.Value;
                    break;
                }
            }

            // Without such a section, a new one is added under the key after the last section, or
            // under 0 when there are no sections.
            if (fsec == null)
            {
                fsec = new List<string>();
                fsec.Add(".AUXDATA");
                fsec.Add(".END");
                if (fSections.Count > 0)
                {
                    count = fSections.Last().Key + 1;
                }

                fSections.Add(count, fsec);
            }

            if (fsec != null && fsec.Count > 1)
            {
                // remove existing signal names
                for (int i = 1; i < fsec.Count; i++)
                {
                    // Stepping i back after RemoveAt keeps the following line from being skipped.
                    if (fsec[i].Contains("N_WX") || fsec[i].Contains("N_OX") || fsec[i].Contains("N_INT"))
                    {
                        fsec.RemoveAt(i--);
                    }
                }

                // insert new ones
                int idx = fsec.IndexOf(".END");
                // ".END" must be at index 1 or later. Sections stored by LoadSection end with a
                // literal ".END" whenever they hold more than the header.
                if (idx >= 1)
                {
                    foreach (KeyValuePair<int, IdentData> kv in allsigs)
                    {
                        fsec.Insert(idx++, kv.Value.ContentToSigName());
                    }
                }
            }
        }
        //----------------------------------------------------------------------
        /// <summary>
        /// Generiere IDE-Kommentare
        /// </summary>
        /// <param name="typ"></param>
        public void GenerateIDEComments(IDECmntType typ = IDECmntType.ProgCmnt)
        {
            // Writes project data and identifier comments into the tagged block that
            // SetIDEComments reads, in tag order, and stores the result in IDEComments.PrgCode.
            // typ sets the framing. ProgCmnt puts a tab and "; " before each line under the
            // comment-program header and ends with .END. ASCmnt writes plain lines between
            // .IDE_CMT and .END. ExportCmnt puts ".* " before each line after a two-line header
            // and ends with an empty line.
            List<string> prg_code = new List<string>();
            List<string> groups = new List<string>();
            List<string> prg_names = new List<string>();
            Dictionary<string, int> grp_nos = new Dictionary<string, int>();
            Dictionary<int, IdentData> result;
            IdentData prg_item;
            int grp_no = 0;
            char ct;

            string header = IDECmntHeader;
            string prefix = "";
            string endsec = ".END";

            switch (typ)
            {
                case IDECmntType.ProgCmnt:
                    // as part of the program file
                    header = IDECmntHeader;
                    prefix = "\t; ";
                    endsec = ".END";
                    break;
                case IDECmntType.ASCmnt:
                    // as .ide_cmt section
                    header = ".IDE_CMT";
                    prefix = "";
                    endsec = ".END";
                    break;
                case IDECmntType.ExportCmnt:
                    // as standalone export file
                    header = ".* " + ASDatei.CmntExpName;
                    header += "\r\n.* IDE Comments for import and export use. Will be ignored when loaded to the robot";
                    prefix = ".* ";
                    endsec = "";
                    break;
            }

            // write header line
            prg_code.Add(header);

            // Project comments
            prg_code.Add(prefix + "@@@ " + IDECmntTagNames[(int)IDECmntTags.PrjCmnt] + " @@@");
            foreach (string zeile in fPrjCmnt)
            {
                prg_code.Add(prefix + zeile);
            }

            // History
            prg_code.Add(prefix + "@@@ " + IDECmntTagNames[(int)IDECmntTags.History] + " @@@");
            // Each history entry writes its timestamp line, then its text lines; ReadHistory
            // splits them again at the next timestamp.
            foreach (KeyValuePair<string, List<string>> kv in fHistory)
            {
                prg_code.Add(prefix + kv.Key);
                foreach (string zeile in kv.Value)
                {
                    prg_code.Add(prefix + zeile);
                }
            }

            // Inspection
            prg_code.Add(prefix + "@@@ " + IDECmntTagNames[(int)IDECmntTags.Inspect] + " @@@");
            foreach (KeyValuePair<string, List<IdentData>> kv in fInspLists)
            {
                // The default group needs no "~" line, because ReadInspect fills it until the
                // first such line.
                if (!kv.Key.Equals("*Standard*"))
                    prg_code.Add(prefix + "~" + kv.Key);
                foreach (IdentData isp in kv.Value)
                {
                    prg_code.Add(prefix + isp.NameArray);
                }
            }

            // Connection
            prg_code.Add(prefix + "@@@ " + IDECmntTagNames[(int)IDECmntTags.Connection] + " @@@");
            // Exactly three lines, matching the three fields ReadConnection reads.
            prg_code.Add(prefix + fConnectionName);
            prg_code.Add(prefix + fConnectionComIP);
            prg_code.Add(prefix + fConnectionBaudPort);

            // Programs
            prg_code.Add(prefix + "@@@ " + IDECmntTagNames[(int)IDECmntTags.Program] + " @@@");
            prg_item = IdentList.GetMainProgram();
            if (prg_item != null)
                prg_code.Add(prefix + "MainProg:" + prg_item.Name);
            foreach (KeyValuePair<int, IdentData> kv in fPrgList)
            {
                prg_item = kv.Value;
                // Kind letters for ReadProgram are F for plain, B for IsPC and N for IsNumPg. N
                // wins when both flags are set.
                ct = 'F';
                if (prg_item.IsPC)
                {
                    ct = 'B';
                }
                if (prg_item.IsNumPg)
                {
                    ct = 'N';
                }
                // A group entry writes its own Group line with the next number. Programs refer
                // to their group by the number its Group line got (grp_nos).
                if (prg_item.IsProgGrp)
                {
                    grp_no++;
                    prg_code.Add(string.Format("{0}Group:{1}:{2}", prefix, prg_item.Name, grp_no));
                }
                else
                {
                    // Groups are numbered in order of first use. Example, with no group entries in
                    // the list: P1 and P2 in group A and P3 without a group give "Group:A:1",
                    // "1:P1:F", "1:P2:F" and "0:P3:F". ReadProgram maps 1 back to A.
                    if (prg_item.GroupName != "")
                    {
                        if (groups.Contains(prg_item.GroupName))
                        {
                            prg_code.Add(string.Format("{0}{1}:{2}:{3}", prefix, grp_nos[prg_item.GroupName], prg_item.Name, ct));
                            // Local variable lines follow their program as "name comment", and
                            // ReadProgram attaches them to that program.
                            foreach (KeyValuePair<string, LocalVar> kv2 in prg_item.LocalVars)
                            {
                                prg_code.Add(string.Format("{0}{1} {2}", prefix, kv2.Value.Name, kv2.Value.Comment));
                            }
                        }
                        else
                        {
                            grp_no++;
                            prg_code.Add(string.Format("{0}Group:{1}:{2}", prefix, prg_item.GroupName, grp_no));
                            prg_code.Add(string.Format("{0}{1}:{2}:{3}", prefix, grp_no, prg_item.Name, ct));

                            foreach (KeyValuePair<string, LocalVar> kv2 in prg_item.LocalVars)
                            {
                                prg_code.Add(string.Format("{0}{1} {2}", prefix, kv2.Value.Name, kv2.Value.Comment));
                            }
                            groups.Add(prg_item.GroupName);
                            grp_nos[prg_item.GroupName] = grp_no;
                        }
                    }
                    else
                    {
                        prg_code.Add(prefix + "0:" + prg_item.Name + ":" + ct);
                        foreach (KeyValuePair<string, LocalVar> kv2 in prg_item.LocalVars)
                        {
                            prg_code.Add(prefix + kv2.Value.Name + " " + kv2.Value.Comment);
                        }
                    }
                }
            }

            // Global vars TRANS 
            prg_code.Add(prefix + "@@@ " + IDECmntTagNames[(int)IDECmntTags.Trans] + " @@@");
            // Only plain TRANS entries (subtype None) go here; tools, bases and frames have their
            // own tags below. An entry is written when its name has upper-case letters, or it has
            // a comment or an arm number. An array is written only once per name.
            result = IdentList.FindAll(ASTypes.Trans, ASSubTypes.None, ASSigTypes.All);
            prg_names.Clear();
            foreach (KeyValuePair<int, IdentData> kv in result)
            {
                prg_item = kv.Value;
                if (prg_item.Name != prg_item.Name.ToLower() || prg_item.Comment != "" || prg_item.ArmNumber != 0)
                {
                    if (!prg_item.IsArray || !prg_names.Contains(prg_item.UName))
                    {
                        if (prg_item.IsArray)
                        {
                            prg_code.Add(prg_item.ContentToComment(typ));
                            prg_names.Add(prg_item.UName);
                        }
                        else
                        {
                            prg_code.Add(prg_item.ContentToComment(typ));
                        }
                    }
                }
            }

            // Global JOINTS
            prg_code.Add(prefix + "@@@ " + IDECmntTagNames[(int)IDECmntTags.Joint] + " @@@");
            // Joints use subtype All and the same filter as TRANS.
            result = IdentList.FindAll(ASTypes.Joints, ASSubTypes.All, ASSigTypes.All);
            prg_names.Clear();
            foreach (KeyValuePair<int, IdentData> kv in result)
            {
                prg_item = kv.Value;
                if (prg_item.Name != prg_item.Name.ToLower() || prg_item.Comment != "" || prg_item.ArmNumber != 0)
                {
                    if (!prg_item.IsArray || !prg_names.Contains(prg_item.UName))
                    {
                        if (prg_item.IsArray)
                        {
                            prg_code.Add(prg_item.ContentToComment(typ));
                            prg_names.Add(prg_item.UName);
                        }
                        else
                        {
                            prg_code.Add(prg_item.ContentToComment(typ));
                        }
                    }
                }
            }

            // Global REALS
            prg_code.Add(prefix + "@@@ " + IDECmntTagNames[(int)IDECmntTags.Reals] + " @@@");
            // REALS, STRINGS and INTEGER write "name comment", with "[]" after an array name;
            // ReadVars cuts at '[', so the whole array gets the comment. No arm number is written
            // for these three.
            result = IdentList.FindAll(ASTypes.Reals, ASSubTypes.None, ASSigTypes.All);
            prg_names.Clear();
            foreach (KeyValuePair<int, IdentData> kv in result)
            {
                prg_item = kv.Value;
                if (prg_item.Name != prg_item.Name.ToLower() || prg_item.Comment != "")
                {
                    if (!prg_item.IsArray || !prg_names.Contains(prg_item.UName))
                    {
                        if (prg_item.IsArray)
                        {
                            prg_code.Add(prefix + prg_item.Name + "[] " + prg_item.Comment);
                            prg_names.Add(prg_item.UName);
                        }
                        else
                        {
                            prg_code.Add(prefix + prg_item.Name + " " + prg_item.Comment);
                        }
                    }
                }
            }
            
            // Global STRINGS
            prg_code.Add(prefix + "@@@ " + IDECmntTagNames[(int)IDECmntTags.Strings] + " @@@");
            result = IdentList.FindAll(ASTypes.Strings, ASSubTypes.All, ASSigTypes.All);
            prg_names.Clear();
            foreach (KeyValuePair<int, IdentData> kv in result)
            {
                prg_item = kv.Value;
                if (prg_item.Name != prg_item.Name.ToLower() || prg_item.Comment != "")
                {
                    if (!prg_item.IsArray || !prg_names.Contains(prg_item.UName))
                    {
                        if (prg_item.IsArray)
                        {
                            prg_code.Add(prefix + prg_item.Name + "[] " + prg_item.Comment);
                            prg_names.Add(prg_item.UName);
                        }
                        else
                        {
                            prg_code.Add(prefix + prg_item.Name + " " + prg_item.Comment);
                        }
                    }
                }
            }

            // Global INTEGER
            prg_code.Add(prefix + "@@@ " + IDECmntTagNames[(int)IDECmntTags.Integer] + " @@@");
            result = IdentList.FindAll(ASTypes.Integer, ASSubTypes.All, ASSigTypes.All);
            prg_names.Clear();
            foreach (KeyValuePair<int, IdentData> kv in result)
            {
                prg_item = kv.Value;
                if (prg_item.Name != prg_item.Name.ToLower() || prg_item.Comment != "")
                {
                    if (!prg_item.IsArray || !prg_names.Contains(prg_item.UName))
                    {
                        if (prg_item.IsArray)
                        {
                            prg_code.Add(prefix + prg_item.Name + "[] " + prg_item.Comment);
                            prg_names.Add(prg_item.UName);
                        }
                        else
                        {
                            prg_code.Add(prefix + prg_item.Name + " " + prg_item.Comment);
                        }
                    }
                }
            }

            // Signals
            prg_code.Add(prefix + "@@@ " + IDECmntTagNames[(int)IDECmntTags.Signals] + " @@@");
            // Signal, tool, base, frame and bool entries are written without the case filter,
            // because appearing in the list is what marks their sub-kind on reload.
            result = IdentList.FindAll(ASTypes.Reals, ASSubTypes.Signal, ASSigTypes.All);
            prg_names.Clear();
            foreach (KeyValuePair<int, IdentData> kv in result)
            {
                prg_item = kv.Value;
                if (!prg_item.IsArray || !prg_names.Contains(prg_item.UName))
                {
                    if (prg_item.IsArray)
                    {
                        prg_code.Add(prefix + prg_item.Name + "[] " + prg_item.Comment);
                        prg_names.Add(prg_item.UName);
                    }
                    else
                    {
                        prg_code.Add(prefix + prg_item.Name + " " + prg_item.Comment);
                    }
                }
            }

            // Tools
            prg_code.Add(prefix + "@@@ " + IDECmntTagNames[(int)IDECmntTags.Tools] + " @@@");
            result = IdentList.FindAll(ASTypes.Trans, ASSubTypes.Tool, ASSigTypes.All);
            prg_names.Clear();
            foreach (KeyValuePair<int, IdentData> kv in result)
            {
                prg_item = kv.Value;
                if (!prg_item.IsArray || !prg_names.Contains(prg_item.UName))
                {
                    if (prg_item.IsArray)
                    {
                        prg_code.Add(prg_item.ContentToComment(typ));
                        prg_names.Add(prg_item.UName);
                    }
                    else
                    {
                        prg_code.Add(prg_item.ContentToComment(typ));
                    }
                }
            }

            // Base
            prg_code.Add(prefix + "@@@ " + IDECmntTagNames[(int)IDECmntTags.Base] + " @@@");
            result = IdentList.FindAll(ASTypes.Trans, ASSubTypes.Base, ASSigTypes.All);
            prg_names.Clear();
            foreach (KeyValuePair<int, IdentData> kv in result)
            {
                prg_item = kv.Value;
                if (!prg_item.IsArray || !prg_names.Contains(prg_item.UName))
                {
                    if (prg_item.IsArray)
                    {
                        prg_code.Add(prg_item.ContentToComment(typ));
                        prg_names.Add(prg_item.UName);
                    }
                    else
                    {
                        prg_code.Add(prg_item.ContentToComment(typ));
                    }
                }
            }

            // Frames
            prg_code.Add(prefix + "@@@ " + IDECmntTagNames[(int)IDECmntTags.Frame] + " @@@");
            result = IdentList.FindAll(ASTypes.Trans, ASSubTypes.Frame, ASSigTypes.All);
            prg_names.Clear();
            foreach (KeyValuePair<int, IdentData> kv in result)
            {
                prg_item = kv.Value;
                if (!prg_item.IsArray || !prg_names.Contains(prg_item.UName))
                {
                    if (prg_item.IsArray)
                    {
                        prg_code.Add(prg_item.ContentToComment(typ));
                        prg_names.Add(prg_item.UName);
                    }
                    else
                    {
                        prg_code.Add(prg_item.ContentToComment(typ));
                    }
                }
            }

            // Bool
            prg_code.Add(prefix + "@@@ " + IDECmntTagNames[(int)IDECmntTags.Bool] + " @@@");
            result = IdentList.FindAll(ASTypes.Reals, ASSubTypes.Bool, ASSigTypes.All);
            prg_names.Clear();
            foreach (KeyValuePair<int, IdentData> kv in result)
            {
                prg_item = kv.Value;
                if (!prg_item.IsArray || !prg_names.Contains(prg_item.UName))
                {
                    if (prg_item.IsArray)
                    {
                        prg_code.Add(prefix + prg_item.Name + "[] " + prg_item.Comment);
                        prg_names.Add(prg_item.UName);
                    }
                    else
                    {
                        prg_code.Add(prefix + prg_item.Name + " " + prg_item.Comment);
                    }
                }
            }

            // The closing line is .END for the two section forms, and an empty line for the export
            // form.
            prg_code.Add(endsec);

            if (IDEComments == null)
            {
                IDEComments = new IdentData();
            }
            // A file closed before (RemoveAll) leaves IDEComments cleared, without its type.
            IDEComments.Typ = ASTypes.Program;

            // Lines are joined with CRLF; Generate splits them on CRLF again.
            IDEComments.PrgCode = String.Join("\r\n", prg_code);

            prg_code.Clear();

            result.Clear();
            prg_names.Clear();
            groups.Clear();
        }

		//----------------------------------------------------------------------
        /// <summary>
        /// Speichert das aktuelle ASProg-Programm in eine Datei 
        /// </summary>
        /// <param name="fname">Dateiname</param>
        /// <param name="id">Bezeichner</param>
        public void SaveASProgTyp(string fname, IdentData id)
		{
			// Writes a file made of an empty first line and the identifier's content line,
			// replacing any existing file, in MainForm.AsEncoding.
			string fileText = "\r\n";

            fileText += (id.ContentToString()) + "\r\n";
			if (File.Exists(fname))
				File.Delete(fname);

			File.WriteAllText(fname, fileText, MainForm.AsEncoding);
            fileText = "";
		}
		#endregion

        #region Identifier base functions

        //====================================================================
		/// <summary>
		/// Add Identifier to list
		/// </summary>
		/// <param name="id">Identifier</param>
		public void AddIdent(IdentData id, bool do_replace=true, bool chk_exist=true)
		{
            // Adds nid, a new IdentData built from id, to the identifier list; a program also goes
            // into fPrgList under key Count + 1. With chk_exist, an entry found under
            // id.GetHashCode() among identifiers of the same type blocks the add. That entry is
            // updated from id when do_replace is set, and left alone otherwise.
            Dictionary<int, IdentData> found;
            IdentData old = null;
            IdentData nid = new IdentData(id);

            int hsh = id.GetHashCode();
            
            if (chk_exist)
            {
                found = fIdentList.FindAll(id.Typ, ASSubTypes.All, ASSigTypes.All);
                if (found.ContainsKey(hsh))
                {
                    if (do_replace)
                    {
                        found.TryGetValue(hsh, out old);
                        old.CopyFrom(id);
                    }
                }
                else
                {
                    // Not existing, so add to identlist and programlist
                    fIdentList.Add(nid);
                    // Example: with keys 0, 1 and 2 from BuildPrgList, the new program gets key 4.
                    if (nid.Typ == ASTypes.Program)
                        fPrgList.Add(fPrgList.Count + 1, nid);
                }
                found.Clear();
                found = null;
            }
            else
            {
                fIdentList.Add(nid);
                if (nid.Typ == ASTypes.Program)
                    fPrgList.Add(fPrgList.Count + 1, nid);
            }
            return;
		}
        
        //====================================================================
		/// <summary>
		/// Checks if Signal already exists
		/// </summary>
		/// <param name="id">Signal identifier</param>
        /// <returns>True if already exists</returns>
		public bool SigExists(IdentData id)
		{
            // True when any other signal object has the same Value01. The test uses reference
            // inequality, so a signal that is itself in the list does not count as a duplicate of
            // itself.
            Dictionary<int, IdentData> all = fIdentList.GetAllSignals();

            foreach (KeyValuePair<int, IdentData> kv in all)
            {
                if (kv.Value.Value01 == id.Value01 && kv.Value != id)
                    return true;
            }

            return false;
		}
        #endregion

        #region Format text
        //----------------------------------------------------------------------
        /// <summary>
        /// Format As code, indentations, operators, etc
        /// </summary>
        /// <param name="txt">Text to format</param>
        /// <returns>Formatted text</returns>
        public string FormatText(string txt)
		{
            // Indents AS code line by line and spaces its operators through FormatLine. loc_ind is
            // the depth for the lines that follow, and glob_ind is the depth of the current line.
            // Each line starts at the previous loc_ind and may lower only its own glob_ind.
            // Openers are kept on a stack, so END can close CASE by two levels and everything else
            // by one.
            List<string> code = new List<string>();
            List<ASStructTyp> strutyp = new List<ASStructTyp>();
            ASStructTyp t1, t2;
            string retval = "";
            string iword;
            string indent;
            int loc_ind = 0;
            int glob_ind = 0;

            code.AddRange(txt.Replace("\r", "").Split(new char[] { '\n' }, StringSplitOptions.None));
            // Example: .PROGRAM p(), IF a THEN, x = 1, ELSE, y = 2, END and .END get 0, 1, 2, 1,
            // 2, 1 and 0 tabs.
            for (int i = 0; i < code.Count; i++)
            {
                string line = code[i].Trim();

                // ".*" lines go to column 0 and are not checked for keywords.
                if (line.StartsWith(".*"))
                {
                    glob_ind = 0;
                    iword = "";
                }
                else
                    iword = GetFirstWord(line);

                if (iword != "")
                {
                    t1 = GetStructTyp(iword);
                    switch(t1)
                    {
                        case ASStructTyp.Program:
                            loc_ind = 1;
                            break;
                        case ASStructTyp.If:
                            if (line.ToUpper().Contains("THEN"))
                                loc_ind++;                                
                            break;
                        case ASStructTyp.While:
                            loc_ind++;                                
                            break;
                        case ASStructTyp.For:
                            loc_ind++;                                
                            break;
                        case ASStructTyp.Case:
                            // CASE adds two levels. VALUE lines sit one level in, through their
                            // own decrement, and the statements under them sit two levels in.
                            loc_ind += 2;
                            break;
                        case ASStructTyp.SCase:
                            loc_ind += 2;
                            break;
                        case ASStructTyp.Do:
                            loc_ind++;
                            break;
                        case ASStructTyp.Value:
                            glob_ind--;
                            break;
                        case ASStructTyp.SValue:
                            glob_ind--;
                            break;
                        case ASStructTyp.Any:
                            if (line.ToUpper().IndexOf("ANY :") > -1)
                                glob_ind--;
                            break;
                        case ASStructTyp.Else:
                            glob_ind--;
                            break;
                        case ASStructTyp.ElseIf:
                            glob_ind--;
                            if (!line.ToUpper().Contains("THEN"))
                                loc_ind--;
                            break;
                        // A label line goes to column 0 without changing the depth of the
                        // following lines.
                        case ASStructTyp.Label:
                            glob_ind = 0;
                            break;
                    }

                    // The range tests depend on the order of ASStructTyp: Program through Do are
                    // openers, and End and everything after it are closers.
                    if (t1 >= ASStructTyp.Program && t1 <= ASStructTyp.Do)
                    {
                        strutyp.Add(t1);
                    }

                    if (t1 >= ASStructTyp.End && strutyp.Count > 0)
                    {
                        t2 = strutyp.Last();
                        if (t1 == ASStructTyp.End)
                        {
                            if (t2 == ASStructTyp.Case || t2 == ASStructTyp.SCase)
                            {
                                loc_ind -= 2;
                                glob_ind = loc_ind;
                            }
                            else
                            {
                                loc_ind--;
                                glob_ind = loc_ind;
                            }
                        }
                        if (t1 == ASStructTyp.Until)
                        {
                            loc_ind--;
                            glob_ind = loc_ind;
                        }
                        if (t1 == ASStructTyp.PEnd)
                        {
                            loc_ind = 0;
                            glob_ind = 0;
                        }
                        // Each closer pops one opener. That includes .END, which also resets both
                        // depths.
                        strutyp.RemoveAt(strutyp.Count - 1);
                    }
                }

                // Depths are clamped at 0, so surplus closers cannot give negative indentation.
                if (loc_ind < 0)
                    loc_ind = 0;
                if (glob_ind < 0)
                    glob_ind = 0;

                indent = new string('\t', glob_ind);
                line = FormatLine(indent + line);
                retval += line + "\r\n";
                glob_ind = loc_ind;
            }
            // The last CRLF is removed, so the output has as many lines as the input.
            retval = retval.Remove(retval.Length - 2);
			return retval;
		}

        //----------------------------------------------------------------------
        /// <summary>
        /// Format a line of AS code
        /// </summary>
        /// <param name="line">Line of code</param>
        /// <returns>Format AS code line</returns>
        private string FormatLine(string line)
        {
            // Adds spaces around operators and after commas on one line, outside strings and
            // before the first ';'. Inserting before position i shifts the current character
            // right, so i advances by the number of inserted characters. Example: a=b becomes a =
            // b, and a==b becomes a == b.
            string l = line;
            int i = 0;
            bool in_string = false;
            bool in_word = false;
            string word = "";
            string oldword = "";

            while (i < l.Length)
            {
                if (l[i] == ';')
                    break;

                // Collect word
                if (!in_string)
                {
                    // Words are tracked for two reasons: after a few keywords '/' belongs to the
                    // word, and the exponent letter E must be recognised.
                    if (!in_word)
                    {
                        if (Char.IsLetter(l[i]) || l[i] == '#' ||
                            l[i] == '.' || l[i] == '$' || l[i] == '@' || l[i] == '_')
                        {
                            in_word = true;
                            word = "";
                            word += l[i];
                        }
                        else
                        {
                            word = "";
                        }
                    }
                    else
                    {
                        // '&&' binds tighter than '||'. Letters, digits, '_' and '.' therefore
                        // always continue the word, while '/' continues it only after the listed
                        // prefixes.
                        if (Char.IsLetterOrDigit(l[i]) || l[i] == '_' || l[i] == '.' || l[i] == '/' &&
                            (word.StartsWith("POINT") || word.StartsWith("HELP") || word.StartsWith("SAVE") ||
                            word.StartsWith("DELETE") || word.StartsWith("SAVE") || word.StartsWith("USB_SAVE") ||
                            word.StartsWith("ON") || word.StartsWith("ONI") ||
                            word.StartsWith("M") || word.StartsWith("MM") || word.StartsWith("CM") || word.StartsWith("DEG") ||
                            word.StartsWith("XMOVE")))
                        {
                            word += l[i];
                        }
                        else
                        {
                            // oldword keeps the last finished word in upper case. A word that ends
                            // directly before an operator is finished in the same step, so the
                            // operator test below already sees it.
                            word = word.ToUpper();
                            oldword = word;
                            in_word = false;
                        }
                    }
                }


                // Add space behind comma but not in strings
                // Add space around equals, positive, negative and comparison operators
                // but not in String
                switch (l[i])
                {                    
                    case '"':
                        in_string = !in_string;
                        break;
                    case ',':
                        // A space is added after a comma, unless one is already there or the comma
                        // is the last character.
                        if (!in_string && i > 0 && i < l.Length - 1 && l[i + 1] != ' ')
                        {
                            line = line.Insert(i + 1, " ");
                            l = line;
                            i++;
                        }
                        break;
                    case '!':
                        if (!in_string && i > 0 && i < l.Length - 1 && l[i - 1] != ' ' &&
                            l[i + 1] == '=' && l[i + 2] != ' ')
                        {
                            line = line.Insert(i+2, " ");
                            line = line.Insert(i, " ");
                            l = line;
                            i += 3;
                        }
                        break;
                    case '=':
                        // '=' gets a space on both sides when neither neighbour is a space or
                        // another comparison character. The two-character operators ==, => and =<
                        // are spaced as one unit, and i then skips past both characters.
                        if (!in_string && i > 0 && i < l.Length - 1)
                        {
                            // Direct assignement
                            if (l[i - 1] != ' ' && l[i - 1] != '=' && l[i - 1] != '>' && l[i - 1] != '<' &&
                                l[i + 1] != ' ' && l[i + 1] != '=' && l[i + 1] != '>' && l[i + 1] != '<')
                            {
                                line = line.Insert(i + 1, " ");
                                line = line.Insert(i, " ");
                                l = line;
                                i += 2;
                            }
                            else
                            // == operator
                            if (l[i - 1] != ' ' && l[i - 1] != '=' &&
                                l[i + 1] == '=' && l[i + 2] != ' ')
                            {
                                line = line.Insert(i + 2, " ");
                                line = line.Insert(i, " ");
                                l = line;
                                i += 3;
                            }
                            else
                            // => operator
                            if (l[i - 1] != ' ' && l[i - 1] != '=' &&
                                l[i + 1] == '>' && l[i + 2] != ' ')
                            {
                                line = line.Insert(i + 2, " ");
                                line = line.Insert(i, " ");
                                l = line;
                                i += 3;
                            }
                            else
                            // =< operator
                            if (l[i - 1] != ' ' && l[i - 1] != '=' &&
                                l[i + 1] == '<' && l[i + 2] != ' ')
                            {
                                line = line.Insert(i + 2, " ");
                                line = line.Insert(i, " ");
                                l = line;
                                i += 3;
                            }
                        }
                        break;
                    case '>':
                        if (!in_string && i > 0 && i < l.Length - 1)
                        {
                            // Direct operand
                            if (l[i - 1] != ' ' && l[i - 1] != '=' && l[i - 1] != '<' &&
                                l[i + 1] != ' ' && l[i + 1] != '=' && l[i + 1] != '<')
                            {
                                line = line.Insert(i + 1, " ");
                                line = line.Insert(i, " ");
                                l = line;
                                i += 2;
                            }
                            else
                            // >= operator
                            if (l[i - 1] != ' ' && l[i - 1] != '=' &&
                                l[i + 1] == '=' && l[i + 2] != ' ')
                            {
                                line = line.Insert(i + 2, " ");
                                line = line.Insert(i, " ");
                                l = line;
                                i += 3;
                            }
                            else
                            // >< operator
                            if (l[i - 1] != ' ' && l[i - 1] != '=' &&
                                l[i + 1] == '<' && l[i + 2] != ' ')
                            {
                                line = line.Insert(i + 2, " ");
                                line = line.Insert(i, " ");
                                l = line;
                                i += 3;
                            }
                        }
                        break;
                    case '<':
                        if (!in_string && i > 0 && i < l.Length - 1)
                        {
                            // Direct operand
                            if (l[i - 1] != ' ' && l[i - 1] != '=' && l[i - 1] != '>' &&
                                l[i + 1] != ' ' && l[i + 1] != '=' && l[i + 1] != '>')
                            {
                                line = line.Insert(i + 1, " ");
                                line = line.Insert(i, " ");
                                l = line;
                                i += 2;
                            }
                            else
                            // <= operator
                            if (l[i - 1] != ' ' && l[i - 1] != '=' &&
                                l[i + 1] == '=' && l[i + 2] != ' ')
                            {
                                line = line.Insert(i + 2, " ");
                                line = line.Insert(i, " ");
                                l = line;
                                i += 3;
                            }
                            else
                            // <> operator
                            if (l[i - 1] != ' ' && l[i - 1] != '=' &&
                                l[i + 1] == '>' && l[i + 2] != ' ')
                            {
                                line = line.Insert(i + 2, " ");
                                line = line.Insert(i, " ");
                                l = line;
                                i += 3;
                            }
                        }
                        break;
                    case '*':
                    case '+':
                        // '+' and '*' are not spaced after '.', '(' or a space, nor after a word
                        // that is just E, so 1E+3 stays together.
                        if (!in_string && i > 0 && i < l.Length - 1 && 
                            l[i - 1] != ' ' && 
                            l[i - 1] != '.' && l[i - 1] != '(' && l[i + 1] != ' ' &&
                            oldword != "E")
                        {
                            line = line.Insert(i + 1, " ");
                            line = line.Insert(i, " ");
                            l = line;
                            i += 2;
                        }
                        break;
                    case '/':
                        // '/' is left alone after the listed keywords, where it is part of the
                        // word, and after '(' or a space.
                        if (!in_string && i > 0 && i < l.Length - 1 && 
                            !word.StartsWith("POINT") && !word.StartsWith("MM") && 
                            !word.StartsWith("CM") && !word.StartsWith("DEG") && !word.StartsWith("M") && 
                            !word.StartsWith("HELP") && !word.StartsWith("SAVE") && 
                            !word.StartsWith("USB_SAVE") && !word.StartsWith("ONI") && 
                            !word.StartsWith("ON") && !word.StartsWith("DELETE") && 
                            !word.StartsWith("XMOVE") &&
                            l[i - 1] != ' ' && l[i - 1] != '(' && l[i + 1] != ' ')
                        {
                            line = line.Insert(i + 1, " ");
                            line = line.Insert(i, " ");
                            l = line;
                            i += 2;
                        }
                        break;
                    case '-':
                        // '-' is not spaced after '(' or '[', which keeps x[-1] and (-5) intact,
                        // nor after the exponent E, as in 1E-3.
                        if (!in_string && i > 0 && i < l.Length - 1 && 
                            l[i - 1] != ' ' && 
                            l[i - 1] != '(' && l[i - 1] != '[' && l[i + 1] != ' ' &&
                            oldword != "E")
                        {
                            line = line.Insert(i + 1, " ");
                            line = line.Insert(i, " ");
                            l = line;
                            i += 2;
                        }
                        break;
                    case '(':
                        // Add space before opening bracket for
                        // replacing macros by functions etc during formating text
                        if (!in_string && i > 0 && i < l.Length - 1 && l[i - 1] != ' ' &&
                            l[i - 1] != '(')
                        {
                            line = line.Insert(i, " ");
                            l = line;
                            i++;
                        }
                        break;
                    default:
                        break;
                }

                i++;
            }
            return line;
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// Get first word for indention
        /// </summary>
        /// <param name="txt">Text line</param>
        /// <returns>Word</returns>
        public string GetFirstWord(string txt)
        {
            // Returns the leading identifier of a line, including a leading '.', plus a ':' that
            // follows it directly. "IF a THEN" gives IF, "loop1: x" gives loop1:, and ".END" gives
            // .END. ".*" lines, empty lines and lines starting with any other character give "".
            string word = "";
            int n = 1;

            if (txt.Length < 1)
                return "";
            if (!Char.IsLetter(txt[0]) && txt[0] != '.' && txt[0] != '_')
                return "";
            if (txt[0] == '.')
            {
                if (txt.Length < 2 || txt[1] == '*')
                    return "";
            }
            word += txt[0];
            while (n < txt.Length && (Char.IsLetterOrDigit(txt[n]) || txt[n] == '_'))
                word += txt[n++];

            if (n < txt.Length && txt[n] == ':')
                word += ':';

            return word;
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// Get structure typ of word
        /// </summary>
        /// <param name="word">Word</param>
        /// <returns>structure typ</returns>
        public ASStructTyp GetStructTyp(string word)
        {
            // Matches the upper-cased word exactly. Any other word containing ':' is a label, so
            // "LOOP1:" is Label, while "ANY :" reaches the Any case through its first word ANY.
            string w = word.Trim().ToUpper();

            if (w.Equals(".PROGRAM"))
                return ASStructTyp.Program;
            if (w.Equals("IF"))
                return ASStructTyp.If;
            if (w.Equals("WHILE"))
                return ASStructTyp.While;
            if (w.Equals("FOR"))
                return ASStructTyp.For;
            if (w.Equals("CASE"))
                return ASStructTyp.Case;
            if (w.Equals("SCASE"))
                return ASStructTyp.SCase;
            if (w.Equals("DO"))
                return ASStructTyp.Do;
            if (w.Equals("VALUE"))
                return ASStructTyp.Value;
            if (w.Equals("SVALUE"))
                return ASStructTyp.SValue;
            if (w.Equals("ANY"))
                return ASStructTyp.Any;
            if (w.Equals("ELSE"))
                return ASStructTyp.Else;
            if (w.Equals("ELSEIF"))
                return ASStructTyp.ElseIf;
            if (w.Equals(".END"))
                return ASStructTyp.PEnd;
            if (w.Equals("END"))
                return ASStructTyp.End;
            if (w.Equals("UNTIL"))
                return ASStructTyp.Until;
            if (w.Contains(":"))
                return ASStructTyp.Label;

            return ASStructTyp.None;
        }
        #endregion

        #region Find Functions 

        public Dictionary<int, FLocData> SearchIdent(string name)
		{
			// Collects every place an identifier name occurs. First come the matching identifier
			// definitions, then interface-panel fields that use a matching signal or variable,
			// then occurrences in program code. Results are keyed 0, 1, 2 in that order.
			Dictionary<int, FLocData> result = new Dictionary<int, FLocData>();
			Dictionary<int, FLocData> templist = new Dictionary<int, FLocData>();
            Dictionary<int, IdentData> found;
			List<String> prgcode;
			IdentData data;
            FLocData found_loc;
            IFPData ifp_data;
            char zm;
            char zp;
			int z = 0;
            int o;
            int w;
            int g;
            int l = name.Length;
            string prgline;
            string prgline2;
            string forgline = name.ToUpper();


            found = IdentList.FindAll(ASTypes.All, name, ASSubTypes.All);
            foreach (KeyValuePair<int, IdentData> kv in found)
            { 
                found_loc = new FLocData();
                data = kv.Value;
                found_loc.Id = data;
                // The result type and resource name tell the caller which list the definition
                // belongs to. Signals are split further by direction.
                switch (data.Typ)
                {
                    case ASTypes.Joints:
                        found_loc.Typ = FLocDataTyp.JointList;
                        found_loc.Name = ZalriTec.MainForm.rmNames.GetString("joints");
                        break;
                    case ASTypes.Trans:
                        if (data.IsTool)
                        {
                            found_loc.Typ = FLocDataTyp.ToolList;
                            found_loc.Name = ZalriTec.MainForm.rmNames.GetString("tools");
                        }
                        else
                        if (data.IsBase)
                        {
                            found_loc.Typ = FLocDataTyp.BaseList;
                            found_loc.Name = ZalriTec.MainForm.rmNames.GetString("base_name");
                        }
                        else
                        if (data.IsFrame)
                        {
                            found_loc.Typ = FLocDataTyp.FrameList;
                            found_loc.Name = ZalriTec.MainForm.rmNames.GetString("frames");
                        }
                        else
                        {
                            found_loc.Typ = FLocDataTyp.TransList;
                            found_loc.Name = ZalriTec.MainForm.rmNames.GetString("trans");
                        }
                        break;
                    case ASTypes.Reals:
                        if (data.IsSignal)
                        {
                            found_loc.Typ = FLocDataTyp.SigList;
                            if (data.IsSigOutput)
                                found_loc.Typ = FLocDataTyp.SigOutList;
                            else
                            if (data.IsSigInput)
                                found_loc.Typ = FLocDataTyp.SigInList;
                            else
                            if (data.IsSigIntern)
                                found_loc.Typ = FLocDataTyp.SigIntList;
                            else
                                found_loc.Typ = FLocDataTyp.SigSysList;
                            found_loc.Name = ZalriTec.MainForm.rmNames.GetString("signaldef");
                        }
                        else
                        if (data.IsBool)
                        {
                            found_loc.Typ = FLocDataTyp.BoolList;
                            found_loc.Name = ZalriTec.MainForm.rmNames.GetString("booldef");
                        }
                        else
                        {
                            found_loc.Typ = FLocDataTyp.RealsList;
                            found_loc.Name = ZalriTec.MainForm.rmNames.GetString("reals");
                        }
                        break;
                    case ASTypes.Strings:
                        found_loc.Typ = FLocDataTyp.StringList;
                        found_loc.Name = ZalriTec.MainForm.rmNames.GetString("strings");
                        break;
                    case ASTypes.Integer:
                        found_loc.Typ = FLocDataTyp.IntList;
                        found_loc.Name = ZalriTec.MainForm.rmNames.GetString("integer");
                        break;
                    case ASTypes.Program:
                        found_loc.Typ = FLocDataTyp.ProgList;
                        found_loc.Name = ZalriTec.MainForm.rmNames.GetString("programme");
                        break;
                }
                // Each definition found gives exactly one result.
                result.Add(z++, found_loc);
            }

            // Search for identifier in IF Panel Data if signal
            for (o = 0; o < 224; o++)
            {
                // Field numbers 0..223 match the range LoadIFPData accepts. Signals are compared
                // by Value01 with each signal slot that the field type uses. Other reals and
                // strings are compared by variable name, ignoring case, with display fields of the
                // matching kind.
                if (fIFPanel.PanelData.TryGetValue(o, out ifp_data))
                {
                    foreach (KeyValuePair<int, IdentData> kv in found)
                    {
                        data = kv.Value;
                        switch (data.Typ)
                        {
                            case ASTypes.Reals:
                                if (data.IsSignal)
                                {
                                    switch (ifp_data.Typ)
                                    {
                                        case IFPType.PilotLamp:
                                            if (ifp_data.SignalOn == data.Value01)
                                            {
                                                found_loc = new FLocData();
                                                found_loc.Typ = FLocDataTyp.IFPanel;
                                                found_loc.Name = "Pilot Lamp";
                                                found_loc.FieldNr = o;
                                                found_loc.Id = data;
                                                result.Add(z++, found_loc);
                                            }
                                            break;
                                        case IFPType.PushButton:
                                            if (ifp_data.SignalSwitch == data.Value01)
                                            {
                                                found_loc = new FLocData();
                                                found_loc.Typ = FLocDataTyp.IFPanel;
                                                found_loc.Name = "Pushbutton";
                                                found_loc.FieldNr = o;
                                                found_loc.Id = data;
                                                result.Add(z++, found_loc);
                                            }
                                            break;
                                        case IFPType.PushButtonLamp:
                                            if (ifp_data.SignalSwitch == data.Value01)
                                            {
                                                found_loc = new FLocData();
                                                found_loc.Typ = FLocDataTyp.IFPanel;
                                                found_loc.Name = "Pushbutton with Lamp";
                                                found_loc.FieldNr = o;
                                                found_loc.Id = data;
                                                result.Add(z++, found_loc);
                                            }
                                            if (ifp_data.SignalOn == data.Value01)
                                            {
                                                found_loc = new FLocData();
                                                found_loc.Typ = FLocDataTyp.IFPanel;
                                                found_loc.Name = "Pushbutton with Lamp";
                                                found_loc.FieldNr = o;
                                                found_loc.Id = data;
                                                result.Add(z++, found_loc);
                                            }
                                            break;
                                        case IFPType.SelSwitch2:
                                            if (ifp_data.SignalLeft == data.Value01)
                                            {
                                                found_loc = new FLocData();
                                                found_loc.Typ = FLocDataTyp.IFPanel;
                                                found_loc.Name = "Selection Switch 2 Positions";
                                                found_loc.FieldNr = o;
                                                found_loc.Id = data;
                                                result.Add(z++, found_loc);
                                            }
                                            if (ifp_data.SignalRight == data.Value01)
                                            {
                                                found_loc = new FLocData();
                                                found_loc.Typ = FLocDataTyp.IFPanel;
                                                found_loc.Name = "Selection Switch 2 Positions";
                                                found_loc.FieldNr = o;
                                                found_loc.Id = data;
                                                result.Add(z++, found_loc);
                                            }
                                            break;
                                        case IFPType.SelSwitch3:
                                            if (ifp_data.SignalLeft == data.Value01)
                                            {
                                                found_loc = new FLocData();
                                                found_loc.Typ = FLocDataTyp.IFPanel;
                                                found_loc.Name = "Selection Switch 3 Positions";
                                                found_loc.FieldNr = o;
                                                found_loc.Id = data;
                                                result.Add(z++, found_loc);
                                            }
                                            if (ifp_data.SignalMiddle == data.Value01)
                                            {
                                                found_loc = new FLocData();
                                                found_loc.Typ = FLocDataTyp.IFPanel;
                                                found_loc.Name = "Selection Switch 3 Positions";
                                                found_loc.FieldNr = o;
                                                found_loc.Id = data;
                                                result.Add(z++, found_loc);
                                            }
                                            if (ifp_data.SignalRight == data.Value01)
                                            {
                                                found_loc = new FLocData();
                                                found_loc.Typ = FLocDataTyp.IFPanel;
                                                found_loc.Name = "Selection Switch 3 Positions";
                                                found_loc.FieldNr = o;
                                                found_loc.Id = data;
                                                result.Add(z++, found_loc);
                                            }
                                            break;
                                        case IFPType.DigitalSwitch:
                                            if (ifp_data.TopSignal == data.Value01)
                                            {
                                                found_loc = new FLocData();
                                                found_loc.Typ = FLocDataTyp.IFPanel;
                                                found_loc.Name = "Digital Switch";
                                                found_loc.FieldNr = o;
                                                found_loc.Id = data;
                                                result.Add(z++, found_loc);
                                            }
                                            break;
                                        case IFPType.DigitalDisplay:
                                            if (ifp_data.TopSignal == data.Value01)
                                            {
                                                found_loc = new FLocData();
                                                found_loc.Typ = FLocDataTyp.IFPanel;
                                                found_loc.Name = "Digital Display";
                                                found_loc.FieldNr = o;
                                                found_loc.Id = data;
                                                result.Add(z++, found_loc);
                                            }
                                            break;
                                        case IFPType.PalletizeIcon:
                                            if (ifp_data.SignalSwitch == data.Value01)
                                            {
                                                found_loc = new FLocData();
                                                found_loc.Typ = FLocDataTyp.IFPanel;
                                                found_loc.Name = "Palletize Icon";
                                                found_loc.FieldNr = o;
                                                found_loc.Id = data;
                                                result.Add(z++, found_loc);
                                            }
                                            if (ifp_data.SignalOn == data.Value01)
                                            {
                                                found_loc = new FLocData();
                                                found_loc.Typ = FLocDataTyp.IFPanel;
                                                found_loc.Name = "Palletize Icon";
                                                found_loc.FieldNr = o;
                                                found_loc.Id = data;
                                                result.Add(z++, found_loc);
                                            }
                                            break;
                                        case IFPType.SelSwitch2Lamp:
                                            if (ifp_data.SignalLeft == data.Value01)
                                            {
                                                found_loc = new FLocData();
                                                found_loc.Typ = FLocDataTyp.IFPanel;
                                                found_loc.Name = "Selection Switch 2 Positions With Lamp";
                                                found_loc.FieldNr = o;
                                                found_loc.Id = data;
                                                result.Add(z++, found_loc);
                                            }
                                            if (ifp_data.SignalRight == data.Value01)
                                            {
                                                found_loc = new FLocData();
                                                found_loc.Typ = FLocDataTyp.IFPanel;
                                                found_loc.Name = "Selection Switch 2 Positions With Lamp";
                                                found_loc.FieldNr = o;
                                                found_loc.Id = data;
                                                result.Add(z++, found_loc);
                                            }
                                            if (ifp_data.SignalOn == data.Value01)
                                            {
                                                found_loc = new FLocData();
                                                found_loc.Typ = FLocDataTyp.IFPanel;
                                                found_loc.Name = "Selection Switch 2 Positions With Lamp";
                                                found_loc.FieldNr = o;
                                                found_loc.Id = data;
                                                result.Add(z++, found_loc);
                                            }
                                            break;
                                        case IFPType.SelSwitch3Lamp:
                                            if (ifp_data.SignalLeft == data.Value01)
                                            {
                                                found_loc = new FLocData();
                                                found_loc.Typ = FLocDataTyp.IFPanel;
                                                found_loc.Name = "Selection Switch 3 Positions With Lamp";
                                                found_loc.FieldNr = o;
                                                found_loc.Id = data;
                                                result.Add(z++, found_loc);
                                            }
                                            if (ifp_data.SignalMiddle == data.Value01)
                                            {
                                                found_loc = new FLocData();
                                                found_loc.Typ = FLocDataTyp.IFPanel;
                                                found_loc.Name = "Selection Switch 3 Positions With Lamp";
                                                found_loc.FieldNr = o;
                                                found_loc.Id = data;
                                                result.Add(z++, found_loc);
                                            }
                                            if (ifp_data.SignalRight == data.Value01)
                                            {
                                                found_loc = new FLocData();
                                                found_loc.Typ = FLocDataTyp.IFPanel;
                                                found_loc.Name = "Selection Switch 3 Positions With Lamp";
                                                found_loc.FieldNr = o;
                                                found_loc.Id = data;
                                                result.Add(z++, found_loc);
                                            }
                                            if (ifp_data.SignalOn == data.Value01)
                                            {
                                                found_loc = new FLocData();
                                                found_loc.Typ = FLocDataTyp.IFPanel;
                                                found_loc.Name = "Selection Switch 3 Positions With Lamp";
                                                found_loc.FieldNr = o;
                                                found_loc.Id = data;
                                                result.Add(z++, found_loc);
                                            }
                                            break;
                                        case IFPType.ServoDispenser:
                                            if (ifp_data.SignalSwitch == data.Value01)
                                            {
                                                found_loc = new FLocData();
                                                found_loc.Typ = FLocDataTyp.IFPanel;
                                                found_loc.Name = "Servo Dispenser";
                                                found_loc.FieldNr = o;
                                                found_loc.Id = data;
                                                result.Add(z++, found_loc);
                                            }
                                            break;
                                    }
                                }
                                else
                                if (ifp_data.Typ == IFPType.VariableDataDisplay && 
                                    ifp_data.Variable.ToUpper() == data.NameArray.ToUpper())
                                {
                                    found_loc = new FLocData();
                                    found_loc.Typ = FLocDataTyp.IFPanel;
                                    found_loc.Name = "Variable Data Display";
                                    found_loc.FieldNr = o;
                                    found_loc.Id = data;
                                    result.Add(z++, found_loc);
                                }
                                break;
                            case ASTypes.Strings:
                                if (ifp_data.Typ == IFPType.StringDataDisplay && 
                                    ifp_data.Variable.ToUpper() == data.NameArray.ToUpper())
                                {
                                    found_loc = new FLocData();
                                    found_loc.Typ = FLocDataTyp.IFPanel;
                                    found_loc.Name = "String Data Display";
                                    found_loc.FieldNr = o;
                                    found_loc.Id = data;
                                    result.Add(z++, found_loc);
                                }
                                break;
                        }
                    }
                }
            }

            // Program text search. The .PROGRAM and .END lines are skipped, quoted text is blanked
            // with spaces of the same length, and the comment is cut off, so columns still match
            // the original line.
            found = IdentList.FindAll(ASTypes.Program, ASSubTypes.All, ASSigTypes.All);
            foreach (KeyValuePair<int, IdentData> kv in found)
            {
                prgcode = kv.Value.PrgCode.Replace("\r", "").Split(new char[] { '\n' }).ToList<String>();
                w = -1;
                foreach (String zeile in prgcode)
                {
                    prgline = zeile.ToUpper();
                    prgline2 = prgline.Trim();
                    w++;
                    templist.Clear();
                    g = 0;

                    if (prgline2.IndexOf(".PROGRAM") == 0 || prgline2.IndexOf(".END") == 0) continue;                        

                    // Remove strings
                    int pos = prgline.IndexOf("\"");
                    // An unterminated quote blanks only the quote character itself.
                    while (pos > -1)
                    {
                        int pos2 = prgline.IndexOf("\"", pos + 1);
                        if (pos2 > -1)
                        {
                            prgline = prgline.Remove(pos, pos2 - pos + 1);
                            prgline = prgline.Insert(pos, new String(' ', pos2 - pos + 1));
                        }
                        else
                        {
                            prgline = prgline.Remove(pos, 1);
                            prgline = prgline.Insert(pos, " ");
                        }
                        pos = prgline.IndexOf("\"");
                    }

                    pos = prgline.IndexOf(";");
                    if (pos > -1)
                    {
                        prgline = prgline.Remove(pos);
                    }

                    //Find matching
                    pos = prgline.IndexOf(forgline);
                    // A hit counts only with a delimiter on both sides, and the start of the line
                    // counts as one. Example: searching POS1 in "x = pos1 + pos10" matches at
                    // column 4 only, because pos10 is followed by '0'.
                    while (pos > -1)
                    {
                        zm = ' ';
                        zp = ' ';
                        if (pos > 0)
                            zm = prgline[pos - 1];
                        if ((pos + l) < prgline.Length)
                            zp = prgline[pos + l];
                        
                        if (zm == ' ' || zm == '\t' || zm == ',' || zm == '-' || zm == '=' || zm == '+' ||
                            zm == '*' || zm == '/' || zm == '(' || zm == ')' || zm == ':' || zm == '[' || zm == ']' ||
                            zm == '<' || zm == '>')
                        {
                            if (zp == ' ' || zp == '\t' || zp == ',' || zp == '-' || zp == '=' || zp == '+' ||
                                zp == '*' || zp == '/' || zp == '(' || zp == ')' || zp == ':' || zp == '[' || zp == ']' ||
                                zp == '<' || zp == '>' || zp == '\r' || zp == '\n' || zp == ';')
                            {
                                found_loc = new FLocData();
                                found_loc.Name = kv.Value.Name;
                                found_loc.LineNr = w;
                                found_loc.CharNr = pos;
                                found_loc.Length = l;
                                found_loc.Line = zeile.Trim();
                                found_loc.Typ = FLocDataTyp.Program;
                                found_loc.Id = kv.Value;
                                templist.Add(g++, found_loc);
                            }
                        }
                        pos = prgline.IndexOf(forgline, pos + l);
                    }

                    // Hits on a line are added from last to first. Applying replacements in result
                    // order therefore does not move the columns of hits still to come on that
                    // line.
                    for (int k = g; k > 0; k--)
                    {
                        templist.TryGetValue(k - 1, out found_loc);
                        result.Add(z++, found_loc);
                    }
                }
            }
            return result;
        }

        public Dictionary<int, FLocData> SearchText(String text, bool case_sensitive = false, bool whole_words = false)
        {
            // Searches global identifiers and program lines for free text. Without whole_words,
            // any substring of a name or comment matches. With it, the name must equal the text,
            // or the comment must contain the text between delimiters. Each identifier and each
            // program line gives at most one result, and an empty text gives none.
            Dictionary<int, FLocData> result = new Dictionary<int, FLocData>();
            Dictionary<int, IdentData> found;
            List<String> prgcode;
            IdentData data;
            FLocData found_loc;
            char zm;
            char zp;
            Boolean whlword;
            int z = 0;
            int w;
            int g;
            int l = text.Length;
            string prgline;
            string forgline = text.ToUpper();
            string ucname;
            string uccomt;

            if (text == "")
                return result;
            
            // search globals
            found = IdentList.FindAll();
            foreach (KeyValuePair<int, IdentData> kv in found)
            {
                if (kv.Value.Typ != ASTypes.Program)
                {
                    whlword = false;
                    // The case-insensitive search compares the upper-case name and comment with
                    // the upper-case text.
                    if (!case_sensitive)
                    {
                        ucname = kv.Value.UName;
                        uccomt = kv.Value.Comment.ToUpper();
                        whlword = 
                            (((ucname.Contains(forgline) || uccomt.Contains(forgline)) && !whole_words) ||
                            ((ucname.Equals(forgline) && (whole_words))));
                    }
                    else
                    {
                        ucname = kv.Value.Name;
                        uccomt = kv.Value.Comment;
                        whlword = 
                            (((ucname.Contains(text) || uccomt.Contains(text)) && !whole_words) ||
                            ((ucname.Equals(text) && (whole_words))));
                    }
                    if (!whlword)
                    {
                        if (!case_sensitive)
                        {
                            w = uccomt.IndexOf(forgline);
                        }
                        else
                        {
                            w = uccomt.IndexOf(text);
                        }
                        while (w > -1)
                        {
                            if (whole_words)
                            {
                                zm = ' ';
                                zp = ' ';
                                if (w > 0)
                                {
                                    zm = uccomt[w - 1];
                                }
                                if ((w + l) < uccomt.Length)
                                {
                                    zp = uccomt[w + l];
                                }
                                if (zm == ' ' || zm == '\t' || zm == ',' || zm == '-' || zm == '=' || zm == '+' ||
                                    zm == '*' || zm == '/' || zm == '(' || zm == ')' || zm == ':' || zm == '[' || zm == ']' ||
                                    zm == '<' || zm == '>')
                                {
                                    if (zp == ' ' || zp == '\t' || zp == ',' || zp == '-' || zp == '=' || zp == '+' ||
                                        zp == '*' || zp == '/' || zp == '(' || zp == ')' || zp == ':' || zp == '[' || zp == ']' ||
                                        zp == '<' || zp == '>' || zp == '\r' || zp == '\n' || zp == ';')
                                    {
                                        whlword = true;
                                        w = -1;
                                        continue;
                                    }
                                }
                                if (!case_sensitive)
                                {
                                    w = uccomt.IndexOf(forgline, w + 1);
                                }
                                else
                                {
                                    w = uccomt.IndexOf(text, w + 1);
                                }
                            }
                            else
                            {
                                // Without whole_words, the first hit in the comment is enough.
                                whlword = true;
                                w = -1;
                            }
                        }
                    }
                    if (whlword)
                    {
                        found_loc = new FLocData();
                        data = kv.Value;
                        found_loc.Id = data;
                        switch (data.Typ)
                        {
                            case ASTypes.Joints:
                                found_loc.Typ = FLocDataTyp.JointList;
                                found_loc.Name = ZalriTec.MainForm.rmNames.GetString("joints");
                                break;
                            case ASTypes.Trans:
                                if (data.IsTool)
                                {
                                    found_loc.Typ = FLocDataTyp.ToolList;
                                    found_loc.Name = ZalriTec.MainForm.rmNames.GetString("tools");
                                }
                                else
                                if (data.IsBase)
                                {
                                    found_loc.Typ = FLocDataTyp.BaseList;
                                    found_loc.Name = ZalriTec.MainForm.rmNames.GetString("base_name");
                                }
                                else
                                if (data.IsFrame)
                                {
                                    found_loc.Typ = FLocDataTyp.FrameList;
                                    found_loc.Name = ZalriTec.MainForm.rmNames.GetString("frames");
                                }
                                else
                                {
                                    found_loc.Typ = FLocDataTyp.TransList;
                                    found_loc.Name = ZalriTec.MainForm.rmNames.GetString("trans");
                                }
                                break;
                            case ASTypes.Reals:
                                if (data.IsSignal)
                                {
                                    found_loc.Typ = FLocDataTyp.SigList;
                                    found_loc.Name = ZalriTec.MainForm.rmNames.GetString("signaldef");
                                }
                                else
                                if (data.IsBool)
                                {
                                    found_loc.Typ = FLocDataTyp.BoolList;
                                    found_loc.Name = ZalriTec.MainForm.rmNames.GetString("booldef");
                                }
                                else
                                {
                                    found_loc.Typ = FLocDataTyp.RealsList;
                                    found_loc.Name = ZalriTec.MainForm.rmNames.GetString("reals");
                                }
                                break;
                            case ASTypes.Strings:
                                found_loc.Typ = FLocDataTyp.StringList;
                                found_loc.Name = ZalriTec.MainForm.rmNames.GetString("strings");
                                break;
                            case ASTypes.Integer:
                                found_loc.Typ = FLocDataTyp.IntList;
                                found_loc.Name = ZalriTec.MainForm.rmNames.GetString("integer");
                                break;
                        }
                        result.Add(z++, found_loc);
                    }
                }
            }

            // Unlike SearchIdent, this pass also searches header lines, strings and comments.
            found = IdentList.FindAll(ASTypes.Program, ASSubTypes.All, ASSigTypes.All);
            foreach (KeyValuePair<int, IdentData> kv in found)
            {
                prgcode = kv.Value.PrgCode.Replace("\r", "").Split(new char[] { '\n' }).ToList<String>();
                w = -1;
                foreach (String zeile in prgcode)
                {
                    if (!case_sensitive)
                    {
                        prgline = zeile.ToUpper();
                    }
                    else
                    {
                        prgline = zeile;
                    }

                    w++;

                    if (!case_sensitive)
                    {
                        g = prgline.IndexOf(forgline);
                    }
                    else
                    {
                        g = prgline.IndexOf(text);
                    }

                    while (g > -1)
                    {
                        if (whole_words)
                        {
                            zm = ' ';
                            zp = ' ';
                            if (g > 0)
                            {
                                zm = prgline[g - 1];
                            }
                            if ((g + l) < prgline.Length)
                            {
                                zp = prgline[g + l];
                            }
                            if (zm == ' ' || zm == '\t' || zm == ',' || zm == '-' || zm == '=' || zm == '+' ||
                                zm == '*' || zm == '/' || zm == '(' || zm == ')' || zm == ':' || zm == '[' || zm == ']' ||
                                zm == '<' || zm == '>')
                            {
                                if (zp == ' ' || zp == '\t' || zp == ',' || zp == '-' || zp == '=' || zp == '+' ||
                                    zp == '*' || zp == '/' || zp == '(' || zp == ')' || zp == ':' || zp == '[' || zp == ']' ||
                                    zp == '<' || zp == '>' || zp == '\r' || zp == '\n' || zp == ';')
                                {
                                    found_loc = new FLocData();
                                    found_loc.Name = kv.Value.Name;
                                    found_loc.LineNr = w;
                                    found_loc.CharNr = g;
                                    found_loc.Length = l;
                                    found_loc.Line = zeile.Trim();
                                    found_loc.Typ = FLocDataTyp.Program;
                                    found_loc.Id = kv.Value;
                                    result.Add(z++, found_loc);
                                    // After the first qualifying hit the line is finished.
                                    g = -1;
                                    continue;
                                }
                            }
                            if (!case_sensitive)
                            {
                                g = prgline.IndexOf(forgline, g + 1);
                            }
                            else
                            {
                                g = prgline.IndexOf(text, g + 1);
                            }
                        }
                        else
                        {
                            found_loc = new FLocData();
                            found_loc.Name = kv.Value.Name;
                            found_loc.LineNr = w;
                            found_loc.CharNr = g;
                            found_loc.Length = l;
                            found_loc.Line = zeile.Trim();
                            found_loc.Typ = FLocDataTyp.Program;
                            found_loc.Id = kv.Value;
                            result.Add(z++, found_loc);
                            g = -1;
                        }
                    }
                }
            }

            return result;
        }

        #endregion
		
        #region Log functions
        //----------------------------------------------------------------------
        /// <summary>
        /// Add line to GEN log file
        /// </summary>
        /// <param name="logtxt">String to add</param>
        public void AddLogFile(string logtxt)
        {
            // Appends one timestamped line to the log file by reading the whole file and writing
            // it back. CRLF is added first when the file does not end with a line feed; an empty
            // file gets no leading break. Any exception is ignored, so logging cannot interrupt
            // loading or generating.
            string ltxt = "";
            
            try
            {
                if (File.Exists(MainForm.Instance.ASLogFile))
                {
                    ltxt = File.ReadAllText(MainForm.Instance.ASLogFile, MainForm.AsEncoding);
                    if (ltxt.LastIndexOf("\n") < ltxt.Length-1)
                        ltxt += "\r\n";
                }

                ltxt += "[" + DateTime.Now.ToString("HH:mm:ss,fff") + "] " + logtxt;

                File.WriteAllText(MainForm.Instance.ASLogFile, ltxt, MainForm.AsEncoding);
            }
            catch (Exception)
            {
            }
        }
		#endregion
    }
}
