using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using As_Datei;

namespace ZalriTec
{
    /// <summary>
    /// Loads the robot's content, lists its system data (file comment, .NETCONF, .NETCONF2 and
    /// the sections) and copies the chosen parts into the open project, as MnuLoadRobotData does
    /// with all of them. A section replaces the project's section of the same name.
    /// </summary>
    public class SelectSysDataForm : SelectProgramsForm
    {
        /// <summary> The robot's content, as the controller sent it. </summary>
        private ASDatei robotData;
        /// <summary> The ASSelect marker of each entry of the list. </summary>
        private readonly List<string> parts = new List<string>();

        public SelectSysDataForm()
        {
            Text = "Load system data from the robot";
            LbProgs.Text = "System data of the robot:";
            Shown += SelectSysDataForm_Shown;
        }

        private void SelectSysDataForm_Shown(object sender, EventArgs e)
        {
            string data;
            int res = MainForm.Instance.RecieveFromRobot(out data, "", "", this, false);
            if (res < 0)
            {
                MessageBox.Show(string.Format(MainForm.rm.GetString("error_load_data"), res), MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                DialogResult = DialogResult.Cancel;
                return;
            }
            robotData = new ASDatei();
            robotData.LoadASData(data, true, true, true, ASTypes.All);
            ASSelect.AddSysParts(robotData, ClbProgs, parts);
        }

        protected override void BtnOk_Click(object sender, EventArgs e)
        {
            ASDatei ad = MainForm.AsDatei;
            foreach (int i in ClbProgs.CheckedIndices)
            {
                if (parts[i] == "@@@ASCOMENT@@@")
                    ad.Comment = new List<string>(robotData.Comment);
                else if (parts[i] == ".NETCONF")
                    ad.NetConf = robotData.NetConf;
                else if (parts[i] == ".NETCONF2")
                    ad.NetConf2 = robotData.NetConf2;
                else
                    CopySection(ad, ClbProgs.Items[i].ToString());
            }
            ad.Generate(ad.HasIDE_CMT ? IDECmntType.ASCmnt : IDECmntType.ExportCmnt);
            MainForm.Instance.SetDirty(true, NodeDataTyp.None, "", true);
            DialogResult = DialogResult.OK;
        }

        /// <summary> Copies the robot's section that starts with the line name into ad. </summary>
        private void CopySection(ASDatei ad, string name)
        {
            List<string> section = robotData.Sections.Values.First(s => s.Count > 0 && s[0] == name);
            int key = ad.Sections.Count > 0 ? ad.Sections.Keys.Max() + 1 : 0;
            foreach (KeyValuePair<int, List<string>> kv in ad.Sections)
            {
                if (kv.Value.Count > 0 && kv.Value[0] == name)
                    key = kv.Key;
            }
            ad.Sections[key] = new List<string>(section);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (robotData != null)
                robotData.Dispose();
            base.OnFormClosed(e);
        }
    }
}
