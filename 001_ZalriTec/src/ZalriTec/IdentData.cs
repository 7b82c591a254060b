/*
 * Holds one AS identifier read from robot source and turns it into text for saving, comments,
 * autocomplete, tooltips and an inspection view. The stored data is its bare name, up to three
 * array indices, its data type, 20 numeric slots or a string, a comment, kind flags and program
 * text. The Name setter, the IsArray setter and SetArrayIndex keep FName, the indices and the
 * cached NameArray and UNameArray in step, and most formatters read those caches. Live values are
 * fetched through MainForm.CommThr by sending TYPE commands and parsed with the AS number culture
 * into AktValues and AktValueString; with set true they are also copied into Values, while
 * SetAktValues and GetAktPosValueRelative send assignments instead. Cultures and resource managers
 * are read from MainForm statics at construction, and Dispose empties and then drops the arrays
 * and lists, after which Clear does nothing.
 */
using RoboterConnection;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Resources;

namespace ZalriTec
{
    /// <summary>
    /// Class <c>IdentData</c> stores data about an identifier.
    /// </summary>
    public class IdentData : IComparable<IdentData>, IDisposable
    {
        ////// Fields
        ////

        private string FName;                       //!< Identifer name as in the source ("TOOL_1", "TCP[1].X")
        private As_Datei.ASTypes FTyp;              //!< AS data type of the identifier
        /// <summary>
        /// Kept in step with FName by the Name setter; CompareTo and GetHashCode use it, so letter
        /// case does not matter there.
        /// </summary>
        public string UName;                        //!< String containing the name in uppercase
        /// <summary>
        /// Slots 0 to 19 back Value01 to Value20. Joints and Trans use one slot per axis; Reals and
        /// Integer use slot 0 only, which holds the signal number for signals. Loops over axes stop
        /// at 20 even when the axis count is larger.
        /// </summary>
        private double[] FValues = new double[20];  //!< Up to 20 floating point values
        public int GroupNr;                         //!< Number of the group/file in which the identifer is definied
        public string GroupName;                    //!< File path and name of the file in which the identifer is defined
        /// <summary>
        /// Set by GetAktValues and GetAktPosValues to the raw robot reply, to a mapped text (FALSE,
        /// TRUE, *TRUE*, a localized on, off or unknown message, or "---"), or for Joints and Trans
        /// to the parsed values joined with "  |  ".
        /// </summary>
        public string AktValueString;               //!< String value of the identifer as currently read from the robot
        /// <summary>
        /// Filled slot by slot from robot replies; GetAktPos, and GetAktPosValues with set true,
        /// copy it into FValues, otherwise Values keep the source data.
        /// </summary>
        public double[] AktValues = new double[20]; //!< Floating point values of the identifer as currently read from the robot
        private string FValueString;                //!< String value of the identifer. Meaningful only for program, string and framechange data.
        private string FComment;                    //!< Comment about the identifier from the source
        public List<string> PrgComment;             //!< List with up to 4 lines of comment from the beginning of a program
        public string PrgCode;                      //!< The full program code including the source comment
        public string PrgArgs;                      //!< The argument list of a program
        /// <summary>
        /// FNameArray and FUNameArray are caches rebuilt by GetNameArray whenever the name, IsArray
        /// or an index changes through their setters; the copy constructor and CopyFrom take them
        /// over directly from the source.
        /// </summary>
        private string FNameArray;                  //!< FName with array indices
        private string FUNameArray;                 //!< UName with array indices
        /// <summary>
        /// Each slot holds an index, or -1 for an unused position. The Name setter writes all three
        /// at once and SetArrayIndex writes one at a time.
        /// </summary>
        private int[] FArrayIndex;                  //!< Max. 3 array indeces
        private bool FIsArray;                      //!< Indicates if this identifer is an array
        public bool IsSignal;                       //!< Indicates if this identifer is a signal
        public bool IsTool;                         //!< Indicates if this identifer is a tool
        public bool IsBase;                         //!< Indicates if this identifer is a base
        public bool IsFrame;                        //!< Indicates if this identifer is a frame
        public bool IsBool;                         //!< Indicates if this identifer is an boolean
        public bool IsPC;                           //!< Indicates if this identifer is a PC-Variable
        public bool IsNumPg;                        //!< Indicates if this identifer is numbered program
        public bool IsProgGrp;                      //!< Indicates if this identifer is a program group
        public bool IsMain;                         //!< Indicates if this identifer is a main program
        public bool IsHandled;                      //!< Indicates if this identifer is current handled
        /// <summary>
        /// The constructors and Clear set this true; CopyFrom always sets it false.
        /// </summary>
        public bool IsSync = true;                  //!< Indicates if this identifer and this values are synchronous to the robot
        /// <summary>
        /// Once true, Clear and Dispose return at once, because the arrays and lists have been set
        /// to null.
        /// </summary>
        private bool _IsDisposed;                   //!< Indicates if this identifer is disposed
        private int _ArmNumber;                     //!< Arm number - used for double arm robots
        private bool _IsCaseSensitive;              //!< Indicates if this identifer is case sensitive
        private bool _IsLocalVarList;               //!< Indicates if this identifer uses a special list of local variables
        /// <summary>
        /// Used to parse robot replies and to format values in ContentToString and SetAktValues, so
        /// the decimal separator follows this culture rather than IDECulture.
        /// </summary>
        private CultureInfo ASNumCulture;           //!< culture information about how numbers are written in AS
        private CultureInfo IDECulture;             //!< current culture information for user interface

        private ResourceManager RmNames;            //!< resource manager for variables
        private ResourceManager RmMsg;              //!< resource manager for program states

        public Dictionary<string, LocalVar> LocalVars; //!< Dictionary of local variables if IsLocalVarList is true


        ////// Constructor
        ////

