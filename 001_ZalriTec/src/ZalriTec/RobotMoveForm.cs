/*
 * A robot movement dialog: the user picks a movement type, fills in targets and motion settings,
 * and BtnStart_Click turns them into a MoveParam whose ToCommand text is sent, after optional
 * error-reset, power and speed commands, through MainForm.Instance.SendCommandsToRobot.
 * CBoxMove_SelectedIndexChanged enables only the inputs that the chosen movement uses and shows
 * its help text, while CheckParam gates sending. Every successful move is kept in CBoxHistory, and
 * selecting an entry writes its values back into the controls. Closing only hides the form, so
 * history and entered names survive until Clear resets everything.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace ZalriTec
{
    public partial class RobotMoveForm : Form
    {
        public RobotMoveForm() {
            InitializeComponent();
        }

        #region Events

        private void RobotMoveForm_Load(object sender, EventArgs e) {
            // The dialog takes its icon from the main form instance, so both windows look alike.
            Icon = MainForm.Instance.Icon;
        }

        /// <summary>
        /// WinForms raises Shown only on the first display of a form instance; since closing merely
        /// hides this form, these limits are set once per instance.
        /// </summary>
        private void RobotMoveForm_Shown(object sender, EventArgs e) {
            //Max Axis and arms/robots depending also on AsDatei
            UdAxis.Maximum = MainForm.AsDatei.NumAxis;
            CBoxArm.Enabled = MainForm.CommThr.IsDuAro;
            // Items are overwritten in place rather than removed, because SelectedIndex is cast
            // straight to Movements elsewhere and removing entries would shift every later
            // movement onto the wrong enum value.
            if (CBoxArm.Enabled) {
                CBoxMove.Items[1] = "L3LMOVE";
                CBoxMove.Items[3] = "-not supported-";
                CBoxMove.Items[4] = "-not supported-";
                CBoxMove.Items[5] = "-not supported-";
                CBoxMove.Items[6] = "-not supported-";
            }
        }

        /// <summary>
        /// Hiding instead of closing keeps this instance, its history and its name lists alive for
        /// the next time it is shown.
        /// </summary>
        private void BtnClose_Click(object sender, EventArgs e) {
            Hide();
            MainForm.Instance.Focus();
        }

        /// <summary>
        /// Nothing is sent when CheckParam fails (an error box appears) or when the communication
        /// thread is not started (silently ignored). The MoveParam is filled from every control,
        /// enabled or not; ToCommand decides which values the chosen movement uses.
        /// </summary>
        private void BtnStart_Click(object sender, EventArgs e) {
            MoveParam lastMove;
            string cmdRobot, logText;
            // Only arm index 2 on a dual-arm setup adds the " 2:" prefix. For example, speed 5
            // gives "DO  2:SPEED 5", whereas arm index 1 or a single arm gives "DO SPEED 5".
            string arm = (CBoxArm.SelectedIndex == 2 && CBoxArm.Enabled) ? " 2:" : "";
            int result = 0;
            // On a single-arm setup the arm number is always 0, whatever the hidden combo holds.
            int narm = CBoxArm.Enabled ? CBoxArm.SelectedIndex : 0;

            if (CheckParam()) {
                if (MainForm.CommThr.Started) {
                    lastMove = new MoveParam();
                    lastMove.Movement = (Movements)CBoxMove.SelectedIndex;
                    lastMove.ArmNr = narm;
                    lastMove.Accel = (int)UdAccel.Value;
                    lastMove.Decel = (int)UdDecel.Value;
                    lastMove.Speed = (int)UdSpeed.Value;
                    lastMove.Position = CombIdentName.Text;
                    lastMove.Signal = CombSigName.Text;
                    lastMove.X = (int)UdX.Value;
                    lastMove.Y = (int)UdY.Value;
                    lastMove.Z = (int)UdZ.Value;
                    lastMove.O = (int)UdO.Value;
                    lastMove.A = (int)UdA.Value;
                    lastMove.T = (int)UdT.Value;
                    lastMove.Distance = (int)UdDistance.Value;
                    lastMove.Axis = (int)UdAxis.Value;
                    lastMove.Rotate = (int)UdAngle.Value;
                    lastMove.ToolShift = RbTool.Checked;
                    lastMove.Shift = CbShift.Checked;
                    lastMove.Home = (int)UdHome.Value;
                    lastMove.SigNeg = CbSigNeg.Checked;
                    lastMove.IsDuaro = MainForm.CommThr.IsDuAro;
                    cmdRobot = lastMove.ToCommand();
                    logText = lastMove.ToLog();
                    // An empty command string means ToCommand has no text for this movement, which
                    // covers the entries relabelled as unsupported in dual-arm mode.
                    if (cmdRobot != "") {
                        // The two lists are built in step, so each log line describes the command
                        // added with it: optional ERESET, optional ZPOW ON, then SPEED, ACCEL and
                        // DECEL, and finally the movement itself.
                        List<string> cmds = new List<string>();
                        List<string> log = new List<string>();
                        if (CbClearError.Checked) {
                            cmds.Add("ERESET" + arm);
                            log.Add(MainForm.rm.GetString("log_ereset"));
                        }

                        if ((result >= 0) && (CbMotorPower.Checked)) {
                            cmds.Add("ZPOW "+arm+"ON");
                            log.Add(MainForm.rm.GetString("log_poweron"));
                        }
                        cmds.Add(String.Format("DO "+arm+"SPEED {0:D}", lastMove.Speed));
                        cmds.Add(String.Format("DO "+arm+"ACCEL {0:D}", lastMove.Accel));
                        cmds.Add(String.Format("DO "+arm+"DECEL {0:D}", lastMove.Decel));
                        log.Add(String.Format(MainForm.rm.GetString("log_speed"), lastMove.Speed));
                        log.Add(String.Format(MainForm.rm.GetString("log_accel"), lastMove.Accel));
                        log.Add(String.Format(MainForm.rm.GetString("log_decel"), lastMove.Decel));

                        // The movement goes last, so the reset, power and speed settings are
                        // applied before the robot moves.
                        cmds.Add("DO " + cmdRobot);
                        log.Add(logText);

                        // A negative result is treated as a failure code; it is shown in the error
                        // box further down, and the move is not recorded.
                        result = MainForm.Instance.SendCommandsToRobot(cmds, log, this);
                        cmds.Clear();
                        log.Clear();
                        if ((result >= 0) && (result >= 0)) {
                            // The MoveParam object itself is stored, so the combo shows whatever
                            // its ToString returns, and CBoxHistory_SelectedIndexChanged can cast
                            // the item back.
                            CBoxHistory.Items.Add(lastMove);
                            CBoxHistory.Enabled = true;
                            // Clearing the selection fires CBoxHistory_SelectedIndexChanged with a
                            // null item, which that handler ignores. The new entry can then be
                            // picked right away to recall it.
                            CBoxHistory.SelectedIndex = -1;
                            // Newly used names go to the top of their drop-down; a name already in
                            // the list is not added twice.
                            if ((lastMove.Position != "") && (!CombIdentName.Items.Contains(lastMove.Position))) {
                                CombIdentName.Items.Insert(0, lastMove.Position);
                            }
                            if ((lastMove.Signal != "") && (!CombSigName.Items.Contains(lastMove.Signal))) {
                                CombSigName.Items.Insert(0, lastMove.Signal);
                            }
                        }
                        if (result < 0) {
                            MessageBox.Show(String.Format(MainForm.rm.GetString("error_command"), result), MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else {
                        MessageBox.Show(String.Format(MainForm.rm.GetString("robot_move_unsupport"), result), MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else {
                MessageBox.Show(String.Format(MainForm.rm.GetString("robot_move_param"), result), MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void CBoxMove_Click(object sender, EventArgs e) {
            
        }

        /// <summary>
        /// The handler first disables and hides every movement-specific input and then re-enables
        /// only the set the movement needs. Any index outside the handled cases, such as -1 after
        /// Clear, therefore leaves everything disabled and the help text blank.
        /// </summary>
        private void CBoxMove_SelectedIndexChanged(object sender, EventArgs e) {
            CombIdentName.Enabled = false;
            BtnSelIdent.Enabled = false;
            UdX.Enabled = false;
            UdY.Enabled = false;
            UdZ.Enabled = false;
            UdO.Enabled = false;
            UdA.Enabled = false;
            UdT.Enabled = false;
            RbTool.Enabled = false;
            RbBasis.Enabled = false;
            UdAxis.Enabled = false;
            UdAngle.Enabled = false;
            UdDistance.Enabled = false;
            CbShift.Enabled = false;
            CbShift.Visible = false;
            CombSigName.Enabled = false;
            BtnSelSignal.Enabled = false;
            UdHome.Enabled = false;
            CbSigNeg.Enabled = false;
            LbHilfe.Text = "";
            // JMOVE, LMOVE and HMOVE take a position name plus optional shift values in tool or
            // base frame. APPRO takes a name and a distance, DEPART only a distance, DRAW and
            // TDRAW the six offsets, HOME a home number, DRIVE an axis and angle, and ALIGN
            // nothing.
            switch ((Movements)CBoxMove.SelectedIndex) {
                case Movements.JMOVE:
                case Movements.LMOVE:
                case Movements.HMOVE:
                    CombIdentName.Enabled = true;
                    BtnSelIdent.Enabled = true;
                    CbShift.Enabled = true;
                    CbShift.Visible = true;
                    UdX.Enabled = true;
                    UdY.Enabled = true;
                    UdZ.Enabled = true;
                    UdO.Enabled = true;
                    UdA.Enabled = true;
                    UdT.Enabled = true;
                    RbTool.Enabled = true;
                    RbBasis.Enabled = true;
                    break;
                case Movements.JAPPRO:
                case Movements.LAPPRO:
                    CombIdentName.Enabled = true;
                    BtnSelIdent.Enabled = true;
                    UdDistance.Enabled = true;
                    break;
                case Movements.JDEPART:
                case Movements.LDEPART:
                    UdDistance.Enabled = true;
                    break;
                case Movements.DRAW:
                case Movements.TDRAW:
                    UdX.Enabled = true;
                    UdY.Enabled = true;
                    UdZ.Enabled = true;
                    UdO.Enabled = true;
                    UdA.Enabled = true;
                    UdT.Enabled = true;
                    break;
                case Movements.HOME:
                    UdHome.Enabled = true;
                    break;
                case Movements.DRIVE:
                    UdAxis.Enabled = true;
                    UdAngle.Enabled = true;
                    break;
                case Movements.ALIGN:
                    break;
                default:
                    break;
            }

            switch ((Movements)CBoxMove.SelectedIndex) {
                case Movements.JMOVE:
                    LbHilfe.Text = MainForm.rm.GetString("mhelp_jmove");
                    break;
                case Movements.LMOVE:
                    LbHilfe.Text = MainForm.rm.GetString("mhelp_lmove");
                    break;
                case Movements.HMOVE:
                    LbHilfe.Text = MainForm.rm.GetString("mhelp_hmove");
                    break;
                case Movements.JAPPRO:
                    LbHilfe.Text = MainForm.rm.GetString("mhelp_jappro");
                    break;
                case Movements.LAPPRO:
                    LbHilfe.Text = MainForm.rm.GetString("mhelp_lappro");
                    break;
                case Movements.JDEPART:
                    LbHilfe.Text = MainForm.rm.GetString("mhelp_jdepart");
                    break;
                case Movements.LDEPART:
                    LbHilfe.Text = MainForm.rm.GetString("mhelp_ldepart");
                    break;
                case Movements.DRAW:
                    LbHilfe.Text = MainForm.rm.GetString("mhelp_draw");
                    break;
                case Movements.TDRAW:
                    LbHilfe.Text = MainForm.rm.GetString("mhelp_tdraw");
                    break;
                case Movements.DRIVE:
                    LbHilfe.Text = MainForm.rm.GetString("mhelp_drive");
                    break;
                case Movements.HOME:
                    LbHilfe.Text = MainForm.rm.GetString("mhelp_home");
                    break;
                case Movements.ALIGN:
                    LbHilfe.Text = MainForm.rm.GetString("mhelp_align");
                    break;
            }
        }

        /// <summary>
        /// A new selection dialog is created on each click and limited to joint and transformation
        /// identifiers. Only on OK does the chosen name replace the combo text; cancelling leaves
        /// the typed text unchanged.
        /// </summary>
        private void BtnSelIdent_Click(object sender, EventArgs e) {
            SelectIdentForm dlg= new SelectIdentForm();
            DialogResult res;
            dlg.ShowJoint = true;
            dlg.ShowTrans = true;
            dlg.ShowReals = false;
            dlg.ShowStr = false;
            dlg.ShowInt = false;
            dlg.ShowSig = false;
            dlg.ShowTool = false;
            dlg.ShowBase = false;
            dlg.ShowFrames = false;
            dlg.ShowProgs = false;
            res = dlg.ShowDialog();
            if (res == DialogResult.OK) {
                CombIdentName.Text = dlg.Id.NameArray;
            }
        }

        /// <summary>
        /// Same dialog as for positions, but only signal identifiers are offered.
        /// </summary>
        private void BtnSelSignal_Click(object sender, EventArgs e) {
            SelectIdentForm dlg = new SelectIdentForm();
            DialogResult res;
            dlg.ShowJoint = false;
            dlg.ShowTrans = false;
            dlg.ShowReals = false;
            dlg.ShowStr = false;
            dlg.ShowInt = false;
            dlg.ShowSig = true;
            dlg.ShowTool = false;
            dlg.ShowBase = false;
            dlg.ShowFrames = false;
            dlg.ShowProgs = false;
            res = dlg.ShowDialog();
            if (res == DialogResult.OK) {
                CombSigName.Text = dlg.Id.NameArray;
            }
        }

        #endregion

        /// <summary>
        /// The movement must be chosen, and on a dual-arm setup the arm index must be 1 or 2.
        /// Movements that target a named position also need a non-empty name. Any index not listed
        /// in the switch returns false.
        /// </summary>
        private bool CheckParam() {
            bool ret=false;

            if (CBoxMove.SelectedIndex < 0) {
                return false;
            }
            if ((CBoxArm.Enabled) && (CBoxArm.SelectedIndex != 1)&& (CBoxArm.SelectedIndex != 2)) {
                return false;
            }

            switch ((Movements)CBoxMove.SelectedIndex) {
                case Movements.JMOVE:
                case Movements.LMOVE:
                case Movements.HMOVE:
                    if (CombIdentName.Text != "") {
                        ret = true;
                    }
                    break;
                case Movements.JAPPRO:
                case Movements.LAPPRO:
                    if (CombIdentName.Text != "") {
                        ret = true;
                    }
                    break;
                case Movements.JDEPART:
                case Movements.LDEPART:
                    ret = true;
                    break;
                case Movements.DRAW:
                case Movements.TDRAW:
                    ret = true;
                    break;
                case Movements.HOME:
                    ret = true;
                    break;
                case Movements.ALIGN:
                    ret = true;
                    break;
                case Movements.DRIVE:
                    ret = true;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Setting CBoxMove.SelectedIndex first runs its handler, which enables the right inputs
        /// for the recalled movement. The stored values are then written into the controls. A null
        /// item, as after the history selection is reset to -1, is skipped.
        /// </summary>
        private void CBoxHistory_SelectedIndexChanged(object sender, EventArgs e) {
            MoveParam lastMove= (MoveParam)CBoxHistory.SelectedItem;
            if (lastMove != null) {
                CBoxMove.SelectedIndex = (int)lastMove.Movement;
                UdAccel.Value = lastMove.Accel;
                UdDecel.Value = lastMove.Decel;
                UdSpeed.Value = lastMove.Speed;
                CombIdentName.Text = lastMove.Position;
                CombSigName.Text = lastMove.Signal;
                UdX.Value = lastMove.X;
                UdY.Value = lastMove.Y;
                UdZ.Value = lastMove.Z;
                UdO.Value = lastMove.O;
                UdA.Value = lastMove.A;
                UdT.Value = lastMove.T;
                UdDistance.Value = lastMove.Distance;
                UdAxis.Value = lastMove.Axis;
                UdAngle.Value = lastMove.Rotate;
                RbTool.Checked = lastMove.ToolShift;
                CbShift.Checked = lastMove.Shift;
                UdHome.Value = lastMove.Home;
                CbSigNeg.Checked = lastMove.SigNeg;
            };
        }

        /// <summary>
        /// Restores the designer defaults (speed 5, accel and decel 100, axis and home 1, tool
        /// frame, both pre-send options on) and empties history and name lists. Setting the
        /// movement index to -1 also runs the movement handler when the index actually changes,
        /// which disables the remaining inputs.
        /// </summary>
        public void Clear() {
            CBoxMove.SelectedIndex = -1;
            CBoxHistory.Items.Clear();
            CBoxHistory.Enabled = false;
            CombIdentName.Text = "";
            CombIdentName.Items.Clear();
            CombIdentName.Enabled = false;
            CombSigName.Text = "";
            CombSigName.Items.Clear();
            CombSigName.Enabled = false;
            UdDistance.Value = 0;
            UdDistance.Enabled = false;
            CbShift.Checked = false;
            CbShift.Visible = false;
            UdX.Value = 0;
            UdX.Enabled = false;
            UdY.Value = 0;
            UdY.Enabled = false;
            UdZ.Value = 0;
            UdZ.Enabled = false;
            UdO.Value = 0;
            UdO.Enabled = false;
            UdA.Value = 0;
            UdA.Enabled = false;
            UdT.Value = 0;
            UdT.Enabled = false;
            UdAxis.Value = 1;
            UdAxis.Enabled = false;
            UdAngle.Value = 0;
            UdAngle.Enabled = false;
            UdHome.Value = 1;
            UdHome.Enabled = false;
            RbTool.Checked = true;
            RbTool.Enabled = false;
            RbBasis.Enabled = false;
            UdAccel.Value = 100;
            UdDecel.Value = 100;
            UdSpeed.Value = 5;
            CbClearError.Checked = true;
            CbMotorPower.Checked = true;
        }

        /// <summary>
        /// Cancelling the close keeps the form from being disposed, so the window's close box
        /// behaves like BtnClose.
        /// </summary>
        private void RobotMoveForm_FormClosing(object sender, FormClosingEventArgs e) {
            e.Cancel = true;
            Hide();
            MainForm.Instance.Focus();
        }

        /// <summary>
        /// HOLD is sent as a single command with its own log line, without error-reset, power or
        /// speed setup. The returned result is not checked, and nothing is sent while communication
        /// is not started.
        /// </summary>
        private void BtnHold_Click(object sender, EventArgs e) {
            if (MainForm.CommThr.Started) {
                List<string> cmds = new List<string>();
                List<string> log = new List<string>();

                cmds.Add("HOLD");
                log.Add(MainForm.rm.GetString("log_hold"));
                MainForm.Instance.SendCommandsToRobot(cmds, log, this);
                cmds.Clear();
                log.Clear();
            }
        }
    }
}
