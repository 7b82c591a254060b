/*
 * Holds an eight-page panel model with a 20-slot palette, tree-node metadata, and parsers that
 * turn single text log lines into numbered, timestamped records. Colours are stored as packed
 * bytes whose top three bits are red, next three green and low two blue, and they are expanded
 * into a parallel Color array. ProgExecLogItem takes raw lines: the first is a task name, and each
 * later line becomes a ProgExecLogTaskItem whose constructor parses it at once. Only parsed lines
 * with a positive number and step are kept. Each Dispose runs that class's Clear before marking it
 * disposed, so repeat calls do nothing.
 */
using ZalriTec;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace As_Datei
{
    /// <summary>
    /// Panel data with eight page titles and flags, packed colours with their expanded Color
    /// values, and slot entries keyed by an integer in which every 28 consecutive keys form one
    /// page.
    /// </summary>
    public class IFPanel : IDisposable
    {
        bool disposedValue;

        private string[] _PageTitle = new string[8];
        public string[] PageTitle
        {
            get { return _PageTitle; }
            set { _PageTitle = value; }
        }

        private bool[] _PageActive = new bool[8];
        public bool[] PageActive
        {
            get { return _PageActive; }
            set { _PageActive = value; }
        }

        /// <summary>
        /// Rebuilt on every read from the current PanelData keys, so it always reflects the latest
        /// contents, and the same array instance is returned each time.
        /// </summary>
        private bool[] _PageFilled = new bool[8];
        public bool[] PageFilled
        {
            get 
            {
                for (int i = 0; i < 8; i++)
                {
                    _PageFilled[i] = false;
                }
                foreach (KeyValuePair<int, IFPData> pd in _PanelData)
                {
                    // Keys below 0 or above 223 belong to no page and are ignored rather than
                    // indexing past the eight flags.
                    if ((pd.Key > -1) && (pd.Key < 224))
                    {
                        // Integer division maps a key to its page, e.g. key 57 gives 57 / 28 = 2,
                        // and key 27 still falls on page 0.
                        _PageFilled[pd.Key / 28] = true;
                    }
                }
                return _PageFilled; 
            }
        }

        /// <summary>
        /// Packed colour bytes; only indices 0 to 15 are set by Clear and SetStandardColors, so
        /// slots 16 to 19 keep whatever they hold unless SetColor or the copy constructor writes
        /// them.
        /// </summary>
        private int[] _PanelColors = new int[20];
        public int[] PanelColors
        {
            get { return _PanelColors; }
        }

        /// <summary>
        /// Expanded form of PanelColors at the same indices, kept in step by SetColor, Clear and
        /// SetStandardColors.
        /// </summary>
        private Color[] _Colors = new Color[20];
        public Color[] Colors
        {
            get { return _Colors; }
        }

        private SortedDictionary<int, IFPData> _PanelData = new SortedDictionary<int, IFPData>();
        public SortedDictionary<int, IFPData> PanelData
        {
            get { return _PanelData; }
            set { _PanelData = value; }

        }

        public IFPanel()
        {
            Clear();
        }

        /// <summary>
        /// Copies by fixed counts of 8 and 20, so pn must still hold arrays at least that long,
        /// which the PageTitle and PageActive setters do not enforce.
        /// </summary>
        public IFPanel(IFPanel pn)
        {
            for (int i = 0; i < 8; i++)
            {
                _PageTitle[i] = pn.PageTitle[i];
                _PageActive[i] = pn.PageActive[i];
            }
            for (int i = 0; i < 20; i++)
            {
                _PanelColors[i] = pn.PanelColors[i];
                _Colors[i] = pn.Colors[i];
            }
            // Each slot gets its own IFPData built from the source entry, so disposing this
            // panel's entries leaves pn's entries untouched.
            foreach (KeyValuePair<int, IFPData> pd in pn._PanelData)
            {
                _PanelData.Add(pd.Key, new IFPData(pd.Value));
            }

        }

        /// <summary>
        /// Resets titles, flags and the sixteen standard colours, then disposes and removes every
        /// slot entry.
        /// </summary>
        public void Clear()
        {
            // After Dispose the arrays and dictionary are null, so without this guard the loops
            // below would throw.
            if(disposedValue)
            {
                return;
            }
            for (int i = 0; i < 8; i++)
            {
                _PageTitle[i] = "";
            }
            for (int i = 0; i < 8; i++)
            {
                _PageActive[i] = false;
            }
            // Same sixteen values as SetStandardColors; changing one list without the other makes
            // a cleared panel differ from a reset one.
            _PanelColors[0] = 182;
            _PanelColors[1] = 3;
            _PanelColors[2] = 224;
            _PanelColors[3] = 244;
            _PanelColors[4] = 28;
            _PanelColors[5] = 159;
            _PanelColors[6] = 252;
            _PanelColors[7] = 255;
            _PanelColors[8] = 251;
            _PanelColors[9] = 255;
            _PanelColors[10] = 0;
            _PanelColors[11] = 31;
            _PanelColors[12] = 2;
            _PanelColors[13] = 241;
            _PanelColors[14] = 52;
            _PanelColors[15] = 219;
            for (int i = 0; i < 16; i++)
            {
                double r, g, b;
                int val = _PanelColors[i];
                r = ((val >> 5) & 0x07);
                g = ((val >> 2) & 0x07);
                b = (val & 0x03);
                // Red and green are scaled from 0–7 and rounded, while blue is scaled from 0–3 and
                // truncated, which gives exact results because 255 / 3 is 85.
                _Colors[i] = Color.FromArgb((int)Math.Round(r * 255.0 / 7.0), (int)Math.Round(g * 255.0 / 7.0), (int)(b * 255.0 / 3.0));
            }
            // Entries are disposed before the dictionary is emptied, because once cleared they can
            // no longer be reached here.
            foreach (KeyValuePair<int, IFPData> pd in _PanelData)
            {
                pd.Value.Dispose();
            }
            _PanelData.Clear();
        }

        /// <summary>
        /// Unpacks color_val into RGB and stores both forms. For example, 37 gives red 1, green 1
        /// and blue 1, which become 36, 36 and 85. An idx outside 0–19 throws.
        /// </summary>
        public void SetColor(int idx, int color_val)
        {
            double r, g, b;
            r = ((color_val >> 5) & 0x07);
            g = ((color_val >> 2) & 0x07);
            b = (color_val & 0x03);
            _Colors[idx] = Color.FromArgb((int)Math.Round(r * 255.0 / 7.0), (int)Math.Round(g * 255.0 / 7.0), (int)(b * 255.0 / 3.0));
            _PanelColors[idx] = color_val;
        }
        public int GetColor(int idx)
        {
            return _PanelColors[idx];
        }

        /// <summary>
        /// Restores colours 0–15 only, leaving titles, flags, PanelData and slots 16–19 unchanged.
        /// </summary>
        public void SetStandardColors()
        {
            _PanelColors[0] = 182;
            _PanelColors[1] = 3;
            _PanelColors[2] = 224;
            _PanelColors[3] = 244;
            _PanelColors[4] = 28;
            _PanelColors[5] = 159;
            _PanelColors[6] = 252;
            _PanelColors[7] = 255;
            _PanelColors[8] = 251;
            _PanelColors[9] = 255;
            _PanelColors[10] = 0;
            _PanelColors[11] = 31;
            _PanelColors[12] = 2;
            _PanelColors[13] = 241;
            _PanelColors[14] = 52;
            _PanelColors[15] = 219;
            for (int i = 0; i < 16; i++)
            {
                double r, g, b;
                int val = _PanelColors[i];
                r = ((val >> 5) & 0x07);
                g = ((val >> 2) & 0x07);
                b = (val & 0x03);
                _Colors[i] = Color.FromArgb((int)Math.Round(r * 255.0 / 7.0), (int)Math.Round(g * 255.0 / 7.0), (int)(b * 255.0 / 3.0));
            }
        }

        /// <summary>
        /// The disposing flag is not used, and Clear runs before disposedValue is set so that its
        /// guard still lets it do its work.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                Clear();
                _PageTitle = null;
                _PageActive = null;
                _PanelColors = null;
                _Colors = null;
                _PanelData = null;
                disposedValue = true;
            }
        }

        ~IFPanel()
        {
            // Ändern Sie dies nicht. Fügen Sie Bereinigungscode in der Methode "Dispose(bool disposing)" ein.
            Dispose(disposing: false);
        }

        public void Dispose()
        {
            // Ändern Sie diesen Code nicht. Fügen Sie Bereinigungscode in der Methode "Dispose(bool disposing)" ein.
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }
    }
    /// <summary>
    /// Describes one tree node: its kinds, display name, optional identification, image index, and
    /// dirty/sync flags paired with their earlier values.
    /// </summary>
    public class NodeData : IDisposable
    {
        public NodeDataTyp Typ;
        public ASTypes ASTyp;
        public ASSubTypes ASSubTyp;

        public string Name;

        public IdentData Ident;
        public bool IsDirty;
        public bool IsSync;
        public bool IsOldDirty;
        public bool IsOldSync;
        public int ImageIndex;

        public NodeData()
        {
            Ident = null;
            Name = "";
            Typ = NodeDataTyp.None;
            ASTyp = ASTypes.None;
            ASSubTyp = ASSubTypes.None;
            IsDirty = false;
            IsSync = true;
            // The Old flags start equal to the current ones, so a change can be detected later by
            // comparing each pair.
            IsOldDirty = IsDirty;
            IsOldSync = IsSync;
            ImageIndex = -1;
        }

        /// <summary>
        /// Unlike the parameterless constructor, the caller supplies the image index here, and
        /// Ident defaults to null when omitted.
        /// </summary>
        public NodeData(string name, NodeDataTyp typ, ASTypes astyp, ASSubTypes asstyp, int img, IdentData id = null)
        {
            Ident = id;
            Name = name;
            Typ = typ;
            ASTyp = astyp;
            ASSubTyp = asstyp;
            ImageIndex = img;
            IsDirty = false;
            IsSync = true;
            IsOldDirty = IsDirty;
            IsOldSync = IsSync;
        }

        public void Clear()
        {
            Ident = null;
            Name = "";
            Typ = NodeDataTyp.None;
            ASTyp = ASTypes.None;
            ASSubTyp = ASSubTypes.None;
            IsDirty = false;
            IsSync = true;
            IsOldDirty = IsDirty;
            IsOldSync = IsSync;
            ImageIndex = -1;
        }

        bool disposedValue;
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                Clear();
                disposedValue = true;
            }
        }

        ~NodeData()
        {
            // Ändern Sie dies nicht. Fügen Sie Bereinigungscode in der Methode "Dispose(bool disposing)" ein.
            Dispose(disposing: false);
        }

        public void Dispose()
        {
            // Ändern Sie diesen Code nicht. Fügen Sie Bereinigungscode in der Methode "Dispose(bool disposing)" ein.
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }
    }
    /// <summary>
    /// One operation log line: Data holds the raw text, and Generate fills No, Date, Signal, Source
    /// and Text from it.
    /// </summary>
    public class OperationLogItem : IDisposable
    {
        /// <summary>
        /// Remains the creation time unless Generate successfully parses a timestamp.
        /// </summary>
        public DateTime Date = DateTime.Now;
        public int No;
        public int Signal;
        public string Source = "";
        public bool Generated = false;
        public string Text = "";
        public string Data = "";

        public OperationLogItem()
        {
            
        }

        /// <summary>
        /// Only stores the raw line; Generate must be called to fill the other fields.
        /// </summary>
        public OperationLogItem(string txt)
        {
            Data = txt;
        }

        /// <summary>
        /// Copies every field, including Generated, so a copy of a parsed item needs no second
        /// Generate call.
        /// </summary>
        public OperationLogItem(OperationLogItem oli)
        {
            Date = oli.Date;
            No = oli.No;
            Signal = oli.Signal;
            Generated = oli.Generated;
            Source = oli.Source;
            Text = oli.Text;
            Data = oli.Data;
        }


        bool disposedValue;
        private void Clear()
        {
            Source = "";
            Text = "";
            Data = "";
        }
        /// <summary>
        /// Expects text shaped like "12 - [yy/MM/dd HH:mm:ss] (Signal: 7) [SYS] text", which yields
        /// No 12, Signal 7, Source SYS and Text "text". Each missing marker ends parsing early, and
        /// fields not yet reached keep their previous values.
        /// </summary>
        public void Generate()
        {
            int pos, pos2;
            string txt = Data.Trim();
            // Set before any check, so an item counts as generated even when its line could not be
            // parsed.
            Generated = true;
            pos = txt.IndexOf('-');
            if (pos< 0)
            {
                return;
            }
            // A failed parse writes 0 into No, which the next check treats as invalid.
            int.TryParse(txt.Substring(0, pos).Trim(), out No);
            if (No < 1)
            {
                return;
            }
            txt = txt.Remove(0,pos + 1).Trim();
            // IndexOf finds the first ']' in the whole remainder, so a ']' placed before the '['
            // ends parsing.
            pos= txt.IndexOf('[');
            if(pos <0)
            {
                return;
            }
            pos2 = txt.IndexOf(']');
            if(pos2< 0 || pos2< pos)
            {
                return;
            }
            string txt2 = txt.Substring(pos + 1, pos2 - pos - 1);
            // Seventeen characters is the exact length of the yy/MM/dd HH:mm:ss pattern, so
            // shorter bracket contents are skipped without trying to parse them.
            if (txt2.Length < 17)
            {
                return;
            }
            try
            {
                Date = DateTime.ParseExact(txt2, "yy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
            }
            catch(Exception)
            {
                // A bracket that has the right length but holds no valid timestamp is marked by No
                // = -1, which differs from the 0 left by an unreadable number.
                No = -1;
                return;
            }
            txt = txt.Remove(0, pos2 + 1).Trim();
            pos = txt.IndexOf(':');
            if(pos<0)
            {
                return;
            }
            pos2 = txt.IndexOf(')');
            if (pos2 < 0)
            {
                return;
            }
            // The signal is read only when the ')' comes after the ':'; otherwise Signal keeps its
            // value, but parsing still goes on past the ')'.
            if (pos2 > pos)
            {
                int.TryParse(txt.Substring(pos + 1, pos2 - pos - 1).Trim(), out Signal);
            }
            txt = txt.Remove(0, pos2 + 1).Trim();
            pos = txt.IndexOf('[');
            if (pos < 0)
            {
                return;
            }
            pos2 = txt.IndexOf(']');
            if (pos2 < 0 || pos2 < pos)
            {
                return;
            }
            // The text between the next pair of brackets becomes Source, and everything after it,
            // trimmed, becomes Text.
            Source = txt.Substring(pos + 1, pos2 - pos - 1).Trim();
            txt = txt.Remove(0, pos2 + 1).Trim();
            Text = txt;
        }

        /// <summary>
        /// No is zero-padded to four digits, the date is right-aligned in 19 characters using the
        /// current culture, and Signal and Source are left-aligned in 3 and 4.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0:D4} - [{1,19}] (Signal: {2,-3}) [{3,-4}]  {4}", No, Date.ToString(), Signal, Source, Text);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                Clear();
                disposedValue = true;
            }
        }

        ~OperationLogItem()
        {
            // Ändern Sie dies nicht. Fügen Sie Bereinigungscode in der Methode "Dispose(bool disposing)" ein.
            Dispose(disposing: false);
        }

        public void Dispose()
        {
            // Ändern Sie diesen Code nicht. Fügen Sie Bereinigungscode in der Methode "Dispose(bool disposing)" ein.
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }
    }
    /// <summary>
    /// One program execution log block: Data holds the raw lines, and Generate turns them into a
    /// task name plus task entries keyed by their number.
    /// </summary>
    public class ProgExecLogItem : IDisposable
    {
        public string TaskName = "";
        public Dictionary<int, ProgExecLogTaskItem> Tasks = new Dictionary<int, ProgExecLogTaskItem>();
        public bool Generated = false;
        public List<string> Data = new List<string>();

        public ProgExecLogItem()
        {

        }

        /// <summary>
        /// Tasks is the same dictionary instance as in peli, while Data gets its own list holding
        /// the same strings.
        /// </summary>
        public ProgExecLogItem(ProgExecLogItem peli)
        {
            TaskName = peli.TaskName;
            Generated = peli.Generated;
            Tasks= peli.Tasks;
            Data.AddRange(peli.Data);
        }

        public ProgExecLogItem(List<string> data)
        {
            Data.AddRange(data);
        }

        bool disposedValue;
        public void Clear()
        {
            TaskName = "";
            foreach(KeyValuePair<int, ProgExecLogTaskItem> pelti in Tasks)
            {
                pelti.Value.Dispose();
            }
            Tasks.Clear();
            Data.Clear();
        }
        /// <summary>
        /// Can be rerun because Data is kept. The first line becomes TaskName, and every later line
        /// is parsed by the ProgExecLogTaskItem constructor.
        /// </summary>
        public void Generate()
        {
            ProgExecLogTaskItem last_item = null;
            TaskName = "";
            Generated = true;
            // Removes the previous entries without disposing them, unlike Clear.
            Tasks.Clear();
            if (Data.Count < 1)
            {
                return;
            }

            TaskName = Data[0];
            for (int i = 1; i < Data.Count; i++)
            {
                ProgExecLogTaskItem pelti = new ProgExecLogTaskItem(Data[i]);

                // Lines whose number or step failed to parse come out with 0 or -1 there and are
                // dropped.
                if (pelti.StepNo > 0 && pelti.No > 0)
                {
                    if(last_item != null)
                    {
                        // Duration is the earlier kept line's time minus this line's time, in
                        // whole seconds. For example, 10:00:30 followed by 10:00:00 gives 30. The
                        // first kept line keeps 0.
                        pelti.Dauer = (int)(last_item.Date - pelti.Date).TotalSeconds;
                    }
                    last_item = pelti;
                   // Dictionary.Add throws when two kept lines share the same No.
                   Tasks.Add(pelti.No, pelti);
                }
            }
        }

        /// <summary>
        /// The " --- " suffix marks a block that has not been generated or that yielded no valid
        /// task lines.
        /// </summary>
        public override string ToString()
        {
            if(Tasks.Count > 0)
            {
                return (TaskName);
            }
            else
            {
                return (TaskName + " --- ");
            }
        }

        /// <summary>
        /// Clear disposes every task entry, including entries shared through the copy constructor,
        /// before both collections are set to null.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                Clear();
                Tasks = null;
                Data = null;
                disposedValue = true;
            }
        }

        ~ProgExecLogItem()
        {
            // Ändern Sie dies nicht. Fügen Sie Bereinigungscode in der Methode "Dispose(bool disposing)" ein.
            Dispose(disposing: false);
        }

        public void Dispose()
        {
            // Ändern Sie diesen Code nicht. Fügen Sie Bereinigungscode in der Methode "Dispose(bool disposing)" ein.
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }
    }
    /// <summary>
    /// One program-step line parsed at construction into number, timestamp, program name and step
    /// number.
    /// </summary>
    public class ProgExecLogTaskItem : IDisposable
    {
        public DateTime Date = DateTime.Now;
        public int No;
        public int StepNo;
        public int ProgIdx;
        public string Data = "";
        public string ProgName = "";
        /// <summary>
        /// Seconds between this entry and the one kept before it; set only by
        /// ProgExecLogItem.Generate.
        /// </summary>
        public int Dauer = 0;

        public ProgExecLogTaskItem()
        {

        }

        public ProgExecLogTaskItem(string txt)
        {
            Data = txt;
            Generate();
        }

        bool disposedValue;
        private void Clear()
        {
            Data = "";
            ProgName = "";
        }
        /// <summary>
        /// Shares the number and timestamp prefix rules with OperationLogItem.Generate. For
        /// example, with "Prog:MAIN Step:12" after the bracket, ProgName becomes MAIN and StepNo
        /// becomes 12.
        /// </summary>
        public void Generate()
        {
            int pos, pos2;
            string txt = Data.Trim();
            pos = txt.IndexOf('-');
            if (pos < 0)
            {

                return;
            }
            // A failed parse leaves 0 in No, which causes the line to be dropped by
            // ProgExecLogItem.
            int.TryParse(txt.Substring(0, pos).Trim(), out No);
            if (No < 1)
            {
                return;
            }
            txt = txt.Remove(0, pos + 1).Trim();
            pos = txt.IndexOf('[');
            if (pos < 0)
            {
                return;
            }
            pos2 = txt.IndexOf(']');
            if (pos2 < 0 || pos2 < pos)
            {
                return;
            }
            string txt2 = txt.Substring(pos + 1, pos2 - pos - 1);
            if (txt2.Length < 17)
            {
                return;
            }
            try
            {
                Date = DateTime.ParseExact(txt2, "yy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                No = -1;
                return;
            }
            txt = txt.Remove(0, pos2 + 1).Trim();
            pos = txt.IndexOf(':');
            if (pos < 0)
            {
                return;
            }
            // The name ends at the first space after the colon, so a space directly after the
            // colon leaves ProgName empty.
            pos2 = txt.IndexOf(' ', pos + 1);
            if (pos2 < 0)
            {
                // With no space after the name, the rest of the line is the name and StepNo stays
                // 0.
                ProgName = txt.Substring(pos + 1).Trim();
                return;
            }
            ProgName = txt.Substring(pos + 1, pos2 - pos - 1).Trim();
            txt = txt.Remove(0, pos2 + 1).Trim();
            // The last colon is used, so only the text after it is read as the step number.
            pos = txt.LastIndexOf(':');
            if (pos < 0)
            {
                return;
            }
            // A non-numeric tail leaves StepNo at 0, which excludes the line from
            // ProgExecLogItem.Tasks.
            int.TryParse(txt.Substring(pos + 1), out StepNo);

        }

        /// <summary>
        /// Returns the index of the step keyword for the chosen language, or -1 when it is absent.
        /// The language is taken from the connection only when MainForm.AsDatei.Language is None
        /// and the connection is up; otherwise the default branch searches for "Step".
        /// </summary>
        int GetStepPos(string txt)
        {
            int stepPos = -1;
            RobotLanguage ul = RobotLanguage.None;
            if (MainForm.AsDatei.Language == RobotLanguage.None)
            {
                if (MainForm.CommThr.IsConnected)
                {
                    ul = MainForm.CommThr.Language;
                }
            }
            RobotLanguage l = ul;
            switch (l)
            {
                case RobotLanguage.Japanese:
                    stepPos = txt.IndexOf("ステップ");
                    break;
                case RobotLanguage.English:
                    stepPos = txt.IndexOf("Step");
                    break;
                case RobotLanguage.Italian:
                    stepPos = txt.IndexOf("Passo");
                    break;
                case RobotLanguage.French:
                    stepPos = txt.IndexOf("étape");
                    break;
                case RobotLanguage.German:
                    stepPos = txt.IndexOf("Schritt");
                    break;
                case RobotLanguage.Chinese:
                    stepPos = txt.IndexOf("步骤");
                    break;
                case RobotLanguage.Korean:
                    stepPos = txt.IndexOf("스텝");
                    break;
                case RobotLanguage.Russian:
                    stepPos = txt.IndexOf("Шаг");
                    break;
                case RobotLanguage.Polish:
                    stepPos = txt.IndexOf("Krok");
                    break;
                case RobotLanguage.Spanish:
                    stepPos = txt.IndexOf("paso");
                    break;
                case RobotLanguage.Dutch:
                    stepPos = txt.IndexOf("Stapnr");
                    break;
                case RobotLanguage.Czech:
                    stepPos = txt.IndexOf("Step");
                    break;
                default:
                    stepPos = txt.IndexOf("Step");
                    break;
            }

            return stepPos;

        }

        /// <summary>
        /// Zero-pads No to four digits and left-aligns the program name in 15 characters and the
        /// step in 5.
        /// </summary>
        public override string ToString()
        {
            return string.Format(" {0:D4} - {1,-15} {2,-5}", No, ProgName, StepNo);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                Clear();
                disposedValue = true;
            }
        }

        ~ProgExecLogTaskItem()
        {
            // Ändern Sie dies nicht. Fügen Sie Bereinigungscode in der Methode "Dispose(bool disposing)" ein.
            Dispose(disposing: false);
        }

        public void Dispose()
        {
            // Ändern Sie diesen Code nicht. Fügen Sie Bereinigungscode in der Methode "Dispose(bool disposing)" ein.
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }
    }
}
