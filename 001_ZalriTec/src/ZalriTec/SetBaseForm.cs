using System;
using System.Collections.Generic;
using System.Windows.Forms;
using As_Datei;

namespace ZalriTec
{
    /// <summary>
    /// Makes a base of the open file (or NULL) the controller's current base, through
    /// CommThread.SetBase as the base editor does. SetToolForm does the same for tools. arm is
    /// the arm of a dual-arm controller (1 or 2); any other value lets the user choose it.
    /// </summary>
    public partial class SetBaseForm : Form
    {
        /// <summary> The transformation of each entry of CbIdent. </summary>
        private readonly List<IdentData> idents = new List<IdentData>();
        private readonly bool duAro;
        /// <summary> The message keys for a failed and for a done change. </summary>
        protected string ErrorKey = "error_set_base", DoneKey = "base_set_ok";

        public SetBaseForm(int arm)
        {
            InitializeComponent();
            duAro = MainForm.CommThr.IsDuAro;
            LbArm.Visible = CbArm.Visible = duAro;
            CbArm.SelectedIndex = arm == 2 ? 1 : 0;
            // NULL takes no transformation from the file: the command sets the null frame.
            IdentData none = new IdentData();
            none.Name = "NULL";
            idents.Add(none);
            foreach (KeyValuePair<int, IdentData> kv in MainForm.AsDatei.IdentList.FindAll(ASTypes.Trans))
            {
                if (Fits(kv.Value))
                    idents.Add(kv.Value);
            }
            foreach (IdentData id in idents)
                CbIdent.Items.Add(id.NameArray);
            CbIdent.SelectedIndex = 0;
        }

        protected virtual bool Fits(IdentData id)
        {
            return id.IsBase;
        }

        protected virtual IdentData Send(IdentData id, int arm)
        {
            return MainForm.CommThr.SetBase(id, arm);
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            IdentData result = Send(idents[CbIdent.SelectedIndex], duAro ? CbArm.SelectedIndex + 1 : 0);
            Cursor.Current = Cursors.Default;
            if (result == null || result.Typ == default(ASTypes))
            {
                MessageBox.Show(MainForm.rm.GetString(ErrorKey), MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            MainForm.Instance.SetLogText(MainForm.rm.GetString(DoneKey) + "\r\n");
            DialogResult = DialogResult.OK;
        }
    }
}
