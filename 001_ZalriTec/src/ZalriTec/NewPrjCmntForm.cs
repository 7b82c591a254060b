/*
 * Dialog for editing the project comment. The caller puts the current text in PrjCmnt, Shown
 * copies it into the text box, and OK replaces MainForm.AsDatei.PrjCmnt with the edited lines and
 * marks the project as changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ZalriTec
{
    public partial class NewPrjCmntForm : Form
    {
        public String PrjCmnt;
        private MainForm mainForm;

        public NewPrjCmntForm(MainForm frm)
        {
            InitializeComponent();
            mainForm = frm;
            PrjCmnt = "";
        }

        private void NewPrjCmntForm_Load(object sender, EventArgs e)
        {
            this.Icon = MainForm.Instance.Icon;
        }

        private void NewPrjCmntForm_Shown(object sender, EventArgs e)
        {
            EdPrjCmnt.Text = PrjCmnt;
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            char[] delimiterChars = { '\r', '\n' };

            MainForm.AsDatei.PrjCmnt.Clear();
            
            // CR and LF are split separately and empty entries are kept, so "a\r\nb" becomes "a",
            // "", "b". The PrjCmnt field itself is not updated.
            MainForm.AsDatei.PrjCmnt.AddRange(EdPrjCmnt.Text.Split(delimiterChars).ToList());

            mainForm.SetDirty(true, As_Datei.NodeDataTyp.PrjCmnt, "", true);

            base.DialogResult = DialogResult.OK;
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
        }
    }
}
