using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ZalriTec.FrameBuilder
{
    using As_Datei;

    /// <summary>
    /// Frame builder step 1, the preparation: the direction of the frame's Z axis (ZUp, read by
    /// FrameBuilderForm when the step is left), and the base and tool the points are taught
    /// with, which FrameBuilderForm.SetPrepare shows in its overview.
    /// </summary>
    public partial class FbBeginForm : Form
    {
        private FrameBuilderForm Fb;
        private List<IdentData> Bases;
        private List<IdentData> Tools;
        private bool PreFill = true;

        public bool ZUp
        {
            get { return RbUp.Checked; }
        }

        public FbBeginForm(FrameBuilderForm fb, bool zUp, bool pointsSet)
        {
            Fb = fb;
            InitializeComponent();
            RbUp.Checked = zUp;
            RbDown.Checked = !zUp;
            // The Y point is taught on the side the Z direction gives, so the direction stays
            // as it is once a point is set.
            RbUp.Enabled = RbDown.Enabled = !pointsSet;
            Bases = FillList(CBoxBase, ASSubTypes.Base);
            Tools = FillList(CBoxTool, ASSubTypes.Tool);
            PreFill = false;
        }

        private static List<IdentData> FillList(ComboBox cb, ASSubTypes styp)
        {
            List<IdentData> list = MainForm.AsDatei.IdentList.FindAll(ASTypes.Trans, styp).Values.OrderBy(p => p.UNameArray).ToList();
            foreach (IdentData id in list)
                cb.Items.Add(id.NameArray);
            return list;
        }

        private void Prepare_Changed(object sender, EventArgs e)
        {
            if (PreFill)
                return;
            Fb.SetPrepare(ZUp, CBoxBase.SelectedIndex < 0 ? null : Bases[CBoxBase.SelectedIndex],
                CBoxTool.SelectedIndex < 0 ? null : Tools[CBoxTool.SelectedIndex]);
        }
    }
}
