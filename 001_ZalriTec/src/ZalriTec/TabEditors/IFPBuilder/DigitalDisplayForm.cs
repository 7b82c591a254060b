/*
 * Edits one digital-display record of an IFP panel. When the form is shown, the record's fields
 * are copied into the controls. BtnOkClick checks the top-signal text and writes every control
 * back into the record. BtnCancelClick reloads the controls from the record, which discards
 * unsaved edits. The caller must assign IFP before the form is shown. With IFP null, loading does
 * nothing and BtnOkClick returns -1.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ZalriTec.TabEditors.IFPBuilder
{
    public partial class DigitalDisplayForm : Form
    {
        /// <summary>
        /// The record being edited; Shown, BtnOkClick and BtnCancelClick all read or write it
        /// directly.
        /// </summary>
        public As_Datei.IFPData IFP;

        public DigitalDisplayForm()
        {
            InitializeComponent();
        }

        private void DigitalDisplayForm_Load(object sender, EventArgs e)
        {
            // Creates items 0–15 so the color combos have indexes for the record's color numbers;
            // Load runs before Shown, which then sets SelectedIndex on them. The item text is
            // never shown, because CBoxColor_DrawItem paints the index and a color swatch instead.
            for (int x = 0; x < 16; x++)
            {
                CBoxLabelColor.Items.Add("txt");
                CBoxBackColor.Items.Add("txt");
            }
        }

        private void DigitalDisplayForm_Shown(object sender, EventArgs e)
        {
            // Maps the stored signal number to a display name; if the number is not in this list,
            // the number itself is shown as text, e.g. 42 becomes "42".
            SortedDictionary<int, IdentData> List = MainForm.AsDatei.IdentList.GetSignals();
            IdentData Id;

            if (IFP == null) return;

            TbLabel1.Text = IFP.Label1;
            TbLabel2.Text = IFP.Label2;
            CBoxLabelColor.SelectedIndex = IFP.LabelColor;
            CBoxBackColor.SelectedIndex = IFP.BackColor;
            if (List.TryGetValue(IFP.TopSignal, out Id))
                TbSignalTop.Text = Id.NameArray;
            else
                TbSignalTop.Text = string.Format("{0}", IFP.TopSignal);

            // Setting a NumericUpDown outside its range (1–16 here, 2–5 for EdFigures) throws, and
            // the empty catch then leaves the control at its previous value.
            try
            {
                EdAnzSig.Value = IFP.NumSigs;
            }
            catch (Exception) { }

            try
            {
                EdFigures.Value = IFP.Figures;
            }
            catch (Exception) { }

            CbMinusValue.Checked = IFP.MinusValue;
            CBoxSignalType.SelectedIndex = (int)IFP.SignalType;
        }

        private void DigitalDisplayForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// BtnSearchTop is left out of this list, so searching stays available when editing is
        /// turned off.
        /// </summary>
        public void EnableEdit(bool en = true)
        {
            TbLabel1.Enabled = en;
            TbLabel2.Enabled = en;
            CBoxLabelColor.Enabled = en;
            CBoxBackColor.Enabled = en;
            TbSignalTop.Enabled = en;
            BtnSelTop.Enabled = en;
            EdAnzSig.Enabled = en;
            EdFigures.Enabled = en;
            CbMinusValue.Enabled = en;
            CBoxSignalType.Enabled = en;
        }

        /// <summary>
        /// Returns 0 after saving, or -1 when there is no record or the signal text is rejected;
        /// the check runs before any assignment, so a rejection leaves the record unchanged.
        /// </summary>
        public int BtnOkClick()
        {
            if (IFP == null) return -1;

            // A negative result means the text was not accepted; any other result becomes the
            // stored signal number.
            int x = IFPForm.ChkDisplaySig(TbSignalTop.Text);
            if (x < 0) return -1;

            IFP.TopSignal = x;
            IFP.NumSigs = (int)EdAnzSig.Value;
            IFP.Label1 = TbLabel1.Text;
            IFP.Label2 = TbLabel2.Text;
            IFP.LabelColor = CBoxLabelColor.SelectedIndex;
            IFP.BackColor = CBoxBackColor.SelectedIndex;
            IFP.Figures = (int)EdFigures.Value;
            IFP.MinusValue = CbMinusValue.Checked;
            IFP.SignalType = (As_Datei.IFPSignalType)CBoxSignalType.SelectedIndex;

            return 0;
        }

        /// <summary>
        /// Repeats the loading done in the Shown handler, which reverts the controls to the
        /// record's current values.
        /// </summary>
        public void BtnCancelClick()
        {
            SortedDictionary<int, IdentData> List = MainForm.AsDatei.IdentList.GetSignals();
            IdentData Id;

            if (IFP == null) return;

            TbLabel1.Text = IFP.Label1;
            TbLabel2.Text = IFP.Label2;
            CBoxLabelColor.SelectedIndex = IFP.LabelColor;
            CBoxBackColor.SelectedIndex = IFP.BackColor;
            if (List.TryGetValue(IFP.TopSignal, out Id))
                TbSignalTop.Text = Id.NameArray;
            else
                TbSignalTop.Text = string.Format("{0}", IFP.TopSignal);

            try
            {
                EdAnzSig.Value = IFP.NumSigs;
            }
            catch (Exception) { }

            try
            {
                EdFigures.Value = IFP.Figures;
            }
            catch (Exception) { }

            CbMinusValue.Checked = IFP.MinusValue;
            CBoxSignalType.SelectedIndex = (int)IFP.SignalType;
        }

        private void CBoxLabelColor_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void CBoxBackColor_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void BtnSelTop_Click(object sender, EventArgs e)
        {
            SelectIdentForm dlg = new SelectIdentForm();

            // Hides every identifier category listed here in the selection dialog; the check below
            // further accepts only signal identifiers of type Reals.
            dlg.ShowBase = dlg.ShowBool = dlg.ShowFrames = dlg.ShowInt =
                dlg.ShowJoint = dlg.ShowProgs = dlg.ShowReals = dlg.ShowStr =
                dlg.ShowTool = dlg.ShowTrans = false;

            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if ((dlg.Id != null) && (dlg.Id.Typ == As_Datei.ASTypes.Reals) && dlg.Id.IsSignal)
                    TbSignalTop.Text = dlg.Id.NameArray;
            }
        }

        private void BtnSearchTop_Click(object sender, EventArgs e)
        {
            Dictionary<int, IdentData> List = MainForm.AsDatei.IdentList.GetAllSignals();
            IdentData Id = null;
            SearchIdentifierForm dlg = new SearchIdentifierForm(MainForm.Instance);
            int x = 0;
            string name;

            // Numeric text is matched against each signal's Value01; any other text is upper-cased
            // and compared with UNameArray. The first match wins, and with no match no dialog
            // opens; a match opens the dialog modeless, owned by this form.
            if (int.TryParse(TbSignalTop.Text, out x))
            {
                foreach (KeyValuePair<int, IdentData> kv in List)
                {
                    if (kv.Value.Value01 == x)
                    {
                        Id = kv.Value;
                        break;
                    }
                }
            }
            else
            {
                name = TbSignalTop.Text.ToUpper();
                foreach (KeyValuePair<int, IdentData> kv in List)
                {
                    if (kv.Value.UNameArray == name)
                    {
                        Id = kv.Value;
                        break;
                    }
                }
            }

            if (Id != null)
            {
                dlg.Id = Id;
                dlg.Show(this);
            }
        }

        private void CBoxColor_DrawItem(object sender, DrawItemEventArgs e)
        {
            Graphics graph = e.Graphics;
            Rectangle recta = e.Bounds;
            ComboBox cb = (ComboBox)sender;

            // Only palette indexes 0–15 are painted; index -1, which arrives for an empty
            // selection, draws nothing. The index number is drawn at the left edge, and the color
            // swatch starts 30 pixels to the right.
            if ((e.Index >= 0) && (e.Index <= 15))
            {
                Color c = MainForm.AsDatei.IFPanel.Colors[e.Index];
                Brush ib = new SolidBrush(c);

                //draw text
                graph.DrawString(string.Format("{0}", e.Index), cb.Font, new SolidBrush(cb.ForeColor), recta.X, recta.Top);
                graph.FillRectangle(ib, recta.X + 30, recta.Y + 1, recta.Width - 10, recta.Height - 2);
            }
        }
    }
}
