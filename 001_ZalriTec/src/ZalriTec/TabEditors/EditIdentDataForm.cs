/*
 * A modal dialog edits one identifier (its name, comment, type, values, array indices, subtype
 * flags and arm) and commits it to MainForm.AsDatei.IdentList. EditIdentData_Load snapshots the
 * caller's Id into SaveId and fills the grid and controls from it. BtnOk_Click writes the controls
 * back into Id, validates through CheckValues, and may expand a start-to-end index range into many
 * elements via CreateArrays before adding or re-adding list entries. With a started robot
 * connection and online mode configured, TransferIdents compares the result with the robot's list
 * from LoadIdents and uploads the rest through SendIdents. Cancel restores Id from SaveId, so Id
 * and Mode must be set before the form loads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ZalriTec.TabEditors
{
    public partial class EditIdentDataForm : Form
    {
        /// <summary>
        /// Edit or New. New presets Value01 when NewPosSave is set, may fetch the current position,
        /// pre-ticks the range box and picks the title; any mode other than Edit lets OK expand a
        /// range and add to the list.
        /// </summary>
        public IdentMode Mode;
        /// <summary>
        /// The identifier being edited; OK writes the controls straight into this object, and after
        /// a range expansion it is disposed and set to null, with the created elements left in
        /// NewIDs.
        /// </summary>
        public IdentData Id;
        /// <summary>
        /// Per-arm copies built only when the connection reports IsDuAro: Akt1 carries ArmNumber 1
        /// and Akt2 ArmNumber 2, and each reads its own current position for grid columns 2 and 3.
        /// </summary>
        IdentData Akt1;
        IdentData Akt2;
        /// <summary>
        /// Tree category handed to SetDirty; Load sets it from Id.Typ in Edit mode, and OK narrows
        /// Reals and Trans to a signal, bool, base, tool or frame category of the committed
        /// identifier.
        /// </summary>
        public As_Datei.NodeDataTyp NodeTyp;
        /// <summary>
        /// Start and end index of each array dimension as read on OK; -1 marks a dimension as
        /// unused.
        /// </summary>
        int[] StrtIdx = { -1, -1, -1 };
        int[] EndIdx = { -1, -1, -1 };
        /// <summary>
        /// Set only by TransferIdents after SendIdents succeeds, and read through SendOk.
        /// </summary>
        bool _SendOk = false;
        /// <summary>
        /// Snapshot of Id taken at load; Cancel restores Id from it and OK compares its UName to
        /// detect a rename.
        /// </summary>
        IdentData SaveId;
        /// <summary>
        /// Each Allow setter stores the flag and enables or disables the matching control at once.
        /// </summary>
        public bool AllowTypEdit
        {
            get
            {
                return FAllowTypEdit;
            }
            set
            {
                FAllowTypEdit = value;
                CbTyp.Enabled = value;
            }
        }
        public bool AllowNameEdit
        {
            get
            {
                return FAllowNameEdit;
            }
            set
            {
                FAllowNameEdit = value;
                TbName.Enabled = value;
            }
        }
        public bool AllowArrayEdit
        {
            get
            {
                return FAllowArrayEdit;
            }
            set
            {
                FAllowArrayEdit = value;
                GbArray.Enabled = value;
            }
        }
        /// <summary>
        /// Also enables or disables the whole array group box, so whichever of this and
        /// AllowArrayEdit is set last decides GbArray.Enabled.
        /// </summary>
        public bool AllowArrayField
        {
            get
            {
                return FAllowArrayField;
            }
            set
            {
                FAllowArrayField = value;
                GbArray.Enabled = value;
                CbArrayField.Enabled = value;
            }
        }
        public bool AllowSubtypeEdit
        {
            get
            {
                return FAllowSubtypeEdit;
            }
            set
            {
                FAllowSubtypeEdit = value;
                GbSubtype.Enabled = value;
            }
        }
        bool FAllowTypEdit, FAllowNameEdit, FAllowArrayEdit, FAllowSubtypeEdit, FAllowArrayField;
        /// <summary>
        /// Signal number band the edited signal is held to; Load derives it from Value01 for
        /// signals and CheckValues rejects numbers outside it. None, the constructor's value, adds
        /// no band check.
        /// </summary>
        public SignalRange SigRange;
        public bool SendOk
        {
            get
            {
                return _SendOk;
            }
        }
        /// <summary>
        /// Elements created by CreateArrays for a range; when non-empty on OK they are added to the
        /// identifier list instead of Id.
        /// </summary>
        public List<IdentData> NewIDs = new List<IdentData>();
        /// <summary>
        /// Identifiers gathered from SearchAndReplaceIdentifierForm on a rename; TransferIdents
        /// sends them together with the edited identifier.
        /// </summary>
        public List<IdentData> RenameIDs = new List<IdentData>();
        /// <summary>
        /// Row labels for Trans values by row index; the first six are named and the rest reuse the
        /// joint labels. Both tables hold 16 entries, so the row count built from NumAxis must stay
        /// at or below 16.
        /// </summary>
        string[] TransVal = { "X", "Y", "Z", "O", "A", "T", "JT7", "JT8", "JT9", "JT10", "JT11", "JT12", "JT13", "JT14", "JT15", "JT16" };
        string[] JointVal = { "JT1", "JT2", "JT3", "JT4", "JT5", "JT6", "JT7", "JT8", "JT9", "JT10", "JT11", "JT12", "JT13", "JT14", "JT15", "JT16" };
        /// <summary>
        /// Defaults to Edit mode with no signal band; callers set Mode, Id and the Allow flags
        /// afterwards, before showing the form.
        /// </summary>
        public EditIdentDataForm()
        {
            InitializeComponent();
            SigRange = SignalRange.None;
            Mode = IdentMode.Edit;
        }
        private void EditIdentData_Load(object sender, EventArgs e)
        {
            int num;
            double[] holdcalcs = new double[20];
            // Read once so the per-arm setup and the column layout below agree for the whole load.
            Boolean IsDuAro = MainForm.CommThr.IsDuAro;
            if (Id != null)
            {
                // Taken before any control writes back into Id, so Cancel can undo everything done
                // while the dialog is open.
                SaveId = new IdentData(Id);
                if (IsDuAro)
                {
                    Akt1 = new IdentData(Id);
                    Akt1.ArmNumber = 1;
                    Akt2 = new IdentData(Id);
                    Akt2.ArmNumber = 2;
                }
                TbName.Text = Id.Name;
                TbComment.Text = Id.Comment;
                TbValueString.Text = Id.ValueString;
                // In Edit mode the tree category follows the stored type; in New mode NodeTyp is
                // left as set by the caller, and Value01 of Joints and Trans is preset to 400 and
                // 10000 when NewPosSave is configured.
                if (Mode == IdentMode.Edit)
                {
                    switch (Id.Typ)
                    {
                        case As_Datei.ASTypes.Joints: NodeTyp = As_Datei.NodeDataTyp.Joints; break;
                        case As_Datei.ASTypes.Trans: NodeTyp = As_Datei.NodeDataTyp.Trans; break;
                        case As_Datei.ASTypes.Reals: NodeTyp = As_Datei.NodeDataTyp.Reals; break;
                        case As_Datei.ASTypes.Integer: NodeTyp = As_Datei.NodeDataTyp.Integer; break;
                        case As_Datei.ASTypes.Strings: NodeTyp = As_Datei.NodeDataTyp.Strings; break;
                    }
                }
                else
                {
                    switch (Id.Typ)
                    {
                        case As_Datei.ASTypes.Joints: if (AsConfig.ConfigManager.Instance.NewPosSave) Id.Value01 = 400; break;
                        case As_Datei.ASTypes.Trans: if (AsConfig.ConfigManager.Instance.NewPosSave) Id.Value01 = 10000; break;
                    }
                }
                //JETZT BIS ZU 20 zeilen
                num = 20;
                // Grid columns are 0 name, 1 value, 2 actual, 3 second-arm actual and 4 calc
                // offset; each type decides which of them are shown and how many rows exist.
                switch (Id.Typ)
                {
                    case As_Datei.ASTypes.Integer:
                        num = 1;
                        DgvValues.Rows.Add(MainForm.rmNames.GetString("wert"), Id.Values[0]);
                        // Clearing the N6 format shows integer values without six fixed decimals,
                        // e.g. 7 instead of 7.000000.
                        DgvValues.Columns[1].DefaultCellStyle.Format = DgvValues.Columns[2].DefaultCellStyle.Format = DgvValues.Columns[3].DefaultCellStyle.Format = DgvValues.Columns[4].DefaultCellStyle.Format = "";
                        break;
                    case As_Datei.ASTypes.Trans:
                        // One row per axis, bounded also by the length of Id.Values, whichever is
                        // smaller.
                        num = MainForm.AsDatei.NumAxis;
                        // Current positions are read only with a started connection and GetCurPos
                        // set; base, frame and tool transforms skip the read, yet the actual
                        // column and the fetch button are still shown.
                        if (MainForm.CommThr.Started && AsConfig.ConfigManager.Instance.GetCurPos)
                        {
                            if (!Id.IsBase && !Id.IsFrame && !Id.IsTool)
                            {
                                if (IsDuAro)
                                {
                                    Akt1.ReadAktPos();
                                    Akt2.ReadAktPos();
                                    DgvValues.Columns[3].Visible = true;
                                }
                                else
                                {
                                    Id.ReadAktPos();
                                }
                            }
                            BtnGetActPos.Visible = true;
                            DgvValues.Columns[2].Visible = true;
                        }
                        // Stored calc offsets from InitManager fill column 4 so the last used
                        // offsets reappear.
                        InitManager.Instance.GetCalcTrans(out holdcalcs);
                        DgvValues.Columns[4].Visible = true;
                        BtnCalc.Visible = true;
                        for (int i = 0; i < Id.Values.Length && i < num; i++)
                        {
                            // Single-arm rows put 0 into the hidden second-actual column so every
                            // row fills all five cells.
                            if (!IsDuAro)
                                DgvValues.Rows.Add(TransVal[i], Id.Values[i], Id.AktValues[i], 0, holdcalcs[i]);
                            else
                                DgvValues.Rows.Add(TransVal[i], Id.Values[i], Akt1.AktValues[i], Akt2.AktValues[i], holdcalcs[i]);
                        }
                        // A new position is filled from the robot's current position at once when
                        // UseCurPos is configured, through the same handler the button uses.
                        if (AsConfig.ConfigManager.Instance.UseCurPos && MainForm.CommThr.Started && AsConfig.ConfigManager.Instance.GetCurPos && Mode == IdentMode.New)
                            BtnGetActPos_Click(this, new EventArgs());
                        if (IsDuAro)
                        {
                            DgvValues.Columns[2].HeaderText = MainForm.rm.GetString("act_value1");
                            DgvValues.Columns[3].HeaderText = MainForm.rm.GetString("act_value2");
                        }
                        break;
                    case As_Datei.ASTypes.Joints:
                        num = MainForm.AsDatei.NumAxis;
                        if (MainForm.CommThr.Started && AsConfig.ConfigManager.Instance.GetCurPos)
                        {
                            if (IsDuAro)
                            {
                                Akt1.ReadAktPos();
                                Akt2.ReadAktPos();
                                DgvValues.Columns[3].Visible = true;
                            }
                            else
                            {
                                Id.ReadAktPos();
                            }
                            BtnGetActPos.Visible = true;
                            DgvValues.Columns[2].Visible = true;
                        }
                        InitManager.Instance.GetCalcJoint(out holdcalcs);
                        DgvValues.Columns[4].Visible = true;
                        BtnCalc.Visible = true;
                        for (int i = 0; i < Id.Values.Length && i < num; i++)
                        {
                            if (!IsDuAro)
                                DgvValues.Rows.Add(JointVal[i], Id.Values[i], Id.AktValues[i], 0, holdcalcs[i]);
                            else
                                DgvValues.Rows.Add(JointVal[i], Id.Values[i], Akt1.AktValues[i], Akt2.AktValues[i], holdcalcs[i]);
                        }
                        if (AsConfig.ConfigManager.Instance.UseCurPos && MainForm.CommThr.Started && AsConfig.ConfigManager.Instance.GetCurPos && Mode == IdentMode.New)
                            BtnGetActPos_Click(this, new EventArgs());
                        if (IsDuAro)
                        {
                            DgvValues.Columns[2].HeaderText = MainForm.rm.GetString("act_value1");
                            DgvValues.Columns[3].HeaderText = MainForm.rm.GetString("act_value2");
                        }
                        break;
                    case As_Datei.ASTypes.Reals:
                        num = 1;
                        DgvValues.Columns[1].DefaultCellStyle.Format = DgvValues.Columns[2].DefaultCellStyle.Format = DgvValues.Columns[3].DefaultCellStyle.Format = DgvValues.Columns[4].DefaultCellStyle.Format = "";
                        // Signal reals label row 0 as a number and derive SigRange from Value01:
                        // 1–960 Output, 1001–1960 Input, 2001–2960 Internal, 3001–3128 System;
                        // e.g. 1500 gives Input. A number outside these bands leaves SigRange as
                        // it was.
                        if (Id.IsSignal)
                        {
                            DgvValues.Rows.Add(MainForm.rmNames.GetString("number"), Id.Values[0]);
                            if (Id.Value01 > 0 && Id.Value01 <= 960)
                                SigRange = SignalRange.Output;
                            else if (Id.Value01 > 1000 && Id.Value01 <= 1960)
                                SigRange = SignalRange.Input;
                            else if (Id.Value01 > 2000 && Id.Value01 <= 2960)
                                SigRange = SignalRange.Internal;
                            else if (Id.Value01 > 3000 && Id.Value01 <= 3128)
                                SigRange = SignalRange.System;
                            // The signal-number picker is enabled at load only for signals; the
                            // subtype click handlers keep it in step afterwards.
                            BtnSelectSigNum.Enabled = true;
                        }
                        else
                        {
                            DgvValues.Rows.Add(MainForm.rmNames.GetString("wert"), Id.Values[0]);
                        }
                        break;
                    case As_Datei.ASTypes.Strings:
                    default:
                        // Strings and unknown types get no rows; their content is edited through
                        // TbValueString instead.
                        num = 0;
                        DgvValues.Enabled = false;
                        break;
                }
                TbValueString.Enabled = Id.Typ == As_Datei.ASTypes.Strings;
                // The combo index equals the ASTypes value cast to int. Setting it raises
                // SelectedIndexChanged, whose handler returns at once because the index already
                // matches Id.Typ, so the rows just built are kept.
                CbTyp.SelectedIndex = (int)Id.Typ;
                //Arm soll nur eingeblendet werden, wenn es sich um DuAro handelt
                CbArm.Enabled = MainForm.AsDatei.IsDuAro;
                // An arm number outside 0..2 leaves the arm combo with no selection, and OK then
                // writes -1 back into ArmNumber.
                if (Id.ArmNumber >= 0 && Id.ArmNumber <= 2)
                    CbArm.SelectedIndex = Id.ArmNumber;
                //Array aktuell?
                CbIsArray.Checked = Id.IsArray;
                EdIndex1.Enabled = Id.IsArray;
                EdIndex2.Enabled = Id.IsArray;
                EdIndex3.Enabled = Id.IsArray;
                // A new array identifier opens with the range box ticked, which shows the
                // end-index fields.
                if (Id.IsArray && Mode == IdentMode.New)
                    CbArrayField.Checked = true;
                // Start and end fields both receive the stored index, so a range begins as a
                // single element.
                EdIndex1.Value = EdIndex1Max.Value = Id.ArrayIndex[0];
                EdIndex2.Value = EdIndex2Max.Value = Id.ArrayIndex[1];
                EdIndex3.Value = EdIndex3Max.Value = Id.ArrayIndex[2];
                //Untertypen Signal, Tool, Frame, Base
                CbIsSignal.Checked = Id.IsSignal;
                CbIsBool.Checked = Id.IsBool;
                CbIsTool.Checked = Id.IsTool;
                CbIsBase.Checked = Id.IsBase;
                CbIsFrame.Checked = Id.IsFrame;
                // Runs after SelectedIndex is set because the subtype boxes are enabled from the
                // combo index.
                EnableSubTypes();
            }
            //ENDE wenn ein ident übergeben wurde
            if (Mode == IdentMode.New)
                this.Text = MainForm.rm.GetString("identform_add");
            else
                this.Text = MainForm.rm.GetString("identform_edit");
        }
        /// <summary>
        /// Validates Id against naming rules, other identifiers, array indices and signal bands,
        /// showing a warning and returning false at the first failure. A name over the length limit
        /// only warns and still returns true; warnLength lets CheckNewIDs skip that warning for
        /// range elements.
        /// </summary>
        private bool CheckValues(bool warnLength = true)
        {
            // Each pattern wants the type prefix (# for Joints, $ for Strings, @ for Integer, none
            // otherwise), then a letter, then letters, digits, underscores or dots: "#p1" and "#a"
            // pass, "#1p" and "p-1" fail.
            const string fltrJoint = @"^#[a-zA-Z]([a-zA-Z0-9_.]?)+$";
            const string fltrStrings = @"^\$[a-zA-Z]([a-zA-Z0-9_.]?)+$";
            const string fltrInt = @"^@[a-zA-Z]([a-zA-Z0-9_.]?)+$";
            const string fltr = @"^[a-zA-Z]([a-zA-Z0-9_.]?)+$";
            As_Datei.ASSubTypes SubTyp = As_Datei.ASSubTypes.None;
            // Unprefixed names may have 15 characters and prefixed ones 16, so the prefix counts
            // toward the limit.
            int maxlength = 15;
            Dictionary<int, IdentData> lst;
            switch (Id.Typ)
            {
                case As_Datei.ASTypes.Joints:
                    if (!Regex.IsMatch(Id.Name, fltrJoint))
                    {
                        MessageBox.Show(MainForm.rm.GetString("identform_wrong_name"), MainForm.rm.GetString("warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                    maxlength = 16;
                    break;
                case As_Datei.ASTypes.Strings:
                    if (!Regex.IsMatch(Id.Name, fltrStrings))
                    {
                        MessageBox.Show(MainForm.rm.GetString("identform_wrong_name"), MainForm.rm.GetString("warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                    maxlength = 16;
                    break;
                case As_Datei.ASTypes.Integer:
                    if (!Regex.IsMatch(Id.Name, fltrInt))
                    {
                        MessageBox.Show(MainForm.rm.GetString("identform_wrong_name"), MainForm.rm.GetString("warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                    maxlength = 16;
                    break;
                default:
                    if (!Regex.IsMatch(Id.Name, fltr))
                    {
                        MessageBox.Show(MainForm.rm.GetString("identform_wrong_name"), MainForm.rm.GetString("warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                    break;
            }
            //Check for existing Identifier with same name
            if (Id.Typ == As_Datei.ASTypes.Reals)
            {
                // The subtype passed to FindAll with type and name; when several flags are set,
                // signal wins over bool, and tool over base over frame.
                if (Id.IsSignal)
                    SubTyp = As_Datei.ASSubTypes.Signal;
                else if (Id.IsBool)
                    SubTyp = As_Datei.ASSubTypes.Bool;
            }
            if (Id.Typ == As_Datei.ASTypes.Trans)
            {
                if (Id.IsTool)
                    SubTyp = As_Datei.ASSubTypes.Tool;
                else if (Id.IsBase)
                    SubTyp = As_Datei.ASSubTypes.Base;
                else if (Id.IsFrame)
                    SubTyp = As_Datei.ASSubTypes.Frame;
            }
            lst = MainForm.AsDatei.IdentList.FindAll(Id.Typ, Id.Name, SubTyp);
            // For each other entry with that name: differing array-ness is reported as a
            // duplicate, a non-array Id clashes with any such entry, and an array Id clashes only
            // when all three indices match, so name[1,2,-1] beside name[1,3,-1] passes.
            foreach (KeyValuePair<int, IdentData> it in lst)
            {
                if (Id != it.Value)
                {
                    if (Id.IsArray != it.Value.IsArray)
                    {
                        MessageBox.Show(MainForm.rm.GetString("ident_dup"), MainForm.rm.GetString("warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                    if (!Id.IsArray && Id != it.Value)
                    {
                        MessageBox.Show(MainForm.rm.GetString("ident_array_err"), MainForm.rm.GetString("warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                    if (Id.IsArray && Id.ArrayIndex[0] == it.Value.ArrayIndex[0] && Id.ArrayIndex[1] == it.Value.ArrayIndex[1] && Id.ArrayIndex[2] == it.Value.ArrayIndex[2])
                    {
                        MessageBox.Show(MainForm.rm.GetString("ident_dup"), MainForm.rm.GetString("warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                }
            }
            //Check for Array values
            if (Id.IsArray)
            {
                // The first dimension must be set and the third cannot be set while the second is
                // unused: [2,-1,-1] and [2,3,-1] pass, [-1,0,-1] and [2,-1,4] fail.
                if (Id.ArrayIndex[0] == -1)
                {
                    MessageBox.Show(MainForm.rm.GetString("identform_array_err2"), MainForm.rm.GetString("warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                if (Id.ArrayIndex[1] == -1 && Id.ArrayIndex[2] > -1)
                {
                    MessageBox.Show(MainForm.rm.GetString("identform_array_err2"), MainForm.rm.GetString("warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
            //Check for Register Signals
            if (Id.IsSignal)
            {
                // Accepted numbers are 1–960, 1001–1960, 2001–2960 and 3001–3128; e.g. 980 or 3200
                // fail here before the band-specific checks.
                if (Id.Value01 < 1 || (Id.Value01 > 960 && Id.Value01 < 1001) || (Id.Value01 > 1960 && Id.Value01 < 2001) || (Id.Value01 > 2960 && Id.Value01 < 3001) || (Id.Value01 > 3128))
                {
                    MessageBox.Show(MainForm.rm.GetString("identform_sig_invalid"), MainForm.rm.GetString("warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                // A number already used by another signal in the file is refused.
                if (MainForm.AsDatei.SigExists(Id))
                {
                    MessageBox.Show(MainForm.rm.GetString("identform_signo_in_use"), MainForm.rm.GetString("warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                // A known band pins the number: a signal loaded as Input with 1500 and edited to
                // 500 fails the Input check.
                if (SigRange == SignalRange.Output && Id.Value01 > 960)
                {
                    MessageBox.Show(MainForm.rm.GetString("identform_sig_out"), MainForm.rm.GetString("warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                else if (SigRange == SignalRange.Input)
                {
                    if (Id.Value01 < 1001 || Id.Value01 > 1960)
                    {
                        MessageBox.Show(MainForm.rm.GetString("identform_sig_in"), MainForm.rm.GetString("warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                }
                else if (SigRange == SignalRange.Internal)
                {
                    if (Id.Value01 < 2001 || Id.Value01 > 2960)
                    {
                        MessageBox.Show(MainForm.rm.GetString("identform_sig_int"), MainForm.rm.GetString("warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                }
                else if (SigRange == SignalRange.System)
                {
                    if (Id.Value01 < 3001 || Id.Value01 > 3128)
                    {
                        MessageBox.Show(MainForm.rm.GetString("identform_sig_int"), MainForm.rm.GetString("warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                }
            }
            if (warnLength && Id.Name.Length > maxlength)
                MessageBox.Show(MainForm.rm.GetString("identform_name_to_long"), MainForm.rm.GetString("warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return true;
        }
        /// <summary>
        /// Runs CheckValues on each range element by swapping it into Id, since CheckValues reads
        /// only Id. The loop stops at the first failing element, and Id is put back afterwards in
        /// both cases.
        /// </summary>
        private bool CheckNewIDs()
        {
            IdentData hold = Id;
            bool ok = true;
            foreach (IdentData nid in NewIDs)
            {
                Id = nid;
                // The elements share Id's name, whose length has been warned about already.
                if (!CheckValues(false))
                {
                    ok = false;
                    break;
                }
            }
            Id = hold;
            return ok;
        }
        /// <summary>
        /// Subtype boxes follow the combo index, which equals the ASTypes value: index 3 enables
        /// the signal and bool boxes, index 1 the tool, base and frame boxes, and any other index
        /// disables all five.
        /// </summary>
        private void EnableSubTypes()
        {
            CbIsSignal.Enabled = CbTyp.SelectedIndex == 3;
            CbIsBool.Enabled = CbTyp.SelectedIndex == 3;
            CbIsTool.Enabled = CbTyp.SelectedIndex == 1;
            CbIsBase.Enabled = CbTyp.SelectedIndex == 1;
            CbIsFrame.Enabled = CbTyp.SelectedIndex == 1;
        }
        /// <summary>
        /// Commits the controls into Id in a fixed order: text and type, index normalisation, array
        /// indices, grid values and flags, then validation, range expansion or rename, list update,
        /// optional online transfer and SetDirty. An early return leaves the dialog open with Id
        /// already partly updated, which Cancel undoes from SaveId.
        /// </summary>
        private void BtnOk_Click(object sender, EventArgs e)
        {
            int i;
            string name = TbName.Text.Trim();
            string comment = TbComment.Text;
            bool IsArray = CbIsArray.Checked;
            bool ArrayField = CbArrayField.Checked;
            // Compared against the trimmed text upper-cased, before any type prefix is added
            // below.
            bool NameChanged = SaveId.UName != name.ToUpper();
            IdentData existid = null;
            List<IdentData> collision = null;
            _SendOk = false;
            Id.Comment = comment;
            Id.Typ = (As_Datei.ASTypes)CbTyp.SelectedIndex;
            // Missing prefixes are added, so typing "p1" for a Joints type stores "#p1".
            if (Id.Typ == As_Datei.ASTypes.Joints && !name.StartsWith("#")) name = "#" + name;
            if (Id.Typ == As_Datei.ASTypes.Integer && !name.StartsWith("@")) name = "@" + name;
            if (Id.Typ == As_Datei.ASTypes.Strings && !name.StartsWith("$")) name = "$" + name;
            Id.Name = name;
            StrtIdx[0] = (int)EdIndex1.Value;
            StrtIdx[1] = (int)EdIndex2.Value;
            StrtIdx[2] = (int)EdIndex3.Value;
            EndIdx[0] = (int)EdIndex1Max.Value;
            EndIdx[1] = (int)EdIndex2Max.Value;
            EndIdx[2] = (int)EdIndex3Max.Value;
            Id.IsArray = IsArray;
            if (IsArray)
            {
                // With the range box ticked each dimension is either unused, both ends -1, or
                // needs both ends at 0 or above; a reversed pair is swapped and written back to
                // the fields, so 5..2 becomes 2..5.
                if (ArrayField)
                {
                    if (StrtIdx[0] > -1 || EndIdx[0] > -1)
                    {
                        if (StrtIdx[0] < 0 || EndIdx[0] < 0)
                        {
                            MessageBox.Show("Fehler beim Array-Index!", MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            // Focus and selection go to the offending start field so the user can
                            // retype it at once.
                            this.ActiveControl = EdIndex1;
                            EdIndex1.Select(0, 100);
                            return;
                        }
                        else if (StrtIdx[0] > EndIdx[0])
                        {
                            int x;
                            x = StrtIdx[0];
                            StrtIdx[0] = EndIdx[0];
                            EndIdx[0] = x;
                            EdIndex1.Value = StrtIdx[0];
                            EdIndex1Max.Value = EndIdx[0];
                        }
                    }
                    if (StrtIdx[1] > -1 || EndIdx[1] > -1)
                    {
                        if (StrtIdx[1] < 0 || EndIdx[1] < 0)
                        {
                            MessageBox.Show("Fehler beim Array-Index!", MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            this.ActiveControl = EdIndex2;
                            EdIndex2.Select(0, 100);
                            return;
                        }
                        else if (StrtIdx[1] > EndIdx[1])
                        {
                            int x;
                            x = StrtIdx[1];
                            StrtIdx[1] = EndIdx[1];
                            EndIdx[1] = x;
                            EdIndex2.Value = StrtIdx[1];
                            EdIndex2Max.Value = EndIdx[1];
                        }
                    }
                    if (StrtIdx[2] > -1 || EndIdx[2] > -1)
                    {
                        if (StrtIdx[2] < 0 || EndIdx[2] < 0)
                        {
                            MessageBox.Show("Fehler beim Array-Index!", MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            this.ActiveControl = EdIndex3;
                            EdIndex3.Select(0, 100);
                            return;
                        }
                        else if (StrtIdx[2] > EndIdx[2])
                        {
                            int x;
                            x = StrtIdx[2];
                            StrtIdx[2] = EndIdx[2];
                            EndIdx[2] = x;
                            EdIndex3.Value = StrtIdx[2];
                            EdIndex3Max.Value = EndIdx[2];
                        }
                    }
                }
            }// end if Is Array
            // A single element takes the start indices; a range stores its end indices on Id, so
            // CheckValues checks the last element's index; without an array all three become -1.
            if (IsArray)
            {
                if (!ArrayField)
                {
                    for (i = 0; i < 3; i++)
                        Id.SetArrayIndex(i, StrtIdx[i]);
                }
                else
                {
                    for (i = 0; i < 3; i++)
                        Id.SetArrayIndex(i, EndIdx[i]);
                }
            }
            else
            {
                for (i = 0; i < 3; i++)
                    Id.SetArrayIndex(i, -1);
            }
            // At most 20 grid rows are copied back; an empty cell or one that cannot be converted
            // stores 0 instead of failing.
            for (i = 0; i < 20 && i < DgvValues.Rows.Count; i++)
            {
                try { Id.Values[i] = Convert.ToDouble(DgvValues.Rows[i].Cells[1].Value); }
                catch (Exception) { Id.Values[i] = 0; }
            }
            Id.IsSignal = CbIsSignal.Checked;
            Id.IsBool = CbIsBool.Checked;
            Id.IsTool = CbIsTool.Checked;
            Id.IsBase = CbIsBase.Checked;
            Id.IsFrame = CbIsFrame.Checked;
            // -1 when no arm is selected.
            Id.ArmNumber = CbArm.SelectedIndex;
            Id.ValueString = TbValueString.Text;
            // Nothing below runs unless Id passes; a failed check keeps the dialog open.
            if (CheckValues())
            {
                // Cleared on each OK so a repeated attempt does not carry names from an earlier
                // one.
                RenameIDs.Clear();
                // Range expansion only happens for non-Edit modes. Afterwards Id is null if elements
                // were created, and the code below relies on existid and NewIDs instead.
                if (ArrayField && IsArray && Mode != IdentMode.Edit)
                {
                    // If any element fails its check, NewIDs is emptied and the dialog stays open.
                    // After a successful expansion Id is disposed and nulled and existid points at
                    // the first element for the category and transfer decisions below; if
                    // CreateArrays made nothing, existid stays Id.
                    NewIDs.Clear();
                    CreateArrays();
                    if (!CheckNewIDs())
                    {
                        NewIDs.Clear();
                        return;
                    }
                    if (NewIDs.Count > 0)
                    {
                        existid = NewIDs[0];
                        Id.Dispose();
                        Id = null;
                    }
                    else
                        existid = Id;
                }
                else
                {
                    // A rename outside New mode asks SearchAndReplaceIdentifierForm which uses to
                    // rename as well; cancelling that dialog aborts the whole OK and leaves this
                    // form open.
                    if (SaveId.UName != Id.UName && Mode != IdentMode.New)
                    {
                        SearchAndReplaceIdentifierForm frm = new SearchAndReplaceIdentifierForm();
                        frm.OldName = SaveId.Name;
                        frm.NewName = Id.Name;
                        frm.Type = Id.Typ;
                        if (frm.ShowDialog(this) == DialogResult.OK)
                            RenameIDs.AddRange(frm.RenameIDs);
                        else
                            return;
                    }
                    existid = Id;
                }
                // Category order for reals: output, input, internal, then system signal, then
                // bool; for Trans: base, then tool, then frame. A real with IsSigInput thus
                // becomes SigIn.
                if (NodeTyp == As_Datei.NodeDataTyp.Reals)
                {
                    if (existid.IsSigOutput)
                        NodeTyp = As_Datei.NodeDataTyp.SigOut;
                    else if (existid.IsSigInput)
                        NodeTyp = As_Datei.NodeDataTyp.SigIn;
                    else if (existid.IsSigIntern)
                        NodeTyp = As_Datei.NodeDataTyp.SigInt;
                    else if (existid.IsSigSystem)
                        NodeTyp = As_Datei.NodeDataTyp.SigSys;
                    else if (existid.IsBool)
                        NodeTyp = As_Datei.NodeDataTyp.Bool;
                }
                else if (NodeTyp == As_Datei.NodeDataTyp.Trans)
                {
                    if (existid.IsBase)
                        NodeTyp = As_Datei.NodeDataTyp.Base;
                    else if (existid.IsTool)
                        NodeTyp = As_Datei.NodeDataTyp.Tools;
                    else if (existid.IsFrame)
                        NodeTyp = As_Datei.NodeDataTyp.Frame;
                }
                // Range elements are all added; a new single Id is added; an edited Id whose
                // upper-case name changed is removed and added again. An edit without a rename
                // makes no list call here.
                if (NewIDs.Count > 0)
                {
                    foreach (IdentData id in NewIDs)
                        MainForm.AsDatei.IdentList.Add(id);
                }
                else if (Mode == IdentMode.New)
                    MainForm.AsDatei.IdentList.Add(Id);
                else if (SaveId.UName != Id.UName && Mode == IdentMode.Edit)
                {
                    MainForm.AsDatei.IdentList.Remove(Id);
                    MainForm.AsDatei.IdentList.Add(Id);
                }
                //check for Online
                if (MainForm.CommThr.Started && AsConfig.ConfigManager.Instance.IdentOnline)
                {
                    // Transfer happens only for new identifiers, renames or a changed name, and
                    // uses the committed identifier's type.
                    if (Mode == IdentMode.New || RenameIDs.Count > 0 || NameChanged)
                        collision = TransferIdents(existid.Typ);
                }
                if (NewIDs.Count > 0 || Id != null)
                    MainForm.Instance.SyncAutoComplete();
                // The last SetDirty argument is true with no transfer, or when fewer identifiers
                // came back from TransferIdents than were created, or none came back: 3 elements
                // with 2 returned gives true, a single edit with 1 returned gives false.
                MainForm.Instance.SetDirty(true, NodeTyp, "", collision == null || collision.Count < NewIDs.Count || collision.Count < 1);
                DialogResult = DialogResult.OK;
            }
        }
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            // Also reached by Escape in the text boxes; undoes every write to Id, including the
            // type change made by CbTyp_SelectedIndexChanged and any partial write from a failed
            // OK.
            Id.CopyFrom(SaveId);
            DialogResult = DialogResult.Cancel;
        }

        private void CbTyp_SelectedIndexChanged(object sender, EventArgs e)
        {
            int i, num;
            // Skips the rebuild when Load sets the index Id already has, which keeps the fuller
            // rows Load built.
            if (CbTyp.SelectedIndex == (int)Id.Typ)
                return;
            // Writes the new type into Id at once, and the rows rebuilt below carry only name and
            // value cells.
            Id.Typ = (As_Datei.ASTypes)CbTyp.SelectedIndex;
            DgvValues.Rows.Clear();
            TbValueString.Enabled = Id.Typ == As_Datei.ASTypes.Strings;
            switch (Id.Typ)
            {
                case As_Datei.ASTypes.Integer:
                    num = 1;
                    // For the Integer type the row label follows the signal box.
                    if (CbIsSignal.Checked)
                        DgvValues.Rows.Add(MainForm.rmNames.GetString("number"), Id.Values[0]);
                    else
                        DgvValues.Rows.Add(MainForm.rmNames.GetString("wert"), Id.Values[0]);
                    break;
                case As_Datei.ASTypes.Trans:
                    num = MainForm.AsDatei.NumAxis;
                    for (i = 0; i < Id.Values.Length && i < num; i++)
                        DgvValues.Rows.Add(TransVal[i], Id.Values[i]);
                    break;
                case As_Datei.ASTypes.Joints:
                    num = MainForm.AsDatei.NumAxis;
                    for (i = 0; i < Id.Values.Length && i < num; i++)
                        DgvValues.Rows.Add(JointVal[i], Id.Values[i]);
                    break;
                case As_Datei.ASTypes.Reals:
                    num = 1;
                    DgvValues.Rows.Add(MainForm.rmNames.GetString("wert"), Id.Values[0]);
                    break;
                default: num = 0; break;
            }
            EnableSubTypes();
        }

        private void CbIsArray_CheckedChanged(object sender, EventArgs e)
        {
            // Only the start fields follow the array box; the end fields are shown or hidden by
            // the range box.
            EdIndex1.Enabled = CbIsArray.Checked;
            EdIndex2.Enabled = CbIsArray.Checked;
            EdIndex3.Enabled = CbIsArray.Checked;
        }

        private void CbArrayField_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cb = (CheckBox)sender;
            // The end-index fields and their label appear only for a range, and the start label
            // changes its text to match.
            EdIndex1Max.Visible = EdIndex2Max.Visible = EdIndex3Max.Visible = LbEndwert.Visible = cb.Checked;
            if (cb.Checked)
            {
                LbStartwert.Text = "Start-Index";
            }
            else
            {
                LbStartwert.Text = "Index";
            }
        }

        private void TbName_KeyDown(object sender, KeyEventArgs e)
        {
            // Shared by the name, comment and value-string boxes: Enter commits as OK, Escape
            // cancels.
            if (e.KeyCode == Keys.Return)
            {
                BtnOk_Click(sender, e);
            }
            if (e.KeyCode == Keys.Escape)
            {
                BtnCancel_Click(sender, e);
            }
        }

        private void CbIsTool_Click(object sender, EventArgs e)
        {
            // Tool, base and frame exclude each other. Click fires for user clicks, not for the
            // Checked values set in Load, so loading does not clear other boxes.
            if (CbIsTool.Checked)
            {
                CbIsBase.Checked = false;
                CbIsFrame.Checked = false;
            }
        }

        private void CbIsBase_Click(object sender, EventArgs e)
        {
            if (CbIsBase.Checked)
            {
                CbIsTool.Checked = false;
                CbIsFrame.Checked = false;
            }
        }

        private void CbIsFrame_Click(object sender, EventArgs e)
        {
            if (CbIsFrame.Checked)
            {
                CbIsTool.Checked = false;
                CbIsBase.Checked = false;
            }
        }
        private void CbIsBool_Click(object sender, EventArgs e)
        {
            // Bool and signal exclude each other, and the signal-number picker is enabled only
            // while signal is ticked.
            if (CbIsBool.Checked)
            {
                CbIsSignal.Checked = false;
            }
            BtnSelectSigNum.Enabled = CbIsSignal.Checked;

        }
        private void CbIsSignal_Click(object sender, EventArgs e)
        {
            if (CbIsSignal.Checked)
            {
                CbIsBool.Checked = false;
            }
            BtnSelectSigNum.Enabled = CbIsSignal.Checked;
        }

        private void EditIdentDataForm_Shown(object sender, EventArgs e)
        {
            // Focus starts on the name with its text selected, and the grid starts at the first
            // value cell when rows exist.
            this.ActiveControl = TbName;
            TbName.SelectAll();
            if (DgvValues.RowCount > 0 && DgvValues.ColumnCount > 1)
                DgvValues.CurrentCell = DgvValues.Rows[0].Cells[1];
        }

        /// <summary>
        /// Copies current positions into all 20 slots of Id.Values and refreshes the rows that
        /// exist. Without per-arm copies it uses Id's own actual values; otherwise arm index 2
        /// takes Akt2 into column 3 and any other selection takes Akt1 into column 2.
        /// </summary>
        private void BtnGetActPos_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < 20; i++)
            {
                if (!MainForm.CommThr.IsDuAro || Akt1 == null || Akt2 == null)
                {
                    Id.Values[i] = Id.AktValues[i];
                    if (i < DgvValues.Rows.Count)
                    {
                        DgvValues.Rows[i].Cells[1].Value = Id.Values[i];
                        DgvValues.Rows[i].Cells[2].Value = Id.AktValues[i];
                    }
                }
                else
                {
                    if (CbArm.SelectedIndex == 2)
                    {
                        Id.Values[i] = Akt2.AktValues[i];
                        if (i < DgvValues.Rows.Count)
                        {
                            DgvValues.Rows[i].Cells[1].Value = Id.Values[i];
                            DgvValues.Rows[i].Cells[3].Value = Akt2.AktValues[i];
                        }
                    }
                    else
                    {
                        Id.Values[i] = Akt1.AktValues[i];
                        if (i < DgvValues.Rows.Count)
                        {
                            DgvValues.Rows[i].Cells[1].Value = Id.Values[i];
                            DgvValues.Rows[i].Cells[2].Value = Akt1.AktValues[i];
                        }
                    }
                }


            }
        }

        private void BtnCalc_Click(object sender, EventArgs e)
        {
            // Adds each row's offset in column 4 to its value in column 1 and writes the sum back,
            // e.g. 100 with offset 2.5 becomes 102.5.
            double[] values = new double[20];
            int i;
            string val;
            double cur;
            for (i = 0; i < DgvValues.RowCount && i < 20; i++)
            {
                val = Convert.ToString(DgvValues.Rows[i].Cells[4].Value);
                if (!double.TryParse(val, out values[i]))
                    values[i] = 0;
                // An unparsable value cell keeps the value already in Id; an unparsable offset
                // counts as 0.
                if (double.TryParse(Convert.ToString(DgvValues.Rows[i].Cells[1].Value), out cur))
                    Id.Values[i] = cur;
                Id.Values[i] += values[i];
                DgvValues.Rows[i].Cells[1].Value = Id.Values[i];
            }
            // Offsets are stored for joints, or for transforms with any other type, and reappear
            // in column 4 on the next load.
            if (Id.Typ == As_Datei.ASTypes.Joints)
                InitManager.Instance.SetCalcJoint(values);
            else
                InitManager.Instance.SetCalcTrans(values);
        }

        private bool ChkOnlineExists(IdentData id)
        {
            int lret;
            string data = "";
            Boolean ok = false;
            Dictionary<int, IdentData> nwex = new Dictionary<int, IdentData>();
            lret = MainForm.Instance.RecieveFromRobot(out data, "/L/SEL", "", this, false);
            if (lret == 0)
            {
                As_Datei.ASDatei ald = new As_Datei.ASDatei();
                int i = 0, n = 0, j = -1;
                ald.LoadASData(data, false, false, false, id.Typ);
                Dictionary<int, IdentData> lst = ald.IdentList.FindAll(id.Typ, As_Datei.ASSubTypes.All, As_Datei.ASSigTypes.All);
                Dictionary<int, OverwriteIdents> collision = new Dictionary<int, OverwriteIdents>();
                Dictionary<int, IdentData> nwcol = new Dictionary<int, IdentData>();
                foreach (KeyValuePair<int, IdentData> nx in nwex)
                {
                    j = -1;
                    foreach (KeyValuePair<int, IdentData> lx in lst)
                    {
                        if (nx.Value.UNameArray == lx.Value.UNameArray)
                        {
                            collision.Add(i++, new OverwriteIdents(nx.Value, nx.Value));
                            j = lx.Key;
                            break;
                        }
                    }
                    if (j > -1)
                        lst.Remove(j);
                    else
                        nwcol.Add(n++, nx.Value);
                }
                //neu anlegen
                if (nwcol.Count > 0)
                {
                    data = ".TRANS\r\n";
                    foreach (KeyValuePair<int, IdentData> kv in nwcol)
                        data = data + kv.Value.ContentToString() + "\r\n";
                    data += ".END\r\n";
                    lret = MainForm.Instance.SendToRobot(data, this);
                }
                //ENDE neu anlegen
                //name vergeben
                if (collision.Count > 0)
                {
                    IdentExistsForm identEx = new IdentExistsForm();
                    identEx.List = collision;
                    if (identEx.ShowDialog() == DialogResult.OK)
                    {
                        foreach (KeyValuePair<int, OverwriteIdents> oit in collision)
                        {
                            if (oit.Value.OldIdent != null)
                            {
                                oit.Value.OldIdent.CopyFrom(oit.Value.NewIdent);
                                ok = true;
                            }
                        }
                    }
                    if (ok)
                    {
                        data = ".TRANS\r\n";
                        foreach (KeyValuePair<int, OverwriteIdents> kv in collision)
                        {
                            if (kv.Value.OldIdent != null)
                                data = data + kv.Value.OldIdent.ContentToString() + "\r\n";
                        }
                        data += ".END\r\n";
                        lret = MainForm.Instance.SendToRobot(data, this);
                    }
                }
                //ENDE name vergeben
            }
            return false;
        }
        /// <summary>
        /// Expands the start..end ranges into one IdentData per index tuple in NewIDs, dimension 1
        /// outermost. A dimension counts when both ends are 0 or more and start does not exceed
        /// end; dimension 3 counts only with dimension 2. E.g. 0..1 and 5..6 with the third unused
        /// give [0,5,-1], [0,6,-1], [1,5,-1], [1,6,-1]; signals starting at 1001 number them 1001
        /// to 1004. If dimension 1 does not count, nothing is created and Id becomes non-array.
        /// </summary>
        private void CreateArrays()
        {
            int s1, e1, s2, e2, s3, e3;
            s1 = (int)EdIndex1.Value;
            e1 = (int)EdIndex1Max.Value;
            s2 = (int)EdIndex2.Value;
            e2 = (int)EdIndex2Max.Value;
            s3 = (int)EdIndex3.Value;
            e3 = (int)EdIndex3Max.Value;
            bool Erlaubt1 = (s1 > -1 && e1 > -1 && !(s1 > e1));
            bool Erlaubt2 = (s2 > -1 && e2 > -1 && !(s2 > e2));
            bool Erlaubt3 = (s3 > -1 && e3 > -1 && !(s3 > e3));
            bool IsRegSig = Id.IsSignal;
            IdentData nwid;
            int i, j, k;
            int RegSigNr = (int)Id.Value01;
            if (Erlaubt1)
            {
                for (i = s1; i <= e1; i++)
                {
                    if (Erlaubt2)
                    {
                        for (j = s2; j <= e2 && Erlaubt2 == true; j++)
                        {
                            if (Erlaubt3)
                            {
                                for (k = s3; k <= e3 && Erlaubt3 == true; k++)
                                {
                                    nwid = new IdentData(Id);
                                    nwid.SetArrayIndex(0, i);
                                    nwid.SetArrayIndex(1, j);
                                    nwid.SetArrayIndex(2, k);
                                    NewIDs.Add(nwid);
                                    if (IsRegSig)
                                        nwid.Value01 = RegSigNr++;
                                }
                            }
                            else
                            {
                                nwid = new IdentData(Id);
                                nwid.SetArrayIndex(0, i);
                                nwid.SetArrayIndex(1, j);
                                nwid.SetArrayIndex(2, -1);
                                NewIDs.Add(nwid);
                                if (IsRegSig)
                                    nwid.Value01 = RegSigNr++;
                            }
                        }
                    }
                    else
                    {
                        nwid = new IdentData(Id);
                        nwid.SetArrayIndex(0, i);
                        nwid.SetArrayIndex(1, -1);
                        nwid.SetArrayIndex(2, -1);
                        NewIDs.Add(nwid);
                        if (IsRegSig)
                            nwid.Value01 = RegSigNr++;
                    }
                }
            }
            else
            {
                Id.IsArray = false;
            }
        }
        /// <summary>
        /// Splits what is to be transferred, the single Id or the range elements plus RenameIDs,
        /// into those the robot already holds and the rest. With CheckIdentExists set, entries
        /// matching the robot's list by UNameArray are returned as copies of the robot's version
        /// and not sent. The rest, or everything without that check, goes to SendIdents; on success
        /// they join the result and SendOk becomes true.
        /// </summary>
        private List<IdentData> TransferIdents(As_Datei.ASTypes type)
        {
            List<IdentData> lst = new List<IdentData>();
            List<IdentData> alls = null;
            List<IdentData> toi = new List<IdentData>();
            bool found = false;
            if (AsConfig.ConfigManager.Instance.CheckIdentExists)
            {
                alls = LoadIdents(type);
                // Id is null after a range expansion, so the elements are matched one by one
                // instead.
                if (Id != null)
                {
                    foreach (IdentData id in alls)
                    {
                        if (Id.UNameArray == id.UNameArray)
                        {
                            found = true;
                            lst.Add(new IdentData(id));
                            break;
                        }
                    }
                    if (!found)
                        toi.Add(Id);
                }
                else
                {
                    foreach (IdentData id in NewIDs)
                    {
                        found = false;
                        foreach (IdentData sid in alls)
                        {
                            if (id.UNameArray == sid.UNameArray)
                            {
                                found = true;
                                lst.Add(new IdentData(sid));
                                break;
                            }
                        }
                        if (!found)
                            toi.Add(id);
                    }
                }
                foreach (IdentData id in RenameIDs)
                {
                    found = false;
                    foreach (IdentData sid in alls)
                    {
                        if (id.UNameArray == sid.UNameArray)
                        {
                            found = true;
                            lst.Add(new IdentData(sid));
                            break;
                        }
                    }
                    if (!found)
                        toi.Add(id);
                }
            }
            else
            {
                if (Id != null)
                    toi.Add(Id);
                else
                    toi.AddRange(NewIDs);
                toi.AddRange(RenameIDs);
            }
            // An empty send list uploads nothing and leaves SendOk false.
            if (toi.Count > 0 && SendIdents(type, toi))
            {
                foreach (IdentData id in toi)
                    lst.Add(id);
                _SendOk = true;
            }
            if (alls != null)
                alls.Clear();
            toi.Clear();
            return lst;
        }
        /// <summary>
        /// Fetches the robot's identifiers by a type selector: Trans and Joints share one, Reals
        /// and Strings have their own, and Integer and other types pass empty strings. The text is
        /// parsed into a temporary ASDatei and copies of its entries of that type are returned. A
        /// negative return code shows an error with that code and yields an empty list, as does
        /// empty data; the temporary object is disposed on both paths.
        /// </summary>
        private List<IdentData> LoadIdents(As_Datei.ASTypes type)
        {
            List<IdentData> lst = new List<IdentData>();
            int lret;
            string data = "";
            Dictionary<int, IdentData> list;
            As_Datei.ASDatei ald = new As_Datei.ASDatei();
            switch (type)
            {
                case As_Datei.ASTypes.Trans:
                case As_Datei.ASTypes.Joints:
                    lret = MainForm.Instance.RecieveFromRobot(out data, "/L/SEL", "", this, false);
                    break;
                case As_Datei.ASTypes.Reals:
                    lret = MainForm.Instance.RecieveFromRobot(out data, "/R/SEL", "", this, false);
                    break;
                case As_Datei.ASTypes.Strings:
                    lret = MainForm.Instance.RecieveFromRobot(out data, "/S/SEL", "", this, false);
                    break;
                case As_Datei.ASTypes.Integer:
                default:
                    lret = MainForm.Instance.RecieveFromRobot(out data, "", "", this, false);
                    break;
            }
            if (lret < 0)
            {
                MessageBox.Show(string.Format(MainForm.rm.GetString("error_load_data"), lret), MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                ald.Dispose();
                ald = null;
                return lst;
            }
            if (!string.IsNullOrEmpty(data))
            {
                ald.LoadASData(data, false, false, false, type);
                list = ald.IdentList.FindAll(type, As_Datei.ASSubTypes.All, As_Datei.ASSigTypes.All);
                foreach (KeyValuePair<int, IdentData> kit in list)
                    lst.Add(new IdentData(kit.Value));
            }
            ald.Dispose();
            ald = null;
            return lst;
        }
        /// <summary>
        /// Builds one upload: a type header, one ContentToString line per identifier and ".END",
        /// each line ending in CR LF. Any real signal adds its ContentToSigName line to an
        /// ".AUXDATA" block put in front, so two reals, one a signal, give .AUXDATA, one line,
        /// .END, then .REALS, two lines, .END. Unknown types return false without sending, as does
        /// a negative SendToRobot result.
        /// </summary>
        private bool SendIdents(As_Datei.ASTypes type, List<IdentData> lst)
        {
            string data = "";
            string sdata = ".AUXDATA\r\n";
            Boolean sdataok = false;
            int lret;
            switch (type)
            {
                case As_Datei.ASTypes.Joints: data = ".JOINTS\r\n"; break;
                case As_Datei.ASTypes.Trans: data = ".TRANS\r\n"; break;
                case As_Datei.ASTypes.Reals: data = ".REALS\r\n"; break;
                case As_Datei.ASTypes.Strings: data = ".STRINGS\r\n"; break;
                case As_Datei.ASTypes.Integer: data = ".INTEGER\r\n"; break;
                default: return false;
            }
            foreach (IdentData id in lst)
            {
                data = data + id.ContentToString() + "\r\n";
                if (id.Typ == As_Datei.ASTypes.Reals && id.IsSignal)
                {
                    sdata = sdata + id.ContentToSigName() + "\r\n";
                    sdataok = true;
                }
            }
            data += ".END\r\n";
            sdata += ".END\r\n";
            if (sdataok)
                data = sdata + data;
            lret = MainForm.Instance.SendToRobot(data, this);
            data = "";
            if (lret < 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Tab moves to the next visible column in the row, skipping hidden ones, and wraps to the
        /// value column of the next row; Shift+Tab moves back and wraps to the last visible column
        /// of the previous row. At the first row Shift+Tab moves focus to the previous form
        /// control; at the last row Tab is left to the grid's default handling.
        /// </summary>
        private void DgvValues_KeyDown(object sender, KeyEventArgs e)
        {
            const int tabindex = 1;
            int rowIdx, colIdx;
            if (e.KeyCode == Keys.Tab)
            {
                int idx = DgvValues.CurrentCell.RowIndex;
                int idx2 = DgvValues.CurrentCell.ColumnIndex;
                rowIdx = idx;
                if (!e.Shift)
                {
                    colIdx = idx2 + 1;
                    // From the last column, or when no visible column follows, the move goes to
                    // the next row's value column.
                    if (colIdx < DgvValues.ColumnCount - 1)
                    {
                        for (; colIdx < DgvValues.ColumnCount && !DgvValues.Columns[colIdx].Visible; colIdx++) ;
                        if (colIdx < DgvValues.ColumnCount && DgvValues.Columns[colIdx].Visible)
                        {
                            DgvValues.CurrentCell = DgvValues.Rows[rowIdx].Cells[colIdx];
                            e.Handled = true;
                            return;
                        }
                        rowIdx++;
                        colIdx = tabindex;
                        if (rowIdx < DgvValues.RowCount)
                        {
                            DgvValues.CurrentCell = DgvValues.Rows[rowIdx].Cells[colIdx];
                            e.Handled = true;
                            return;
                        }
                    }
                    else
                    {
                        rowIdx++;
                        colIdx = tabindex;
                        if (rowIdx < DgvValues.RowCount)
                        {
                            DgvValues.CurrentCell = DgvValues.Rows[rowIdx].Cells[colIdx];
                            e.Handled = true;
                            return;
                        }
                    }
                }
                else
                {
                    colIdx = idx2 - 1;
                    // Stepping back from the value column skips straight to the previous row, so
                    // the read-only name column is not a stop.
                    if (colIdx >= tabindex)
                    {
                        for (; !DgvValues.Columns[colIdx].Visible && colIdx >= tabindex; colIdx--) ;
                        if (DgvValues.Columns[colIdx].Visible && colIdx >= tabindex)
                        {
                            DgvValues.CurrentCell = DgvValues.Rows[rowIdx].Cells[colIdx];
                            e.Handled = true;
                            return;
                        }
                        rowIdx--;
                        colIdx = DgvValues.ColumnCount - 1;
                        for (; !DgvValues.Columns[colIdx].Visible && colIdx > 0; colIdx--) ;
                        if (rowIdx >= 0)
                        {
                            DgvValues.CurrentCell = DgvValues.Rows[rowIdx].Cells[colIdx];
                            e.Handled = true;
                            return;
                        }
                    }
                    else
                    {
                        rowIdx--;
                        colIdx = DgvValues.ColumnCount - 1;
                        for (; !DgvValues.Columns[colIdx].Visible && colIdx > 0; colIdx--) ;
                        if (rowIdx >= 0 && colIdx > 0)
                        {
                            DgvValues.CurrentCell = DgvValues.Rows[rowIdx].Cells[colIdx];
                            e.Handled = true;
                            return;
                        }
                        else if (rowIdx == -1)
                        {
                            this.SelectNextControl(this.ActiveControl, false, true, true, true);
                            e.Handled = true;
                        }
                    }
                }
            }
        }

        private void BtnSelectSigNum_Click(object sender, EventArgs e)
        {
            // The picker edits a copy with IsSignal forced on, so Id changes only on OK, and then
            // only Value01 is taken over and shown in row 0's value cell.
            IdentData id = new IdentData(Id);
            SignalTypeForm frm = new SignalTypeForm();
            id.IsSignal = true;
            frm.Id = id;
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                Id.Value01 = frm.Id.Value01;
                DgvValues.Rows[0].Cells[1].Value = Id.Value01;
            }
        }
    }
}
