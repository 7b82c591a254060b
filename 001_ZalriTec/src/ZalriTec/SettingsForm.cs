/*
 * Edits the settings held in the ConfigManager singleton through a tabbed dialog. The constructor
 * copies each stored value into its control and sets the Enabled state of dependent controls, and
 * the CheckedChanged and Click handlers keep those dependencies current while the user edits.
 * Browse and default buttons change only the controls. Values reach ConfigManager only when save
 * is clicked, which writes back what changed, tells the main form about a new project path, and
 * restarts the application if the language changed. Lang2Int and Int2Lang convert between language
 * codes and combo box positions.
 */
namespace ZalriTec
{
    using AsConfig;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public partial class SettingsForm : Form
    {
        /// <summary>
        /// Owning main form; save calls UpdateProjectPath on it when the project directory changes.
        /// </summary>
        private MainForm main;
        /// <summary>
        /// Set to the Temp subfolder of the current working directory when the form is built.
        /// </summary>
        private string defaulTempFolder;

        /// <summary>
        /// Passing true for troublesooting opens the form with the troubleshooting path box focused
        /// and its text selected.
        /// </summary>
        public SettingsForm(MainForm mainForm, bool troublesooting = false)
        {
            // Must run first: it creates the controls and wires the event handlers that the
            // assignments below rely on.
            InitializeComponent();
            this.main = mainForm;
            defaulTempFolder = Path.Combine(Directory.GetCurrentDirectory(), "Temp");
            tbWinMergePath.Text = ConfigManager.Instance.WinMergePath;
            // A stored value of "default" is shown as an empty box rather than as the literal
            // text.
            if (ConfigManager.Instance.GetProjectPath() != "default")
            {
                TbProjectDir.Text = ConfigManager.Instance.GetProjectPath();
            }
            else
            {
                TbProjectDir.Text = "";
            };
            if (ConfigManager.Instance.GetAutor() != "default")
            {
                TbAutor.Text = ConfigManager.Instance.GetAutor();
            }
            else
            {
                TbAutor.Text = "";
            };
            TbTroubleshooting.Text = ConfigManager.Instance.Troubleshooting;


            cb_tcpnodelay.Checked = ConfigManager.Instance.GetTCPNoDelay();
            tb_timeout.Text = ConfigManager.Instance.GetTCPTimeOut().ToString();
            // Lang2Int maps an unknown code to index 0, so the combo then shows its first entry.
            cbLanguage.SelectedIndex = Lang2Int(ConfigManager.Instance.GetLanguage());
            CbProjectComment.Checked = ConfigManager.Instance.GetProjectComment();
            CbDasiConnect.Checked = ConfigManager.Instance.DasiConnect;
            CbSkipDasiVirtual.Checked = ConfigManager.Instance.SkipDasiVirtual;
            // Set explicitly because CheckedChanged fires only on a change: if the stored value
            // equals the control's initial state, CbDasiConnect_CheckedChanged never runs and
            // Enabled would not match.
            CbSkipDasiVirtual.Enabled = CbDasiConnect.Checked;
            CbDisconnect.Checked = ConfigManager.Instance.SysdataDisconnect;
            CbSysdata.Checked = ConfigManager.Instance.LoadSysdata;
            CbLoadVars.Checked = ConfigManager.Instance.LoadVariables;
            CbPrjComments.Checked = ConfigManager.Instance.SendComments;
            CbCleanSigNameList.Checked = ConfigManager.Instance.CleanSigNameList;
            CbMessagesOff.Checked = ConfigManager.Instance.MessagesOff;

            // Same rule as CbDisconnect_CheckedChanged, set here for the case where assigning
            // Checked raises no event: the five message and data options are usable only while
            // CbDisconnect is checked.
            CbSysdata.Enabled = CbLoadVars.Enabled = CbPrjComments.Enabled = CbCleanSigNameList.Enabled = CbMessagesOff.Enabled = CbDisconnect.Checked ;
            CbDocMap.Checked = ConfigManager.Instance.UseDocMap;
            CbLoadProject.Checked = ConfigManager.Instance.LoadLastProject;
            CbUpdate.Checked = ConfigManager.Instance.ChkUpdate;
            CbScreen.Checked = ConfigManager.Instance.ScreenTimeout;
            CbStOnline.Checked = ConfigManager.Instance.StOnline;
            CbStOnline.Enabled = CbScreen.Checked;
            CbProxy.Checked = ConfigManager.Instance.UseProxy;
            TbProxyServer.Text = ConfigManager.Instance.ProxyServer;
            CbTimeoutInspect.Checked = ConfigManager.Instance.TimeoutInspect;
            // NumericUpDown throws ArgumentOutOfRangeException if the stored value lies outside
            // the Minimum and Maximum loaded from the resources.
            NudTimeoutInspect.Value = ConfigManager.Instance.TimeoutInspectS;
            NudTimeoutInspect.Enabled = label4.Enabled = CbTimeoutInspect.Checked;
            // RbIdentOnline and RbIdentOffline share groupBox5, so checking one clears the other
            // and exactly one ends up set.
            if (!ConfigManager.Instance.IdentOnline)
            {
                RbIdentOffline.Checked = true;
            }
            else
            {
                RbIdentOnline.Checked = true;
            };
            CbCheckIdentExists.Checked = ConfigManager.Instance.CheckIdentExists;
            CbCheckIdentExists.Enabled = RbIdentOnline.Checked;
            // RbPosSave and RbPosNull share groupBox6 and act the same way; NewPosSave true
            // selects RbPosSave.
            if (!ConfigManager.Instance.NewPosSave)
            {
                RbPosNull.Checked = true;
            }
            else
            {
                RbPosSave.Checked = true;
            };
            CbGetCurPos.Checked = ConfigManager.Instance.GetCurPos;
            CbUseCurPos.Checked = ConfigManager.Instance.UseCurPos;
            CbUseCurPos.Enabled = CbGetCurPos.Checked;

            // CbProxy reacts through Click, which setting Checked in code does not raise, so the
            // proxy label and box must be enabled here.
            LbProxyServer.Enabled = TbProxyServer.Enabled = CbProxy.Checked;

            // The download link is shown only when no file exists at the stored WinMerge path when
            // the form opens.
            if (!File.Exists(tbWinMergePath.Text))
            {
                lb_winmerge_download.Visible = true;
            };

            if (troublesooting)
            {
                this.ActiveControl = TbTroubleshooting;
                TbTroubleshooting.SelectAll();
            };

        }

        /// <summary>
        /// Writes each setting back only when it differs from the stored value, except the author,
        /// which is always written. Nothing closes the form until DialogResult is assigned.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Proxy enabled with an empty server: return early, saving nothing and leaving the
            // dialog open.
            if (CbProxy.Checked && TbProxyServer.Text == "")
            {
                return;
            }
            if (ConfigManager.Instance.WinMergePath != tbWinMergePath.Text)
            {
                ConfigManager.Instance.WinMergePath = tbWinMergePath.Text;
            }
            // Compared case-insensitively, so "C:\Prj" and "c:\PRJ" count as equal and trigger no
            // update.
            if (ConfigManager.Instance.GetProjectPath().ToUpper() != TbProjectDir.Text.ToUpper())
            {
                // Reads the old path before SetProjectPath replaces it, so the main form receives
                // both old and new values.
                main.UpdateProjectPath(ConfigManager.Instance.GetProjectPath(), TbProjectDir.Text);
                ConfigManager.Instance.SetProjectPath(TbProjectDir.Text);
            }
            ConfigManager.Instance.SetAutor(TbAutor.Text);

            if (ConfigManager.Instance.GetTCPNoDelay() != cb_tcpnodelay.Checked)
            {
                ConfigManager.Instance.SetTCPNoDelay(cb_tcpnodelay.Checked);
            }
            // Compared as text; the KeyPress filter lets only digits and backspace be typed into
            // the box.
            if (ConfigManager.Instance.GetTCPTimeOut().ToString() != tb_timeout.Text)
            {
                ConfigManager.Instance.SetTCPTimeOut(tb_timeout.Text);
            }
            if (ConfigManager.Instance.Troubleshooting != TbTroubleshooting.Text)
            {
                ConfigManager.Instance.Troubleshooting = TbTroubleshooting.Text;
            }
            if (ConfigManager.Instance.GetProjectComment() != CbProjectComment.Checked)
            {
                ConfigManager.Instance.SetProjectComment(CbProjectComment.Checked);
            }
            if (ConfigManager.Instance.DasiConnect != CbDasiConnect.Checked)
            {
                ConfigManager.Instance.DasiConnect = CbDasiConnect.Checked;
            }
            if (ConfigManager.Instance.SkipDasiVirtual != CbSkipDasiVirtual.Checked)
            {
                ConfigManager.Instance.SkipDasiVirtual = CbSkipDasiVirtual.Checked;
            };
            if (ConfigManager.Instance.SysdataDisconnect != CbDisconnect.Checked)
            {
                ConfigManager.Instance.SysdataDisconnect = CbDisconnect.Checked;
            };
            if (ConfigManager.Instance.LoadSysdata != CbSysdata.Checked)
            {
                ConfigManager.Instance.LoadSysdata = CbSysdata.Checked;
            };
            if (ConfigManager.Instance.LoadVariables != CbLoadVars.Checked)
            {
                ConfigManager.Instance.LoadVariables = CbLoadVars.Checked;
            };
            if (ConfigManager.Instance.SendComments != CbPrjComments.Checked)
            {
                ConfigManager.Instance.SendComments = CbPrjComments.Checked;
            };
            if (ConfigManager.Instance.CleanSigNameList != CbCleanSigNameList.Checked)
            {
                ConfigManager.Instance.CleanSigNameList = CbCleanSigNameList.Checked;
            };
            if (ConfigManager.Instance.MessagesOff != CbMessagesOff.Checked)
            {
                ConfigManager.Instance.MessagesOff = CbMessagesOff.Checked;
            };

            if (ConfigManager.Instance.UseDocMap != CbDocMap.Checked)
            {
                ConfigManager.Instance.UseDocMap = CbDocMap.Checked;
            };
            if (ConfigManager.Instance.LoadLastProject != CbLoadProject.Checked)
            {
                ConfigManager.Instance.LoadLastProject = CbLoadProject.Checked;
            };
            if (ConfigManager.Instance.ChkUpdate != CbUpdate.Checked)
            {
                ConfigManager.Instance.ChkUpdate = CbUpdate.Checked;
            };
            if (ConfigManager.Instance.ScreenTimeout != CbScreen.Checked)
            {
                ConfigManager.Instance.ScreenTimeout = CbScreen.Checked;
            };
            if (ConfigManager.Instance.StOnline != CbStOnline.Checked)
            {
                ConfigManager.Instance.StOnline = CbStOnline.Checked;
            };
            if (CbProxy.Checked != ConfigManager.Instance.UseProxy)
            {
                ConfigManager.Instance.UseProxy = CbProxy.Checked;
            };
            if (TbProxyServer.Text != ConfigManager.Instance.ProxyServer)
            {
                ConfigManager.Instance.ProxyServer = TbProxyServer.Text;
            };
            if (CbTimeoutInspect.Checked != ConfigManager.Instance.TimeoutInspect)
            {
                ConfigManager.Instance.TimeoutInspect = CbTimeoutInspect.Checked;
            };
            // TimeoutInspectS is an int compared with a decimal; the cast below keeps the integer
            // part, and with no fraction in the control the value is stored unchanged.
            if (ConfigManager.Instance.TimeoutInspectS != NudTimeoutInspect.Value)
            {
                ConfigManager.Instance.TimeoutInspectS = (int)NudTimeoutInspect.Value;
            };
            if (RbIdentOnline.Checked != ConfigManager.Instance.IdentOnline)
            {
                ConfigManager.Instance.IdentOnline = RbIdentOnline.Checked;
            };
            if (CbCheckIdentExists.Checked != ConfigManager.Instance.CheckIdentExists)
            {
                ConfigManager.Instance.CheckIdentExists = CbCheckIdentExists.Checked;
            };
            if (RbPosSave.Checked != ConfigManager.Instance.NewPosSave)
            {
                ConfigManager.Instance.NewPosSave = RbPosSave.Checked;
            };
            if (CbGetCurPos.Checked != ConfigManager.Instance.GetCurPos)
            {
                ConfigManager.Instance.GetCurPos = CbGetCurPos.Checked;
            };
            if (CbUseCurPos.Checked != ConfigManager.Instance.UseCurPos)
            {
                ConfigManager.Instance.UseCurPos = CbUseCurPos.Checked;
            };

            // Int2Lang turns an index outside 0 to 5, such as -1 when nothing is selected, into
            // "de".
            if (Int2Lang(cbLanguage.SelectedIndex) != ConfigManager.Instance.GetLanguage())
            {
                try
                {
                    ConfigManager.Instance.SetLanguage(Int2Lang(cbLanguage.SelectedIndex));
                    // Restart ends this process, so the return skips setting DialogResult. If
                    // SetLanguage or Restart throws, the exception is ignored and the dialog
                    // closes with OK.
                    System.Windows.Forms.Application.Restart();
                    return;
                }
                catch (Exception)
                {
                }
            }
            DialogResult = DialogResult.OK;

        }

