/*
 * Dialog in which the user picks which programs to process and which tasks to stop. The caller
 * fills ProgList and IsTask before showing it. Shown lists every program as checked, and OK copies
 * the checked ones into ProgListResult and sets DoKill and DoPcKill from the option boxes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;



namespace ZalriTec
{
    public partial class ProgSelectForm : Form
    {
        public Dictionary<int, IdentData>  ProgList         ;
        public Dictionary<int, IdentData>  ProgListResult    = new Dictionary<int, IdentData>();

        public bool                        DoKill;
        public bool[]                      DoPcKill          = new bool[5];

        public bool                        IsTask;

        public ProgSelectForm()
        {
            InitializeComponent();
        }

        private void ProgSelectForm_Shown(object sender, EventArgs e)
        {
            string SourceData;
            IdentData ProgData;
            int Index;

            // The two options start opposite to each other, chosen by IsTask.
            CbKill.Checked  = !IsTask;
            CbTasks.Checked = IsTask;

            ClbProgs.Items.Clear();

            if (ProgList == null) { return; }

            foreach (KeyValuePair<int, IdentData> kvp in ProgList)
            {
                ProgData = kvp.Value;

                SourceData = ProgData.Name;
                // A non-empty comment is appended to the name as "Name ; Comment".
                if (ProgData.Comment != "") { SourceData += " ; " + ProgData.Comment; }

                Index = ClbProgs.Items.Add(SourceData);
                ClbProgs.SetItemChecked(Index, true);
            }

        }

        private void CbTasks_CheckedChanged(object sender, EventArgs e)
        {
            int Index;

            // Checking CbTasks enables the task list and ticks every entry. Unchecking it clears
            // every tick and then disables the list.
            if (CbTasks.Checked == true)
            {
                ClbTasks.Enabled = true;
                for (Index = 0; Index < ClbTasks.Items.Count; Index++)
                {
                    ClbTasks.SetItemChecked( Index, true);
                }
            }
            else
            {
                for (Index = 0; Index < ClbTasks.Items.Count; Index++)
                {
                    ClbTasks.SetItemChecked( Index, false);
                }

                ClbTasks.Enabled = false;
            }
        }

        private void BtnAll_Click(object sender, EventArgs e)
        {

            for (int Index = 0; Index < ClbProgs.Items.Count; Index++)
            {
                ClbProgs.SetItemChecked( Index, true);
            }
        }

        private void BtnNone_Click(object sender, EventArgs e)
        {

            for (int Index = 0; Index < ClbProgs.Items.Count; Index++)
            {
                ClbProgs.SetItemChecked( Index, false);
            }
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            IdentData ProgData;

            ProgListResult.Clear();

            for (int Index = 0; Index < ClbProgs.Items.Count; Index++)
            {
                if (ClbProgs.GetItemChecked(Index) == true)
                {
                    // The row position is used as the key into ProgList, so the result matches the
                    // shown rows only when ProgList's keys run from 0 to n-1 in enumeration order.
                    // A missing key adds a null value under that index.
                    ProgList.TryGetValue(Index, out ProgData);
                    ProgListResult.Add(Index, ProgData);
                }
            }


            if (CbKill.Checked == true)
            {
                // DoKill is only ever set to true here, so an unchecked box leaves it at its
                // earlier value, which is false on a new form.
                DoKill = true;
            }

            if (CbTasks.Checked == true)
            {
                // There are five entries, one for each item InitializeComponent adds to ClbTasks.
                // When CbTasks is unchecked, DoPcKill keeps its previous contents.
                for (int Loop = 0; Loop < 5; Loop++)
                {
                    DoPcKill[Loop] = ClbTasks.GetItemChecked(Loop);
                }
            }

            DialogResult = DialogResult.OK;
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void ProgSelectForm_Load(object sender, EventArgs e)
        {
            Icon = MainForm.Instance.Icon;
        }

       

    }
}
