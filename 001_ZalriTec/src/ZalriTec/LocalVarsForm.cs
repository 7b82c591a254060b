/*
 * Lists a program's local variables and lets the user edit one variable's comment or delete the
 * selected ones. The caller must set ProgId, Node and AutoComplete before showing the form,
 * because Load reads ProgId and every accepted change passes through SetChanged, which uses the
 * other two.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ZalriTec
{
    /// <summary>
    /// Lists the local variables of a program (ProgId.LocalVars) with their comments. A comment
    /// is edited in EditLocalVarForm, and a variable can be removed. Each change marks the
    /// program's tree node (Node) changed and rebuilds the editor's auto-completion.
    /// </summary>
    public partial class LocalVarsForm : Form
    {
        public IdentData ProgId;
        public TreeNode Node;
        public AsAutocomplete.AutoComplete AutoComplete;

        public LocalVarsForm()
        {
            InitializeComponent();
        }

        private void LocalVarsForm_Load(object sender, EventArgs e)
        {
            Text = string.Format("Local variables of {0}", ProgId.Name);
            FillList();
        }

        private void FillList()
        {
            LvVars.Items.Clear();
            // Rows are sorted by LName but show Name, and each row's Tag holds its LocalVar so the
            // handlers work on the object itself.
            foreach (LocalVar lv in ProgId.LocalVars.Values.OrderBy(v => v.LName))
            {
                ListViewItem item = new ListViewItem(new string[] { lv.Name, lv.Comment });
                item.Tag = lv;
                LvVars.Items.Add(item);
            }
        }

        private void SetChanged()
        {
            MainForm.Instance.SetDirty(true, Node, true);
            AutoComplete.ForceToSync();
            // Refilling after the change keeps the rows in step with ProgId.LocalVars, for example
            // dropping deleted variables.
            FillList();
        }

        private void BtnEdit_Click(object sender, EventArgs e)
        {
            if (LvVars.SelectedItems.Count < 1)
                return;
            // Only the first selected row is edited, even when several are selected.
            LocalVar lv = (LocalVar)LvVars.SelectedItems[0].Tag;
            EditLocalVarForm f = new EditLocalVarForm();
            f.VarName = lv.Name;
            f.VarComment = lv.Comment;
            f.ProgName = ProgId.Name;
            f.IsNew = false;
            // Confirming with an unchanged comment leaves the program unmarked.
            if (f.ShowDialog(this) == DialogResult.OK && f.VarComment != lv.Comment)
            {
                lv.Comment = f.VarComment;
                SetChanged();
            }
        }

        private void BtnDelete_Click(object sender, EventArgs e)
        {
            if (LvVars.SelectedItems.Count < 1)
                return;
            // The selection is collected first so the question names every variable, for example
            // "A, B".
            List<LocalVar> sel = new List<LocalVar>();
            foreach (ListViewItem item in LvVars.SelectedItems)
                sel.Add((LocalVar)item.Tag);
            if (MessageBox.Show(string.Format(MainForm.rm.GetString("textboxform_delete_local_var"), string.Join(", ", sel.Select(v => v.Name))),
                    MainForm.rm.GetString("Question"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            foreach (LocalVar lv in sel)
                ProgId.LocalVars.Remove(lv.LName);
            SetChanged();
        }
    }
}
