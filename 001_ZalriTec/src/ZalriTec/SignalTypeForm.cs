using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZalriTec
{
    /// <summary>
    /// Lets the user pick the kind of a signal and its number. OK writes the number to Id.Value01
    /// and marks Id as a signal; the kind follows from the number (see IdentData.IsSigOutput and
    /// its siblings). A kind change proposes the first number of that kind that no other signal
    /// of the project uses.
    /// </summary>
    public partial class SignalTypeForm : Form
    {
        /// <summary>
        /// First and last number of the output, input, internal and system signals, in the order
        /// of CBoxKind.
        /// </summary>
        internal static readonly int[] SigFirst = { 1, 1001, 2001, 3001 };
        internal static readonly int[] SigLast = { 960, 1960, 2960, 3128 };

        public IdentData Id;

        /// <summary>
        /// How many consecutive numbers the chosen one starts; FreeSignalsForm numbers a whole
        /// array from it.
        /// </summary>
        protected int BlockSize = 1;

        private bool PreFill = true;

        public SignalTypeForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Index of the signal kind a number belongs to, or -1 outside all of them.
        /// </summary>
        internal static int SigKind(int no)
        {
            for (int k = 0; k < SigFirst.Length; k++)
            {
                if (no >= SigFirst[k] && no <= SigLast[k])
                    return k;
            }
            return -1;
        }

        private void SignalTypeForm_Load(object sender, EventArgs e)
        {
            int no = (int)Id.Value01;
            int kind = SigKind(no);
            LbName.Text = Id.NameArray;
            CBoxKind.SelectedIndex = (kind < 0 ? 0 : kind);
            EdNumber.Value = (kind < 0 || !Id.IsSignal ? FirstFree(CBoxKind.SelectedIndex) : no);
            PreFill = false;
        }

        private void CBoxKind_SelectedIndexChanged(object sender, EventArgs e)
        {
            int kind = CBoxKind.SelectedIndex;
            EdNumber.Minimum = SigFirst[kind];
            EdNumber.Maximum = SigLast[kind] - BlockSize + 1;
            if (!PreFill)
                EdNumber.Value = FirstFree(kind);
        }

        /// <summary>
        /// True when none of the BlockSize numbers from no on is used by a signal of another
        /// identifier (the elements of Id's own array do not count).
        /// </summary>
        private bool IsFree(int no, SortedDictionary<int, IdentData> used)
        {
            IdentData other;
            for (int n = no; n < no + BlockSize; n++)
            {
                if (used.TryGetValue(n, out other) && other.UName != Id.UName)
                    return false;
            }
            return true;
        }

        private int FirstFree(int kind)
        {
            SortedDictionary<int, IdentData> used = MainForm.AsDatei.IdentList.GetSignals();
            for (int no = SigFirst[kind]; no + BlockSize - 1 <= SigLast[kind]; no++)
            {
                if (IsFree(no, used))
                    return no;
            }
            return SigFirst[kind];
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            int no = (int)EdNumber.Value;
            if (!IsFree(no, MainForm.AsDatei.IdentList.GetSignals()))
            {
                MessageBox.Show(MainForm.rm.GetString("identform_signo_in_use"), MainForm.rm.GetString("warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            Id.Value01 = no;
            Id.IsSignal = true;
            DialogResult = DialogResult.OK;
        }
    }
}
