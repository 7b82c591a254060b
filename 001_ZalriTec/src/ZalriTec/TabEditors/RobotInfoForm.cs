/*
 * Shows robot information held in a string dictionary, read either from the loaded data
 * (MainForm.AsDatei.RobotInfo) or, when toggled online, from a file freshly received from the
 * robot. ShowData copies each known key into a read-only text box, tints the boxes LightSalmon
 * while online and picks a picture from the model name. IsOnline and RInfo are switched together
 * so the tint always matches the data source. NormColor must be captured in the Shown handler
 * before ShowData runs. The toolbar moves the form between a tab page and a separate window and
 * remembers the last window bounds across moves.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ZalriTec.TabEditors
{
    public partial class RobotInfoForm : Form
    {
        /// <summary>
        /// True while RInfo holds data received from the robot; ShowData reads it to choose the box
        /// background.
        /// </summary>
        private bool IsOnline;
        /// <summary>
        /// Starts as the main data's dictionary; BtnOnOffline_Click and setRobEnDisIcons replace it
        /// when the data source changes.
        /// </summary>
        private Dictionary<string, string> RInfo = MainForm.AsDatei.RobotInfo;
        /// <summary>
        /// Default text box background, captured in the Shown handler so ShowData can restore it
        /// when going back offline.
        /// </summary>
        private Color NormColor;
        /// <summary>
        /// Upper-cased robot type, cleared at the start of every ShowData call; the picture lookup
        /// uses it.
        /// </summary>
        private string RobModel = "";
        /// <summary>
        /// Window bounds saved on leaving window mode; a width of 0 means nothing is saved yet,
        /// which PageToForm receives as its flag argument.
        /// </summary>
        private Point LastFormLocation = new Point();
        private Size LastFormSize = new Size();
        private bool LastFormMax;
        /// <summary>
        /// Non-null only between a toolbar button's MouseEnter and MouseLeave; it holds the
        /// ToolStrip's cursor from before the hand cursor was set.
        /// </summary>
        private Cursor SavedCursor;    // saved cursor

        /// <summary>
        /// Enables the online toggle. If communication is switched off while online, the form falls
        /// back to the main data and redraws, so received values are not left on screen tinted as
        /// online.
        /// </summary>
        public void setRobEnDisIcons(bool status)
        {
            BtnOnOff.Enabled = status;
            if ((IsOnline) && (!status))
            {
                IsOnline = false;
                RInfo = MainForm.AsDatei.RobotInfo;
                ShowData();
            }
        }

        public RobotInfoForm()
        {
            InitializeComponent();
        }

        private void RobotInfoForm_Shown(object sender, EventArgs e)
        {
            NormColor = TbRobotType.BackColor;
            // The toggle can only fetch data once the communication thread has started.
            BtnOnOff.Enabled = MainForm.CommThr.Started;
            ShowData();
        }

        private void BtnClosePage_Click(object sender, EventArgs e)
        {
            // In window mode the host window is closed; otherwise the parent is taken to be a
            // TabPage and is removed from the main tab control.
            if (Parent is Form)
                ((Form)Parent).Close();
            else
                MainForm.Instance.MainTabCntrl.TabPages.Remove((TabPage)Parent);
        }

        /// <summary>
        /// Both visibility flags are set for the state after the move, e.g. leaving a tab hides
        /// this button and shows BtnWin2Tab. In a tab, the saved bounds (if width &gt; 0) are
        /// passed on so the window reappears where it was. In a window, the bounds are saved before
        /// FormToPage.
        /// </summary>
        private void BtnTab2Win_Click(object sender, EventArgs e)
        {
            BtnTab2Win.Visible = Parent is Form;
            BtnWin2Tab.Visible = Parent is TabPage;
            if (Parent is TabPage)
                MainForm.Instance.PageToForm((TabPage)Parent, (LastFormSize.Width > 0), LastFormLocation.X, LastFormLocation.Y, LastFormSize.Width, LastFormSize.Height, LastFormMax);
            else
            {
                LastFormLocation = Parent.Location;
                LastFormSize = Parent.Size;
                LastFormMax = ((Form)Parent).WindowState == FormWindowState.Maximized;
                MainForm.Instance.FormToPage((Form)Parent);
            }
        }

        /// <summary>
        /// Does exactly what BtnTab2Win_Click does; which way the form moves depends only on the
        /// current Parent, not on which button was pressed.
        /// </summary>
        private void BtnWin2Tab_Click(object sender, EventArgs e)
        {
            BtnTab2Win.Visible = Parent is Form;
            BtnWin2Tab.Visible = Parent is TabPage;
            if (Parent is TabPage)
                MainForm.Instance.PageToForm((TabPage)Parent, (LastFormSize.Width > 0), LastFormLocation.X, LastFormLocation.Y, LastFormSize.Width, LastFormSize.Height, LastFormMax);
            else
            {
                LastFormLocation = Parent.Location;
                LastFormSize = Parent.Size;
                LastFormMax = ((Form)Parent).WindowState == FormWindowState.Maximized;
                MainForm.Instance.FormToPage((Form)Parent);
            }
        }

        private void BtnOnOffline_Click(object sender, EventArgs e)
        {
            // IsOnline is flipped first, so the branch below handles the new state.
            IsOnline = !IsOnline;

            if (IsOnline)
            {
                if (MainForm.CommThr.Started)
                {
                    int status;
                    string ReceiveFileName;
                    // The hosting window is passed to the receive call in window mode and null
                    // when the form sits in a tab.
                    if (Parent is Form)
                        status = MainForm.Instance.RecieveFromRobot(out ReceiveFileName, "", "", (Form)Parent, false);
                    else
                        status = MainForm.Instance.RecieveFromRobot(out ReceiveFileName, "", "", null, false);
                    // A negative status is an error code, formatted into the localized message;
                    // the display then keeps its previous data.
                    if (status < 0)
                    {
                        MessageBox.Show(
                            string.Format(MainForm.rm.GetString("error_load_data"), status),
                            MainForm.rm.GetString("error"),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                        return;
                    }

                    // The received file is parsed into a separate ASDatei, so MainForm.AsDatei is
                    // not touched by online viewing.
                    var LoadAsDatei = new As_Datei.ASDatei();
                    LoadAsDatei.LoadASData(ReceiveFileName, false, false, false, As_Datei.ASTypes.All);
                    RInfo = LoadAsDatei.RobotInfo;
                    ShowData();
                }
                else
                    BtnOnOff.Enabled = false;
            }
            else
            {
                // Going offline restores the main data's dictionary.
                RInfo = MainForm.AsDatei.RobotInfo;
                ShowData();
            }
        }


        /// <summary>
        /// Each box gets the value of its key, or an empty string when the key is missing, so
        /// nothing from the previous source is left over.
        /// </summary>
        private void ShowData()
        {
            string value;

            // Software und Hardware
            var RobotHar = "";
            int AnzAxis = 6;
            int AxisCnt = 6;
            RobModel = "";

            if (RInfo.TryGetValue("RobotType", out value))
            {
                TbRobotType.Text = value;
                RobModel = value.ToUpper();
            }
            else
                TbRobotType.Text = "";

            if (RInfo.TryGetValue("SerialNo", out value))
                TbSerialNo.Text = value;
            else
                TbSerialNo.Text = "";

            if (RInfo.TryGetValue("ASVersion", out value))
                TbFirmware.Text = value;
            else
                TbFirmware.Text = "";

            if (RInfo.TryGetValue("ServoVersion", out value))
                TbServo.Text = value;
            else
                TbServo.Text = "";

            if (RInfo.TryGetValue("IP1", out value))
                TbIP1.Text = value;
            else
                TbIP1.Text = "";

            if (RInfo.TryGetValue("IP2", out value))
                TbIP2.Text = value;
            else
                TbIP2.Text = "";

            if (RInfo.TryGetValue("RobotLanguage", out value))
                TbLang.Text = value;
            else
                TbLang.Text = "";


            // Both keys are required. AxisCnt counts the 6 base axes plus the external ones.
            // Example: AnzAxis "7", AxisCnt "7" gives total 7, external 7-6=1, internal 7-1=6. A
            // failed parse yields 0, which blanks all three boxes, as does AxisCnt below 6.
            if (RInfo.TryGetValue("AnzAxis", out value) && RInfo.TryGetValue("AxisCnt", out var axisCnt))
            {
                int.TryParse(value, out AnzAxis);
                int.TryParse(axisCnt, out AxisCnt);
                if ((AnzAxis > 0) && (AxisCnt >= 6))
                {
                    TbAxisCount.Text = "" + AnzAxis;
                    TbIntAxis.Text = "" + (AnzAxis - (AxisCnt - 6));
                    TbExtAxis.Text = "" + (AxisCnt - 6);
                }
                else
                {
                    TbAxisCount.Text = "";
                    TbIntAxis.Text = "";
                    TbExtAxis.Text = "";
                }
            }
            else
            {
                TbAxisCount.Text = "";
                TbIntAxis.Text = "";
                TbExtAxis.Text = "";
            }

            if (RInfo.TryGetValue("ContTim", out value))
                TbUptimeCntrl.Text = value;
            else
                TbUptimeCntrl.Text = "";

            if (RInfo.TryGetValue("ServTim", out value))
                TbUptimeServo.Text = value;
            else
                TbUptimeServo.Text = "";

            if (RInfo.TryGetValue("MtonCnt", out value))
                TbCntMOn.Text = value;
            else
                TbCntMOn.Text = "";

            if (RInfo.TryGetValue("EstpCnt", out value))
                TbCntEStop.Text = value;
            else
                TbCntEStop.Text = "";

            if (RInfo.TryGetValue("BrkeCnt", out value))
                TbCntBrke.Text = value;
            else
                TbCntBrke.Text = "";

            // The salmon tint marks values that came from the robot rather than from the main
            // data.
            if (!IsOnline)
            {
                TbRobotType.BackColor = NormColor;
                TbSerialNo.BackColor = NormColor;
                TbFirmware.BackColor = NormColor;
                TbServo.BackColor = NormColor;
                TbIP1.BackColor = NormColor;
                TbIP2.BackColor = NormColor;
                TbAxisCount.BackColor = NormColor;
                TbIntAxis.BackColor = NormColor;
                TbExtAxis.BackColor = NormColor;
                TbUptimeCntrl.BackColor = NormColor;
                TbUptimeServo.BackColor = NormColor;
                TbCntMOn.BackColor = NormColor;
                TbCntEStop.BackColor = NormColor;
                TbCntBrke.BackColor = NormColor;
            }
            else
            {
                TbRobotType.BackColor = Color.LightSalmon;
                TbSerialNo.BackColor = Color.LightSalmon;
                TbFirmware.BackColor = Color.LightSalmon;
                TbServo.BackColor = Color.LightSalmon;
                TbIP1.BackColor = Color.LightSalmon;
                TbIP2.BackColor = Color.LightSalmon;
                TbAxisCount.BackColor = Color.LightSalmon;
                TbIntAxis.BackColor = Color.LightSalmon;
                TbExtAxis.BackColor = Color.LightSalmon;
                TbUptimeCntrl.BackColor = Color.LightSalmon;
                TbUptimeServo.BackColor = Color.LightSalmon;
                TbCntMOn.BackColor = Color.LightSalmon;
                TbCntEStop.BackColor = Color.LightSalmon;
                TbCntBrke.BackColor = Color.LightSalmon;
            }

            // Images are looked up under AppPath\Img in this order: the full model name, the part
            // before the first hyphen, its first two characters, then Robi.jpg. For "AB12-C" the
            // tries are AB12-C.jpg, AB12.jpg, AB.jpg, Robi.jpg. If no file exists, PicBox keeps
            // its previous image.
            try
            {
                if (!string.IsNullOrEmpty(RobModel))
                {
                    string FileName;
                    RobotHar = RobModel;
                    FileName = AsConfig.ConfigManager.Instance.AppPath + "\\Img\\" + RobotHar + ".jpg";
                    if (File.Exists(FileName))
                        PicBox.Image = Image.FromFile(FileName);
                    else
                    {
                        int idx = RobotHar.IndexOf('-');
                        if (idx > -1)
                        {
                            RobotHar = RobotHar.Remove(idx);
                            FileName = AsConfig.ConfigManager.Instance.AppPath + "\\Img\\" + RobotHar + ".jpg";
                            if (File.Exists(FileName))
                                PicBox.Image = Image.FromFile(FileName);
                            else
                            {
                                // Remove(2) throws when the name has fewer than two characters;
                                // that exception lands in the catch below.
                                FileName = AsConfig.ConfigManager.Instance.AppPath + "\\Img\\" + RobotHar.Remove(2) + ".jpg";
                                if (File.Exists(FileName))
                                    PicBox.Image = Image.FromFile(FileName);
                                else
                                {
                                    FileName = AsConfig.ConfigManager.Instance.AppPath + "\\Img\\Robi.jpg";
                                    if (File.Exists(FileName))
                                        PicBox.Image = Image.FromFile(FileName);
                                }
                            }
                        }
                        else
                        {
                            FileName = AsConfig.ConfigManager.Instance.AppPath + "\\Img\\" + RobotHar.Remove(2) + ".jpg";
                            if (File.Exists(FileName))
                                PicBox.Image = Image.FromFile(FileName);
                            else
                            {
                                FileName = AsConfig.ConfigManager.Instance.AppPath + "\\Img\\Robi.jpg";
                                if (File.Exists(FileName))
                                    PicBox.Image = Image.FromFile(FileName);
                            }
                        }
                    }
                }
                else
                {
                    var FileName = AsConfig.ConfigManager.Instance.AppPath + "\\Img\\Robi.jpg";
                    if (File.Exists(FileName))
                        PicBox.Image = Image.FromFile(FileName);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(
                    e.Message,
                    MainForm.rm.GetString("error"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sets button visibility for the current host, since the form may have been moved since
        /// the last click. In window mode it also records the current bounds, so a later return to
        /// a window can restore them.
        /// </summary>
        private void RobotInfoForm_Enter(object sender, EventArgs e)
        {
            BtnWin2Tab.Visible = Parent is Form;
            BtnTab2Win.Visible = Parent is TabPage;
            if (BtnWin2Tab.Visible)
            {
                LastFormLocation = Parent.Location;
                LastFormSize = Parent.Size;
                LastFormMax = ((Form)Parent).WindowState == FormWindowState.Maximized;
            }

        }

        /// <summary>
        /// The hand cursor is set on the owning ToolStrip, not on the button. The null guard keeps
        /// a second Enter from saving the hand cursor over the original.
        /// </summary>
        private void ToolStripButton_MouseEnter(object sender, EventArgs e)
        {
            if (SavedCursor == null)
            {
                if (!(sender is ToolStripButton strip)) return;
                var toolStrip = strip.Owner;
                SavedCursor = toolStrip.Cursor;
                toolStrip.Cursor = Cursors.Hand;
            }

        }

        /// <summary>
        /// Restores the cursor saved on Enter and clears it, so the next Enter saves afresh.
        /// </summary>
        private void ToolStripButton_MouseLeave(object sender, EventArgs e)
        {
            if (SavedCursor != null)
            {
                if (!(sender is ToolStripButton strip)) return;
                var toolStrip = strip.Owner;
                toolStrip.Cursor = SavedCursor;
                SavedCursor = null;
            }
        }
    }
}
