using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using As_Datei;

namespace ZalriTec
{
    /// <summary>
    /// Picks the parts of the open AS file that are exported, saved as a template or sent to the
    /// robot. SelList holds the markers ASDatei.Generate(string sections, ...) looks for, one per
    /// line. Sending also asks for the stops of LoadProgForm, motor power off and the check for
    /// unused robot data.
    /// </summary>
    public partial class ASSelect : LoadProgForm
    {
        public ASSelectMode Mode;

        /// <summary> Generate's marker of each entry of ClbParts. </summary>
        private readonly List<string> parts = new List<string>();

        public bool MotorOff { get { return CbMotorOff.Checked; } }
        public bool DeleteUnused { get { return CbDeleteUnused.Checked; } }

        public string SelList
        {
            get
            {
                List<string> sel = new List<string>();
                foreach (int i in ClbParts.CheckedIndices)
                    sel.Add(parts[i]);
                return string.Join("\r\n", sel);
            }
        }

        public ASSelect()
        {
            InitializeComponent();
            ASDatei ad = MainForm.AsDatei;
            AddSysParts(ad, ClbParts, parts);
            if (ad.IFPanel.PanelData.Count > 0)
                AddPart("Interface panel", "@@@IFPANEL@@@");
            foreach (KeyValuePair<int, IdentData> kv in ad.PrgList)
            {
                if (!kv.Value.IsProgGrp)
                {
                    AddPart("Programs", "@@@PROGRAMS@@@");
                    break;
                }
            }
            AddPart("IDE comments", "@@@IDE_COMMENTS@@@");
            AddData(ad, ASTypes.Trans, ".TRANS");
            AddData(ad, ASTypes.Joints, ".JOINTS");
            AddData(ad, ASTypes.Reals, ".REALS");
            AddData(ad, ASTypes.Integer, ".INTEGER");
            AddData(ad, ASTypes.Strings, ".STRINGS");
        }

        /// <summary>
        /// Lists the system parts of ad (file comment, .NETCONF, .NETCONF2 and each section under
        /// its first line) with their markers; a section's marker also holds "@@@SECTIONS@@@".
        /// </summary>
        internal static void AddSysParts(ASDatei ad, CheckedListBox list, List<string> markers)
        {
            List<string> names = new List<string>();
            if (ad.Comment.Count > 0)
                names.Add("@@@ASCOMENT@@@");
            if (!string.IsNullOrEmpty(ad.NetConf))
                names.Add(".NETCONF");
            if (!string.IsNullOrEmpty(ad.NetConf2))
                names.Add(".NETCONF2");
            foreach (string marker in names)
            {
                list.Items.Add(marker == "@@@ASCOMENT@@@" ? "File comment" : marker);
                markers.Add(marker);
            }
            foreach (KeyValuePair<int, List<string>> kv in ad.Sections)
            {
                if (kv.Value.Count > 0)
                {
                    list.Items.Add(kv.Value[0]);
                    markers.Add("@@@SECTIONS@@@" + kv.Value[0]);
                }
            }
        }

        private void AddPart(string text, string marker)
        {
            ClbParts.Items.Add(text);
            parts.Add(marker);
        }

        private void AddData(ASDatei ad, ASTypes typ, string section)
        {
            if (ad.IdentList.FindAll(typ).Count > 0)
                AddPart(section, section);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            bool send = Mode == ASSelectMode.SendToRobot;
            // Sending replaces whole programs, so every task is stopped unless the user says
            // otherwise; the robot's own system data is only sent when chosen.
            CheckStops(true, true, 0);
            for (int i = 0; i < parts.Count; i++)
                ClbParts.SetItemChecked(i, !send || !IsSysPart(parts[i]));
            if (!send)
            {
                GbStop.Visible = CbDeleteUnused.Visible = false;
                ClientSize = new Size(GbStop.Left, GbParts.Bottom + 47);
                BtnOk.Location = new Point(ClientSize.Width - 168, ClientSize.Height - 35);
                BtnCancel.Location = new Point(ClientSize.Width - 87, ClientSize.Height - 35);
            }
            if (Mode == ASSelectMode.Export)
                Text = "Export the AS file";
            else if (Mode == ASSelectMode.AsTemplate)
                Text = "Save as template";
        }

        private static bool IsSysPart(string marker)
        {
            return marker == "@@@ASCOMENT@@@" || marker.StartsWith(".NETCONF") || marker.StartsWith("@@@SECTIONS@@@");
        }

        private void BtnAll_Click(object sender, EventArgs e)
        {
            CheckAll(ClbParts, true);
        }

        private void BtnNone_Click(object sender, EventArgs e)
        {
            CheckAll(ClbParts, false);
        }

        internal static void CheckAll(CheckedListBox list, bool check)
        {
            for (int i = 0; i < list.Items.Count; i++)
                list.SetItemChecked(i, check);
        }
    }
}
