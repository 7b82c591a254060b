/*
 * Holds the state of one connection to a robot controller: link timeouts, job slots,
 * identification results, log file paths, flags and localized message texts. The constructor
 * derives the log file names from the application start stamp and the configured temp directory.
 * It then copies the text encoding, builds the GUI culture and loads the message strings from the
 * main form's resource managers. Last, it reads the TCP no-delay setting and calls CleanDirectory.
 * Nearly all fields are volatile, so their reads and writes are shared between threads. The
 * properties expose them read-only, except ProgErrors and AllowRobotData, which also have setters.
 */
using AsConfig;
using ZalriTec;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace RoboterConnection
{
    public partial class CommThread
    {
        #region Threat - Klasse
        // Timeout bei TCP/IP
        private const int _TcpTimeoutStrt     = 1000;	// Verbindungsaufbau
        /// <summary>
        /// TCP timeouts in milliseconds: 1 s to connect, 3 s to disconnect, and 4 s each for
        /// sending commands and reading answers.
        /// </summary>
        private const int _TcpTimeoutEnd      = 3000;	// Verbindungsabbau
        private const int _TcpTimeoutSend     = 4000;	// Senden von Befehlen
        private const int _TcpTimeoutRecieve  = 4000;	// Lesen von Antworten

        // Timeout bei COM-Port (serielle Schnittstelle)
        private const int _ComTimeoutStrt     = 1000;
        /// <summary>
        /// The serial-port counterparts are longer: 6 s to disconnect and 40 s each for send and
        /// receive, ten times the TCP send and receive values.
        /// </summary>
        private const int _ComTimeoutEnd      = 6000;
        private const int _ComTimeoutSend     = 40000;
        private const int _ComTimeoutRecieve  = 40000;

        /// <summary>
        /// Volatile makes a newly assigned job reference visible to other threads at once, but
        /// gives no such guarantee for changes made inside the referenced object. Only _Job is
        /// exposed, through the Job property.
        /// </summary>
        private volatile CommJob _Job;
        private volatile CommJob _JobReady;
        private volatile CommJob _JobReserved;
        /// <summary>
        /// Declared dynamic, so every member call on it is bound at run time, and a missing member
        /// fails only when it is called. It starts as null.
        /// </summary>
        private volatile dynamic _Commu = null;
        /// <summary>Abstrakte Identifikation - bspw. Abfrage ElBlick = IDENTIFICATION_INFO + x</summary>
        private volatile IdentData _Ident;
        /// <summary>Abstrakte, applikationsspezifische Identifikation - bspw. Abfrage Socket = DISPLAY $IN_IPADR_S</summary>
        private volatile IdentData _ResultIdent;
        /// <summary>aktive Roboter Nr</summary>
        private volatile int _ArmNumber;          
        /// <summary>
        /// These are the timeouts actually in force. They start with the TCP constants and are kept
        /// apart from the constants, so they can be set to the COM-port values for a serial link.
        /// </summary>
        private volatile int _TimeoutStrt = _TcpTimeoutStrt;
        private volatile int _TimeoutEnd = _TcpTimeoutEnd;
        private volatile int _TimeoutSend = _TcpTimeoutSend;
        private volatile int _TimeoutRecieve = _TcpTimeoutRecieve;
        /// <summary>TCPNoDelay beim Connect einstellen</summary>
        private volatile bool _TcpNoDelay;
        /// <summary>
        /// Plain on/off switches with no shown default; they start as false.
        /// </summary>
        private volatile bool _AutoResponse;
        private volatile bool _IsInspect;
        /// <summary>Telnet Echo</summary>
        private volatile bool _Echo;
        private volatile bool _IsProgram;
        /// <summary>Does the program contain $IDE_CMD</summary>
        private volatile bool _ContainsIDE_CMD;
        /// <summary>Allow recording robot data</summary>
        private volatile bool _AllowRobotData;
        /// <summary>Verbindungsstring</summary>
        private volatile string _ConnectionString;
        /// <summary>
        /// For the lists, volatile covers only reads and writes of the list reference itself;
        /// adding or removing items gets no thread guarantee from it.
        /// </summary>
        private volatile List<string> _CommandList = new List<string>();
        /// <summary>Logging-Liste für akutelle Meldungen</summary>
        private volatile List<string> _LogList = new List<string>();
        /// <summary>Bit-Wert</summary>
        private volatile List<int> _BitList = new List<int>();
        /// <summary>Bit-Wert</summary>
        private volatile List<int> _ResultBitList = new List<int>();
        /// <summary>
        /// Starts empty, so code that walks it finds nothing to inspect until items are added.
        /// </summary>
        private volatile List<InspectIdentData> _InspectItems = new List<InspectIdentData>();
       /// <summary>Verbindungsname (Fensterüberschrift und Register)</summary>
        private volatile string _Name = "";
        /// <summary>Kommunikationstext COM-Port</summary>
        private volatile string _IP_COM = "";
        /// <summary>Kommunikationstext RS232-Port</summary>
        private volatile string _PortRate = "";
        /// <summary>Kommunikationstext Senden</summary>
        private volatile string _SendData = "";
        /// <summary>Kommunikationstext Empfangen</summary>
        private volatile string _RecieveData = "";
        /// <summary>Translate Kommand</summary>
        private volatile string _Command = "";
        /// <summary>Translate Parameter</summary>
        private volatile string _Param1 = "";
        /// <summary>Translate Parameter</summary>
        private volatile string _Param2 = "";
        /// <summary>Translate Kommand</summary>
        private volatile string _ResultCommand = "";
        /// <summary>Ident-Ergebnis als Selected</summary>
        private volatile string _ResultString = "";
        /// <summary>Logging-String für akutelle Meldungen</summary>
        private volatile string _LastLog = "";
        /// <summary>Text am Controller warten</summary>
        private volatile string _WaitText = "";
        /// <summary>Timeout Anzeige im Fenster</summary>
        private volatile int _TimeOut = 3000;
        /// <summary>Verbindungsname am Robotercontroller</summary>
        private volatile string _ConnectionName = "";
        /// <summary>Roboter-Typ</summary>
        private volatile string _RobotType = "";
        /// <summary>Roboter-Typ kurz</summary>
        private volatile string _RobotTypeShort = "";
        /// <summary>Controller-Typ</summary>
        private volatile string _ControllerType = "";
        /// <summary>Firmware-Stand</summary>
        private volatile string _Firmware = "";
        /// <summary>IP-Adresse des Robotercontrollers</summary>
        private volatile string _IP = "";
        /// <summary>IP-Port oder COM-Port des Robotercontrollers</summary>
        private volatile string _IP_Port = "";
        /// <summary>Verbindungsdauer in mS</summary>
        private volatile int _ConnectionTimeMs;
        /// <summary>Es sind Robosets oder AS-Files vorhanden - ja=true, nein=false </summary>
        private volatile bool _HasIDE_CMT;
        /// <summary>Ist KRoset vorhanden - ja=true, nein=false </summary>
        private volatile bool _IsKRoset;
        /// <summary>Die Systemvariablen NAME_PROGRAM, NAME_STEP und IDE_ERROR gibt es seit V7 und ff - ja=true, nein=false </summary>
        private volatile bool _HasLOCAL_VARS;
        /// <summary>Robotersprache - KRL, Inform, ...</summary>
        private volatile As_Datei.RobotLanguage _Language = As_Datei.RobotLanguage.None;
        /// <summary>Anzahl der Roboterachsen</summary>
        private volatile int _NumAxis = 6;
        /// <summary>
        /// Both stopwatches are created stopped, so their elapsed time reads zero until Start is
        /// called on them.
        /// </summary>
        private volatile System.Diagnostics.Stopwatch _SwLogCalm = new System.Diagnostics.Stopwatch();
        private volatile System.Diagnostics.Stopwatch _InspCycle = new System.Diagnostics.Stopwatch();
        /// <summary>
        /// Exposed through InspCyclTimeMs; it starts at 0 until a value is stored.
        /// </summary>
        private volatile int  _InspCyclTimeMs;
        /// <summary>
        /// State flags, all false at construction; IsConnected reports true only when _Started and
        /// _Connected are both set.
        /// </summary>
        private volatile bool _IsSerial;
        private volatile int _ReturnValue;
        private volatile bool _IsActive;
        private volatile bool _Started;
        private volatile bool _Connected;
        private volatile bool _CancelLoop;
        private volatile bool _HighPrio;
        private volatile bool _ResetTimeout;
        private volatile bool _IsLogging;
        private volatile bool _IsInspection;
        private volatile string _LogFile1 = "";
        private volatile string _LogFile2 = "";
        /// <summary>
        /// Not volatile, unlike its neighbours. It starts at 1, matching the "_1" suffix of
        /// _LogFile1.
        /// </summary>
        private int LogFileNo = 1;
        /// <summary>
        /// Set in the constructor from ConfigManager and used as a raw prefix for every log path,
        /// with no separator added.
        /// </summary>
        private volatile string _TempDir = "";
        private volatile string _TmpSend;
        private volatile string _TmpRec;
        private volatile string _RobLogFile;
        private volatile string _ComLogFile;
        private volatile string _SendRecLogFile;
        /// <summary>
        /// Two reusable builders that are not volatile; each one is shared by everything in this
        /// instance that appends to it.
        /// </summary>
        private StringBuilder CmdBuilder = new StringBuilder();
        private StringBuilder ResBuilder = new StringBuilder();
        /// <summary> Execution error messages </summary>
        private volatile Dictionary<int, ProgErrorMessage> _ProgErrors = new Dictionary<int, ProgErrorMessage>();
        /// <summary>
        /// Null until the constructor copies MainForm.AsEncoding into it.
        /// </summary>
        private volatile Encoding AsEncoding = null;
        /// <summary>
        /// Public field built in the constructor from the configured GUI language.
        /// </summary>
        public volatile CultureInfo _GuiCulture = null;
        /// <summary> Numerisches Format muss EN sein, sonst fehlschlag bei Dictionaries </summary>
        public volatile CultureInfo _ASNumCulture = new CultureInfo("en-US");
        #endregion

        #region Globale Stringvariable, die an die Sprache angepasst werden müssen
        /// <summary>
        /// Message texts start empty and are filled from resource strings in the constructor.
        /// </summary>
        private volatile string _MsgConnecting = "";
        private volatile string _MsgConnectionOk = "";
        private volatile string _MsgConnectionTOut = "";
        private volatile string _MsgConnectionELogin = "";
        private volatile string _MsgConnectionFail = "";
        private volatile string _MsgConnectionLost = "";
        private volatile string _MsgReconnecting = "";
        private volatile string _MsgReconnectionOk = "";
        private volatile string _MsgRobotTyp = "";
        private volatile string _MsgCntrlTyp = "";
        private volatile string _MsgFirmware = "";
        private volatile string _MsgNumAxis = "";
        private volatile string _MsgRobLang = "";
        private volatile string _MsgSpeed = "";
        private volatile string _MsgNoLang = "";
        /// <summary>
        /// Sized for 13 entries, which the constructor fills from the keys lang_0 to lang_12.
        /// </summary>
        private volatile string[] _MsgLanguage = new string[13];
        private volatile string _MsgDisconnecting = "";
        private volatile string _MsgDisconnectionOk = "";
        private volatile string _MsgDisconnectionFail = "";
        private volatile string _MsgIdentUnknown = "";
        /// <summary>
        /// The "OK" and "Error" defaults are overwritten in the constructor. If a resource key is
        /// missing, ResourceManager.GetString returns null, which then replaces the default.
        /// </summary>
        private volatile string _OkText = "OK";
        private volatile string _ErrorText = "Error";
        private volatile string _NameProgram = "";
        private volatile string _NameStep = "";
        private volatile string _SigOff = "";
        private volatile string _SigOn = "";
        #endregion

        /// <summary>
        /// Runs entirely on the static instances of MainForm and ConfigManager, so both must
        /// already exist when a CommThread is created.
        /// </summary>
        public CommThread()
        {
            // The start stamp makes all log names of one application run share the same tag.
            string strToday = MainForm.Instance.StartDateTime;

            _TempDir = ConfigManager.Instance.TempDir;
            // Argument {1} is the temp directory and {0} is the stamp. For example, a directory
            // "D\" and a stamp "S" give "D\TMP_S_1.log". Because no separator is inserted, the
            // directory must end with one.
            _LogFile1           = string.Format("{1}TMP_{0}_1.log", strToday, _TempDir);
            _LogFile2           = string.Format("{1}TMP_{0}_2.log", strToday, _TempDir);
            _TmpSend            = string.Format("{1}TMP_{0}_Send.log", strToday, _TempDir);
            _TmpRec             = string.Format("{1}TMP_{0}_Rec.log", strToday, _TempDir);
            _RobLogFile         = string.Format("{1}RobotInquiry_{0}.log", strToday, _TempDir);
            _ComLogFile         = string.Format("{1}Communication_{0}.log", strToday, _TempDir);
            _SendRecLogFile     = string.Format("{1}SendRecieve_{0}.log", strToday, _TempDir);
            // Copied once, so a later change to MainForm.AsEncoding does not reach this instance.
            AsEncoding          = MainForm.AsEncoding;
            // The CultureInfo constructor throws CultureNotFoundException if the configured name
            // is not a valid culture name.
            _GuiCulture         = new CultureInfo(ConfigManager.Instance.GetLanguage());

            _MsgConnecting          = MainForm.rm.GetString("connecting");
            _MsgConnectionOk        = MainForm.rm.GetString("connection_ok");
            _MsgReconnectionOk      = MainForm.rm.GetString("connection_reconn_ok");
            _MsgConnectionTOut      = MainForm.rm.GetString("connection_reconn_tout");
            _MsgConnectionELogin    = MainForm.rm.GetString("connection_reconn_elogin");
            _MsgConnectionFail      = MainForm.rm.GetString("connection_fail");
            _MsgConnectionLost      = MainForm.rm.GetString("connection_lost");
            _MsgReconnecting        = MainForm.rm.GetString("connection_try_reconnect");
            _MsgRobotTyp            = MainForm.rm.GetString("connection_robottyp");
            _MsgCntrlTyp            = MainForm.rm.GetString("connection_cntrltyp");
            _MsgFirmware            = MainForm.rm.GetString("connection_firmware");
            _MsgNumAxis             = MainForm.rm.GetString("connection_num_axis");
            _MsgRobLang             = MainForm.rm.GetString("connection_robotlang");
            // Unlike the connection texts, this one comes from the names resource manager rmNames.
            _MsgNoLang              = MainForm.rmNames.GetString("lang_none");
            _MsgSpeed               = MainForm.rm.GetString("connection_speed");

            _MsgDisconnecting       = MainForm.rm.GetString("disconnecting");
            _MsgDisconnectionOk     = MainForm.rm.GetString("connection_disconn_ok");
            _MsgDisconnectionFail   = MainForm.rm.GetString("connection_disconn_fail");
            _MsgIdentUnknown        = MainForm.rm.GetString("ident_unknown");

            // The key index runs from 0 to 12, giving exactly the 13 slots of _MsgLanguage.
            // Changing either count without the other would leave slots null or overrun the array.
            for (int i = 0; i < 13; i++) _MsgLanguage[i] = MainForm.rmNames.GetString(string.Format("lang_{0}", i));
            _SigOff = MainForm.rm.GetString("signal_off");
            _SigOn  = MainForm.rm.GetString("signal_on");

            _NameProgram            = MainForm.rmNames.GetString("program");
            _NameStep               = MainForm.rmNames.GetString("step");

            _OkText                 = MainForm.rm.GetString("ok");
            _ErrorText              = MainForm.rm.GetString("error");
            // The label text for wait times in milliseconds, taken from resources like the other
            // texts.
            _WaitText               = MainForm.rm.GetString("wait_time_ms");

            // Resets the cancel flag so a new instance starts with no pending cancellation.
            _CancelLoop             = false;
            // Read once here; the comment on _TcpNoDelay says it is applied when connecting.
            _TcpNoDelay             = ConfigManager.Instance.GetTCPNoDelay();
            //Empfangsbuffer löschen u.s.w.
            CleanDirectory();
        }

        #region DLLImport - Methoden
        /// <summary>
        /// Thin private wrappers that pass their four arguments unchanged to Globals. Calls inside
        /// this class therefore keep the usual window-message signatures.
        /// </summary>
        private static bool PostMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam) => Globals.PostMessage(hWnd, Msg, wParam, lParam);
        private static IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam) => Globals.SendMessage(hWnd, Msg, wParam, lParam);
        #endregion
