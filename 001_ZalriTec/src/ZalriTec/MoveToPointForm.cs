/*
 * Dialog that takes a point (Id) and the last movement settings (MoveSetting), and lets the user
 * pick a motion type, speed, acceleration, deceleration, approach distance, an optional reference
 * frame and, on a dual-arm controller, the arm. The caller sets Id and MoveSetting before showing
 * it, and Shown copies them into the controls. On OK, when the robot connection is running, BtnOk
 * turns the controls into a list of controller commands plus a matching list of log texts and
 * passes both to MainForm.Instance.SendCommandsToRobot. After a send, or when no connection is
 * running, the chosen values are written back into MoveSetting and the dialog closes with OK. The
 * arm check and the unsupported-motion check return early and leave the dialog open.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace ZalriTec
{
    public partial class MoveToPointForm : Form
    {
        /// <summary>
        /// Point to move to. The caller must set it before showing the dialog and before OK is
        /// pressed while connected: Shown skips all setup when it is null, and BtnOk reads its Typ
        /// and NameArray.
        /// </summary>
        public IdentData Id;
        private MainForm mainForm;

        /// <summary>
        /// Read from the communication thread once, at construction. When true, LMOVE becomes
        /// L3LMOVE and the approach motions produce no command.
        /// </summary>
        bool IsDuaro = false;

        /// <summary>
        /// Works as both input and output: Shown loads the controls from it, and BtnOk stores the
        /// user's choices back into it.
        /// </summary>
        public MovementSettings MoveSetting;

        public MoveToPointForm(MainForm frm)
        {
            InitializeComponent();
            Id = null;
            mainForm = frm;
            IsDuaro = MainForm.CommThr.IsDuAro;

            // Items are replaced in place rather than removed, so each combo index still lines up
            // with the Movements value that BtnOk casts it to. The approach slots 3 and 4 stay
            // selectable but produce no command.
            if (IsDuaro)
            {
                // ReCon II: Select arm
                CBoxArm.Visible = true;
                label7.Visible = true;
                CBoxArm.SelectedIndex = 0;
                CBoxMove.Items[1] = "L3LMOVE";
                CBoxMove.Items[3] = "-not supported-";
                CBoxMove.Items[4] = "-not supported-";
            }
            else
            {
                // Normal controller (D, E, R etc.)
                CBoxArm.Visible = false;
                label7.Visible = false;
            }
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            string sendmove = "";
            string lnamebase="";
            string lnameonly="";
            string cmdstr = "";
            string logstr = "";
            string logstrend = "";
            bool bCalRelPose = false;
            int ret = 0;
            // Arm index 0 means no arm prefix. When the arm combo is hidden, 0 is used whatever
            // index the combo holds.
            int aidx = CBoxArm.Visible ? CBoxArm.SelectedIndex : 0;

            if (MainForm.CommThr.Started)
            {
                string pidx = "";
                // On a dual-arm controller only arm 1 or 2 is accepted. The first combo entry
                // (index 0), or no selection, aborts here before anything is queued. On other
                // controllers the hidden combo is ignored.
                if (CBoxArm.SelectedIndex != 1 && CBoxArm.SelectedIndex != 2)
                {
                    // ReCon II
                    if (CBoxArm.Visible == true)
                    {
                        // ReCon II error
                        MessageBox.Show(string.Format(MainForm.rm.GetString("duaro_select_arm"), ret), MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                // Arm 2 gets a " 2:" prefix after the command word, so speed 50 becomes "DO
                // 2:SPEED 50" and the reset becomes "ERESET 2:". Arm 1 uses the plain commands,
                // like a single-arm controller.
                if (aidx == 2)
                {
                    pidx = " 2:";
                }

                // cmdlistp holds controller commands and cmdlistl holds the log text for each,
                // index for index. Every Add to one must be matched by an Add to the other.
                List<string> cmdlistp = new List<string>();
                List<string> cmdlistl = new List<string>();

                if (CbErrClear.Checked)
                {
                    // Add Ereset to cmdlist
                    cmdlistp.Add("ERESET" + pidx);
                    cmdlistl.Add(MainForm.rm.GetString("log_ereset"));
                }
                if ((ret >= 0) && CbMotorPower.Checked)
                {
                    // Add ZPOW ON to cmdlist
                    cmdlistp.Add("ZPOW " + pidx + "ON");
                    cmdlistl.Add(MainForm.rm.GetString("log_poweron"));
                }
                // Add SPEED to cmdlist
                cmdlistp.Add(String.Format("DO " + pidx + "SPEED {0:D}", (int)UdSpeed.Value));
                cmdlistp.Add(String.Format("DO " + pidx + "ACCEL {0:D}", (int)UdAccel.Value));
                cmdlistp.Add(String.Format("DO " + pidx + "DECEL {0:D}", (int)UdDecel.Value));

                cmdlistl.Add(String.Format(MainForm.rm.GetString("log_speed"), (int)UdSpeed.Value));
                cmdlistl.Add(String.Format(MainForm.rm.GetString("log_accel"), (int)UdAccel.Value));
                cmdlistl.Add(String.Format(MainForm.rm.GetString("log_decel"), (int)UdDecel.Value));

                if (ret >= 0)
                {
                    // A frame applies only to Trans points, and only when an entry above index 0
                    // (the "no frame" entry added in Shown) is chosen. The motion then targets the
                    // point relative to that frame: frame f1 and point p1 give "DO JMOVE f1 + p1".
                    if ((Id.Typ == As_Datei.ASTypes.Trans) &&
                        (CBoxFrame.SelectedIndex > 0))
                    {
                        lnamebase = String.Format("{0} + ", CBoxFrame.Items[CBoxFrame.SelectedIndex].ToString());
                        lnameonly = String.Format("{0}", CBoxFrame.Items[CBoxFrame.SelectedIndex].ToString());
                        bCalRelPose = true;
                    }

                    // The combo index is cast straight to Movements, so the combo's item order
                    // must match the enum. Each case builds a command and a log resource key:
                    // "log_move" or "log_appro", with "_rel" when a frame is used and the arm
                    // number appended for arm 1 or 2, e.g. "log_move_rel2". The relative key gets
                    // the frame name as an extra format argument.
                    switch ((Movements)CBoxMove.SelectedIndex)
                    {
                        case Movements.JMOVE:
                            sendmove = String.Format("DO " + pidx + "JMOVE {1}{0}", Id.NameArray, lnamebase);
                            cmdstr = "JMOVE";
                            if (bCalRelPose == false)
                            {
                                logstrend = "log_move";
                            }
                            else
                            {
                                logstrend = "log_move_rel";
                            }
                            if (aidx > 0)
                            {
                                logstrend += aidx.ToString();
                            }
                            if (bCalRelPose == true)
                            {
                                logstr = String.Format(MainForm.rm.GetString(logstrend), cmdstr, Id.NameArray , lnameonly); ;
                            }
                            else
                            {
                                logstr = String.Format(MainForm.rm.GetString(logstrend), cmdstr, Id.NameArray);
                            }
                            break;
                        case Movements.LMOVE:
                            if (!IsDuaro)
                            {
                                // Normal controller
                                sendmove = String.Format("DO " + pidx + "LMOVE {1}{0}", Id.NameArray, lnamebase);
                                cmdstr = "LMOVE";
                            }
                            else
                            {
                                // DuaroNr/ReCon II LMOVE not support
                                sendmove = String.Format("DO " + pidx + "L3LMOVE {1}{0}, 1", Id.NameArray, lnamebase);
                                cmdstr = "L3LMOVE";
                            }
                            if (bCalRelPose == false)
                            {
                                logstrend = "log_move";
                            }
                            else
                            {
                                logstrend = "log_move_rel";
                            }
                            if (aidx > 0)
                            {
                                logstrend += aidx.ToString();
                            }
                            if (bCalRelPose == true)
                            {
                                logstr = String.Format(MainForm.rm.GetString(logstrend), cmdstr, Id.NameArray, lnameonly);
                            }
                            else
                            {
                                logstr = String.Format(MainForm.rm.GetString(logstrend), cmdstr, Id.NameArray);
                            }
                            break;
                        case Movements.HMOVE:
                            sendmove = String.Format("DO " + pidx + "HMOVE {1}{0}", Id.NameArray, lnamebase);
                            cmdstr = "HMOVE";
                            if (bCalRelPose == false)
                            {
                                logstrend = "log_move";
                            }
                            else
                            {
                                logstrend = "log_move_rel";
                            }
                            if (aidx > 0)
                            {
                                logstrend += aidx.ToString();
                            }
                            if (bCalRelPose == true)
                            {
                                logstr = String.Format(MainForm.rm.GetString(logstrend), cmdstr, Id.NameArray, lnameonly);
                            }
                            else
                            {
                                logstr = String.Format(MainForm.rm.GetString(logstrend), cmdstr, Id.NameArray);
                            }
                            break;
                        case Movements.JAPPRO:
                            // On a dual-arm controller this case leaves sendmove and cmdstr empty,
                            // which later shows the unsupported-motion message. Otherwise the
                            // approach distance is appended, so distance 100 gives "DO JAPPRO
                            // p1,100".
                            if (!IsDuaro)
                            {
                                // DuaroNr/ReCon II JAPPRO not supported
                                sendmove = String.Format("DO " + pidx + "JAPPRO {1}{0},{2:D}", Id.NameArray, lnamebase, (int)UdAbst.Value);
                                cmdstr = "JAPPRO";
                                if (bCalRelPose == false)
                                {
                                    logstrend = "log_appro";
                                }
                                else
                                {
                                    logstrend = "log_appro_rel";
                                }
                                if (aidx > 0)
                                {
                                    logstrend += aidx.ToString();
                                }
                                if (bCalRelPose == true)
                                {
                                    logstr = String.Format(MainForm.rm.GetString(logstrend), cmdstr, Id.NameArray, lnameonly, (int)UdAbst.Value);
                                }
                                else
                                {
                                    logstr = String.Format(MainForm.rm.GetString(logstrend), cmdstr, Id.NameArray, (int)UdAbst.Value);
                                }
                            }
                            break;
                        case Movements.LAPPRO:
                            // Works like JAPPRO but for the linear approach, and is also left
                            // empty on a dual-arm controller.
                            if (!IsDuaro)
                            {
                                // DuaroNr/ReCon II LAPPRO not supported
                                sendmove = String.Format("DO " + pidx + "LAPPRO {1}{0},{2:D}", Id.NameArray, lnamebase, (int)UdAbst.Value);
                                cmdstr = "LAPPRO";
                                if (bCalRelPose == false)
                                {
                                    logstrend = "log_appro";
                                }
                                else
                                {
                                    logstrend = "log_appro_rel";
                                }
                                if (aidx > 0)
                                {
                                    logstrend += aidx.ToString();
                                }
                                if (bCalRelPose == true)
                                {
                                    logstr = String.Format(MainForm.rm.GetString(logstrend), cmdstr, Id.NameArray, lnameonly, (int)UdAbst.Value);
                                }
                                else
                                {
                                    logstr = String.Format(MainForm.rm.GetString(logstrend), cmdstr, Id.NameArray, (int)UdAbst.Value);
                                }
                            }
                            break;
                    }

                    // Add move command to cmdlist
                    if (!String.IsNullOrEmpty(sendmove))
                    {
                        cmdlistp.Add(sendmove);
                        cmdlistl.Add(logstr);
                    }
                }

                // cmdstr is empty when no case produced a motion: an approach on a dual-arm
                // controller, or no motion selected. Then nothing is sent, not even the queued
                // reset or speed commands.
                if (!String.IsNullOrEmpty(cmdstr))
                {
                    // MOVE command generated
                    ret = MainForm.Instance.SendCommandsToRobot(cmdlistp, cmdlistl, this);
                    cmdlistp.Clear();
                    cmdlistl.Clear();

                    // A negative result only shows an error. The dialog still stores the settings
                    // and closes with OK.
                    if (ret < 0)
                    {
                        // Command error
                        MessageBox.Show(string.Format(MainForm.rm.GetString("error_command"), ret), MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    // (DuaroNr/ReCon II) Move command no set (= command move is not supported)
                    MessageBox.Show(string.Format(MainForm.rm.GetString("duaro_move_unsupport"), ret), MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // Reached after a send, or when no connection is running. In that second case nothing
            // is sent and only the settings are kept.
            MoveSetting.Movement = (Movements)CBoxMove.SelectedIndex;
            MoveSetting.Speed = (int)UdSpeed.Value;
            MoveSetting.Accel = (int)UdAccel.Value;
            MoveSetting.Decel = (int)UdDecel.Value;
            MoveSetting.Distance = (int)UdAbst.Value;

            base.DialogResult = DialogResult.OK;
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
        }

        private void MoveToPointForm_Load(object sender, EventArgs e)
        {
            this.Icon = MainForm.Instance.Icon;
        }

        private void MoveToPointForm_Shown(object sender, EventArgs e)
        {
            if (Id != null)
            {
                this.Text = String.Format(MainForm.rm.GetString("movetopointform_title"), Id.NameArray);

                // NumericUpDown throws if a stored value lies outside a control's range; for the
                // distance that range is -9999 to 9999.
                UdSpeed.Value = MoveSetting.Speed;
                UdAccel.Value = MoveSetting.Accel;
                UdDecel.Value = MoveSetting.Decel;
                UdAbst.Value = MoveSetting.Distance;
                // Setting the index raises CBoxMove_SelectedIndexChanged, which enables the
                // distance field for the approach motions.
                CBoxMove.SelectedIndex = (int)MoveSetting.Movement;
                // Reset and motor power are checked again each time the dialog is shown, whatever
                // the user chose last time.
                CbMotorPower.Checked = true;
                CbErrClear.Checked = true;

                // Frame, base and tool only apply to Trans points. For other types these groups
                // are disabled, and BtnOk ignores the frame.
                GbFrame.Enabled = Id.Typ == As_Datei.ASTypes.Trans;
                GbBaseTool.Enabled = Id.Typ == As_Datei.ASTypes.Trans;

                // Initialize frame list
                CBoxFrame.Items.Clear();
                // Index 0 is the "no frame" entry; BtnOk treats any index above 0 as a frame name.
                CBoxFrame.Items.Add(MainForm.rm.GetString("movetopointform_noframe"));

                Dictionary<int, IdentData> pairlist = MainForm.AsDatei.IdentList.FindAll(As_Datei.ASTypes.Trans, As_Datei.ASSubTypes.All, As_Datei.ASSigTypes.All);
                foreach (KeyValuePair<int, IdentData> pair in pairlist)
                {
                    // Base and tool entries are left out of the frame list.
                    if (!pair.Value.IsBase && !pair.Value.IsTool)
                    {
                        CBoxFrame.Items.Add(pair.Value.Name);
                    }
                }
                CBoxFrame.SelectedIndex = 0;

                // An arm number outside 0 to 2 keeps the arm index 0 chosen in the constructor.
                if ((CBoxArm.Visible == true) &&
                    (Id.ArmNumber >= 0) && (Id.ArmNumber <= 2))
                {
                    CBoxArm.SelectedIndex = Id.ArmNumber;
                }
            }
        }

        private void CBoxMove_SelectedIndexChanged(object sender, EventArgs e)
        {
            int moveidx = CBoxMove.SelectedIndex;
            // The distance only matters for JAPPRO and LAPPRO at indexes 3 and 4; the other
            // motions disable it.
            UdAbst.Enabled = (moveidx >= 3) && (moveidx <= 4);
        }

        private void BtnSetBase_Click(object sender, EventArgs e)
        {
            // Passes the arm combo's current index, which the constructor and Shown set only when
            // the arm choice is visible.
            SetBaseForm fm = new SetBaseForm(CBoxArm.SelectedIndex);
            fm.ShowDialog(this);
        }

        private void BtnSetTool_Click(object sender, EventArgs e)
        {
            SetToolForm fm = new SetToolForm(CBoxArm.SelectedIndex);
            fm.ShowDialog(this);
        }
    }
}
