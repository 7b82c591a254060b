using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ZalriTec.TabEditors
{
    using As_Datei;

    /// <summary>
    /// Shows and edits the project comments of the AS file's IDE comment block: the project
    /// comment (AsDatei.PrjCmnt, tag PROJECT) and the history entries (AsDatei.History, tag
    /// HISTORY, keyed "dd.MM.yyyy HH:mm:ss"). A new history entry is written in NewPrjHistForm.
    /// Every change marks the project comment node changed.
    /// </summary>
    public partial class ProjectCommentsForm : TabEditorForm
    {
        /// <summary>
        /// True while the boxes are filled from the file, so that filling them does not count
        /// as a change.
        /// </summary>
        private bool PreFill = true;

        public ProjectCommentsForm(MainForm mainForm)
        {
            this.mainForm = mainForm;
            InitializeComponent();
            TbComment.Lines = MainForm.AsDatei.PrjCmnt.ToArray();
            FillHistory();
            PreFill = false;
        }

        private void FillHistory()
        {
            LbHistory.Items.Clear();
            foreach (string key in MainForm.AsDatei.History.Keys)
                LbHistory.Items.Add(key);
            TbHistory.Text = "";
            TbHistory.Enabled = false;
        }

        private void SetChanged()
        {
            mainForm.Changer = true;
            mainForm.SetDirty(true, NodeDataTyp.PrjCmnt, "", true);
        }

        private void TbComment_TextChanged(object sender, EventArgs e)
        {
            if (PreFill)
                return;
            MainForm.AsDatei.PrjCmnt.Clear();
            MainForm.AsDatei.PrjCmnt.AddRange(TbComment.Lines);
            SetChanged();
        }

        private void LbHistory_SelectedIndexChanged(object sender, EventArgs e)
        {
            List<string> text = null;
            string key = LbHistory.SelectedItem as string;
            PreFill = true;
            TbHistory.Enabled = key != null && MainForm.AsDatei.History.TryGetValue(key, out text);
            TbHistory.Lines = (text != null ? text.ToArray() : new string[0]);
            PreFill = false;
        }

        private void TbHistory_TextChanged(object sender, EventArgs e)
        {
            if (PreFill || LbHistory.SelectedItem == null)
                return;
            MainForm.AsDatei.History[(string)LbHistory.SelectedItem] = TbHistory.Lines.ToList();
            SetChanged();
        }

        private void BtnAddHist_Click(object sender, EventArgs e)
        {
            NewPrjHistForm win = new NewPrjHistForm(mainForm);
            if (win.ShowDialog(this) == DialogResult.OK)
            {
                FillHistory();
                LbHistory.SelectedIndex = LbHistory.Items.Count - 1;
            }
        }

        private void BtnDelHist_Click(object sender, EventArgs e)
        {
            if (LbHistory.SelectedItem == null)
                return;
            if (MessageBox.Show(MainForm.rm.GetString("delete_items_body"), MainForm.rm.GetString("delete_items"),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;
            MainForm.AsDatei.History.Remove((string)LbHistory.SelectedItem);
            FillHistory();
            SetChanged();
        }
    }
}
