using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZalriTec
{
    /// <summary>
    /// Lists the identifiers of an import whose names the project already holds, with the value
    /// the project has and the one the import brings. A checked row is overwritten. For every
    /// unchecked row OK sets OldIdent to null, which is how ImportData and EditIdentDataForm tell
    /// the kept entries from the ones to overwrite.
    /// </summary>
    public partial class IdentExistsForm : Form
    {
        public Dictionary<int, OverwriteIdents> List;

        public IdentExistsForm()
        {
            InitializeComponent();
        }

        private void IdentExistsForm_Load(object sender, EventArgs e)
        {
            LvIdents.Items.Clear();
            foreach (KeyValuePair<int, OverwriteIdents> kv in List)
            {
                ListViewItem item = new ListViewItem(new string[] { kv.Value.OldIdent.NameArray,
                    OneLine(kv.Value.OldIdent.ContentToString()), OneLine(kv.Value.NewIdent.ContentToString()) });
                item.Tag = kv.Key;
                item.Checked = true;
                LvIdents.Items.Add(item);
            }
        }

        // A program's content is its whole code, so its lines are joined for the list.
        private static string OneLine(string text)
        {
            return text.Replace("\r", "").Replace("\n", " ");
        }

        private void BtnAll_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in LvIdents.Items)
                item.Checked = true;
        }

        private void BtnNone_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in LvIdents.Items)
                item.Checked = false;
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in LvIdents.Items)
            {
                if (!item.Checked)
                    List[(int)item.Tag].OldIdent = null;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
