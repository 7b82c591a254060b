using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ZalriTec.FrameBuilder
{
    using As_Datei;

    /// <summary>
    /// A step of FrameBuilderForm that sets one of its four points (No 0 origin, 1 X, 2 Y,
    /// 3 start). The point is either one of the project's plain TRANS points, or the robot's
    /// current position taught under a name. A taught name the project has already is taught
    /// into that point; otherwise the point is new and the builder adds it to the project on
    /// Accept. Each choice is handed to FrameBuilderForm.SetPkt.
    /// </summary>
    public partial class FbPointForm : Form
    {
        private FrameBuilderForm Fb;
        private int No;
        private IdentData Current;
        private bool CurrentIsNew;
        private List<IdentData> Points;
        private bool PreFill = true;

        public FbPointForm()
        {
            InitializeComponent();
        }

        protected FbPointForm(FrameBuilderForm fb, int no, IdentData pkt, string hint) : this()
        {
            Fb = fb;
            No = no;
            Current = pkt;
            LbHint.Text = hint;
            // Tools, bases, frames and other kinds are transformations, not taught locations.
            Points = MainForm.AsDatei.IdentList.FindAll(ASTypes.Trans, ASSubTypes.None).Values.OrderBy(p => p.UNameArray).ToList();
            foreach (IdentData p in Points)
                CBoxPoints.Items.Add(p.NameArray);
            int idx = Points.FindIndex(p => p == pkt);
            CBoxPoints.SelectedIndex = idx;
            RbTeach.Checked = (idx < 0 && pkt.Name != "");
            RbPick.Checked = !RbTeach.Checked;
            TbName.Text = (RbTeach.Checked ? pkt.NameArray : "");
            LbValues.Text = pkt.ContentToString();
            PreFill = false;
        }

        /// <summary>
        /// The start step offers to place the frame at the origin instead of a point of its own.
        /// </summary>
        protected void OfferOrigin(bool useOrg)
        {
            PreFill = true;
            CbUseOrg.Visible = true;
            CbUseOrg.Checked = useOrg;
            PreFill = false;
        }

        private void Take(IdentData id, bool isNew)
        {
            Current = id;
            CurrentIsNew = isNew;
            LbValues.Text = id.ContentToString();
            Fb.SetPkt(No, id, isNew, CbUseOrg.Checked);
        }

        private void CBoxPoints_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (PreFill || CBoxPoints.SelectedIndex < 0)
                return;
            RbPick.Checked = true;
            Take(Points[CBoxPoints.SelectedIndex], false);
        }

        private void BtnTeach_Click(object sender, EventArgs e)
        {
            string name = TbName.Text.Trim();
            if (name == "")
            {
                ActiveControl = TbName;
                return;
            }
            if (!MainForm.CommThr.Started)
            {
                MessageBox.Show(MainForm.rm.GetString("no_connection"), MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            IdentData id = Points.FirstOrDefault(p => p.UNameArray == name.ToUpper());
            if (id != null && MessageBox.Show(MainForm.rm.GetString("write_actual_position_text"), MainForm.rm.GetString("write_actual_position_title"),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;
            bool isNew = (id == null);
            if (isNew)
            {
                id = new IdentData();
                id.Typ = ASTypes.Trans;
                id.Name = name;
            }
            Cursor.Current = Cursors.WaitCursor;
            bool ok = id.GetAktPos();
            Cursor.Current = Cursors.Default;
            if (!ok)
            {
                MessageBox.Show(String.Format(MainForm.rm.GetString("error_load_data"), -1), MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            RbTeach.Checked = true;
            Take(id, isNew);
        }

        private void CbUseOrg_CheckedChanged(object sender, EventArgs e)
        {
            RbPick.Enabled = RbTeach.Enabled = CBoxPoints.Enabled = TbName.Enabled = BtnTeach.Enabled = !CbUseOrg.Checked;
            if (!PreFill)
                Fb.SetPkt(No, Current, CurrentIsNew, CbUseOrg.Checked);
        }
    }
}
