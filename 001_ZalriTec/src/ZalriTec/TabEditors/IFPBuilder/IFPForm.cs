using System;
using System.Linq;
using System.Windows.Forms;

namespace ZalriTec.TabEditors.IFPBuilder
{
    using As_Datei;

    /// <summary>
    /// Editor of the file's interface panel (AsDatei.IFPanel): a page's 28 fields in a grid, the
    /// page's title and active flag, and the properties of the selected field's element. A
    /// digital display is edited in DigitalDisplayForm, every other element type in a property
    /// grid. Changes are applied to a copy of the element first; Apply stores it in the panel
    /// and marks the file changed.
    /// </summary>
    public partial class IFPForm : TabEditorForm
    {
        /// <summary>
        /// Fields per page: field / 28 is the page, as in IFPanel.PageFilled.
        /// </summary>
        private const int FieldsPerPage = 28;

        private int Page = 0;
        private int Field = 0;
        private IFPData Edit;
        private DigitalDisplayForm DispForm;
        private bool PreFill = false;

        public IFPForm(MainForm mainForm)
        {
            this.mainForm = mainForm;
            InitializeComponent();
            foreach (IFPType t in Enum.GetValues(typeof(IFPType)))
                CBoxType.Items.Add(t);
            for (int p = 1; p <= 8; p++)
                CBoxPage.Items.Add(string.Format("Page {0}", p));
            setRobEnDisIcons(MainForm.CommThr.Started);
            SetCursor(0);
        }

        /// <summary>
        /// Reads the first signal of a digital display as typed: a signal number, or the name of
        /// one of the project's signals. Returns the number, or -1 when the text is neither or
        /// the number lies outside the signal blocks.
        /// </summary>
        public static int ChkDisplaySig(string text)
        {
            int no;
            string name = text.Trim().ToUpper();
            if (!int.TryParse(name, out no))
            {
                IdentData id = MainForm.AsDatei.IdentList.GetAllSignals().Values.FirstOrDefault(s => s.UNameArray == name);
                no = (id != null ? (int)id.Value01 : -1);
            }
            return (SignalTypeForm.SigKind(no) < 0 ? -1 : no);
        }

        /// <summary>
        /// Reloads the page and the selected field from the panel, e.g. after an import.
        /// </summary>
        public void DataChanged()
        {
            SetCursor(Field);
        }

        /// <summary>
        /// Shows the page of the field and selects it.
        /// </summary>
        public void SetCursor(int field)
        {
            IFPanel panel = MainForm.AsDatei.IFPanel;
            IFPData ifp;
            Page = field / FieldsPerPage;
            PreFill = true;
            CBoxPage.SelectedIndex = Page;
            TbTitle.Text = panel.PageTitle[Page];
            CbActive.Checked = panel.PageActive[Page];
            DgvFields.Rows.Clear();
            for (int f = Page * FieldsPerPage; f < (Page + 1) * FieldsPerPage; f++)
            {
                if (panel.PanelData.TryGetValue(f, out ifp))
                {
                    string labels = string.Join(" / ", new string[] { ifp.Label1, ifp.Label2, ifp.Label3, ifp.Label4 }.Where(l => l != ""));
                    DgvFields.Rows.Add(f, ifp.Typ, labels, ifp.ToString().TrimStart(','));
                }
                else
                    DgvFields.Rows.Add(f, "", "", "");
            }
            DgvFields.CurrentCell = DgvFields.Rows[field % FieldsPerPage].Cells[0];
            PreFill = false;
            ShowField(field);
        }

        public void setRobEnDisIcons(bool status)
        {
            BtnUpload.Enabled = status;
        }

        private void ShowField(int field)
        {
            IFPData ifp;
            Field = field;
            Edit = (MainForm.AsDatei.IFPanel.PanelData.TryGetValue(field, out ifp) ? new IFPData(ifp) : new IFPData());
            Edit.FieldNo = field;
            LbField.Text = string.Format("Field {0}", field);
            PreFill = true;
            CBoxType.SelectedItem = Edit.Typ;
            PreFill = false;
            ShowEditor();
        }

        private void ShowEditor()
        {
            if (DispForm != null)
            {
                PanelEdit.Controls.Remove(DispForm);
                DispForm.Dispose();
                DispForm = null;
            }
            PgElement.SelectedObject = (Edit.Typ == IFPType.None ? null : Edit);
            PgElement.Visible = (Edit.Typ != IFPType.DigitalDisplay);
            if (Edit.Typ == IFPType.DigitalDisplay)
            {
                DispForm = new DigitalDisplayForm { IFP = Edit, TopLevel = false, FormBorderStyle = FormBorderStyle.None, Dock = DockStyle.Fill };
                PanelEdit.Controls.Add(DispForm);
                DispForm.Show();
            }
        }

        private void DgvFields_SelectionChanged(object sender, EventArgs e)
        {
            if (!PreFill && DgvFields.CurrentRow != null)
                ShowField(Page * FieldsPerPage + DgvFields.CurrentRow.Index);
        }

        private void CBoxPage_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!PreFill)
                SetCursor(CBoxPage.SelectedIndex * FieldsPerPage);
        }

        private void CBoxType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (PreFill)
                return;
            Edit.Typ = (IFPType)CBoxType.SelectedItem;
            ShowEditor();
        }

        private void PageData_Changed(object sender, EventArgs e)
        {
            if (PreFill)
                return;
            MainForm.AsDatei.IFPanel.PageTitle[Page] = TbTitle.Text;
            MainForm.AsDatei.IFPanel.PageActive[Page] = CbActive.Checked;
            mainForm.Changer = true;
            mainForm.SetDirty(true, NodeDataTyp.IFPanel, "", true);
        }

        private void BtnApply_Click(object sender, EventArgs e)
        {
            IFPanel panel = MainForm.AsDatei.IFPanel;
            IFPData old;
            if (DispForm != null && DispForm.BtnOkClick() < 0)
            {
                MessageBox.Show(MainForm.rm.GetString("identform_sig_invalid"), MainForm.rm.GetString("warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (panel.PanelData.TryGetValue(Field, out old))
            {
                panel.PanelData.Remove(Field);
                old.Dispose();
            }
            if (Edit.Typ != IFPType.None)
                panel.PanelData.Add(Field, Edit);
            mainForm.Changer = true;
            mainForm.IFPanelChanged(true);
        }

        private void BtnReset_Click(object sender, EventArgs e)
        {
            ShowField(Field);
        }

        /// <summary>
        /// Sends the whole panel to the robot, generated as the export of the panel node does.
        /// </summary>
        private void BtnUpload_Click(object sender, EventArgs e)
        {
            if (!MainForm.CommThr.Started)
                return;
            if (MessageBox.Show(MainForm.rm.GetString("upload_position_text", MainForm.cul), MainForm.rm.GetString("upload_position_title", MainForm.cul),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;
            Cursor.Current = Cursors.WaitCursor;
            ASDatei panel_file = new ASDatei();
            panel_file.IFPanel = new IFPanel(MainForm.AsDatei.IFPanel);
            panel_file.Generate(IDECmntType.None);
            int erCode = mainForm.SendToRobot(panel_file.ASQuelle, Parent as Form);
            panel_file.Dispose();
            Cursor.Current = Cursors.Default;
            if (erCode < 0)
            {
                MessageBox.Show(String.Format(MainForm.rm.GetString("error_send_data"), erCode),
                    MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}