        /// <summary>
        /// btnCancel is also the form's CancelButton and carries DialogResult.Cancel, so Esc and
        /// the button both close without saving.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Only updates the read-only text box; the path is stored when save is clicked.
        /// </summary>
        private void btnWinMergePfad_Click(object sender, EventArgs e)
        {
            var dlg = new OpenFileDialog();
            dlg.Title = "Select WinMergeU.exe Path";
            dlg.Filter = "Executable (*.exe)|*.exe";
            dlg.Multiselect = false;
            try
            {
                // GetDirectoryName can throw on an empty or malformed path; the empty catch leaves
                // the dialog's default start folder in place.
                dlg.InitialDirectory = Path.GetDirectoryName(tbWinMergePath.Text);
            }
            catch (Exception)
            {
            }

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // The file name test only looks for ".exe" anywhere in the name, case-sensitively.
                if (dlg.CheckPathExists && dlg.CheckFileExists && dlg.FileName.Contains(".exe"))
                {
                    tbWinMergePath.Text = dlg.FileName;
                }
            }
        }

        /// <summary>
        /// Maps a language code to its combo box position. The order de, en, ja, ru, ar, zh must
        /// match the six cbLanguage items and stay the inverse of Int2Lang: for example "ru" gives
        /// 3, and 3 gives back "ru".
        /// </summary>
        private int Lang2Int(string lng)
        {
            int idx = 0;
            switch (lng)
            {
                case "de":
                    idx = 0;
                    break;
                case "en":
                    idx = 1;
                    break;
                case "ja":
                    idx = 2;
                    break;
                case "ru":
                    idx = 3;
                    break;
                case "ar":
                    idx = 4;
                    break;
                case "zh":
                    idx = 5;
                    break;
                default:
                    break;
            }
            return idx;
        }

        /// <summary>
        /// Inverse of Lang2Int; any index outside 0 to 5 gives "de", the same code index 0 maps to.
        /// </summary>
        private string Int2Lang(int idx)
        {
            string ret = "de";
            switch (idx)
            {
                case 0:
                    ret = "de";
                    break;
                case 1:
                    ret = "en";
                    break;
                case 2:
                    ret = "ja";
                    break;
                case 3:
                    ret = "ru";
                    break;
                case 4:
                    ret = "ar";
                    break;
                case 5:
                    ret = "zh";
                    break;
                default:
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Opens the URL with the system's default handler.
        /// </summary>
        private void lb_winmerge_manual_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://manual.winmerge.org/Command_line.html");
        }

        /// <summary>
        /// Starts the default handler for the download page; wired to the link label that is
        /// visible only when the WinMerge file is missing.
        /// </summary>
        private void lb_winmerge_download_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://winmerge.org/?lang=de");
        }

        /// <summary>
        /// Resets four controls only: the temp folder, the WinMerge path under the 32-bit Program
        /// Files folder, a 3000 timeout and TCP no-delay off. Nothing is stored until save.
        /// </summary>
        private void btn_default_Click(object sender, EventArgs e)
        {
            string curDir = Directory.GetCurrentDirectory();
            tb_TempFolder.Text = Path.Combine(curDir, "Temp");
            tbWinMergePath.Text = Path.Combine(ConfigManager.ProgramFilesx86(), @"WinMerge\WinMergeU.exe");
            tb_timeout.Text = "3000";
            cb_tcpnodelay.Checked = false;
        }

        private void btn_TempFolder_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            {
                dlg.ShowNewFolderButton = true;
                dlg.RootFolder = System.Environment.SpecialFolder.MyComputer;
                // Starts the browser at the current folder only if it exists; otherwise it opens
                // at the MyComputer root.
                if (Directory.Exists(tb_TempFolder.Text))
                {
                    dlg.SelectedPath = tb_TempFolder.Text;
                }
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    tb_TempFolder.Text = dlg.SelectedPath;
                }
            }
        }

        /// <summary>
        /// Swallows any key that is not a digit or backspace, so typed input stays a plain
        /// non-negative number.
        /// </summary>
        private void tb_timeout_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '\b' && !Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void btn_delete_tempfiles_Click(object sender, EventArgs e)
        {
        }

        private void BtnProjectDir_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            {
                dlg.ShowNewFolderButton = true;
                dlg.RootFolder = System.Environment.SpecialFolder.MyComputer;
                dlg.Description = "Projekteverzeichnis wählen";
                // A missing or empty directory makes the browser start in the user's documents
                // folder instead.
                if (Directory.Exists(TbProjectDir.Text))
                {
                    dlg.SelectedPath = TbProjectDir.Text;
                }
                else
                {
                    dlg.SelectedPath = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                }
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    TbProjectDir.Text = dlg.SelectedPath;
                }
            }

        }

        private void BtnTroubleshooting_Click(object sender, EventArgs e)
        {
            var dlg = new OpenFileDialog();
            dlg.Title = "Select Trouble Shooting Manual";
            dlg.Filter = "PDF-File (*.pdf)|*.pdf";
            try
            {
                // Same guard as for the WinMerge path: an unusable stored path only loses the
                // start folder.
                dlg.InitialDirectory = Path.GetDirectoryName(TbTroubleshooting.Text);
            }
            catch (Exception)
            {
            }
            dlg.Multiselect = false;

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // The extension test is case-insensitive here, so "Guide.PDF" is accepted.
                if (dlg.CheckPathExists && dlg.CheckFileExists && dlg.FileName.ToLower().Contains(".pdf"))
                {
                    TbTroubleshooting.Text = dlg.FileName;
                }
            }

        }

        /// <summary>
        /// Uses Click rather than CheckedChanged, so it runs only on user clicks; the constructor
        /// sets the initial state itself.
        /// </summary>
        private void CbProxy_Click(object sender, EventArgs e)
        {
            LbProxyServer.Enabled = TbProxyServer.Enabled = CbProxy.Checked;
        }

        private void CbScreen_CheckedChanged(object sender, EventArgs e)
        {
            CbStOnline.Enabled = CbScreen.Checked;
        }

        /// <summary>
        /// Enables the five dependent options only while CbDisconnect is checked; the constructor
        /// sets the same rule for the initial state.
        /// </summary>
        private void CbDisconnect_CheckedChanged(object sender, EventArgs e)
        {
            CbSysdata.Enabled = CbLoadVars.Enabled = CbPrjComments.Enabled = CbCleanSigNameList.Enabled = CbMessagesOff.Enabled = CbDisconnect.Checked;
        }

        private void CbGetCurPos_CheckedChanged(object sender, EventArgs e)
        {
            CbUseCurPos.Enabled = CbGetCurPos.Checked;
        }

        private void CbDasiConnect_CheckedChanged(object sender, EventArgs e)
        {
            CbSkipDasiVirtual.Enabled = CbDasiConnect.Checked;
        }

        private void CbTimeoutInspect_CheckedChanged(object sender, EventArgs e)
        {
            NudTimeoutInspect.Enabled = label4.Enabled = CbTimeoutInspect.Checked;
        }

        /// <summary>
        /// Fires for both the check and the uncheck of RbIdentOnline, so switching to offline
        /// disables the existence check.
        /// </summary>
        private void RbIdentOnline_CheckedChanged(object sender, EventArgs e)
        {
            CbCheckIdentExists.Enabled = RbIdentOnline.Checked;
        }

        private void SettingsForm_Load(object sender, EventArgs e)
        {
            // Takes the icon from the static MainForm.Instance rather than from the form passed to
            // the constructor.
            this.Icon = ZalriTec.MainForm.Instance.Icon;
        }
    }
}