#region //-----------------------------------------------------------------
#region Get/Set
        public bool IsActive
        {
          get { return _IsActive; }
        }

        /// <summary>
        /// Returns the current job reference, which may be null before a job is assigned.
        /// </summary>
        public CommJob Job
        {
          get { return _Job; }
        }

        /// <summary> Execution error messages </summary>
        public Dictionary<int, ProgErrorMessage> ProgErrors
        {
            // The getter hands out the live dictionary itself, so callers that change it change
            // this instance's error table.
            get { return _ProgErrors; }
            // The setter replaces the whole dictionary rather than merging entries into it.
            set { _ProgErrors = value; }
        }

        /// <summary> Gibt es eine Verbindung zum Robotercontroller </summary>
        public bool IsConnected
        {
            // Both flags must be set. A thread that has started but not connected, or a connected
            // flag left over after a stop, reports false.
            get { return (_Started && _Connected); }
        }
        public bool Started
        {
            get { return _Started; }
        }
        /// <summary> interner Verbindungsname - Range0..9 </summary>
        public string ConnectionName
        {
            get {
                // Returns "No Connection" whenever _Started is false, whatever _ConnectionName
                // holds.
                return ((_Started) ? _ConnectionName : "No Connection");
            }
        }
        /// <summary> Robotersprache </summary>
        public As_Datei.RobotLanguage Language
        {
            get { return _Language; }
        }
        /// <summary> Name am Robotercontroller </summary>
        public string RobotType
        {
            get { return _RobotType; }
        }
        /// <summary> Name am Robotercontroller </summary>
        public string RobotTypeShort
        {
            get { return _RobotTypeShort; }
        }
        /// <summary> Name am Robotercontroller </summary>
        public string ControllerType
        {
            get { return _ControllerType; }
        }
        /// <summary> Firmware am Robotercontroller </summary>
        public string Firmware
        {
            get { return _Firmware; }
        }
        /// <summary> Verbindungsdauer in mS </summary>
        public int ConnectionTimeMs
        {
            get { return _ConnectionTimeMs; }
        }
        /// <summary> Gibt es ROSET (*.sr und *.sg) auf HD und/oder RAM_DISK </summary>
        public bool HasIDE_CMT
        {
            get { return _HasIDE_CMT; }
        }
        /// <summary> Ist KRoset vorhanden </summary>
        public bool IsKRoset
        {
            get { return _IsKRoset; }
        }
        /// <summary> Gibt es separat ASRET / ASVAR Befehle (das sind Variablen) </summary>
        public bool HasLOCAL_VARS
        {
            get { return _HasLOCAL_VARS; }
        }
        /// <summary> Roboterdaten (Speed, Position etc) abfragen </summary>
        public bool AllowRobotData
        {
            get { return _AllowRobotData; }
            set { _AllowRobotData = value; }
        }
        public bool IsDuAro
        {
            // String.Contains is ordinal and case-sensitive, so "WD" matches but "wd" does not. An
            // empty robot type gives false.
            get { return _RobotType.Contains("WD"); }
        }
        /// <summary> Anzahl der A-Variablen und Programm-Tasks anhand des Robotertyps </summary>
        public int NumTasks
        {
            // Derived from IsDuAro: a type containing "WD" gives 8, and any other type, including
            // an empty one, gives 5.
            get { return ((IsDuAro) ? 8 : 5); }
        }
        /// <summary> IP-Adresse des Robotercontrollers </summary>
        public string IP
        {
            get { return _IP; }
        }
        /// <summary> IP-Port oder COM-Port des Robotercontrollers </summary>
        public int Port
        {
            get {
                int port;
                // Parses the stored port text as an integer. "23" gives 23, while a COM-port name
                // such as "COM3", an empty string or any non-numeric text gives -1.
                if (!int.TryParse(_IP_Port, out port)) port = -1;
                return port;
            }
        }
        /// <summary> Verbindungsname </summary>
        public string Name
        {
            get { return _Name; }
        }

        public int InspCyclTimeMs
        {
            // Returns whatever cycle time was last stored; it reads 0 before any value is set.
            get { return _InspCyclTimeMs; }
        }
        /// <summary> Anzahl der Roboterachsen </summary>
        public int NumAxis
        {
            // Returns 6 until another axis count is stored in _NumAxis.
            get { return _NumAxis; }
        }
        #endregion
#endregion
    }
}
