using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZalriTec
{
    /// <summary>
    /// The list dialog SelectIdentifierTypeForm and SelectArrayIndexForm share: the user picks
    /// one of the identifiers added with AddChoice, and OK hands it to Chosen.
    /// </summary>
    public partial class SelectFromListForm : Form
    {
        private List<IdentData> Choices = new List<IdentData>();

        public SelectFromListForm()
        {
            InitializeComponent();
        }

        protected void AddChoice(IdentData id, string text)
        {
            Choices.Add(id);
            LbChoices.Items.Add(text);
        }

        /// <summary>
        /// Selects the choice that equals id, else the first one.
        /// </summary>
        protected void Preselect(IdentData id)
        {
            LbChoices.SelectedIndex = Math.Max(Choices.IndexOf(id), Choices.Count > 0 ? 0 : -1);
        }

        protected virtual void Chosen(IdentData id)
        {
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            if (LbChoices.SelectedIndex < 0)
                return;
            Chosen(Choices[LbChoices.SelectedIndex]);
            DialogResult = DialogResult.OK;
        }
    }
}
