using System;
using System.Collections.Generic;
using System.Windows.Forms;
using As_Datei;

namespace ZalriTec
{
    /// <summary>
    /// Picks programs of a program, task or NumPG folder or group (Nd). It lists those of
    /// AllProgs that belong in Nd's branch, with SelProgs checked; after OK SelProgs holds the
    /// checked ones in list order.
    /// </summary>
    public partial class SelectProgramsForm : Form
    {
        public List<IdentData> AllProgs = new List<IdentData>();
        public List<IdentData> SelProgs = new List<IdentData>();
        public NodeData Nd;

        /// <summary> The program of each entry of ClbProgs. </summary>
        private readonly List<IdentData> listed = new List<IdentData>();

        public SelectProgramsForm()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            foreach (IdentData id in AllProgs)
            {
                if (!InBranch(id))
                    continue;
                listed.Add(id);
                ClbProgs.Items.Add(string.IsNullOrEmpty(id.Comment) ? id.Name : id.Name + " ; " + id.Comment, SelProgs.Contains(id));
            }
        }

        /// <summary>
        /// The tree's rule (MainForm.BuildASTree): background programs go under Tasks, NumPGs
        /// under NumPgs, all others under Programs.
        /// </summary>
        private bool InBranch(IdentData id)
        {
            switch (Nd.Typ)
            {
                case NodeDataTyp.TaskDir:
                case NodeDataTyp.TaskGroup:
                    return id.IsPC;
                case NodeDataTyp.NumPgDir:
                case NodeDataTyp.NumPgGroup:
                    return id.IsNumPg && !id.IsPC;
                default:
                    return !id.IsPC && !id.IsNumPg;
            }
        }

        private void BtnAll_Click(object sender, EventArgs e)
        {
            ASSelect.CheckAll(ClbProgs, true);
        }

        private void BtnNone_Click(object sender, EventArgs e)
        {
            ASSelect.CheckAll(ClbProgs, false);
        }

        protected virtual void BtnOk_Click(object sender, EventArgs e)
        {
            SelProgs.Clear();
            foreach (int i in ClbProgs.CheckedIndices)
                SelProgs.Add(listed[i]);
            DialogResult = DialogResult.OK;
        }
    }
}
