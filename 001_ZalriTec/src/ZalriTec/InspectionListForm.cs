using System;
using System.Windows.Forms;

namespace ZalriTec
{
    /// <summary>
    /// Picks one of the project's inspection lists, or names a new one, for the inspection grid.
    /// </summary>
    public partial class InspectionListForm : Form
    {
        public string ListName
        {
            get { return CBoxName.Text.Trim(); }
            set { CBoxName.Text = value; }
        }

        public InspectionListForm()
        {
            InitializeComponent();
        }

        private void InspectionListForm_Load(object sender, EventArgs e)
        {
            foreach (string name in MainForm.AsDatei.InspLists.Keys)
                CBoxName.Items.Add(name);
        }
    }
}
