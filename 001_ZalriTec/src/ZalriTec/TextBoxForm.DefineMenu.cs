/*
 * Context-menu handlers for the text editor act on the identifier held in CmRechtsKlick.Tag, or on
 * the typed name in the NeuBezeich field. They edit or rename an identifier, mark a real as signal
 * or bool, or a transformation as tool, base or frame, and remove those marks again. Array
 * identifiers can be changed one item at a time or, after a yes/no question, across every item
 * found by name. After a change, each handler calls the matching ...Changed notifications on
 * mainForm. Renames continue in SearchAndReplaceIdentifierForm. The two add handlers parse an
 * optional index, check the name and hand a new IdentData to EditIdentDataForm.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ZalriTec.TabEditors;
using System.Collections.Generic;

namespace ZalriTec
{
    public partial class TextBoxForm : Form
    {
        #region Event Handler
        /// <summary>
        /// Edits the right-clicked identifier in place, then offers a search-and-replace of the old
        /// name in the text when the name changed.
        /// </summary>
        private void MnuIdentEdit_Click(object sender, EventArgs e)
        {
            // The pattern check also rejects a null Tag, so every later use of Id has a real
            // object.
            if (!(CmRechtsKlick.Tag is IdentData)) return;
            IdentData Id = (IdentData)CmRechtsKlick.Tag;

            string OldName = Id.Name;

            // Array, subtype and type editing are switched off, so only the name and the remaining
            // fields can change here.
            EditIdentDataForm IForm = new EditIdentDataForm();
            IForm.Id = Id;
            IForm.Mode = IdentMode.Edit;
            IForm.AllowArrayEdit = false;
            IForm.AllowSubtypeEdit = false;
            IForm.AllowTypEdit = false;
            IForm.ShowDialog();

            if (IForm.DialogResult == DialogResult.OK)
            {
                // First case: UName no longer matches the upper-cased old name. Afterwards OldName
                // is set to the new name, so the exact-name check below fails and the replace form
                // opens only once.
                if (Id.UName != OldName.ToUpper())
                {
                    SearchAndReplaceIdentifierForm SAForm = new SearchAndReplaceIdentifierForm() { OldName = OldName, NewName = Id.Name, Type = Id.Typ };
                    SAForm.ShowDialog(this);
                    OldName = Id.Name;
                }
                
                // Second case: runs only when the first block did not. The exact spelling still
                // differs, for example when UName still matches the upper-cased old name and only
                // the letter case of Name changed.
                if(Id.Name != OldName)
                {
                    SearchAndReplaceIdentifierForm SAForm = new SearchAndReplaceIdentifierForm() { OldName = OldName, NewName = Id.Name, Type = Id.Typ };
                    SAForm.ShowDialog(this);
                }
                
            }
        }

        /// <summary>
        /// Brings the program or task named by the identifier to the front. It uses an open tab,
        /// then a separate form, and opens it only when neither exists.
        /// </summary>
        private void MnuProgOpen_Click(object sender, EventArgs e)
        {
            if (!(CmRechtsKlick.Tag is IdentData)) return;
            IdentData Id = (IdentData)CmRechtsKlick.Tag;

            // Progs is searched first, so a task is used only when no program node has that name.
            TreeNode n = mainForm.FindNode(As_Datei.NodeDataTyp.Progs, Id.Name);
            if (n == null) n = mainForm.FindNode(As_Datei.NodeDataTyp.Tasks, Id.Name);

            // A node without a Tag has no NodeData to go on, so nothing happens.
            if (n != null && n.Tag != null)
            {
                As_Datei.NodeData d = (As_Datei.NodeData)n.Tag;
                // An existing tab or form is reused before ProgsDblClick is called, so the same
                // program is not opened a second time.
                TabPage p = mainForm.FindTab(d.Typ, d.Name);
                if (p != null)
                {
                    mainForm.MainTabCntrl.SelectedTab = p;
                    return;
                }

                Form f = mainForm.FindForm(d.Typ, d.Name);
                if (f != null)
                {
                    f.Focus();
                    return;
                }

                // Neither a tab nor a form is showing this entry, so it is opened the same way as
                // a double-click on its node.
                mainForm.ProgsDblClick(n);
            }
        }

        /// <summary>
        /// Marks a real as a signal. Valid numbers in Value01 lie in four bands: 1–960 (output),
        /// 1001–1960 (input), 2001–2960 (intern) and 3001–3128 (system). For arrays, either the
        /// numbers already set are checked, or, when none are set, a block of free numbers is
        /// assigned.
        /// </summary>
        private void MnuSigDef_Click(object sender, EventArgs e)
        {
            // These collect which signal kinds appear among the array items, so that one
            // notification can be sent afterwards.
            bool SendOutput = false, SendInput = false, SendIntern = false, SendSystem = false;
            // Stays true until an item with a nonzero Value01 is seen. It decides between checking
            // existing numbers and asking for a new block.
            bool FirstNumber = true;

            if (!(CmRechtsKlick.Tag is IdentData)) return;
            IdentData Id = (IdentData)CmRechtsKlick.Tag;

            if (Id == null) return;
            if (Id.Typ != As_Datei.ASTypes.Reals) return;

            if (Id.IsArray)
            {
                DialogResult res = MessageBox.Show(MainForm.rm.GetString("define_array_item"), MainForm.rm.GetString("Question"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (res == DialogResult.Yes)
                {
                    // sd is a copy of the signal list, keyed by signal number. Each item's Value01
                    // is tested against it for clashes.
                    Dictionary<int, IdentData> sd = new Dictionary<int, IdentData>(MainForm.AsDatei.IdentList.GetSignals());
                    // Collects every item of this array by type and UName, including the clicked
                    // one.
                    Dictionary<int, IdentData> AllIDs = MainForm.AsDatei.IdentList.FindAll(Id.Typ, Id.UName, As_Datei.ASSubTypes.All);
                    Dictionary<int, IdentData> NewIDs = new Dictionary<int, IdentData>();
                    foreach (KeyValuePair<int, IdentData> kvp in AllIDs)
                    {
                        IdentData ItemId = kvp.Value;
                        // A zero before any nonzero number is skipped. A zero after one is an
                        // error, because then only part of the array has numbers.
                        if (ItemId.Value01 == 0)
                        {
                            if (FirstNumber) continue;
                            MessageBox.Show(MainForm.rm.GetString("signum_not_correct"), MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            sd.Clear();
                            NewIDs.Clear();
                            AllIDs.Clear();
                            return;
                        }
                        FirstNumber = false;

                        // Rejects a number outside all four bands, for example 961 or 1000.
                        if (ItemId.Value01 != 0 && ((ItemId.Value01 < 1 || ItemId.Value01 > 960) && (ItemId.Value01 < 1001 || ItemId.Value01 > 1960) && (ItemId.Value01 < 2001 || ItemId.Value01 > 2960) && (ItemId.Value01 < 3001 || ItemId.Value01 > 3128)))
                        {
                            MessageBox.Show(MainForm.rm.GetString("signum_outofrange"), MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            sd.Clear();
                            NewIDs.Clear();
                            AllIDs.Clear();
                            return;
                        }

                        // Two items of the same array with the same number abort the whole
                        // operation, so no item is marked.
                        if (!NewIDs.ContainsKey((int)ItemId.Value01))
                            NewIDs.Add((int)ItemId.Value01, ItemId);
                        else
                        {
                            MessageBox.Show(MainForm.rm.GetString("signum_twice"), MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            sd.Clear();
                            NewIDs.Clear();
                            AllIDs.Clear();
                            return;
                        }

                        // A number already used by another signal aborts as well. Nothing has been
                        // changed yet at this point.
                        if (sd.ContainsKey((int)ItemId.Value01))
                        {
                            MessageBox.Show(MainForm.rm.GetString("signum_exists"), MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            sd.Clear();
                            NewIDs.Clear();
                            AllIDs.Clear();
                            return;
                        }
                    }

                    // Every item had Value01 zero, or no item was found. The user then picks a
                    // start number and signal kind in FreeSignalsForm.
                    if (FirstNumber)
                    {
                        FreeSignalsForm sf = new FreeSignalsForm();
                        // The dialog works on a copy, so the clicked identifier is not touched if
                        // the user cancels.
                        sf.Id = new IdentData(Id);
                        if (sf.ShowDialog(this) == DialogResult.OK)
                        {
                            int from = (int)sf.Id.Value01;
                            int num = AllIDs.Count;
                            // dir is the exclusive end of the block. Starting at 10 with 5 items
                            // gives dir 15, and the numbers become 10 to 14.
                            int dir = from + num;
                            int cur = from;

                            // The end is compared with the upper bound of the chosen kind: 960,
                            // 1960, 2960 or 3128. With no kind set, the bound is 0 and any block
                            // is refused.
                            if (dir > (sf.Id.IsSigOutput ? 960 : (sf.Id.IsSigInput ? 1960 : (sf.Id.IsSigIntern ? 2960 : (sf.Id.IsSigSystem ? 3128 : 0)))))
                            {
                                MessageBox.Show(MainForm.rm.GetString("signum_outofrange"), MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                sd.Clear();
                                NewIDs.Clear();
                                AllIDs.Clear();
                                return;
                            }

                            // ermittelt nun das die neuen Signale noch frei sind
                            for (int j = from; j < dir; j++)
                            {
                                // One taken number in the block aborts before any item is
                                // renumbered.
                                if (sd.ContainsKey(j))
                                {
                                    MessageBox.Show(MainForm.rm.GetString("signum_exists"), MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    sd.Clear();
                                    NewIDs.Clear();
                                    AllIDs.Clear();
                                    return;
                                }
                            }
                            // Numbers are handed out one by one, in the order AllIDs enumerates
                            // its items.
                            foreach (KeyValuePair<int, IdentData> kvp in AllIDs)
                            {
                                kvp.Value.Value01 = cur++;
                                kvp.Value.IsSignal = true;
                            }
                            // The kind is read from the dialog's copy, since that is where the
                            // user chose it.
                            if (sf.Id.IsSigOutput)
                                mainForm.SigOutChanged(true);
                            else if (sf.Id.IsSigInput)
                                mainForm.SigInChanged(true);
                            else if (sf.Id.IsSigIntern)
                                mainForm.SigIntChanged(true);
                            else if (sf.Id.IsSigSystem)
                                mainForm.SigSysChanged(true);
                            mainForm.RealsChanged(true);
                        }
                    }
                    else if (NewIDs.Count > 0)
                    {
                        // Ermittlung des Typs
                        foreach (KeyValuePair<int, IdentData> kvp in NewIDs)
                        {
                            // Items that already had valid numbers are only flagged as signals
                            // here.
                            kvp.Value.IsSignal = true;
                            if (kvp.Value.IsSigOutput)
                                SendOutput = true;
                            else if (kvp.Value.IsSigInput)
                                SendInput = true;
                            else if (kvp.Value.IsSigIntern)
                                SendIntern = true;
                            else if (kvp.Value.IsSigSystem)
                                SendSystem = true;
                        }

                        // Only one signal list is notified. It is the first kind present, in the
                        // order output, input, intern, system, even when items of several kinds
                        // were marked.
                        if (SendOutput)
                            mainForm.SigOutChanged(true);
                        else if (SendInput)
                            mainForm.SigInChanged(true);
                        else if (SendIntern)
                            mainForm.SigIntChanged(true);
                        else if (SendSystem)
                            mainForm.SigSysChanged(true);

                        mainForm.RealsChanged(true);
                    }
                    // These clears run only on this success path. Every error path above clears
                    // the same three dictionaries before it returns.
                    sd.Clear();
                    NewIDs.Clear();
                    AllIDs.Clear();
                }
            }
            else
            {
                // A real that is already a signal is left as it is.
                if (!Id.IsSignal)
                {
                    // A Value01 inside one of the bands is enough: the item becomes a signal
                    // without asking.
                    if ((Id.Value01 > 0 && Id.Value01 <= 960) || (Id.Value01 > 1000 && Id.Value01 <= 1960) || (Id.Value01 > 2000 && Id.Value01 <= 2960) || (Id.Value01 > 3000 && Id.Value01 <= 3128))
                    {
                        Id.IsSignal = true;
                        if (Id.IsSigOutput)
                            mainForm.SigOutChanged(true);
                        else if (Id.IsSigInput)
                            mainForm.SigInChanged(true);
                        else if (Id.IsSigIntern)
                            mainForm.SigIntChanged(true);
                        else if (Id.IsSigSystem)
                            mainForm.SigSysChanged(true);
                        mainForm.RealsChanged(true);
                        return;
                    }

                    // Outside the bands, the user may choose a signal type in SignalTypeForm
                    // instead. That form works on Id directly, not on a copy.
                    DialogResult res = MessageBox.Show(MainForm.rm.GetString("wrong_signum_txt_qu"), MainForm.rm.GetString("wrong_signum_title"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (res == DialogResult.Yes)
                    {
                        SignalTypeForm sf = new SignalTypeForm();
                        sf.Id = Id;
                        if (sf.ShowDialog(this) == DialogResult.OK)
                            mainForm.RealsChanged(true);
                    }

                }
            }
        }

        /// <summary>
        /// Marks a real as bool: the whole array after confirmation, or a single item. Bool and
        /// real notifications follow.
        /// </summary>
        private void MnuBoolDef_Click(object sender, EventArgs e)
        {
            if (!(CmRechtsKlick.Tag is IdentData)) return;
            IdentData Id = (IdentData)CmRechtsKlick.Tag;

            if (Id == null) return;
            if (Id.Typ != As_Datei.ASTypes.Reals) return;
            // An item already marked bool is left alone, so the notifications do not repeat.
            if (Id.IsBool) return;

            if (Id.IsArray)
            {
                DialogResult res = MessageBox.Show(MainForm.rm.GetString("define_array_item"), MainForm.rm.GetString("Question"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (res == DialogResult.Yes)
                {
                    // When the clicked item belongs to an array, every item with the same UName is
                    // marked, including any marked already.
                    Dictionary<int, IdentData> AllIDs = MainForm.AsDatei.IdentList.FindAll(Id.Typ, Id.UName, As_Datei.ASSubTypes.All);
                    foreach (KeyValuePair<int, IdentData> kvp in AllIDs)
                        kvp.Value.IsBool = true;

                    // Nothing is notified if the lookup finds no item.
                    if (AllIDs.Count > 0)
                    {
                        mainForm.BoolChanged(true);
                        mainForm.RealsChanged(true);
                    }
                }
            }
            else
            {
                // A single item: set the flag, then update the bool list and the real list.
                Id.IsBool = true;
                mainForm.BoolChanged(true);
                mainForm.RealsChanged(true);
            }
        }

        /// <summary>
        /// Same pattern as the bool handler, for transformations marked as tool. ToolsChanged and
        /// TransChanged follow.
        /// </summary>
        private void MnuToolDef_Click(object sender, EventArgs e)
        {
            if (!(CmRechtsKlick.Tag is IdentData)) return;
            IdentData Id = (IdentData)CmRechtsKlick.Tag;

            if (Id == null) return;
            if (Id.Typ != As_Datei.ASTypes.Trans) return;
            if (Id.IsTool) return;

            if (Id.IsArray)
            {
                DialogResult res = MessageBox.Show(MainForm.rm.GetString("define_array_item"), MainForm.rm.GetString("Question"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (res == DialogResult.Yes)
                {
                    Dictionary<int, IdentData> AllIDs = MainForm.AsDatei.IdentList.FindAll(Id.Typ, Id.UName, As_Datei.ASSubTypes.All);
                    foreach (KeyValuePair<int, IdentData> kvp in AllIDs)
                        kvp.Value.IsTool = true;

                    if (AllIDs.Count > 0)
                    {
                        mainForm.ToolsChanged(true);
                        mainForm.TransChanged(true);
                    }
                }
            }
            else
            {
                Id.IsTool = true;
                mainForm.ToolsChanged(true);
                mainForm.TransChanged(true);
            }
        }

        /// <summary>
        /// Same pattern as the tool handler, but sets IsBase and notifies BaseChanged and
        /// TransChanged.
        /// </summary>
        private void MnuBaseDef_Click(object sender, EventArgs e)
        {
            if (!(CmRechtsKlick.Tag is IdentData)) return;
            IdentData Id = (IdentData)CmRechtsKlick.Tag;

            if (Id == null) return;
            if (Id.Typ != As_Datei.ASTypes.Trans) return;
            if (Id.IsBase) return;

            if (Id.IsArray)
            {
                DialogResult res = MessageBox.Show(MainForm.rm.GetString("define_array_item"), MainForm.rm.GetString("Question"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (res == DialogResult.Yes)
                {
                    Dictionary<int, IdentData> AllIDs = MainForm.AsDatei.IdentList.FindAll(Id.Typ, Id.UName, As_Datei.ASSubTypes.All);
                    foreach (KeyValuePair<int, IdentData> kvp in AllIDs)
                        kvp.Value.IsBase = true;

                    if (AllIDs.Count > 0)
                    {
                        mainForm.BaseChanged(true);
                        mainForm.TransChanged(true);
                    }
                }
            }
            else
            {
                Id.IsBase = true;
                mainForm.BaseChanged(true);
                mainForm.TransChanged(true);
            }
        }

        /// <summary>
        /// Same pattern as the tool handler, but sets IsFrame and notifies FramesChanged and
        /// TransChanged.
        /// </summary>
        private void MnuFrameDef_Click(object sender, EventArgs e)
        {
            if (!(CmRechtsKlick.Tag is IdentData)) return;
            IdentData Id = (IdentData)CmRechtsKlick.Tag;

            if (Id == null) return;
            if (Id.Typ != As_Datei.ASTypes.Trans) return;
            if (Id.IsFrame) return;

            if (Id.IsArray)
            {
                DialogResult res = MessageBox.Show(MainForm.rm.GetString("define_array_item"), MainForm.rm.GetString("Question"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (res == DialogResult.Yes)
                {
                    Dictionary<int, IdentData> AllIDs = MainForm.AsDatei.IdentList.FindAll(Id.Typ, Id.UName, As_Datei.ASSubTypes.All);
                    foreach (KeyValuePair<int, IdentData> kvp in AllIDs)
                        kvp.Value.IsFrame = true;

                    if (AllIDs.Count > 0)
                    {
                        mainForm.FramesChanged(true);
                        mainForm.TransChanged(true);
                    }
                }
            }
            else
            {
                Id.IsFrame = true;
                mainForm.FramesChanged(true);
                mainForm.TransChanged(true);
            }
        }

        /// <summary>
        /// Removes the tool, base or frame marks from a transformation, or the signal and bool
        /// marks from a real. For array items, the choice is the same: all items or none.
        /// </summary>
        private void MnuUndef_Click(object sender, EventArgs e)
        {
            if (!(CmRechtsKlick.Tag is IdentData)) return;
            IdentData Id = (IdentData)CmRechtsKlick.Tag;

            if (Id == null) return;
            // The two blocks test different types, so at most one of them runs for a given
            // identifier.
            if (Id.Typ == As_Datei.ASTypes.Trans && (Id.IsTool || Id.IsBase || Id.IsFrame))
            {
                // The copy keeps the flags as they were before clearing. This is how the array
                // branch knows which lists to notify after every flag has been reset.
                IdentData OldId = new IdentData(Id);
                if (Id.IsArray)
                {
                    DialogResult res = MessageBox.Show(MainForm.rm.GetString("undefine_array_item"), MainForm.rm.GetString("Question"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (res == DialogResult.Yes)
                    {
                        // All three marks are cleared on every item, whichever mark the clicked
                        // item had. Only the lists the clicked item belonged to are notified.
                        Dictionary<int, IdentData> AllIDs = MainForm.AsDatei.IdentList.FindAll(Id.Typ, Id.UName, As_Datei.ASSubTypes.All);
                        foreach (KeyValuePair<int, IdentData> kvp in AllIDs)
                        {
                            kvp.Value.IsFrame = false;
                            kvp.Value.IsTool = false;
                            kvp.Value.IsBase = false;
                        }

                        if (AllIDs.Count > 0)
                        {
                            if (OldId.IsTool)
                                mainForm.ToolsChanged(true);
                            if (OldId.IsBase)
                                mainForm.BaseChanged(true);
                            if (OldId.IsFrame)
                                mainForm.FramesChanged(true);
                            mainForm.TransChanged(true);
                        }
                    }
                }
                else
                {
                    // Each flag is notified only if it was actually set, and before that the flag
                    // is cleared.
                    if (Id.IsTool)
                    {
                        Id.IsTool = false;
                        mainForm.ToolsChanged(true);
                    }
                    if (Id.IsBase)
                    {
                        Id.IsBase = false;
                        mainForm.BaseChanged(true);
                    }
                    if (Id.IsFrame)
                    {
                        Id.IsFrame = false;
                        mainForm.FramesChanged(true);
                    }
                    mainForm.TransChanged(true);
                }
                // The copy exists only for this decision and is disposed once the notifications
                // are done.
                OldId.Dispose();
            }

            if (Id.Typ == As_Datei.ASTypes.Reals && (Id.IsSignal || Id.IsBool))
            {
                // Same role as above: the signal kind and bool state before clearing decide which
                // lists get a notification.
                IdentData OldId = new IdentData(Id);
                if (Id.IsArray)
                {
                    DialogResult res = MessageBox.Show(MainForm.rm.GetString("undefine_array_item"), MainForm.rm.GetString("Question"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (res == DialogResult.Yes)
                    {
                        Dictionary<int, IdentData> AllIDs = MainForm.AsDatei.IdentList.FindAll(Id.Typ, Id.UName, As_Datei.ASSubTypes.All);
                        foreach (KeyValuePair<int, IdentData> kvp in AllIDs)
                        {
                            kvp.Value.IsSignal = false;
                            kvp.Value.IsBool = false;
                        }

                        if (AllIDs.Count > 0)
                        {
                            if (OldId.IsSigOutput)
                                mainForm.SigOutChanged(true);
                            if (OldId.IsSigInput)
                                mainForm.SigInChanged(true);
                            if (OldId.IsSigIntern)
                                mainForm.SigIntChanged(true);
                            if (OldId.IsSigSystem)
                                mainForm.SigSysChanged(true);
                            if (OldId.IsBool)
                                mainForm.BoolChanged(true);
                            mainForm.RealsChanged(true);
                        }
                    }
                }
                else
                {
                    if (Id.IsSignal)
                    {
                        // The kind flags are read into locals before IsSignal is cleared, so the
                        // notification uses the kind the item had as a signal.
                        bool so = Id.IsSigOutput, si = Id.IsSigInput, siInt = Id.IsSigIntern, siSys = Id.IsSigSystem;
                        Id.IsSignal = false;
                        if (so)
                            mainForm.SigOutChanged(true);
                        else if (si)
                            mainForm.SigInChanged(true);
                        else if (siInt)
                            mainForm.SigIntChanged(true);
                        else if (siSys)
                            mainForm.SigSysChanged(true);
                    }
                    // A real can be both signal and bool, so both blocks can run for the same
                    // item.
                    if (Id.IsBool)
                    {
                        Id.IsBool = false;
                        mainForm.BoolChanged(true);
                    }
                    mainForm.RealsChanged(true);
                }
                OldId.Dispose();
            }
        }

        /// <summary>
        /// Opens the signal type dialog for a real that is already a signal. No notification is
        /// sent afterwards, whatever the dialog result.
        /// </summary>
        private void MnuSigTyp_Click(object sender, EventArgs e)
        {
            if (!(CmRechtsKlick.Tag is IdentData)) return;
            IdentData Id = (IdentData)CmRechtsKlick.Tag;

            if (Id != null && Id.Typ == As_Datei.ASTypes.Reals && Id.IsSignal)
            {
                SignalTypeForm sf = new SignalTypeForm();
                sf.Id = Id;
                sf.ShowDialog(this);
            }
        }

        /// <summary>
        /// Renames the clicked identifier to the spelling in NeuBezeich, then optionally updates
        /// the array items and the text.
        /// </summary>
        private void MnuCaseSensitive_Click(object sender, EventArgs e)
        {
            if (!(CmRechtsKlick.Tag is IdentData)) return;
            IdentData Id = (IdentData)CmRechtsKlick.Tag;
            string OldName = Id.Name;
            bool SendOk;
            // The field itself loses any "[...]" suffix, so later uses of NeuBezeich also see the
            // bare name.
            int pos = NeuBezeich.IndexOf("[");
            if (pos > -1)
            {
                NeuBezeich = NeuBezeich.Remove(pos);
            }
            // The clicked item is renamed before the question below, so answering No still keeps
            // the new name on this item.
            Id.Name = NeuBezeich;
            // The flag is false when only the letter case changed. For example "Speed" to "SPEED"
            // gives false, and "Speed" to "Rate" gives true.
            SendOk = (OldName.ToUpper() != NeuBezeich.ToUpper());

            // Only the list of the identifier's category is notified. For signals and
            // transformations, the first set flag picks the list.
            switch (Id.Typ)
            {
                case As_Datei.ASTypes.Reals:
                    if (Id.IsSignal)
                    {
                        if (Id.IsSigOutput) mainForm.SigOutChanged(SendOk);
                        else if (Id.IsSigInput) mainForm.SigInChanged(SendOk);
                        else if (Id.IsSigIntern) mainForm.SigIntChanged(SendOk);
                        else if (Id.IsSigSystem) mainForm.SigSysChanged(SendOk);
                    }
                    else mainForm.RealsChanged(SendOk);
                    break;
                case As_Datei.ASTypes.Strings: mainForm.StrChanged(SendOk); break;
                case As_Datei.ASTypes.Integer: mainForm.IntChanged(SendOk); break;
                case As_Datei.ASTypes.Joints: mainForm.JointsChanged(SendOk); break;
                case As_Datei.ASTypes.Trans:
                    if (Id.IsTool) mainForm.ToolsChanged(SendOk);
                    else if (Id.IsBase) mainForm.BaseChanged(SendOk);
                    else if (Id.IsFrame) mainForm.FramesChanged(SendOk);
                    else mainForm.TransChanged(SendOk);
                    break;
            }

            DialogResult res = MessageBox.Show(MainForm.rm.GetString("apply_case_sensitivity"), MainForm.rm.GetString("Question"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (res == DialogResult.Yes)
            {
                if (Id.IsArray)
                {
                    // The lookup uses the new Name, and each found item gets the same spelling.
                    Dictionary<int, IdentData> AllIDs = MainForm.AsDatei.IdentList.FindAll(Id.Typ, Id.Name, As_Datei.ASSubTypes.All);
                    foreach (IdentData a in AllIDs.Values)
                        a.Name = Id.Name;
                }

                // The text replacement runs after the identifier data has been renamed, whether or
                // not the identifier is an array.
                SearchAndReplaceIdentifierForm SAForm = new SearchAndReplaceIdentifierForm() { OldName = OldName, NewName = NeuBezeich, Type = Id.Typ };
                SAForm.ShowDialog(this);
            }
        }

        /// <summary>
        /// Creates a new real from the typed name, optionally with an array index, and finishes it
        /// in EditIdentDataForm.
        /// </summary>
        private void MnuAddAsReal_Click(object sender, EventArgs e)
        {
            IdentData Id = new IdentData();
            Dictionary<int, IdentData> ll = new Dictionary<int, IdentData>();
            int pos;
            bool arr = false;
            int[] index = new int[3] { -1, -1, -1 };
            Id.Typ = As_Datei.ASTypes.Reals;
            // A trailing index such as "X[2,5]" sets the indexes to 2, 5 and -1. An index that is
            // not a number, or lies outside the Int16 range, becomes 0. Without "]" all indexes
            // stay -1, but the name is still treated as an array.
            pos = NeuBezeich.IndexOf("[");
            if (pos > -1)
            {
                int pos2 = NeuBezeich.IndexOf("]");
                if (pos2 > -1)
                {
                    string szBereich = NeuBezeich.Substring(pos + 1, pos2 - pos - 1);
                    string[] fr = szBereich.Split(',');
                    decimal result;
                    for (int i = 0; (i < fr.Count()) && (i < 3); i++)
                    {
                        if (decimal.TryParse(fr[i], out result) && Math.Round(result) >= Int16.MinValue && Math.Round(result) <= Int16.MaxValue)
                        {
                            index[i] = Convert.ToInt16(result);
                        }
                        else
                        {
                            index[i] = 0;
                        }
                    }
                }
                NeuBezeich = NeuBezeich.Remove(pos);
                arr = true;
            }
            Id.Name = NeuBezeich;
            // The name must start with a letter, followed only by letters, digits, "_" or ".".
            // "Speed_1" passes, while "1Speed" or "Speed-1" is refused. The field has already been
            // truncated at "[" at this point.
            if (!System.Text.RegularExpressions.Regex.IsMatch(Id.Name, "^[a-zA-Z]([a-zA-Z0-9_.]?)+$"))
            {
                MessageBox.Show(MainForm.rm.GetString("identform_wrong_name"), MainForm.rm.GetString("warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Names over 15 characters only trigger a warning. Answering Yes keeps the long name.
            if (Id.Name.Length > 15)
            {
                DialogResult dr = MessageBox.Show(MainForm.rm.GetString("name_to_long_question"), MainForm.rm.GetString("warning"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (dr == DialogResult.No) return;
            }
            // Array fields can be edited in the dialog only when the typed name carried a "[".
            Id.IsArray = arr;
            for (int i = 0; i < 3; i++)
            {
                Id.SetArrayIndex(i, index[i]);
            }
            EditIdentDataForm edForm = new EditIdentDataForm();
            edForm.Id = Id;
            edForm.Mode = IdentMode.New;
            edForm.NodeTyp = As_Datei.NodeDataTyp.Reals;
            edForm.AllowArrayEdit = arr;
            edForm.AllowArrayField = arr;
            edForm.AllowTypEdit = false;
            edForm.ShowDialog();
            if (edForm.DialogResult == DialogResult.OK)
            {
                // Only one list is notified. Signal kinds are checked first (input, output,
                // intern, system), then bool, then a plain real. Each call passes the negated
                // SendOk of the dialog.
                if (Id.IsSigInput)
                    mainForm.SigInChanged(!edForm.SendOk);
                else if (Id.IsSigOutput)
                    mainForm.SigOutChanged(!edForm.SendOk);
                else if (Id.IsSigIntern)
                    mainForm.SigIntChanged(!edForm.SendOk);
                else if (Id.IsSigSystem)
                    mainForm.SigSysChanged(!edForm.SendOk);
                else if (Id.IsBool)
                    mainForm.BoolChanged(!edForm.SendOk);
                else if (!Id.IsBool && !Id.IsSignal)
                    mainForm.RealsChanged(!edForm.SendOk);
            }
        }

        /// <summary>
        /// Same flow as the real version, for integers. The name must begin with "@" followed by a
        /// letter, and the length warning starts above 16 characters.
        /// </summary>
        private void MnuAddAsInt_Click(object sender, EventArgs e)
        {
            IdentData Id = new IdentData();
            Dictionary<int, IdentData> ll = new Dictionary<int, IdentData>();
            int pos;
            bool arr = false;
            int[] index = new int[3] { -1, -1, -1 };
            Id.Typ = As_Datei.ASTypes.Integer;
            // Index parsing matches the real version: "@N[3]" gives the name "@N" and the indexes
            // 3, -1 and -1.
            pos = NeuBezeich.IndexOf("[");
            if (pos > -1)
            {
                int pos2 = NeuBezeich.IndexOf("]");
                if (pos2 > -1)
                {
                    string szBereich = NeuBezeich.Substring(pos + 1, pos2 - pos - 1);
                    string[] fr = szBereich.Split(',');
                    decimal result;
                    for (int i = 0; (i < fr.Count()) && (i < 3); i++)
                    {
                        if (decimal.TryParse(fr[i], out result) && Math.Round(result) >= Int16.MinValue && Math.Round(result) <= Int16.MaxValue)
                        {
                            index[i] = Convert.ToInt16(result);
                        }
                        else
                        {
                            index[i] = 0;
                        }
                    }
                }
                NeuBezeich = NeuBezeich.Remove(pos);
                arr = true;
            }
            Id.Name = NeuBezeich;
            // "@Count" passes. "Count" and "@1x" are refused.
            if (!System.Text.RegularExpressions.Regex.IsMatch(Id.Name, "^@[a-zA-Z]([a-zA-Z0-9_.]?)+$"))
            {
                MessageBox.Show(MainForm.rm.GetString("identform_wrong_name"), MainForm.rm.GetString("warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (Id.Name.Length > 16)
            {
                DialogResult dr = MessageBox.Show(MainForm.rm.GetString("name_to_long_question"), MainForm.rm.GetString("warning"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (dr == DialogResult.No) return;
            }
            Id.IsArray = arr;
            for (int i = 0; i < 3; i++)
            {
                Id.SetArrayIndex(i, index[i]);
            }
            EditIdentDataForm edForm = new EditIdentDataForm();
            edForm.Id = Id;
            edForm.Mode = IdentMode.New;
            edForm.NodeTyp = As_Datei.NodeDataTyp.Integer;
            edForm.AllowArrayEdit = arr;
            edForm.AllowArrayField = arr;
            edForm.AllowTypEdit = false;
            edForm.ShowDialog();
            // Integers have no subkinds, so IntChanged is the only notification after OK.
            if (edForm.DialogResult == DialogResult.OK)
                mainForm.IntChanged(!edForm.SendOk);
        }
        #endregion
    }
}