        /// <summary>
        /// Constructor
        /// </summary>
        public IdentData()
        {
            // Starts as an unnamed, untyped, non-array entry: values zero, all three indices -1,
            // GroupNr -1 and IsSync true. The name caches are first filled when Name, a changing
            // IsArray, a changing SetArrayIndex or CopyFrom runs.
            FName = "";
            UName = "";
            Typ = As_Datei.ASTypes.None;
            for (int i = 0; i < 20; i++)
            {
                FValues[i] = 0;
            }

            for (int i = 0; i < 20; i++)
            {
                AktValues[i] = 0;
            }

            // -1 in each of the three slots means that no index is set at that position.
            FArrayIndex = new int[3];
            for (int i = 0; i < 3; i++)
            {
                FArrayIndex[i] = -1;
            }
            ValueString = "";
            Comment = "";
            GroupNr = -1;
            GroupName = "";
            // FIsArray is already false here, so this setter call changes nothing and does not
            // rebuild the name caches.
            IsArray = false;
            IsSignal = false;
            IsTool = false;
            IsBase = false;
            IsFrame = false;
            IsBool = false;
            IsPC = false;
            IsNumPg = false;
            IsProgGrp = false;
            IsMain = false;
            IsSync = true;
            PrgCode = "";
            PrgArgs = "";
            PrgComment = new List<string>();

            LocalVars = new Dictionary<string, LocalVar>();

            // These values are read from static MainForm members, so MainForm.AsDatei has to exist
            // before the first IdentData is constructed; the copy constructor has the same
            // requirement.
            ASNumCulture = MainForm.AsDatei.ASNumCulture;
            IDECulture = MainForm.cul;

            RmNames = MainForm.rmNames;
            RmMsg = MainForm.rm;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="id">An identifier data object to copy from</param>
        public IdentData(IdentData id)
        {
            // The Name setter runs here. FName is only ever assigned stripped text, another FName
            // or an empty string, so the source's Name holds no '[' and the setter does not reach
            // FArrayIndex, which is only allocated below.
            Name = id.Name;
            Typ = id.Typ;
            // Values are copied element by element into this object's own 20-slot array, so later
            // changes to the source's values do not show here.
            for (int i = 0; i < 20; i++)
            {
                FValues[i] = id.Values[i];
            }

            // Live robot values are not taken over; AktValues start at zero and AktValueString
            // stays unset until the next read.
            for (int i = 0; i < 20; i++)
            {
                AktValues[i] = 0;
            }

            FArrayIndex = new int[3];
            for (int i = 0; i < 3; i++)
            {
                FArrayIndex[i] = id.ArrayIndex[i];
            }
            ValueString = id.ValueString;
            Comment = id.Comment;
            GroupNr = id.GroupNr;
            GroupName = id.GroupName;
            // IsArray goes through its setter and may rebuild the name caches from the indices
            // just copied; the direct copies of NameArray and UNameArray below then set the final
            // text.
            IsArray = id.IsArray;
            IsSignal = id.IsSignal;
            IsTool = id.IsTool;
            IsBase = id.IsBase;
            IsFrame = id.IsFrame;
            IsBool = id.IsBool;
            IsPC = id.IsPC;
            IsNumPg = id.IsNumPg;
            IsProgGrp = id.IsProgGrp;
            IsMain = id.IsMain;
            IsSync = id.IsSync;
            FNameArray = id.NameArray;
            FUNameArray = id.UNameArray;
            UName = id.UName;
            // A new list and a new dictionary are created, so clearing or adding on the copy
            // leaves the source's collections alone; their entries are added from the source
            // below.
            PrgComment = new List<string>();

            LocalVars = new Dictionary<string, LocalVar>();

            PrgCode = id.PrgCode;
            PrgArgs = id.PrgArgs;
            PrgComment.AddRange(id.PrgComment);
            // The source dictionary has unique keys and the new one starts empty, so Add cannot
            // meet a duplicate key here.
            foreach (KeyValuePair<string, LocalVar> kvp in id.LocalVars)
            {
                LocalVars.Add(kvp.Key, kvp.Value);
            }

            ASNumCulture = MainForm.AsDatei.ASNumCulture;
            IDECulture = MainForm.cul;

            RmNames = MainForm.rmNames;
            RmMsg = MainForm.rm;
        }

        /// <summary>
        /// The Destructor calls the Dispose function
        /// </summary>
        ~IdentData()
        {
            // The finalizer passes false, but Dispose(bool) does the same clearing and nulling
            // either way, and _IsDisposed keeps it from running twice.
            Dispose(false);
        }


        ////// properties
        ////

        /// <summary>
        /// Identifer name as in the source
        /// </summary>
        /// <value>name as string</value>
        public string Name
        {
            set
            {
                // Splits a source name into the bare name and up to three indices. For
                // "TOOL_1[3]", '[' is at position 6 and ']' at 8, the text between becomes "3,",
                // index 0 becomes 3 and FName becomes "TOOL_1", giving NameArray "TOOL_1[3]".
                // Without a '[' the indices and IsArray are left as they were and only the name
                // and the caches change.
                string text = value;
                string text2;
                int n;
                n = text.IndexOf('[');
                if (n > -1)
                {
                    int n2;
                    n2 = text.IndexOf(']', n);
                    // All three indices are reset first, so no index from an earlier name remains
                    // once a bracket is found.
                    FArrayIndex[0] = FArrayIndex[1] = FArrayIndex[2] = -1;
                    // If no ']' follows the '[', the indices stay -1, the name is still cut at '['
                    // and IsArray ends false.
                    if (n2 > -1 && n2 > n)
                    {
                        // The added comma makes every index, the last one included, end with ',',
                        // so the loop can cut at commas: "1,2" becomes "1,2," and yields 1, then
                        // 2.
                        text2 = text.Substring(n + 1, n2 - n - 1) + ",";
                        int n3 = 0;
                        // At most three indices are read and any further ones are ignored; n2 is
                        // reused here as the comma position.
                        while ((n2 = text2.IndexOf(',')) > -1 && n3 < 3)
                        {
                            // An index that is not a plain integer, such as a variable name or the
                            // empty text inside "[]", is stored as -1, so "A[I]" counts as having
                            // no index.
                            if (!int.TryParse(text2.Substring(0, n2), out FArrayIndex[n3]))
                            {
                                FArrayIndex[n3] = -1;
                            }

                            text2 = text2.Remove(0, n2 + 1);
                            n3++;
                        }
                    }

                    // Everything from '[' on is dropped, including any text after ']', so
                    // "TCP[1].X" is stored as "TCP" with index 1.
                    text = text.Substring(0, n);
                    // IsArray follows from whether any index was parsed; for "A[]" all three stay
                    // -1 and it becomes false.
                    IsArray = (FArrayIndex[0] > -1 || FArrayIndex[1] > -1 || FArrayIndex[2] > -1);
                }

                FName = text;
                UName = text.ToUpper();
                // The caches are rebuilt after FName is set, because GetNameArray reads FName and
                // IsArray.
                FNameArray = GetNameArray();
                FUNameArray = FNameArray.ToUpper();
            }
            get
            {
                return FName;
            }
        }

        /// <summary>
        /// Identifer name with array indices
        /// </summary>
        /// <value>name as string</value>
        public string NameArray
        {
            get
            {
                return FNameArray;
            }
        }

        /// <summary>
        /// Identifer name in uppercase and with array indices
        /// </summary>
        /// <value>name as string</value>
        public string UNameArray
        {
            get
            {
                return FUNameArray;
            }
        }

        /// <summary>
        /// array indices
        /// </summary>
        /// <value>array of int with length 3</value>
        public int[] ArrayIndex
        {
            get
            {
                return FArrayIndex;
            }
        }

        /// <summary>
        /// indicates if this identifier is an array
        /// </summary>
        /// <value>true -> array</value>
        public bool IsArray
        {
            set
            {
                // Only a real change rebuilds the name caches. Clearing the flag also resets all
                // indices to -1, so switching it on again later gives "NAME[]" until an index is
                // set.
                if (FIsArray != value)
                {
                    FIsArray = value;
                    if (!value)
                    {
                        FArrayIndex[0] = FArrayIndex[1] = FArrayIndex[2] = -1;
                    }

                    FNameArray = GetNameArray();
                    FUNameArray = FNameArray.ToUpper();
                }
            }
            get
            {
                return FIsArray;
            }
        }

        /// <summary>
        /// AS data type of the identifier
        /// </summary>
        /// <value>int a type of AS_Datei.ASTypes data type</value>
        public As_Datei.ASTypes Typ
        {
            set
            {
                FTyp = value;
            }
            get
            {
                return FTyp;
            }
        }

        /// <summary>
        /// Up to 20 floating point values
        /// </summary>
        /// <value>array of double with length 20</value>
        public double[] Values
        {
            set
            {
                // Replaces the array reference rather than copying into it, so Value01 to Value20
                // and the loops over 20 slots then work on the assigned array.
                FValues = value;
            }
            get
            {
                return FValues;
            }
        }

        /// <summary>
        /// first floating point value
        /// </summary>
        /// <value>double</value>
        public double Value01
        {
            set
            {
                // Value01 to Value20 each map to one fixed slot of FValues, 0 to 19, in whatever
                // array Values currently holds.
                FValues[0] = value;
            }
            get
            {
                return FValues[0];
            }
        }

        /// <summary>
        /// second floating point value
        /// </summary>
        /// <value>double</value>
        public double Value02
        {
            set
            {
                FValues[1] = value;
            }
            get
            {
                return FValues[1];
            }
        }

        /// <summary>
        /// third floating point value
        /// </summary>
        /// <value>double</value>
        public double Value03
        {
            set
            {
                FValues[2] = value;
            }
            get
            {
                return FValues[2];
            }
        }

        /// <summary>
        /// fourth floating point value
        /// </summary>
        /// <value>double</value>
        public double Value04
        {
            set
            {
                FValues[3] = value;
            }
            get
            {
                return FValues[3];
            }
        }

        /// <summary>
        /// fifth floating point value
        /// </summary>
        /// <value>double</value>
        public double Value05
        {
            set
            {
                FValues[4] = value;
            }
            get
            {
                return FValues[4];
            }
        }

        /// <summary>
        /// sixth floating point value
        /// </summary>
        /// <value>double</value>
        public double Value06
        {
            set
            {
                FValues[5] = value;
            }
            get
            {
                return FValues[5];
            }
        }

        /// <summary>
        /// seventh floating point value
        /// </summary>
        /// <value>double</value>
        public double Value07
        {
            set
            {
                FValues[6] = value;
            }
            get
            {
                return FValues[6];
            }
        }

        /// <summary>
        /// eigth floating point value
        /// </summary>
        /// <value>double</value>
        public double Value08
        {
            set
            {
                FValues[7] = value;
            }
            get
            {
                return FValues[7];
            }
        }

        /// <summary>
        /// ninth floating point value
        /// </summary>
        /// <value>double</value>
        public double Value09
        {
            set
            {
                FValues[8] = value;
            }
            get
            {
                return FValues[8];
            }
        }

        /// <summary>
        /// tenth floating point value
        /// </summary>
        /// <value>double</value>
        public double Value10
        {
            set
            {
                FValues[9] = value;
            }
            get
            {
                return FValues[9];
            }
        }

        /// <summary>
        /// eleventh floating point value
        /// </summary>
        /// <value>double</value>
        public double Value11
        {
            set
            {
                FValues[10] = value;
            }
            get
            {
                return FValues[10];
            }
        }

        /// <summary>
        /// twelfth floating point value
        /// </summary>
        /// <value>double</value>
        public double Value12
        {
            set
            {
                FValues[11] = value;
            }
            get
            {
                return FValues[11];
            }
        }

        /// <summary>
        /// thirteenth floating point value
        /// </summary>
        /// <value>double</value>
        public double Value13
        {
            set
            {
                FValues[12] = value;
            }
            get
            {
                return FValues[12];
            }
        }

        /// <summary>
        /// fourteenth floating point value
        /// </summary>
        /// <value>double</value>
        public double Value14
        {
            set
            {
                FValues[13] = value;
            }
            get
            {
                return FValues[13];
            }
        }

        /// <summary>
        /// fifteenth floating point value
        /// </summary>
        /// <value>double</value>
        public double Value15
        {
            set
            {
                FValues[14] = value;
            }
            get
            {
                return FValues[14];
            }
        }

        /// <summary>
        /// sixteenth floating point value
        /// </summary>
        /// <value>double</value>
        public double Value16
        {
            set
            {
                FValues[15] = value;
            }
            get
            {
                return FValues[15];
            }
        }

        /// <summary>
        /// seventeenth floating point value
        /// </summary>
        /// <value>double</value>
        public double Value17
        {
            set
            {
                FValues[16] = value;
            }
            get
            {
                return FValues[16];
            }
        }

        /// <summary>
        /// eighteenth floating point value
        /// </summary>
        /// <value>double</value>
        public double Value18
        {
            set
            {
                FValues[17] = value;
            }
            get
            {
                return FValues[17];
            }
        }

        /// <summary>
        /// nineteenth floating point value
        /// </summary>
        /// <value>double</value>
        public double Value19
        {
            set
            {
                FValues[18] = value;
            }
            get
            {
                return FValues[18];
            }
        }

        /// <summary>
        /// twentieth floating point value
        /// </summary>
        /// <value>double</value>
        public double Value20
        {
            set
            {
                FValues[19] = value;
            }
            get
            {
                return FValues[19];
            }
        }

        /// <summary>
        /// String value of the identifer
        /// </summary>
        /// <value>string</value>
        public string ValueString
        {
            set
            {
                FValueString = value;
            }
            get
            {
                return FValueString;
            }
        }

        /// <summary>
        /// Comment about the identifier from the source
        /// </summary>
        /// <value>string</value>
        public string Comment
        {
            set
            {
                FComment = value;
            }
            get
            {
                return FComment;
            }
        }

        /// <summary>
        /// Indicates if this identifer is a signal output
        /// </summary>
        /// <value>true --> signal output</value>
        public bool IsSigOutput
        {
            get
            {
                // Signal numbers fall into ranges: 1 to 960 output, 1001 to 1960 input, 2001 to
                // 2960 intern, 3001 to 3128 system. The ranges do not overlap, so at most one of
                // the four properties is true, and a number such as 980 or 0 makes all four false.
                return IsSignal && FValues[0] >= 1 && FValues[0] <= 960;
            }
        }

        /// <summary>
        /// Indicates if this identifer is a signal input
        /// </summary>
        /// <value>true --> signal input</value>
        public bool IsSigInput
        {
            get
            {
                return IsSignal && FValues[0] >= 1001 && FValues[0] <= 1960;
            }
        }

        /// <summary>
        /// Indicates if this identifer is a signal intern
        /// </summary>
        /// <value>true --> signal intern</value>
        public bool IsSigIntern
        {
            get
            {
                return IsSignal && FValues[0] >= 2001 && FValues[0] <= 2960;
            }
        }

        /// <summary>
        /// Indicates if this identifer is a signal system (deprecated)
        /// </summary>
        /// <value>true --> signal system</value>
        public bool IsSigSystem
        {
            get
            {
                return IsSignal && FValues[0] >= 3001 && FValues[0] <= 3128;
            }
        }

        /// <summary>
        /// Arm number - used for double arm robots
        /// </summary>
        /// <value>int</value>
        public int ArmNumber { get => _ArmNumber; set => _ArmNumber = value; }

        /// <summary>
        /// Indicates if this identifer is case sensitive
        /// </summary>
        /// <value>bool if true identifier is case sensitive</value>
        public bool IsCaseSensitive { get => _IsCaseSensitive; set => _IsCaseSensitive = value; }

       /// <summary>
       /// Indicates if this identifer uses a special list of local variables
       /// </summary>
       /// <value>bool if true identifier uses a special list of local variables</value>
        public bool IsLocalVarsList { get => _IsLocalVarList; set => _IsLocalVarList = value; }


        ////// public methods   
        ////

        /// <summary>
        /// Identifier verlgeichen und -1 zurückgeben, wenn nicht gleich
        /// </summary>
        /// <param name="b">compared target IdentData</param>
        /// <returns>int -1 when not equal</returns>
        public int CompareTo(IdentData b)
        {
            // Names are compared in upper case, so "tool1" and "TOOL1" count as the same. A
            // differing name or type returns -1 whichever side would be larger, so only entries of
            // the same name and type are ranked.
            if (this.UName != b.UName)
            {
                return -1;
            }

            if (this.Typ != b.Typ)
            {
                return -1;
            }

            // Indices are compared left to right and the first difference decides: [1,2,-1]
            // against [1,3,-1] returns -1 at position 1, and an unused -1 ranks below any set
            // index.
            for (int i = 0; i < 3; i++)
            {
                if (FArrayIndex[i] < b.ArrayIndex[i])
                {
                    return -1;
                }

                if (FArrayIndex[i] > b.ArrayIndex[i])
                {
                    return 1;
                }
            }

            return 0;
        }
        /// <summary>
        /// Copy from an other IdentData object
        /// </summary>
        /// <param name="id">the source IdentData</param>
        public void CopyFrom(IdentData id)
        {
            // Writes the backing fields directly, so the Name setter's parsing is bypassed and the
            // indices come straight from the source. Values and indices are copied into this
            // object's existing arrays, which requires that this object is not disposed.
            FName = id.Name;
            FTyp = id.Typ;
            for (int i = 0; i < 20; i++)
            {
                FValues[i] = id.Values[i];
            }

            for (int i = 0; i < 3; i++)
            {
                FArrayIndex[i] = id.ArrayIndex[i];
            }

            FValueString = id.ValueString;
            FComment = id.Comment;
            GroupNr = id.GroupNr;
            GroupName = id.GroupName;
            // The IsArray setter may rebuild the name caches from the copied indices; the cache
            // copies a few lines below replace that text with the source's.
            IsArray = id.IsArray;
            IsSignal = id.IsSignal;
            IsTool = id.IsTool;
            IsBase = id.IsBase;
            IsFrame = id.IsFrame;
            IsBool = id.IsBool;
            IsPC = id.IsPC;
            IsNumPg = id.IsNumPg;
            IsProgGrp = id.IsProgGrp;
            IsMain = id.IsMain;
            // Unlike the copy constructor, which keeps the source's IsSync, this always marks the
            // result as not in step with the robot.
            IsSync = false;
            FNameArray = id.NameArray;
            FUNameArray = id.UNameArray;

            UName = id.UName;

            // The existing program comments and local variables are cleared before the source's
            // are added, so repeated copies do not pile up entries and Add cannot meet a key left
            // over from before.
            PrgComment.Clear();
            LocalVars.Clear();

            PrgCode = id.PrgCode;
            PrgArgs = id.PrgArgs;
            PrgComment.AddRange(id.PrgComment);
            foreach (KeyValuePair<string, LocalVar> kvp in id.LocalVars)
            {
                LocalVars.Add(kvp.Key, kvp.Value);
            }
        }
        /// <summary>
        /// Copy the value fields from an other IdentData object 
        /// </summary>
        /// <param name="id">the source IdentData</param>
        public void CopyValues(IdentData id)
        {
            // Only the 20 numeric slots and the string value are taken over; name, type, indices,
            // flags and IsSync stay as they are.
            for (int i = 0; i < 20; i++)
            {
                FValues[i] = id.Values[i];
            }

            FValueString = id.ValueString;
        }
        /// <summary>
        /// Clear all data in this object
        /// </summary>
        public void Clear()
        {
            // After Dispose the arrays and lists are null, and this early return keeps the steps
            // below from using them.
            if (_IsDisposed)
            {
                return;
            }

            // The fields are set directly rather than through Name, so no parsing runs and the
            // caches become empty strings.
            FName = "";
            UName = "";
            FNameArray = "";
            FUNameArray = "";
            Typ = As_Datei.ASTypes.None;
            for (int i = 0; i < 20; i++)
            {
                FValues[i] = 0;
                AktValues[i] = 0;
            }

            for (int i = 0; i < 3; i++)
            {
                FArrayIndex[i] = -1;
            }

            FValueString = "";
            AktValueString = "";
            FComment = "";
            GroupNr = -1;
            GroupName = "";
            // The indices are already -1 from the loop above, so this setter call only flips
            // FIsArray when it was true and rebuilds the caches from the empty name, leaving them
            // empty.
            IsArray = false;
            IsSignal = false;
            IsTool = false;
            IsBase = false;
            IsFrame = false;
            IsBool = false;
            IsPC = false;
            IsNumPg = false;
            IsMain = false;
            IsProgGrp = false;
            IsSync = true;
            PrgCode = "";
            PrgArgs = "";
            PrgComment.Clear();
            LocalVars.Clear();
        }

        /// <summary>
        /// Dispose all data in this object
        /// </summary>
        public void Dispose()
        {
            // SuppressFinalize after an explicit dispose keeps the finalizer from running for this
            // object.
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose all data in this object
        /// </summary>
        /// <param name="disposing">true --> explicit disposing with Dispose() </param>
        protected virtual void Dispose(bool disposing)
        {
            // The flag makes any second call, including the finalizer after an explicit Dispose,
            // do nothing.
            if (_IsDisposed)
            {
                return;
            }

            // Clear runs first, while the arrays still exist, and then they are dropped; the same
            // fields are released whether disposing is true or false.
            Clear();

            FValues = null;
            FArrayIndex = null;
            AktValues = null;
            PrgComment = null;

            LocalVars = null;

            ASNumCulture = null;
            IDECulture = null;

            RmNames = null;
            RmMsg = null;

            _IsDisposed = true;
        }


        //////private methods   
        ////

        /// <summary>
        /// Internal private method to get name with array indices
        /// </summary>
        /// <returns>name with array indices</returns>
        private string GetNameArray()
        {
            // Builds the display name from FName and the indices. FName "POS" with IsArray true
            // and indices {2,-1,5} gives "POS[2,5]", with {-1,-1,-1} it gives "POS[]", and with
            // IsArray false it gives just "POS", whatever the indices hold.
            string text = FName;
            if (IsArray)
            {
                text += "[";
                // Later indices are written only when the first one is set, and a -1 after it is
                // skipped rather than shown.
                if (FArrayIndex[0] > -1)
                {
                    text += string.Format("{0:D}", FArrayIndex[0]);
                    for (int i = 1; i < 3; i++)
                    {
                        if (FArrayIndex[i] > -1)
                        {
                            text += string.Format(",{0:D}", FArrayIndex[i]);
                        }
                    }
                }

                text += "]";
            }

            return text;
        }


        ////// presentations of Idendaten objects
        ////

        /// <summary>
        /// formats full Informations about object contents
        /// </summary>
        /// <returns>string for the full Informations</returns>
        public string ContentToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            // Produces the entry in source form; types without a case here, such as None, give an
            // empty string.
            switch (Typ)
            {
                case As_Datei.ASTypes.Reals:
                    // The value goes through ASNumCulture, so its decimal separator is the one of
                    // the AS number culture rather than of the user interface.
                    stringBuilder.Append(string.Format(ASNumCulture, "{0} = {1}", FNameArray, Values[0]));
                    break;
                case As_Datei.ASTypes.Joints:
                    stringBuilder.Append(string.Format(ASNumCulture, "{0}", FNameArray));
                    // Joints and Trans write the name followed by one space-separated value per
                    // axis with six decimals, using MainForm.AsDatei.NumAxis capped at 20; six
                    // axes give the name and six numbers.
                    for (int j = 0; j < MainForm.AsDatei.NumAxis && j < 20; j++)
                    {
                        stringBuilder.Append(string.Format(ASNumCulture, " {0:F6}", Values[j]));
                    }

                    break;
                case As_Datei.ASTypes.Trans:
                    stringBuilder.Append(string.Format(ASNumCulture, "{0}", FNameArray));
                    for (int i = 0; i < MainForm.AsDatei.NumAxis && i < 20; i++)
                    {
                        stringBuilder.Append(string.Format(ASNumCulture, " {0:F6}", Values[i]));
                    }

                    break;
                case As_Datei.ASTypes.Integer:
                    // The integer is cast from slot 0, which drops any fraction, and is formatted
                    // without ASNumCulture.
                    stringBuilder.Append(string.Format("{0} = {1:D}", FNameArray, (int)Values[0]));
                    break;
                case As_Datei.ASTypes.Strings:
                    // The string value is wrapped in double quotes as it stands.
                    stringBuilder.Append(string.Format("{0} = \"{1}\"", FNameArray, ValueString));
                    break;
                case As_Datei.ASTypes.Program:
                    // PrgCode is written as stored, and it already holds the whole program with
                    // its source comment.
                    stringBuilder.Append(PrgCode);
                    break;
            }

            return stringBuilder.ToString();
        }


        /// <summary>
        /// formats comment only
        /// </summary>
        /// <returns>string for comment only</returns>
        public string ContentToComment(As_Datei.IDECmntType cmnt_type = As_Datei.IDECmntType.ProgCmnt)
        {
            string result = "";
            string text = "";
            string armString = "";
            // The prefix depends on the target: a tab and ';' for a program comment, ".* " for an
            // export comment, and no prefix for any other value.
            switch (cmnt_type)
            {
                case As_Datei.IDECmntType.ProgCmnt:
                    text = "\t; ";
                    break;
                case As_Datei.IDECmntType.ExportCmnt:
                    text = ".* ";
                    break;
            }

            switch (Typ)
            {
                case As_Datei.ASTypes.Trans:
                case As_Datei.ASTypes.Joints:
                case As_Datei.ASTypes.Reals:
                case As_Datei.ASTypes.Strings:
                case As_Datei.ASTypes.Integer:
                    // Arrays are named once as "NAME[]" rather than with their indices, so every
                    // element of an array shares one comment line.
                    if (FIsArray)
                    {
                        armString = string.Format("{0}[]", FName);
                    }
                    else
                    {
                        armString = Name;
                    }

                    // Only Joints and Trans with arm 1 or 2 get a fixed marker character and the
                    // arm number after the comment; other types, and arm numbers 0 or above 2,
                    // fall through to the plain "prefix name comment" form.
                    if (ArmNumber > 0 && ArmNumber <= 2)
                    {
                        if (Typ == As_Datei.ASTypes.Joints || Typ == As_Datei.ASTypes.Trans)
                        {
                             result = string.Format("{0}{1} {2}\u263a{3}", text, armString, Comment, ArmNumber);
                             break;
                        }
                    }
                    result = string.Format("{0}{1} {2}", text, armString, Comment);
                    break;
                case As_Datei.ASTypes.Program:
                    // Programs give the group number and the name instead of a comment: GroupNr 3
                    // and Name "MAIN" as a program comment give a tab, then "; 3:MAIN". Types
                    // without a case return an empty string.
                    result = string.Format("{0}{1:D}:{2}", text, GroupNr, Name);
                    break;
            }

            return result;
        }

        /// <summary>
        /// formats signal define lines for program if robot program data is saved
        /// </summary>
        /// <returns>string for the signal data for the .pc file</returns>
        public string ContentToSigName()
        {
            string text = "";
            // Only Reals flagged as signals produce a line; anything else returns an empty string.
            if (Typ != As_Datei.ASTypes.Reals || !IsSignal)
            {
                return "";
            }

            if (IsSigOutput)
            {
                // The number from slot 0 is written with no format or culture, so output 12 gives
                // "N_OX12". Inputs and interns are shifted back to start at 1: 1005 gives "N_WX5"
                // and 2010 gives "N_INT10". System numbers and numbers outside every range return
                // an empty string.
                text = string.Format("N_OX{0}", Values[0]);
            }
            else if (IsSigInput)
            {
                text = string.Format("N_WX{0}", Values[0] - 1000);
            }
            else if (IsSigIntern)
            {
                text = string.Format("N_INT{0}", Values[0] - 2000);
            }
            else
            {
                return "";
            }

            // Name and comment are joined with two spaces and cut to at most 80 characters before
            // being quoted, giving a line such as N_OX12, four spaces, then the quoted text.
            string text2 = string.Format("{0}  {1}", FNameArray, Comment);
            if (text2.Length > 80)
            {
                text2 = text2.Remove(80);
            }

            return string.Format("{0}    \"{1}\"", text, text2);
        }

        /// <summary>
        /// formats for the autocomplete list
        /// </summary>
        /// <returns>string with specific ident data</returns>
        public string ContentToAutoComplete()
        {
            // Builds a multi-line description: the comment on its own line when present, then
            // "Array of " for arrays, then one resource text for the type. GetString without a
            // culture argument uses the current UI culture, while the tooltips pass IDECulture.
            string res = "";
            if (!string.IsNullOrEmpty(Comment))
            {
                res = Comment + "\r\n";
            }

            if (IsArray)
            {
                res += "Array of ";
            }

            switch (Typ)
            {
                case As_Datei.ASTypes.Reals:
                    // Within Reals the signal flag is checked before the boolean flag, so an entry
                    // marked as both is described as a signal.
                    if (IsSignal)
                    {
                        res += RmNames.GetString("signaldef");
                    }
                    else if (IsBool)
                    {
                        res += RmNames.GetString("booldef");
                    }
                    else
                    {
                        res += RmNames.GetString("reals");
                    }
                    break;
                case As_Datei.ASTypes.Joints:
                    res += RmNames.GetString("joints");
                    break;
                case As_Datei.ASTypes.Trans:
                    // Here base is tested before frame and tool, whereas TransTooltip and
                    // ContentToInspection test tool first; this only matters for an entry with
                    // more than one of these flags.
                    if (IsBase)
                    {
                        res += RmNames.GetString("base_name");
                    }
                    else if (IsFrame)
                    {
                        res += RmNames.GetString("frames");
                    }
                    else if (IsTool)
                    {
                        res += RmNames.GetString("tools");
                    }
                    else 
                    {
                        res += RmNames.GetString("trans");
                    }

                    break;
                case As_Datei.ASTypes.Integer:
                    res += RmNames.GetString("integer");
                    break;
                case As_Datei.ASTypes.Strings:
                    res += RmNames.GetString("strings");
                    break;
                case As_Datei.ASTypes.Program:
                    res += RmNames.GetString("programme");
                    break;
            }

            return res;
        }

        /// <summary>
        /// formats for tooltip display
        /// </summary>
        /// <returns>string with specific ident data</returns>
        public string ContentToTooltip()
        {
            string res = "";
            // Dispatches by type to one of six builders; any other type gives an empty tooltip.
            switch (Typ)
            {
                case As_Datei.ASTypes.Reals:
                    res = RealTooltip();
                    break;
                case As_Datei.ASTypes.Joints:
                    res = JointTooltip();
                    break;
                case As_Datei.ASTypes.Trans:
                    res = TransTooltip();
                    break;
                case As_Datei.ASTypes.Integer:
                    res = IntegerTooltip();
                    break;
                case As_Datei.ASTypes.Strings:
                    res = StringTooltip();
                    break;
                case As_Datei.ASTypes.Program:
                    res = ProgramTooltip();
                    break;
            }

            // Each builder starts its lines with "\r\n" and puts only the comment before them, so
            // an empty comment leaves a leading line break; just that first pair is removed here.
            if (res.IndexOf("\r\n") == 0)
            {
                res = res.Remove(0, 2);
            }

            return res;
        }

        /// <summary>
        /// formats reals tooltip display
        /// </summary>
        /// <returns>string with specific ident data</returns>
        private string RealTooltip()
        {
            string res = "";
            // exact_array means one element is named, such as an index 3 of an array; whole_array
            // means an array with no first index set, which gets only a type line and neither a
            // value nor a robot query.
            bool exact_array = IsArray && FArrayIndex[0] > -1;
            bool whole_array = IsArray && !exact_array;

            if (Comment != "")
            {
                res = Comment;
            }
            if (IsSignal)
            {
                if (!whole_array)
                {
                    // The signal kind is shown with the number moved back into its range, so 1005
                    // shows as input 5; the raw signal number is added on the next line in every
                    // case.
                    if (Values[0] > 0 && Values[0] <= 960)
                    {
                        res += string.Format("\r\n" + RmNames.GetString("output", MainForm.cul) + ": {0:D}", (int)Values[0]);
                    }
                    else if (Values[0] > 1000 && Values[0] <= 1960)
                    {
                        res += string.Format("\r\n" + RmNames.GetString("input", MainForm.cul) + ": {0:D}", (int)Values[0] - 1000);
                    }
                    else if (Values[0] > 2000 && Values[0] <= 2960)
                    {
                        res += string.Format("\r\n" + RmNames.GetString("intern", MainForm.cul) + ": {0:D}", (int)Values[0] - 2000);
                    }

                    res += string.Format("\r\n" + RmNames.GetString("signal_no", MainForm.cul) + ": {0:D}", (int)Values[0]);

                    string result;
                    // The robot is queried only while connected, in source inspection mode, and
                    // not while a GetResult of its own is waiting (it pumps messages, so a tooltip
                    // can come up then). Any parsed value other than 0 counts as on.
                    if (MainForm.CommThr.IsConnected && MainForm.Instance.IsSrcInspect && MainForm.CommThr.Job != CommJob.GetResult)
                    {
                        MainForm.CommThr.GetResult("type sig(" + NameArray + ")", out result);
                        double val;
                        // The reply is parsed with ASNumCulture: 0 shows as the off text, any
                        // other number as the on text, and a reply that is not a number, such as
                        // an error text, as unknown.
                        if (double.TryParse(result, NumberStyles.Number, ASNumCulture, out val))
                        {
                            if (val == 0.0)
                                result = RmMsg.GetString("signal_off", IDECulture);
                            else
                                result = RmMsg.GetString("signal_on", IDECulture);
                        }
                        else
                        {
                            result = RmMsg.GetString("ident_unknown", IDECulture);
                        }

                        res += "\r\n" + RmNames.GetString("actual_value", IDECulture) + ": [" + result + "]";
                    }
                }
                else
                {
                    // A whole signal array only gets the signal definition label.
                    res += "\r\n" + RmNames.GetString("signaldef", IDECulture);
                }
            }
            else if (IsBool)
            {
                if (!whole_array)
                {
                    string result;
                    res += "\r\nBoolean";
                    if (MainForm.CommThr.IsConnected && MainForm.Instance.IsSrcInspect && MainForm.CommThr.Job != CommJob.GetResult)
                    {
                        MainForm.CommThr.GetResult("type " + NameArray, out result);
                        // A reply containing E0102 is replaced by the unknown text, which then
                        // also fails the number parse below and so is set to the unknown text
                        // again.
                        if (result.Contains("E0102"))
                        {
                            result = RmMsg.GetString("ident_unknown", IDECulture);
                        }

                        double val;
                        // 0 is FALSE and -1 is TRUE; any other number, such as 1, shows as
                        // "*TRUE*" so it can be told apart from -1.
                        if (double.TryParse(result, NumberStyles.Number, ASNumCulture, out val))
                        {
                            if (val == 0.0)
                                result = "FALSE";
                            else if (val == -1)
                                result = "TRUE";
                            else
                                result = "*TRUE*";
                        }
                        else
                        {
                            result = RmMsg.GetString("ident_unknown", IDECulture);
                        }

                        res += "\r\n" + RmNames.GetString("actual_value", IDECulture) + ": [" + result + "]";
                    }
                    else
                    {
                        // Offline, the stored slot 0 from the source is shown with the same
                        // mapping.
                        if (Value01 == 0.0)
                            result = "FALSE";
                        else if (Value01 == -1)
                            result = "TRUE";
                        else
                            result = "*TRUE*";

                        res += string.Format("\r\n" + RmNames.GetString("wert", IDECulture) + ": {0}", result);
                    }
                }
                else
                {
                    res += "\r\n" + RmNames.GetString("reals", IDECulture);
                }
            }
            else
            {
                if (!whole_array)
                {
                    string result;
                    res += "\r\n" + RmNames.GetString("reals", IDECulture);
                    if (MainForm.CommThr.IsConnected && MainForm.Instance.IsSrcInspect && MainForm.CommThr.Job != CommJob.GetResult)
                    {
                        // Plain reals show the robot's reply as is, without parsing, apart from
                        // the E0102 replacement.
                        MainForm.CommThr.GetResult("type " + NameArray, out result);
                        if (result.Contains("E0102"))
                        {
                            result = RmMsg.GetString("ident_unknown", MainForm.cul);
                        }
                        res += "\r\n" + RmNames.GetString("actual_value", IDECulture) + ": [" + result + "]";
                    }
                    else
                    { 
                        // Offline the stored value uses the "F" format with the current culture,
                        // which gives that culture's default number of decimals, two in many
                        // cultures, so 12.5 shows as 12.50.
                        res += string.Format("\r\n" + RmNames.GetString("wert", IDECulture) + ": {0:F}", Values[0]);
                    }
                }
                else
                {
                    res += "\r\n" + RmNames.GetString("reals", IDECulture);
                }
            }

            return res;
        }

        /// <summary>
        /// formats joints tooltip display
        /// </summary>
        /// <returns>string with specific ident data</returns>
        private string JointTooltip()
        {
            string text = "";
            // flag is true when one element is named and flag2 when a whole array is meant; the
            // latter only gets the type line.
            bool flag = IsArray && FArrayIndex[0] > -1;
            bool flag2 = IsArray && !flag;
            if (Comment != "")
            {
                text = Comment;
            }

            if (!flag2)
            {
                text = text + "\r\n" + RmNames.GetString("joints", IDECulture);
                string text2;
                if (MainForm.CommThr.IsConnected && MainForm.Instance.IsSrcInspect && MainForm.CommThr.Job != CommJob.GetResult)
                {
                    string text3 = "";
                    text2 = "";
                    string text4 = "";
                    bool flag3 = false;
                    // Axis values are requested two per command, as "TYPE
                    // DEXT(name,1),DEXT(name,2)". With 7 axes the loop sends axes 1-2, 3-4 and
                    // 5-6, and axis 7 stays in text3 for the request after the loop. The count
                    // comes from MainForm.CommThr.NumAxis, capped at 20.
                    for (int num = 0; num < MainForm.CommThr.NumAxis && num < 20; num++)
                    {
                        // Even positions start a new command with "TYPE ", and odd positions add a
                        // comma before the second term.
                        if (num % 2 > 0)
                        {
                            text3 += ",";
                        }
                        else
                        {
                            text3 = "TYPE ";
                        }

                        text3 += string.Format("DEXT({0},{1:D})", FNameArray, num + 1);
                        // Replies are joined with single spaces into text4, so they can be split
                        // into one token per axis afterwards.
                        if (num % 2 == 1)
                        {
                            if (text4 != "")
                            {
                                text4 += " ";
                            }

                            MainForm.CommThr.GetResult(text3, out string text5);
                            text4 += text5;
                            // text3 is emptied before the E0102 check, so after the break the
                            // remainder request below is skipped as well.
                            text3 = "";
                            if (text4.Contains("E0102"))
                            {
                                text2 = RmMsg.GetString("ident_unknown", IDECulture);
                                flag3 = true;
                                break;
                            }
                        }
                    }

                    // Restliche Wert holen
                    if (text3 != "")
                    {
                        // Runs only when the axis count is odd, sending the single term that was
                        // never paired.
                        MainForm.CommThr.GetResult(text3, out string text5);
                        text4 = text4 + " " + text5;
                        text3 = "";
                        if (text4.Contains("E0102"))
                        {
                            text2 = RmMsg.GetString("ident_unknown", IDECulture);
                            flag3 = true;
                        }
                    }

                    if (!flag3)
                    {
                        // Tokens are parsed with ASNumCulture and rejoined with "  |  " at six
                        // decimals; a token that fails to parse replaces everything built so far
                        // with the error marker.
                        string[] array = text4.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        text2 = "";
                        for (int i = 0; i < array.Length; i++)
                        {
                            if (i > 0)
                            {
                                text2 += "  |  ";
                            }

                            if (double.TryParse(array[i], NumberStyles.Number, ASNumCulture, out var result))
                            {
                                text2 += string.Format("{0:F6}", result);
                            }
                            else
                            {
                                text2 = "*" + RmMsg.GetString("error", IDECulture) + "*";
                            }
                        }
                    }

                    text = text + "\r\n" + RmNames.GetString("actual_value", IDECulture) + ": [  " + text2 + "  ]";
                }
                else
                {
                    // Offline, the stored values are shown instead, for MainForm.AsDatei.NumAxis
                    // axes capped at 20, in the same bracketed "  |  " layout.
                    for (int j = 0; j < MainForm.AsDatei.NumAxis && j < 20; j++)
                    {
                        if (j > 0)
                        {
                            text += string.Format("  |  {0:F6}", Values[j]);
                        }
                        else
                        {
                            text += string.Format("\r\n[  {0:F6}", Values[j]);
                        }
                    }

                    text += "  ]";
                }
            }
            else
            {
                text = text + "\r\n" + RmNames.GetString("joints", IDECulture);
            }

            return text;
        }

        /// <summary>
        /// formats trans tooltip display
        /// </summary>
        /// <returns>string with specific ident data</returns>
        private string TransTooltip()
        {
            string str = "";
            bool exact_array = IsArray && FArrayIndex[0] > -1;
            bool whole_array = IsArray && !exact_array;

            if (Comment != "")
            {
                str = Comment;
            }
            // A kind line is added for tool, base or frame, checked in that order, and single
            // points then also get the general trans line.
            if (IsTool)
            {
                str = str + "\r\n" + RmNames.GetString("tools", IDECulture);
            }
            else if (IsBase)
            {
                str = str + "\r\n" + RmNames.GetString("base_name", IDECulture);
            }
            else if (IsFrame)
            {
                str = str + "\r\n" + RmNames.GetString("frames", IDECulture);
            }

            if (!whole_array)
            {
                str = str + "\r\n" + RmNames.GetString("trans", IDECulture);
                if (MainForm.CommThr.IsConnected && MainForm.Instance.IsSrcInspect && MainForm.CommThr.Job != CommJob.GetResult)
                {
                    string str3 = "";
                    string result = "";
                    string str5 = "";
                    bool flag3 = false;
                    // Uses the same two-terms-per-request scheme as JointTooltip; result serves
                    // both as the last reply and as the final display text.
                    for (int i = 0; i < MainForm.CommThr.NumAxis && i < 20; i++)
                    {
                        if ((i % 2) > 0)
                        {
                            str3 = str3 + ",";
                        }
                        else
                        {
                            str3 = "TYPE ";
                        }
                        str3 = str3 + string.Format("DEXT({0},{1:D})", this.FNameArray, i + 1);
                        if ((i % 2) == 1)
                        {
                            if (str5 != "")
                            {
                                str5 = str5 + " ";
                            }
                            MainForm.CommThr.GetResult(str3, out result);
                            str5 = str5 + result;
                            str3 = "";
                            if (str5.Contains("E0102"))
                            {
                                result = RmMsg.GetString("ident_unknown", IDECulture);
                                flag3 = true;
                                break;
                            }
                        }
                    }
                    if (str3 != "")
                    {
                        MainForm.CommThr.GetResult(str3, out result);
                        str5 = str5 + " " + result;
                        str3 = "";
                        if (str5.Contains("E0102"))
                        {
                            result = RmMsg.GetString("ident_unknown", IDECulture);
                            flag3 = true;
                        }
                    }
                    if (!flag3)
                    {
                        string[] strArray = str5.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        result = "";
                        for (int j = 0; j < strArray.Length; j++)
                        {
                            if (j > 0)
                            {
                                result = result + "  |  ";
                            }
                            // If a token fails to parse, result is reset to the error marker and
                            // any later tokens are appended after it.
                            if (double.TryParse(strArray[j], NumberStyles.Number, ASNumCulture, out double num3))
                            {
                                result = result + string.Format("{0:F6}", num3);
                            }
                            else
                            {
                                result = "*" + RmMsg.GetString("error", IDECulture) + "*";
                            }
                        }
                    }
                    str = str + "\r\n" + RmNames.GetString("actual_value", IDECulture) + ": [  " + result + "  ]";
                }
                else
                {
                    for (int k = 0; (k < MainForm.AsDatei.NumAxis) && (k < 20); k++)
                    {
                        if (k > 0)
                        {
                            str = str + string.Format("  |  {0:F6}", this.Values[k]);
                        }
                        else
                        {
                            str = str + string.Format("\r\n[  {0:F6}", this.Values[k]);
                        }
                    }
                    str = str + "  ]";
                }
            }
            else
            {
                str = str + "\r\n" + RmNames.GetString("trans", IDECulture);
            }
            return str;
        }

        /// <summary>
        /// formats integer tooltip display
        /// </summary>
        /// <returns>string with specific ident data</returns>
        private string IntegerTooltip()
        {
            string res = "";
            bool exact_array = IsArray && FArrayIndex[0] > -1;
            bool whole_array = IsArray && !exact_array;

            if (Comment != "")
            {
                res = Comment;
            }

            if (!whole_array)
            {
                // The stored value is cast to int and shown after the label "Inhalt:"; when the
                // robot can be queried, its raw reply follows as the actual value.
                res += string.Format("\r\n" + RmNames.GetString("integer", IDECulture) + " \r\nInhalt: {0:D}", (int)Values[0]);

                if (MainForm.CommThr.IsConnected && MainForm.Instance.IsSrcInspect && MainForm.CommThr.Job != CommJob.GetResult)
                {
                    MainForm.CommThr.GetResult("TYPE " + FNameArray, out string result);
                    if (result.Contains("E0102"))
                    {
                        result = RmMsg.GetString("ident_unknown", IDECulture);
                    }

                    res += "\r\n" + RmNames.GetString("actual_value", IDECulture) + ": [" + result + "]";
                }
            }
            else
            {
                res += "\r\n" + RmNames.GetString("integer", IDECulture);
            }

            return res;
        }

        /// <summary>
        /// formats string tooltip display
        /// </summary>
        /// <returns>string with specific ident data</returns>
        private string StringTooltip()
        {
            string res = "";
            bool exact_array = IsArray && FArrayIndex[0] > -1;
            bool whole_array = IsArray && !exact_array;

            if (Comment != "")
            {
                res = Comment;
            }

            if (!whole_array)
            {
                // Shows ValueString from the source and then, when the robot can be queried, the
                // raw reply to "TYPE name".
                res += string.Format("\r\n" + RmNames.GetString("strings", IDECulture) + "\r\nInhalt: {0}", ValueString);

                if (MainForm.CommThr.IsConnected && MainForm.Instance.IsSrcInspect && MainForm.CommThr.Job != CommJob.GetResult)
                {
                    MainForm.CommThr.GetResult("TYPE " + FNameArray, out string result);
                    if (result.Contains("E0102"))
                    {
                        result = RmMsg.GetString("ident_unknown", IDECulture);
                    }

                    res += "\r\n" + RmNames.GetString("actual_value", IDECulture) + ": [" + result + "]";
                }
            }
            else
            {
                res += "\r\n" + RmNames.GetString("strings", IDECulture);
            }

            return res;
        }

        /// <summary>
        /// formats program tooltip display
        /// </summary>
        /// <returns>string with specific ident data</returns>
        private string ProgramTooltip()
        {
            string res = "";

            if (Comment != "")
            {
                res = Comment;
            }

            // The stored comment lines from the start of the program are preferred; without them,
            // the first line of PrgCode, cut at its first line break, is appended directly after
            // the comment.
            if (PrgComment.Count > 0)
            {
                res += "\r\n" + string.Join("\r\n", PrgComment);
            }
            else
            {
                res += PrgCode.Remove(PrgCode.IndexOf("\r\n"));
            }

            return res;
        }

        ////// methods for inspection mode on robot
        ///

        /// <summary>
        /// formats ident contents for inspect window
        /// </summary>
        /// <returns>string with specific ident data</returns>
        public string ContentToInspection()
        {
            string text = "";
            // One line per entry: a type label, the indexed name and the last value read by
            // GetAktValues or GetAktPosValues. Program and untyped entries give an empty string.
            switch (Typ)
            {
                case As_Datei.ASTypes.Reals:
                    if (IsSignal)
                    {
                        text += string.Format("Signal: {0}   {1}", FNameArray, AktValueString);
                    }
                    else if (IsBool)
                    {
                        text += string.Format("Boolean: {0}   {1}", FNameArray, AktValueString);
                    }
                    else
                    {
                        text += string.Format("Reals: {0}   {1}", FNameArray, AktValueString);
                    }

                    break;
                case As_Datei.ASTypes.Joints:
                    text += string.Format("Joint: {0}   {1}", FNameArray, AktValueString);
                    break;
                case As_Datei.ASTypes.Trans:
                    if (IsTool)
                    {
                        text += "Tool: ";
                    }
                    else if (IsBase)
                    {
                        text += "Base: ";
                    }
                    else if (IsFrame)
                    {
                        text += "Frame: ";
                    }
                    else
                    {
                        text += "Trans: ";
                    }

                    text += string.Format("{0}   {1}", FNameArray, AktValueString);
                    break;
                case As_Datei.ASTypes.Integer:
                    text += string.Format("Integer: {0}   {1}", FNameArray, AktValueString);
                    break;
                case As_Datei.ASTypes.Strings:
                    text += string.Format("String: {0}   {1}", FNameArray, AktValueString);
                    break;
            }

            return text;
        }
        /// <summary>
        /// fetches values (reals, signal, integer, string) from the robot over tcp/ip
        /// </summary>
        /// <param name="set">true --> immediately copies the value to the value fields</param>
        public int GetAktValues(bool set = false)
        {
            bool flag = false;
            int ret;
            string cmd = "";
            // If the link was started but has dropped, one reconnect is tried first; if it is
            // still down, nothing is queried and 0 is returned.
            if (MainForm.CommThr.Started && !MainForm.CommThr.IsConnected)
            {
                MainForm.CommThr.Reconnect();
            }

            if (MainForm.CommThr.IsConnected)
            {
                switch (Typ)
                {
                    case As_Datei.ASTypes.Reals:
                    case As_Datei.ASTypes.Strings:
                    case As_Datei.ASTypes.Integer:
                        // Signals are read with TYPE SIG(name), integers with TYPE UTIMER(name),
                        // and other reals and strings with TYPE name, always with the indexed
                        // name.
                        if (Typ == As_Datei.ASTypes.Reals && IsSignal)
                            cmd = string.Format("TYPE SIG({0})", NameArray);
                        else if (Typ == As_Datei.ASTypes.Integer)
                            cmd = string.Format("TYPE UTIMER({0})", NameArray);
                        else
                            cmd = string.Format("TYPE {0}", NameArray);

                        // A negative code from GetResult is returned unchanged; otherwise the
                        // reply is written straight into AktValueString.
                        ret = MainForm.CommThr.GetResult(cmd, out AktValueString);
                        cmd = "";
                        if (ret < 0)
                            return ret;

                        // E0102 in the reply is treated as an unknown identifier: AktValueString
                        // gets the unknown message and the method returns -10 below.
                        flag = AktValueString.Contains("E0102");
                        if (flag)
                        {
                            AktValueString = ZalriTec.MainForm.rm.GetString("ident_unknown", IDECulture);
                        }
                        else if (Typ == As_Datei.ASTypes.Reals && IsSignal)
                        {
                            // Signal and boolean replies are compared as text, so only exactly "0"
                            // and "-1" map to off or FALSE and on or TRUE; anything else, such as
                            // "1" or "0.0", becomes "---" for signals and "*TRUE*" for booleans.
                            if (AktValueString == "0")
                                AktValueString = RmMsg.GetString("signal_off", IDECulture);
                            else if (AktValueString == "-1")
                                AktValueString = RmMsg.GetString("signal_on", IDECulture);
                            else
                                AktValueString = "---";
                        }
                        else if (Typ == As_Datei.ASTypes.Reals && IsBool)
                        {
                            if (AktValueString == "0")
                                AktValueString = "FALSE";
                            else if (AktValueString == "-1")
                                AktValueString = "TRUE";
                            else
                                AktValueString = "*TRUE*";
                        }
                        else if(Typ == As_Datei.ASTypes.Reals || Typ == As_Datei.ASTypes.Integer)
                        {
                            // Other reals and integers are parsed into AktValues[0] with
                            // ASNumCulture, and a reply that does not parse returns -10; strings
                            // keep the raw reply and are not parsed.
                            if (!double.TryParse(AktValueString, NumberStyles.Number, ASNumCulture, out AktValues[0]))
                            {
                                //Wert hät nicht abgefüllt werden känne
                                flag = true;
                            }
                        }

                        if (flag)
                            return -10;

                        break;
                    case As_Datei.ASTypes.Trans:
                    case As_Datei.ASTypes.Joints:
                        // Positions are read by GetAktPosValues, the only place in this method
                        // where the set argument is used, and any nonzero result is passed on.
                        ret = GetAktPosValues(set);
                        if (ret != 0)
                            return ret;
                        break;
                }
            }

            return 0;
        }
        /// <summary>
        /// fetches position values from the robot over tcp/ip
        /// </summary>
        /// <param name="arm_nr">arm number</param>
        /// <returns>true --> no error</returns>
        public bool GetAktPos(int arm_nr = -1)
        {
            // Returns false for a missing link, a wrong type or a failed read alike, without
            // telling them apart.
            if (MainForm.CommThr.Started && !MainForm.CommThr.IsConnected)
            {
                MainForm.CommThr.Reconnect();
            }

            if (!MainForm.CommThr.IsConnected)
            {
                return false;
            }

            if (Typ != As_Datei.ASTypes.Joints && Typ != As_Datei.ASTypes.Trans)
            {
                return false;
            }

            // ReadAktPos reads the robot's current pose into AktValues without setting Values.
            if (!ReadAktPos())
            {
                return false;
            }

            // The first CommThr.NumAxis values, capped at 20, are then copied into Values, so the
            // entry takes over the robot's current position.
            for (int num = 0; num < MainForm.CommThr.NumAxis && num < 20; num++)
            {
                Values[num] = AktValues[num];
            }

            return true;
        }

        /// <summary>
        /// Reads every axis component of this Joints or Trans identifier, or of the AS expression
        /// passed in name, into AktValues and builds AktValueString. Returns 0 on success, -1 when
        /// not connected, -3 for another type, -2 when a reply contains (E0102), -4 when one of the
        /// first six values does not parse, or a negative code from GetResult.
        /// </summary>
        public int GetAktPosValues(bool set = false, string name = "")
        {
            string value;
            string cmdFromPrompt;
            string resultFromPrompt;

            string cmd = NameArray;
            string text2 = "TYPE ";
            string text3 = "";
            string text4 = "";
            double result;
            int num;
            int num2 = 0;
            int num3;
            StringBuilder stringBuilder = new StringBuilder();
            StringBuilder stringBuilder2 = new StringBuilder();
            if (MainForm.CommThr.Started && !MainForm.CommThr.IsConnected)
            {
                MainForm.CommThr.Reconnect();
            }

            if (!MainForm.CommThr.IsConnected)
            {
                return -1;
            }

            if (Typ != As_Datei.ASTypes.Joints && Typ != As_Datei.ASTypes.Trans)
            {
                return -3;
            }

            // AktValueString is emptied here, so a failed read from this point on leaves no
            // earlier position text behind.
            AktValueString = "";
            if (name != "")
            {
                cmd = name;
            }

            cmdFromPrompt = "";
            stringBuilder.Append(text2);
            // Terms $ENCODE(/F.6,DEXT(name,n)) are packed into one TYPE command until it would
            // pass 78 characters. For name "P1" each term is 24 characters long: "TYPE " plus two
            // terms is 54, and a third would make 79, so six axes are sent as 1-2, 3-4 and 5-6.
            while (num2 < MainForm.CommThr.NumAxis && num2 < 20)
            {
                num2++;
                text3 = string.Format("$ENCODE(/F.6,DEXT({0},{1}))", cmd, num2);
                if (num2 > 1)
                {
                    stringBuilder.Append(",");
                }

                stringBuilder.Append(text3);
                // On overflow the builder restarts with the new term, and the command sent is
                // cmdFromPrompt, the text as it stood after the previous axis, so it never
                // includes the term that did not fit.
                if (stringBuilder.Length > 78)
                {
                    stringBuilder.Clear();
                    stringBuilder.Append(text2);
                    stringBuilder.Append(text3);
                    num = MainForm.CommThr.GetResult(cmdFromPrompt, out resultFromPrompt);
                    if (num < 0)
                    {
                        stringBuilder2.Clear();
                        stringBuilder.Clear();
                        return num;
                    }

                    // Replies sent inside the loop are checked for (E0102); the unknown message is
                    // stored and -2 returned.
                    if (resultFromPrompt.Contains("(E0102)"))
                    {
                        AktValueString = RmMsg.GetString("ident_unknown", IDECulture);
                        return -2;
                    }

                    // A reply containing (P0116) is replaced by a single "0.0" token, both here
                    // and for the request after the loop.
                    if (resultFromPrompt.Contains("(P0116)"))
                    {
                        resultFromPrompt = "0.0";
                    }

                    if (stringBuilder2.Length > 0)
                    {
                        stringBuilder2.Append(" ");
                    }

                    stringBuilder2.Append(resultFromPrompt);
                }

                // Records the builder text, so the next overflow or the request after the loop
                // sends exactly what has been collected.
                cmdFromPrompt = stringBuilder.ToString();
            }

            // Sends whatever is left; each axis term has then been sent once.
            num = MainForm.CommThr.GetResult(cmdFromPrompt, out resultFromPrompt);
            if (num < 0)
            {
                stringBuilder2.Clear();
                stringBuilder.Clear();
                return num;
            }

            if (resultFromPrompt.Contains("(P0116)"))
            {
                resultFromPrompt = "0.0";
            }

            // The last reply is joined with a space and the whole text trimmed, so the space added
            // when no earlier reply exists does not create an empty token.
            stringBuilder2.Append(" ");
            stringBuilder2.Append(resultFromPrompt);
            text4 = stringBuilder2.ToString().Trim();
            stringBuilder2.Clear();
            stringBuilder.Clear();
            num2 = 0;
            // Splits the joined replies at spaces one token at a time: "10.000000 20.000000" first
            // yields 10 into AktValues[0], leaves "20.000000" with no space, and the loop ends, so
            // the last token is handled after the loop.
            do
            {
                num3 = text4.IndexOf(' ');
                if (num3 > -1)
                {
                    value = text4.Substring(0, num3);
                    text4 = text4.Remove(0, num3).Trim();
                    // Parsed values go to AktValues and, with set true, also to Values. A token
                    // that does not parse is taken as 0.0 from zero-based position 6 on, but at
                    // positions 0 to 5 it ends the read with the error marker and -4.
                    if (double.TryParse(value, NumberStyles.Number, MainForm.AsDatei.ASNumCulture, out result))
                    {
                        AktValues[num2] = result;
                        if (set)
                        {
                            Values[num2] = AktValues[num2];
                        }
                    }
                    else if (num2 > 5)
                    {
                        // Die Achsen ab 6 haben alle keinen Wert - Anzeige auf 0.0 setzen
                        AktValues[num2] = 0.0;
                        if (set)
                        {
                            Values[num2] = 0.0;
                        }
                    }
                    else
                    {
                        AktValueString = "*" + RmMsg.GetString("error", IDECulture) + "*";
                        stringBuilder.Clear();
                        return -4;
                    }

                    // The display text joins the values with "  |  " at six decimals.
                    if (num2 > 0)
                    {
                        stringBuilder.Append("  |  ");
                    }

                    stringBuilder.Append(string.Format("{0:F6}", AktValues[num2]));
                    num2++;
                }
            } while (num3 > -1 && num2 < 20 && num2 <= MainForm.CommThr.NumAxis);

            // The token left after the last space is handled with the same rules and is appended
            // after a separator.
            if (!string.IsNullOrEmpty(text4))
            {
                if (double.TryParse(text4, NumberStyles.Number, MainForm.AsDatei.ASNumCulture, out result))
                {
                    AktValues[num2] = result;
                    if (set)
                    {
                        Values[num2] = AktValues[num2];
                    }
                }
                else if (num2 > 5)
                {
                    // Die Achsen ab 6 haben alle keinen Wert - Anzeige auf 0.0 setzen
                    AktValues[num2] = 0.0;
                    if (set)
                    {
                        Values[num2] = 0.0;
                    }
                }
                else
                {
                    AktValueString = "*" + RmMsg.GetString("error", IDECulture) + "*";
                    stringBuilder.Clear();
                    return -4;
                }

                stringBuilder.Append("  |  ");
                stringBuilder.Append(string.Format("{0:F6}", AktValues[num2]));
            }

            AktValueString = stringBuilder.ToString();
            stringBuilder.Clear();
            return 0;
        }
        /// <summary>
        /// fetches trans values relative to an other trans object from the robot over tcp/ip
        /// </summary>
        /// <param name="rel_id">trans object the values are relative to</param>
        /// <param name="arm_nr">arm number</param>
        public int GetAktPosValueRelative(IdentData rel_id, int arm_nr = -1)
        {
            if (MainForm.CommThr.Started && !MainForm.CommThr.IsConnected)
            {
                MainForm.CommThr.Reconnect();
            }

            if (!MainForm.CommThr.IsConnected)
            {
                return -1;
            }

            // Only Trans identifiers can be set this way; other types return -3.
            if (Typ != As_Datei.ASTypes.Trans)
            {
                return -3;
            }

            string text;
            // With IsDuAro set and arm 2, the arm prefix "2:" goes before the expression. The
            // command is upper-cased, so rel_id "base1" and this "p1" give "POINT BASE1+P1 =
            // HERE".
            if (MainForm.CommThr.IsDuAro && arm_nr == 2)
            {
                text = string.Format("POINT {2}:{0}+{1} = HERE", rel_id.NameArray, NameArray, arm_nr).ToUpper();
            }
            else
            {
                text = string.Format("POINT {0}+{1} = HERE", rel_id.NameArray, NameArray).ToUpper();
            }
            // SendCommandsToRobot takes the commands and their log texts as two parallel lists;
            // its return value is not checked here, and the new value is read back right after.
            List<string> list = new List<string>();
            List<string> list2 = new List<string>();
            list.Add(text);
            list2.Add(string.Format(ZalriTec.MainForm.rm.GetString("cmd_set_pnt_rel"), NameArray));
            MainForm.Instance.SendCommandsToRobot(list, list2);
            list.Clear();
            list2.Clear();
            // Reading back with set true copies the robot's answer into Values, so the stored
            // point matches what the robot now holds.
            return GetAktPosValues(true);
        }
        /// <summary>
        /// fetches position values from the robot over tcp/ip
        /// </summary>
        /// <returns>true --> no error</returns>
        public bool ReadAktPos()
        {
            // Reads the robot's current pose: HERE for Trans and #HERE for Joints, with ":2"
            // appended for the second arm when IsDuAro is set. The values land only in AktValues,
            // because set is left false.
            string name = "HERE";
            if (MainForm.CommThr.Started && !MainForm.CommThr.IsConnected)
            {
                MainForm.CommThr.Reconnect();
            }

            if (!MainForm.CommThr.IsConnected)
            {
                return false;
            }

            if (Typ != As_Datei.ASTypes.Joints && Typ != As_Datei.ASTypes.Trans)
            {
                return false;
            }

            if (Typ == As_Datei.ASTypes.Joints)
            {
                name = "#HERE";
            }

            if (MainForm.CommThr.IsDuAro && ArmNumber == 2)
            {
                name = name + ":2";
            }

            if (GetAktPosValues(name: name) != 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// write values (integer, signal) to the robot over tcp/ip
        /// </summary>
        public int SetAktValues()
        {
            // Only integers and signal reals are written; other types, and a link that stays down,
            // return 0 without sending anything.
            int result = 0;
            if (MainForm.CommThr.Started && !MainForm.CommThr.IsConnected)
            {
                MainForm.CommThr.Reconnect();
            }

            if (MainForm.CommThr.IsConnected)
            {
                switch (Typ)
                {
                    case As_Datei.ASTypes.Integer:
                        // AktValueString is parsed into AktValues[0] with ASNumCulture, and a
                        // failed parse leaves 0 there; the command below sends Values[0], not the
                        // parsed value.
                        if(Typ == As_Datei.ASTypes.Reals ||
                           Typ == As_Datei.ASTypes.Integer)
                        {
                            double.TryParse(AktValueString, NumberStyles.Number, ASNumCulture, out AktValues[0]);
                        }

                        List<string> list = new List<string>();
                        List<string> list2 = new List<string>();

                        // The assignment is formatted with ASNumCulture as "NAME = value" and
                        // logged with the log_set_utimer text, and the result of
                        // SendCommandsToRobot becomes the return value.
                        list.Add(string.Format(ASNumCulture, "{0} = {1}", FNameArray, Values[0]));
                        list2.Add(string.Format(ASNumCulture, MainForm.rm.GetString("log_set_utimer"), FNameArray, Values[0]));
                        result = MainForm.Instance.SendCommandsToRobot(list, list2);
                        list.Clear();
                        list2.Clear();

                        break;

                    case As_Datei.ASTypes.Reals:
                        if (IsSignal)
                        {

                            list = new List<string>();
                            list2 = new List<string>();

                            // For signals, slot 0 is cast to int, which drops any fraction, and
                            // sent as "NAME = n" with the log_set_value text.
                            list.Add(string.Format(ASNumCulture, "{0} = {1}", FNameArray, (int)Values[0]));
                            list2.Add(string.Format(ASNumCulture, MainForm.rm.GetString("log_set_value"), FNameArray, Values[0]));
                            result = MainForm.Instance.SendCommandsToRobot(list, list2);
                            list.Clear();
                            list2.Clear();
                        }
                        break;
                }
            }

            return result;
        }

        /// <summary>
        /// sets one of the 3 array indices
        /// </summary>
        /// <param name="no">position of the array index, 0 to 2 from left to right</param>
        /// <param name="idx">new array index</param>

        public void SetArrayIndex(int no, int idx)
        {
            // Positions outside 0 to 2 are ignored without an error.
            if (no < 0 || no > 2)
            {
                return;
            }

            // Setting an index does not set IsArray, so the caches show the new index only when
            // IsArray is already true: "P" with IsArray false stays "P" after index 0 is set to 4.
            if (FArrayIndex[no] != idx)
            {
                FArrayIndex[no] = idx;
                FNameArray = GetNameArray();
                FUNameArray = FNameArray.ToUpper();
            }
        }

        /// <summary>
        /// method use for equality compare of tow instances of IdentData class
        /// </summary>
        /// <param name="obj">IdentData object for compare</param>
        /// <returns>true == equals</returns>
        public override bool Equals(object obj)
        {
            // Names are compared case-sensitively here, unlike in CompareTo. The index arrays
            // match when they are the same reference, both null after Dispose, or when they hold
            // the same three values.
            return obj is IdentData data &&
                   FName == data.FName &&
                   FTyp == data.FTyp &&
                   (FArrayIndex == data.FArrayIndex ||
                    (FArrayIndex != null && data.FArrayIndex != null &&
                     FArrayIndex[0] == data.FArrayIndex[0] &&
                     FArrayIndex[1] == data.FArrayIndex[1] &&
                     FArrayIndex[2] == data.FArrayIndex[2]));
        }

        /// <summary>
        /// returns a Hash Code for the IdentData instance for use in quick identification of
        /// an IdentData instance
        /// </summary>
        /// <returns>hash code</returns>
        public override int GetHashCode()
        {
            // Mixes UName, Typ and the three indices using a fixed seed and multiplier. Entries
            // equal under Equals share FName and so share UName, which gives them the same hash;
            // after Dispose only the name and type count.
            int hashCode = -90707322;
            hashCode = hashCode * -1521134295 + UName.GetHashCode();
            hashCode = hashCode * -1521134295 + FTyp.GetHashCode();
            if (FArrayIndex != null)
            {
                hashCode = hashCode * -1521134295 + FArrayIndex[0].GetHashCode();
                hashCode = hashCode * -1521134295 + FArrayIndex[1].GetHashCode();
                hashCode = hashCode * -1521134295 + FArrayIndex[2].GetHashCode();
            }

            return hashCode;
        }

    }
}
