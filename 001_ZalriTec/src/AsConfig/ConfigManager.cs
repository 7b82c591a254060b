/*
 * Loads, holds and saves the program's settings as one shared object. The first read of Instance
 * runs the constructor, which works out the program, data, temp and doc folders from the
 * executable's location and two registry values. It then calls ReadXML, which loads config.xml
 * from the data folder, copies each known element into a field, appends any missing element with a
 * default and writes the whole document back. After that, property setters and Set methods update
 * their field and call SaveToXml, which reloads the file, replaces one element's text and rewrites
 * the file. The object also keeps lists of autocomplete and syntax-highlighter objects that can be
 * told to resync.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Windows.Forms;
using AsAutocomplete;
using AsSyntax;
using System.IO;
using Microsoft.Win32;
using System.Runtime.Serialization;

namespace AsConfig
{
    /// <summary>
    /// All state lives in fields of the single object returned by Instance. A field keeps its
    /// initializer value for any setting ReadXML did not reach, for example when config.xml is
    /// missing and Load throws before the first element is read.
    /// </summary>
    class ConfigManager
    {
        /// <summary>
        /// Private exception type with the usual message, inner-exception and serialization
        /// constructors; the protected one lets the runtime rebuild it from SerializationInfo
        /// because the type is marked Serializable.
        /// </summary>
        [Serializable]
        private class WrongKeywordException : Exception
        {
            public WrongKeywordException()
            {
            }

            public WrongKeywordException(string message) : base(message)
            {
            }

            public WrongKeywordException(string message, Exception innerException) : base(message, innerException)
            {
            }

            protected WrongKeywordException(SerializationInfo info, StreamingContext context) : base(info, context)
            {
            }
        }

        bool noWinMergeIntegration = false;
        /// <summary>
        /// Each inner list has two entries: [0] is the snippet's name attribute and [1] is its
        /// text, in the order the Snippets children appear in config.xml. Only ReadXML fills this
        /// list.
        /// </summary>
        List<List<string>> snippets = new List<List<string>>();
        List<string> _RecentFileList = new List<string>();
        /// <summary>
        /// The "de" initializer stays in effect only if ReadXML fails before it reaches Language;
        /// otherwise the value is the file's text, or "en" when the element is missing.
        /// </summary>
        string language = "de";
        bool _SkipDasiVirtual = false;
        /// <summary>
        /// The constructor sets these folder fields. Each one ends with a backslash, so the code
        /// builds file paths by plain concatenation, as in _DataPath + "config.xml".
        /// </summary>
        string _TempDir;
        string _MainDir;
        string _DocDir;
        string _AppPath;
        string _DataPath;
        /// <summary>
        /// The constructor replaces this empty value with a path under Program Files before ReadXML
        /// runs, so the WinMergeDir element only has to hold a path when it differs from that one.
        /// </summary>
        string _WinMergePfad = "";
        string _ExePath;
        bool _UseProxy = false;
        bool _LicenseAccept = false;
        DateTime _ExeDate;
        bool _NewPosSave = false;
        bool _UseCurPos = false;
        bool _ScreenTimeout = false;

        string programComment = "";
        string programCommentDe = "";
        string programCommentEn = "";
        string programCommentJa = "";

        string skipVersion = "";
        string betaVersion = "";

        /// <summary>
        /// Holds the recent-file entries as one string separated by CRLF. This is the same text
        /// that is stored in the RecentFiles element; RecentFileList splits and joins it.
        /// </summary>
        string _RecentFiles = "";

        // Singelton
        static ConfigManager instance = null;
        /// <summary>
        /// Becomes true after SaveToXml shows its first error box, and nothing in the class resets
        /// it, so later save failures show no box for the rest of the process.
        /// </summary>
        bool check = false;
        bool ProjectComment = true;
        bool _DasiConnect = true;
        bool _LoadLastProject = true;
        bool _ChkUpdate = true;
        bool _SysdataDisconnect = true;
        bool _LoadSysdata = true;
        bool _LoadVariables = true;
        bool _SendComments = true;
        bool _CleanSigNameList = true;
        bool _MessagesOff = true;
        bool _UseDocMap = true;
        /// <summary>
        /// Overwritten only when TCP_TimeOut parses as an integer; otherwise 3000 stays.
        /// </summary>
        int tcp_timeout = 3000;
        bool tcp_nodelay = true;
        bool _TimeoutInspect = true;
        /// <summary>
        /// Whole number written to and read from TimeoutInspectS; ReadXML falls back to 2 when the
        /// element is missing or its text does not parse.
        /// </summary>
        int _TimeoutInspectS = 2;
        string _Troubleshooting = "";
        /// <summary>
        /// Public, so callers may also change the list directly. ChangedKeywordsToListener walks
        /// this list and highlighterList.
        /// </summary>
        public List<AsAutocomplete.AutoComplete> autocompleteList = new List<AsAutocomplete.AutoComplete>();
        public List<AsSyntax.SyntaxHighlighter> highlighterList = new List<AsSyntax.SyntaxHighlighter>();
        public string ProjectPath = "";
        public string AutorName = "";
        string _ProxyServer = "";
        string _ProxyUser = "";
        string _ProxyPasswd = "";
        bool _IdentOnline = true;
        bool _CheckIdentExists = true;
        bool _GetCurPos = true;
        bool _StOnline = true;


        /// <summary>
        /// Runs once, from Instance. It resolves the folders first, then computes the default
        /// WinMerge path, then reads config.xml, because ReadXML needs _DataPath and may override
        /// _WinMergePfad.
        /// </summary>
        private ConfigManager()
        {
            // Verzeichnis finden in dem die Exe liegt
            string exepath = Path.GetDirectoryName(System.Environment.GetCommandLineArgs()[0]) + "\\";
            // Argument 0 is the executable's path, so for C:\Tools\app.exe this gives "C:\Tools\"
            // with the trailing backslash added.
            _ExePath = exepath;
            // Im Reg schauen, ob eintrag existiert
            string regapp = (string)Registry.GetValue("HKEY_CURRENT_USER\\Software\\Solnera Robotics\\KIDE\\Settings", "AppPath", "");
            // Registry.GetValue returns null when the key is missing and the "" default when only
            // the value is missing; the check below treats both cases the same way.
            string regdata = (string)Registry.GetValue("HKEY_CURRENT_USER\\Software\\Solnera Robotics\\KIDE\\Settings", "DataPath", "");
            // Eintrag ungültig?
            if (string.IsNullOrEmpty(regapp) || string.IsNullOrEmpty(regdata) || !Directory.Exists(regapp) || !Directory.Exists(regdata))
            {
                // Verzeichnis in dem KIDE2.exe liegt
                this._MainDir = this._AppPath = this._DataPath = exepath;
                // Darunter liegt der Temp und Doc Ordner
                this._TempDir = exepath + "Temp\\";
                // Used when either registry value is missing, empty, or names a folder that does
                // not exist: the program, data and main folders all become the exe folder.
                this._DocDir = exepath + "Doc\\";
            }
            else
            {
                // Eintrag gültig?
                if (!regapp.ToUpper().Equals(exepath.ToUpper()))
                {
                    // Verzeichnis in dem KIDE2.exe liegt
                    this._MainDir = this._AppPath = this._DataPath = exepath;
                    // Darunter liegt der Temp und Doc Ordner
                    this._TempDir = exepath + "Temp\\";
                    // The registry entries exist but AppPath names a different folder than the
                    // running exe, so DataPath from the registry is ignored as well and everything
                    // falls back to the exe folder.
                    this._DocDir = exepath + "Doc\\";
                }
                else
                {
                    // regapp == exepath
                    this._MainDir = this._AppPath = regapp;
                    // Reached only when AppPath equals the exe folder, ignoring letter case but
                    // nothing else. For example, "c:\tools\" matches "C:\Tools\", but "C:\Tools"
                    // without the trailing backslash does not. Only in this case can the data
                    // folder lie elsewhere.
                    this._DataPath = regdata;
                    // Temp Pfad im reg.Pfad
                    _TempDir = _DataPath + "Temp\\";
                    // Temp and Doc follow the data folder here, not the program folder.
                    _DocDir = _DataPath + "Doc\\";
                }
            }
            // Winmerge
            // WinMergeU.exe holen
            this._WinMergePfad = Path.Combine(ProgramFilesx86(), "WinMerge\\WinMergeU.exe");
            // File.GetLastWriteTime on the executable path gives the time the exe file was last
            // written. ReadXML must come after every path assignment above.
            _ExeDate = File.GetLastWriteTime(System.Environment.GetCommandLineArgs()[0]);
            
            // Lesen der Config
            ReadXML();
        }

        /// <summary>
        /// Holds the Comment_DE text as read at startup; there is no setter, so this value is never
        /// written back.
        /// </summary>
        public string ProgramCommentDe
        {
            get
            {
                return programCommentDe;
            }
        }

        public string ProgramCommentEn
        {
            get
            {
                return programCommentEn;
            }
        }

        /// <summary>
        /// Lazy creation: the first read constructs the object, which includes registry reads, a
        /// rewrite of config.xml and possibly an error box. Every later read returns that same
        /// object.
        /// </summary>
        public static ConfigManager Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new ConfigManager();
                }
                return instance;
            }
        }

        /// <summary>
        /// Setter pattern used throughout the class: store the field, then persist it through
        /// SaveToXml with an absolute XPath. If config.xml has no matching element, the field
        /// changes but the file does not.
        /// </summary>
        public string SkipVersion 
        {
            get 
            { 
                return this.skipVersion; 
            }
            set
            { 
                this.skipVersion = value;
                this.SaveToXml("/Config/SkipVersion", skipVersion);
            }
        }

        public string BetaVersion
        {
            get
            {
                return this.betaVersion;
            }
            set
            {
                this.betaVersion = value;
                this.SaveToXml("/Config/BetaVersion", betaVersion);
            }
        }

        /// <summary>
        /// Free text stored verbatim in the Troubleshooting element.
        /// </summary>
        public string Troubleshooting
        {
            get
            {
                return _Troubleshooting;
            }
            set
            {
                _Troubleshooting = value;
                SaveToXml("/Config/Troubleshooting", value);
            }
        }

        /// <summary>
        /// bool.ToString writes "True" or "False". ReadXML treats only the exact text "False" as
        /// false, so values written here always read back the same.
        /// </summary>
        public bool DasiConnect
        {
            get
            {
                return _DasiConnect;
            }
            set
            {
                _DasiConnect = value;
                SaveToXml("/Config/DasiConnect", value.ToString());
            }
        }

        /// <summary>
        /// Defaults to False when the element is missing, unlike most other flags, which default to
        /// True.
        /// </summary>
        public bool SkipDasiVirtual
        {
            get
            {
                return _SkipDasiVirtual;
            }
            set
            {
                _SkipDasiVirtual = value;
                SaveToXml("/Config/SkipDasiVirtual", value.ToString());
            }
        }

        public bool SysdataDisconnect
        {
            get
            {
                return _SysdataDisconnect;
            }
            set
            {
                _SysdataDisconnect = value;
                SaveToXml("/Config/SysdataDisconnect", value.ToString());
            }
        }

        public bool LoadSysdata
        {
            get
            {
                return _LoadSysdata;
            }
            set
            {
                _LoadSysdata = value;
                SaveToXml("/Config/LoadSysdata", value.ToString());
            }
        }

        public bool LoadVariables
        {
            get
            {
                return _LoadVariables;
            }
            set
            {
                _LoadVariables = value;
                SaveToXml("/Config/LoadVariables", value.ToString());
            }
        }

        public bool SendComments
        {
            get
            {
                return _SendComments;
            }
            set
            {
                _SendComments = value;
                SaveToXml("/Config/SendComments", value.ToString());
            }
        }

        /// <summary>
        /// The element is named CleanSignalNameList, not after the property; the name here and in
        /// ReadXML must stay the same.
        /// </summary>
        public bool CleanSigNameList
        {
            get
            {
                return _CleanSigNameList;
            }
            set
            {
                _CleanSigNameList = value;
                SaveToXml("/Config/CleanSignalNameList", value.ToString());
            }
        }
        public bool MessagesOff
        {
            get
            {
                return _MessagesOff;
            }
            set
            {
                _MessagesOff = value;
                SaveToXml("/Config/MessagesOff", value.ToString());
            }
        }

        public bool LoadLastProject
        {
            get
            {
                return _LoadLastProject;
            }
            set
            {
                _LoadLastProject = value;
                SaveToXml("/Config/LoadLastProject", value.ToString());
            }
        }

        public bool ChkUpdate
        {
            get
            {
                return _ChkUpdate;
            }
            set
            {
                _ChkUpdate = value;
                SaveToXml("/Config/ChkUpdate", value.ToString());
            }
        }

        public bool UseDocMap
        {
            get
            {
                return _UseDocMap;
            }
            set
            {
                _UseDocMap = value;
                SaveToXml("/Config/UseDocMap", value.ToString());
            }
        }
        public bool TimeoutInspect
        {
            get
            {
                return _TimeoutInspect;
            }
            set
            {
                _TimeoutInspect = value;
                SaveToXml("/Config/TimeoutInspect", value.ToString());
            }
        }
        /// <summary>
        /// Saved as decimal text. ReadXML resets the value to 2 when the text does not parse, for
        /// example an empty string.
        /// </summary>
        public int TimeoutInspectS
        {
            get
            {
                return _TimeoutInspectS;
            }
            set
            {
                _TimeoutInspectS = value;
                SaveToXml("/Config/TimeoutInspectS", value.ToString());
            }
        }
        public bool UseProxy
        {
            get
            {
                return _UseProxy;
            }
            set
            {
                _UseProxy = value;
                SaveToXml("/Config/UseProxy", value.ToString());
            }
        }
        public string ProxyServer
        {
            get
            {
                return _ProxyServer;
            }
            set
            {
                _ProxyServer = value;
                SaveToXml("/Config/ProxyServer", value);
            }
        }
        public string ProxyUser
        {
            get
            {
                return _ProxyUser;
            }
            set
            {
                _ProxyUser = value;
                SaveToXml("/Config/ProxyUser", value);
            }
        }
        /// <summary>
        /// Written into the ProxyPasswd element exactly as given, like the other string settings.
        /// </summary>
        public string ProxyPasswd
        {
            get
            {
                return _ProxyPasswd;
            }
            set
            {
                _ProxyPasswd = value;
                SaveToXml("/Config/ProxyPasswd", value);
            }
        }
        /// <summary>
        /// Builds a new list on each read. For example, "a\r\n\r\nb" becomes "a\n\nb", and
        /// splitting with RemoveEmptyEntries yields ["a", "b"]. Changing the returned list has no
        /// effect until it is assigned back.
        /// </summary>
        public List<string> RecentFileList
        {
            get
            {
                var z = _RecentFiles.Replace("\r", "");
                return z.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            }
            set
            {
                var y = value;
                // Keeps at most the first 8 entries by dropping entries from the end; a list of 10
                // loses its last two.
                while (y.Count > 8)
                {
                    y.RemoveAt(y.Count - 1);
                }
                // CRLF joining mirrors the getter, which removes "\r" and splits on "\n".
                this._RecentFiles = string.Join("\r\n", y);
                SaveToXml("/Config/RecentFiles", this._RecentFiles);
            }
        }
        /// <summary>
        /// Same value that GetTempFolder returns: the Temp folder under either the exe folder or
        /// the registry data folder.
        /// </summary>
        public string TempDir
        {
            get
            {
                return _TempDir;
            }
        }
        public string DocDir
        {
            get
            {
                return _DocDir;
            }
        }
        public string AppPath
        {
            get
            {
                return _AppPath;
            }
        }
        public string DataPath
        {
            get
            {
                return _DataPath;
            }
        }

        /// <summary>
        /// Missing in config.xml means False; ReadXML writes that default into the file.
        /// </summary>
        public bool LicenseAccept
        {
            get
            {
                return _LicenseAccept;
            }
            set
            {
                _LicenseAccept = value;
                SaveToXml("/Config/LicenseAccept", value.ToString());
            }
        }

        public bool IdentOnline
        {
            get
            {
                return _IdentOnline;
            }
            set
            {
                _IdentOnline = value;
                SaveToXml("/Config/IdentOnline", _IdentOnline.ToString());
            }
        }

        public bool CheckIdentExists
        {
            get
            {
                return _CheckIdentExists;
            }
            set
            {
                _CheckIdentExists = value;
                SaveToXml("/Config/CheckIdentExists", _CheckIdentExists.ToString());
            }
        }

        public bool NewPosSave
        {
            get
            {
                return _NewPosSave;
            }
            set
            {
                _NewPosSave = value;
                SaveToXml("/Config/NewPosSave", _NewPosSave.ToString());
            }
        }
        public bool GetCurPos
        {
            get
            {
                return _GetCurPos;
            }
            set
            {
                _GetCurPos = value;
                SaveToXml("/Config/GetCurPos", _GetCurPos.ToString());
            }
        }
        public bool UseCurPos
        {
            get
            {
                return _UseCurPos;
            }
            set
            {
                _UseCurPos = value;
                SaveToXml("/Config/UseCurPos", _UseCurPos.ToString());
            }
        }
        public bool ScreenTimeout
        {
            get
            {
                return _ScreenTimeout;
            }
            set
            {
                _ScreenTimeout = value;
                SaveToXml("/Config/ScreenTimeout", _ScreenTimeout.ToString());
            }
        }
        public bool StOnline
        {
            get
            {
                return _StOnline;
            }
            set
            {
                _StOnline = value;
                SaveToXml("/Config/StOnline", _StOnline.ToString());
            }
        }

        #region Programm gs
        /// <summary>
        /// Unlike the other setters, this one saves only when the value changes. It saves under the
        /// WinMergeDir element. Setting "default" or "" makes the next start use the path computed
        /// under Program Files.
        /// </summary>
        public string WinMergePath
        {
            get { return _WinMergePfad; }
            set
            {
                if (value != _WinMergePfad)
                {
                    _WinMergePfad = value;
                    SaveToXml("/Config/WinMergeDir", _WinMergePfad);
                }
            }
        }

        #endregion

        /// <summary>
        /// Last write time of the executable, captured once in the constructor.
        /// </summary>
        public DateTime ExeDate
        {
            get
            {
                return _ExeDate;
            }
        }

        /// <summary>

        /// Find the ProgramFile(x86) for all it's worth !
        /// </summary>

        /// <returns>The program files x86 folder or null if not found</returns>

        public static string ProgramFilesx86()
        {
            // An 8-byte IntPtr means a 64-bit process. PROCESSOR_ARCHITEW6432 is set for a 32-bit
            // process on 64-bit Windows. In either case the 32-bit program folder is the one named
            // by ProgramFiles(x86).
            if (8 == IntPtr.Size

                || (!String.IsNullOrEmpty(Environment.GetEnvironmentVariable("PROCESSOR_ARCHITEW6432"))))
            {
                return Environment.GetEnvironmentVariable("ProgramFiles(x86)");
            }

            // On 32-bit Windows there is only ProgramFiles. Environment.GetEnvironmentVariable
            // returns null when a variable is not set.
            return Environment.GetEnvironmentVariable("ProgramFiles");
        }

        #region Snippets
        /// <summary>
        /// Liefert nur die Quellcodes zurück, ohne die Beschreibung
        /// </summary>
        /// <returns></returns>
        public List<string> getSnippetsOnly()
        {
            // Copies only the text of each snippet, element [1], into a new list in the same
            // order.
            List<string> data = new List<string>();
            for (int i = 0; i < snippets.Count; i++)
            {
                data.Add(snippets[i][1]);
            }
            return data;
        }
        /// <summary>
        /// Liefert die Snippets als Tupel zurück bestehend aus [0] = Beschreibung, [1] = Quellcode
        /// </summary>
        /// <returns></returns>
        public List<List<string>> GetSnippetsWithName()
        {
            // Returns the internal list itself rather than a copy, so changes made by the caller
            // alter the snippets held here.
            return this.snippets;
        }


        #endregion

        #region Listener
        /// <summary>
        /// Appends without checking for duplicates, so adding the same object twice makes
        /// ChangedKeywordsToListener sync it twice.
        /// </summary>
        public void AddAutoComplete_Listener(AsAutocomplete.AutoComplete autoComplete)
        {
            this.autocompleteList.Add(autoComplete);
        }

        public void AddSysntaxHighlighter_Listener(AsSyntax.SyntaxHighlighter syntaxHighlighter)
        {
            this.highlighterList.Add(syntaxHighlighter);
        }

        public void DeleteAutoCompleteItem(AsAutocomplete.AutoComplete item)
        {
            // List.Remove removes only the first occurrence, so one call undoes one Add.
            if (autocompleteList.Contains(item))
            {
                autocompleteList.Remove(item);
            }
        }

        public void DeleteHighlighterItem(AsSyntax.SyntaxHighlighter item)
        {
            if (highlighterList.Contains(item))
            {
                highlighterList.Remove(item);
            }
        }

        /// <summary>
        /// Calls each registered autocomplete first, then each highlighter. The two types spell
        /// their sync method differently: ForceToSync and forceToSync.
        /// </summary>
        private void ChangedKeywordsToListener()
        {
            foreach (AsAutocomplete.AutoComplete item in autocompleteList)
            {
                item.ForceToSync();
            }

            foreach (AsSyntax.SyntaxHighlighter item in highlighterList)
            {
                item.forceToSync();
            }
        }
        #endregion

        #region getter/setter
        /// <summary>
        /// Text of the Comment element, separate from the language-specific Comment_DE, Comment_EN
        /// and Comment_JA texts.
        /// </summary>
        public string GetProgramComment()
        {
            return programComment;
        }

        public string GetLanguage()
        {
            return this.language;
        }
        /// <summary>
        /// Takes any string without checking it; ReadXML later uses the stored text as it is.
        /// </summary>
        public void SetLanguage(string lang)
        {
            this.language = lang;
            this.SaveToXml("/Config/Language", lang);
        }
        public string GetProjectPath()
        {
            return this.ProjectPath;
        }
        /// <summary>
        /// ProjectPath is also a public field, so assigning it directly changes the value without
        /// saving it; only this method persists it.
        /// </summary>
        public void SetProjectPath(string dir)
        {
            this.ProjectPath = dir;
            this.SaveToXml("/Config/ProjectPath", dir);
        }
        public string GetAutor()
        {
            return this.AutorName;
        }

        /// <summary>
        /// An empty name is saved as empty, and on the next start ReadXML replaces it in memory
        /// with Environment.UserName.
        /// </summary>
        public void SetAutor(string autor)
        {
            this.AutorName = autor;
            this.SaveToXml("/Config/Autor", autor);
        }
        public string GetTempFolder()
        {
            return this._TempDir;
        }

        public bool GetTCPNoDelay()
        {
            return this.tcp_nodelay;
        }

        /// <summary>
        /// Saved as "True" or "False"; ReadXML compares this element ignoring case.
        /// </summary>
        public void SetTCPNoDelay(bool value)
        {
            this.tcp_nodelay = value;
            this.SaveToXml("/Config/TCP_NoDelay", value.ToString());
        }

        public int GetTCPTimeOut()
        {
            return tcp_timeout;
        }

        /// <summary>
        /// The file receives the text exactly as given, not the parsed number.
        /// </summary>
        public void SetTCPTimeOut(string time)
        {
            int value;
            Int32.TryParse(time, out value);
            tcp_timeout = value;
            this.SaveToXml("/Config/TCP_TimeOut", time);
        }

        #region DasiConig

        public bool GetProjectComment()
        {
            return ProjectComment;
        }
        /// <summary>
        /// Persisted as "True" or "False" under ProjectComment.
        /// </summary>
        public void SetProjectComment(bool value)
        {
            ProjectComment = value;
            this.SaveToXml("/Config/ProjectComment", value.ToString());
        }
        #endregion
        #endregion

        #region XML
        /// <summary>
        /// Reads config.xml once into the fields. For each element: if it is present, its text is
        /// used; if it is missing, it is appended with a default and the field is usually set to
        /// that default. At the end the whole document is written back, so a first start leaves a
        /// complete file that the SaveToXml calls can update.
        /// </summary>
        private void ReadXML()
        {
            XmlNode root;
            XmlNode element;
            XmlDocument xdoc = new XmlDocument();
            XmlNode snippetNode;

            // Any exception ends reading at that point. Fields not reached yet keep their
            // initializers, and the file is not rewritten.
            try
            {
                // Load XML document
                xdoc.Load(_DataPath + "config.xml");
                // Relative name on the document node, so this finds the root element only when it
                // is named Config.
                root = xdoc.SelectSingleNode("Config");

                if (root == null)
                {
                    root = xdoc.CreateElement("Config");
                    xdoc.AppendChild(root);
                }

                if (root != null)
                {
                    //###################################################################
                    //##TOP LEVEL
                    //###################################################################
                    
                    // Snippets
                    snippetNode = root.SelectSingleNode("Snippets");
                    // Snippets is optional, and no element is created for it when it is missing.
                    if (snippetNode != null)
                    {
                        foreach (XmlNode node in snippetNode.ChildNodes)
                        {
                            // Children whose text contains "Insert Snippets" are skipped and never
                            // reach the snippet list.
                            if (!node.InnerText.Contains("Insert Snippets"))
                            {
                                List<string> item = new List<string>();
                                // A child with no name attribute makes GetNamedItem return null,
                                // and the resulting exception stops the rest of ReadXML through
                                // the catch below.
                                item.Add(node.Attributes.GetNamedItem("name").InnerText);
                                item.Add(node.InnerText);
                                snippets.Add(item);
                            }
                        }
                    }
                    // Language
                    element = root.SelectSingleNode("Language");
                    if (element != null)
                    {
                        language = element.InnerText;
                    }
                    else
                    {
                        // Default for a missing element is "en", which differs from the field
                        // initializer "de".
                        element = root.AppendChild(xdoc.CreateElement("Language"));
                        element.InnerText = "en";
                        language = "en";
                    }
                    // Winmerge
                    element = root.SelectSingleNode("WinMergeDir");
                    if (element != null)
                    {
                        // The text "default" or an empty text keeps the path worked out under
                        // Program Files. Any other text replaces it.
                        if (element.InnerText != "default" && element.InnerText != "")
                        {
                            _WinMergePfad = element.InnerText;
                        }
                    }
                    else
                    {
                        // Written empty, which keeps the path computed under Program Files, as the
                        // text check above shows.
                        element = root.AppendChild(xdoc.CreateElement("WinMergeDir"));
                        element.InnerText = "";
                    }
                    // ProjectPath
                    element = root.SelectSingleNode("ProjectPath");
                    if (element != null)
                    {
                        ProjectPath = element.InnerText;
                    }
                    else
                    {
                        element = root.AppendChild(xdoc.CreateElement("ProjectPath"));
                        element.InnerText = "";
                        ProjectPath = "";
                    }
                    // AutorName
                    element = root.SelectSingleNode("Autor");
                    if (element != null)
                    {
                        AutorName = element.InnerText;
                        // An empty Autor element leaves the file empty, but the in-memory name
                        // falls back to the Windows user name.
                        if (string.IsNullOrEmpty(AutorName))
                        {
                            AutorName = Environment.UserName;
                        }
                    }
                    else
                    {
                        element = root.AppendChild(xdoc.CreateElement("Autor"));
                        // The file stores the user name here, so it stays fixed even if a
                        // different user runs the program later.
                        element.InnerText = Environment.UserName;
                        AutorName = Environment.UserName;
                    }
                    #region Programm g/s
                    // WinMergeIntegration
                    element = root.SelectSingleNode("WinMergeIntegration");
                    if (element != null)
                    {
                        noWinMergeIntegration = element.InnerText.ToUpper() == "FALSE" && !File.Exists(_WinMergePfad) || element.InnerText.ToUpper() == "TRUE";
                    }
                    else
                    {
                        element = root.AppendChild(xdoc.CreateElement("WinMergeIntegration"));
                        element.InnerText = "False";
                    }
                    // ProjectComment
                    element = root.SelectSingleNode("ProjectComment");
                    if (element != null)
                    {
                        // Only the exact text "False" gives false. "false", "FALSE", "" or "0" all
                        // give true.
                        ProjectComment = element.InnerText != "False";
                    }
                    else
                    {
                        element = root.AppendChild(xdoc.CreateElement("ProjectComment"));
                        element.InnerText = "True";
                        ProjectComment = true;
                    }
                    // DasiConnect
                    element = root.SelectSingleNode("DasiConnect");
                    if (element != null)
                    {
                        this._DasiConnect = element.InnerText != "False";
                    }
                    else
                    {
                        element = root.AppendChild(xdoc.CreateElement("DasiConnect"));
                        element.InnerText = "True";
                        this._DasiConnect = true;
                    }
                    // SkipDasiVirtual
                    element = root.SelectSingleNode("SkipDasiVirtual");
                    if (element != null)
                    {
                        // Same exact-"False" rule; only the default for a missing element is False
                        // here.
                        this._SkipDasiVirtual = element.InnerText != "False";
                    }
                    else
                    {
                        element = root.AppendChild(xdoc.CreateElement("SkipDasiVirtual"));
                        element.InnerText = "False";
                        this._SkipDasiVirtual = false;
                    }
                    // SysdataDisconnect
                    element = root.SelectSingleNode("SysdataDisconnect");
                    if (element != null)
                    {
                        this._SysdataDisconnect = element.InnerText != "False";
                    }
                    else
                    {
                        element = root.AppendChild(xdoc.CreateElement("SysdataDisconnect"));
                        element.InnerText = "True";
                        this._SysdataDisconnect = true;
                    }
                    // LoadSysdata
                    element = root.SelectSingleNode("LoadSysdata");
                    if (element != null)
                    {
                        this._LoadSysdata = element.InnerText != "False";
                    }
                    else
                    {
                        element = root.AppendChild(xdoc.CreateElement("LoadSysdata"));
                        element.InnerText = "True";
                        this._LoadSysdata = true;
                    }
                    // LoadVariables
                    element = root.SelectSingleNode("LoadVariables");
                    if (element != null)
                    {
                        this._LoadVariables = element.InnerText != "False";
                    }
                    else
                    {
                        element = root.AppendChild(xdoc.CreateElement("LoadVariables"));
                        element.InnerText = "True";
                        this._LoadVariables = true;
                    }
                    // SendComments
                    element = root.SelectSingleNode("SendComments");
                    if (element != null)
                    {
                        this._SendComments = element.InnerText != "False";
                    }
                    else
                    {
                        element = root.AppendChild(xdoc.CreateElement("SendComments"));
                        element.InnerText = "True";
                        this._SendComments = true;
                    }
                    // CleanSigNameList
                    element = root.SelectSingleNode("CleanSignalNameList");
                    if (element != null)
                    {
                        this._CleanSigNameList = element.InnerText != "False";
                    }
                    else
                    {
                        element = root.AppendChild(xdoc.CreateElement("CleanSignalNameList"));
                        element.InnerText = "True";
                        this._CleanSigNameList = true;
                    }
                    // UseDocMap
                    element = root.SelectSingleNode("UseDocMap");
                    if (element != null)
                    {
                        this._UseDocMap = element.InnerText != "False";
                    }
                    else
                    {
                        element = root.AppendChild(xdoc.CreateElement("UseDocMap"));
                        element.InnerText = "True";
                        this._UseDocMap = true;
                    }
                    // LoadLastProject
                    element = root.SelectSingleNode("LoadLastProject");
                    if (element != null)
                    {
                        this._LoadLastProject = element.InnerText != "False";
                    }
                    else
                    {
                        element = root.AppendChild(xdoc.CreateElement("LoadLastProject"));
                        element.InnerText = "True";
                        this._LoadLastProject = true;
                    }
                    // ChkUpdate
                    element = root.SelectSingleNode("ChkUpdate");
                    if (element != null)
                    {
                        this._ChkUpdate = element.InnerText != "False";
                    }
                    else
                    {
                        element = root.AppendChild(xdoc.CreateElement("ChkUpdate"));
                        element.InnerText = "True";
                        this._ChkUpdate = true;
                    }

                    // Troubleshooting
                    element = root.SelectSingleNode("Troubleshooting");
                    if (element != null)
                    {
                        _Troubleshooting = element.InnerText;
                    }
                    else
                    {
                        element = root.AppendChild(xdoc.CreateElement("Troubleshooting"));
                        element.InnerText = "";
                        _Troubleshooting = "";
                    }
                    // TCP_TimeOut
                    element = root.SelectSingleNode("TCP_TimeOut");
                    if (element != null)
                    {
                        int value;
                        // Text that does not parse leaves tcp_timeout at 3000.
                        if (Int32.TryParse(element.InnerText, out value))
                        {
                            tcp_timeout = value;
                        }
                        else
                        {
                            element = root.AppendChild(xdoc.CreateElement("TCP_TimeOut"));
                            element.InnerText = "";
                        }
                    }
                    // TCP_NoDelay
                    element = root.SelectSingleNode("TCP_NoDelay");
                    if (element != null)
                    {
                        // Compared after ToUpper, so "false" also gives false here, unlike the
                        // other flags.
                        this.tcp_nodelay = element.InnerText.ToUpper() != "FALSE";
                    }
                    else
                    {
                        element = root.AppendChild(xdoc.CreateElement("TCP_NoDelay"));
                        // A missing element writes "True" and leaves the field at its true
                        // initializer.
                        element.InnerText = "True";
                    }
                    #endregion
                    #region Kommentar
                    element = root.SelectSingleNode("Comment");
                    if (element != null)
                    {
                        programComment = element.InnerText;
                    }
                    else
                    {
                        element = root.AppendChild(xdoc.CreateElement("Comment"));
                        element.InnerText = "";
                    }
                    //###################################################################
                    //##Kommentare
                    //###################################################################

                    element = root.SelectSingleNode("Comment_DE");
                    if (element != null)
                    {
                        // Each language's comment is read only if present; when missing, an empty
                        // element is created and the field stays "".
                        programCommentDe = element.InnerText;
                    }
                    else
                    {
                        element = root.AppendChild(xdoc.CreateElement("Comment_DE"));
                        element.InnerText = "";
                    }

                    element = root.SelectSingleNode("Comment_EN");
                    if (element != null)
                    {
                        programCommentEn = element.InnerText;
                    }
                    else
                    {
                        element = root.AppendChild(xdoc.CreateElement("Comment_EN"));
                        element.InnerText = "";
                    }

                    element = root.SelectSingleNode("Comment_JA");
                    if (element != null)
                    {
                        programCommentJa = element.InnerText;
                    }
                    else
                    {
                        element = root.AppendChild(xdoc.CreateElement("Comment_JA"));
                        element.InnerText = "";
                    }
                    #endregion

                    //###################################################################
                    //##Info
                    //###################################################################
                    element = root.SelectSingleNode("SkipVersion");
                    if (element != null)
                    {
                        this.skipVersion = element.InnerText;
                    }
                    else
                    {
                        element = root.AppendChild(xdoc.CreateElement("SkipVersion"));
                        element.InnerText = "";
                    }

                    element = root.SelectSingleNode("BetaVersion");
                    if (element != null)
                    {
                        this.betaVersion = element.InnerText;
                    }
                    else
                    {
                        element = root.AppendChild(xdoc.CreateElement("BetaVersion"));
                        element.InnerText = "";
                    }

                    element = root.SelectSingleNode("RecentFiles");
                    if (element != null)
                    {
                        // Raw CRLF-separated text; RecentFileList splits it on each read.
                        _RecentFiles = element.InnerText;
                    }
                    else
                    {
                        element = root.AppendChild(xdoc.CreateElement("RecentFiles"));
                        element.InnerText = "";
                        _RecentFiles = "";
                    }

                    element = root.SelectSingleNode("UseProxy");
                    if (element != null)
                    {
                        this._UseProxy = element.InnerText != "False";
                    }
                    else
                    {
                        element = root.AppendChild(xdoc.CreateElement("UseProxy"));
                        element.InnerText = "False";
                        this._UseProxy = false;
                    }

                    element = root.SelectSingleNode("ProxyServer");
                    if (element != null)
                    {
                        _ProxyServer = element.InnerText;
                    }
                    else
                    {
                        element = root.AppendChild(xdoc.CreateElement("ProxyServer"));
                        element.InnerText = "";
                        _ProxyServer = "";
                    }

                    element = root.SelectSingleNode("ProxyUser");
                    if (element != null)
                    {
                        _ProxyUser = element.InnerText;
                    }
                    else
                    {
                        element = root.AppendChild(xdoc.CreateElement("ProxyUser"));
                        element.InnerText = "";
                        _ProxyUser = "";
                    }

                    element = root.SelectSingleNode("ProxyPasswd");
                    if (element != null)
                    {
                        _ProxyPasswd = element.InnerText;
                    }
                    else
                    {
                        element = root.AppendChild(xdoc.CreateElement("ProxyPasswd"));
                        element.InnerText = "";
                        _ProxyPasswd = "";
                    }

                    element = root.SelectSingleNode("TimeoutInspect");
                    if (element != null)
                    {
                        // A missing element sets false, overriding the field's true initializer.
                        this._TimeoutInspect = element.InnerText != "False";
                    }
                    else
                    {
                        element = root.AppendChild(xdoc.CreateElement("TimeoutInspect"));
                        element.InnerText = "False";
                        this._TimeoutInspect = false;
                    }
                    element = root.SelectSingleNode("TimeoutInspectS");
                    if (element != null)
                    {
                        int value;
                        // Values such as "abc" or "" fail to parse and fall back to 2, with a "2"
                        // element appended.
                        if (Int32.TryParse(element.InnerText, out value))
                        {
                            _TimeoutInspectS = value;
                        }
                        else
                        {
                            element = root.AppendChild(xdoc.CreateElement("TimeoutInspectS"));
                            element.InnerText = "2";
                            this._TimeoutInspectS = 2;
                        }
                    }
                    else
                    {
                        element = root.AppendChild(xdoc.CreateElement("TimeoutInspectS"));
                        element.InnerText = "2";
                        this._TimeoutInspectS = 2;
                    }
                    element = root.SelectSingleNode("IdentOnline");
                    if (element != null)
                    {
                        this._IdentOnline = element.InnerText != "False";
                    }
                    else
                    {
                        element = root.AppendChild(xdoc.CreateElement("IdentOnline"));
                        element.InnerText = "True";
                        this._IdentOnline = true;
                    }
                    element = root.SelectSingleNode("CheckIdentExists");
                    if (element != null)
                    {
                        this._CheckIdentExists = element.InnerText != "False";
                    }
                    else
                    {
                        element = root.AppendChild(xdoc.CreateElement("CheckIdentExists"));
                        element.InnerText = "True";
                        this._CheckIdentExists = true;
                    }

                    element = root.SelectSingleNode("NewPosSave");
                    if (element != null)
                    {
                        this._NewPosSave = element.InnerText != "False";
                    }
                    else
                    {
                        element = root.AppendChild(xdoc.CreateElement("NewPosSave"));
                        element.InnerText = "False";
                        this._NewPosSave = false;
                    }
                    element = root.SelectSingleNode("GetCurPos");
                    if (element != null)
                    {
                        this._GetCurPos = element.InnerText != "False";
                    }
                    else
                    {
                        element = root.AppendChild(xdoc.CreateElement("GetCurPos"));
                        element.InnerText = "True";
                        this._GetCurPos = true;
                    }
                    element = root.SelectSingleNode("UseCurPos");
                    if (element != null)
                    {
                        this._UseCurPos = element.InnerText != "False";
                    }
                    else
                    {
                        element = root.AppendChild(xdoc.CreateElement("UseCurPos"));
                        element.InnerText = "False";
                        this._UseCurPos = false;
                    }

                    element = root.SelectSingleNode("ScreenTimeout");
                    if (element != null)
                    {
                        this._ScreenTimeout = element.InnerText != "False";
                    }
                    else
                    {
                        element = root.AppendChild(xdoc.CreateElement("ScreenTimeout"));
                        element.InnerText = "False";
                        this._ScreenTimeout = false;
                    }

                    element = root.SelectSingleNode("StOnline");
                    if (element != null)
                    {
                        this._StOnline = element.InnerText != "False";
                    }
                    else
                    {
                        element = root.AppendChild(xdoc.CreateElement("StOnline"));
                        element.InnerText = "True";
                        this._StOnline = true;
                    }

                    element = root.SelectSingleNode("LicenseAccept");
                    if (element != null)
                    {
                        // Same exact-"False" rule: any text other than "False" counts as accepted.
                        this._LicenseAccept = element.InnerText != "False";
                    }
                    else
                    {
                        element = root.AppendChild(xdoc.CreateElement("LicenseAccept"));
                        element.InnerText = "False";
                        this._LicenseAccept = false;
                    }
                    // Indentation and a new line per attribute apply to the whole rewritten file,
                    // including each snippet's name attribute.
                    XmlWriterSettings settings = new XmlWriterSettings();
                    settings.Indent = true;
                    settings.NewLineOnAttributes = true;

                    // Rewrites the file even when nothing was appended, so its formatting becomes
                    // these writer settings after every start.
                    using (XmlWriter writer = XmlWriter.Create(_DataPath + "config.xml", settings))
                    {
                        xdoc.WriteTo(writer);
                        writer.Close();
                        writer.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                // The constructor still finishes after this box, so Instance returns an object
                // with whatever values were read before the failure.
                MessageBox.Show("Error:\n " + ex.Message, "Error", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Persists one setting by reloading config.xml from disk, changing one element and
        /// rewriting the file. Each call costs a full read and write, and other elements are kept
        /// as they are on disk. It returns false only when an exception occurs.
        /// </summary>
        private bool SaveToXml(String saveNode, string innerText)
        {
            try
            {
                XmlNode element;
                XmlDocument xdoc = new XmlDocument();

                // Load XML document
                xdoc.Load(_DataPath + "config.xml");
                // saveNode is an absolute XPath such as "/Config/Language". When no element
                // matches, nothing is written and the method still returns true.
                element = xdoc.SelectSingleNode(saveNode);
                if (element != null)
                {
                    element.InnerText = innerText;
                    xdoc.PreserveWhitespace = true;
                    XmlWriterSettings settings = new XmlWriterSettings();
                    settings.Indent = true;
                    settings.NewLineOnAttributes = true;

                    XmlWriter writer = XmlWriter.Create(_DataPath + "config.xml", settings);
                    xdoc.WriteTo(writer);
                    writer.Close();
                    writer.Dispose();
                }
            }
            catch (Exception ex)
            {
                // Only the first failure shows a box; later ones return false silently. Setters in
                // this class ignore the return value.
                if (!check)
                {
                    MessageBox.Show("Error:\n " + ex.Message, "Error, speichern nicht möglich!", MessageBoxButtons.OK);
                    check = true;
                }
                return false;
            }
            return true;
        }
        #endregion
    }
}
