/*
 * Handles several MainForm jobs that sit between the robot connection and the UI. ChkTasks polls
 * the robot for task status until the requested abort and kill flags clear or a time limit passes.
 * The load-from-robot handler pulls the robot's data into the editor as an "Online" project.
 * OpenTabs and OpenWins rebuild the editor layout from semicolon-separated strings held by
 * InitManager, finding tree nodes with FindNode. setEnDisRobIcons toggles every
 * connection-dependent menu item and button, then passes the same status to each open tab page and
 * floating window.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using As_Datei;
using ZalriTec.TabEditors;
using RoboterConnection;
using System.Linq;
using System.Windows.Forms.VisualStyles;
using AsConfig;
using System.Resources;
using ZalriTec.TabEditors.IFPBuilder;

namespace ZalriTec
{
	public partial class MainForm : Form
	{
		#region FUNCTIONS

		#region VARIABLES CHANGING TITELS AND ASPATH

		#endregion

		#region CHECKING STUFF

		/// <summary>
		/// Waits until the robot reports a suitable status for every task whose abort or kill flag
		/// is set, clearing each flag once it does. Entry i of abort/kill maps to task i+1, entry i
		/// of pc_abort/pc_kill maps to task i+1001, and the num flags map to task 6002. kill and
		/// pc_kill are indexed by the length of their abort partner, so each must be at least that
		/// long. Returns true only when every flag ended cleared, and false if the time limit cut
		/// the polling short.
		/// </summary>
		public bool ChkTasks(ref bool[] abort, ref bool[] kill, ref bool[] pc_abort, ref bool[] pc_kill, ref bool num_abort, ref bool num_kill)
		{
			int i;
			int result;
			int error_status = 0;
			int cntr = 0;
			string res = "";
			bool done = true;

			Stopwatch sw = new Stopwatch();

			// Initial scan of all flags; if none is set the while loop is skipped and the method
			// returns true without querying the robot.
			foreach (bool b in abort)
			{
				if (b)
					done = false;
			}
			foreach (bool b in kill)
			{
				if (b)
					done = false;
			}
			foreach (bool b in pc_abort)
			{
				if (b)
					done = false;
			}
			foreach (bool b in pc_kill)
			{
				if (b)
					done = false;
			}
			if ((num_abort) || (num_kill))
				done = false;

			sw.Start();
			while (!done)
			{
				for (i = 0; i < abort.Count(); i++)
				{
					if ((abort[i]) || (kill[i]))
					{
						// The index is turned into a one-based task number, e.g. i = 0 queries
						// "TYPE TASK (1)"; a negative result, an empty reply or a non-integer
						// reply leaves both flags set for the next pass.
						result = CommThr.GetResult(string.Format("TYPE TASK ({0})", (i + 1)), out res);

						if ((result >= 0) && (!string.IsNullOrEmpty(res)) && (Int32.TryParse(res, out error_status)))
						{
							// A kill request is satisfied only by status 0, while an abort request
							// is satisfied by 0 or 2; when both are set only 0 clears them.
							// Example: abort only with status 2 clears, but kill only with status
							// 2 stays set.
							if (((!kill[i]) || (error_status == 0)) && ((!abort[i]) || (error_status == 0) || (error_status == 2)))
							{
								abort[i] = false;
								kill[i] = false;
							}
						}
					}
				}
				for (i = 0; i < pc_abort.Count(); i++)
				{
					if ((pc_abort[i]) || (pc_kill[i]))
					{
						// Same check for the second array group, offset so i = 0 queries "TYPE
						// TASK (1001)".
						result = CommThr.GetResult(string.Format("TYPE TASK ({0})", (i + 1001)), out res);
						if ((result >= 0) && (!string.IsNullOrEmpty(res)) && (Int32.TryParse(res, out error_status)))
						{
							if (((!pc_kill[i]) || (error_status == 0)) && ((!pc_abort[i]) || (error_status == 0) || (error_status == 2)))
							{
								pc_abort[i] = false;
								pc_kill[i] = false;
							}
						}
					}
				}
				if ((num_abort) || (num_kill))
				{
					// The single num pair is checked against one fixed task number with the same
					// status rules as above.
					result = CommThr.GetResult("TYPE TASK (6002)", out res);
					if ((result >= 0) && (!string.IsNullOrEmpty(res)) && (Int32.TryParse(res, out error_status)))
					{
						if (((!num_kill) || (error_status == 0)) && ((!num_abort) || (error_status == 0) || (error_status == 2)))
						{
							num_abort = false;
							num_kill = false;
						}
					}
				}

				// Do we got any flags that are still set?, 
				// At the end of loop we check if we are done and otherwise retry loop.
				done = true;
				foreach (bool b in abort)
				{
					if (b)
						done = false;
				}
				foreach (bool b in kill)
				{
					if (b)
						done = false;
				}
				foreach (bool b in pc_abort)
				{
					if (b)
						done = false;
				}
				foreach (bool b in pc_kill)
				{
					if (b)
						done = false;
				}
				if ((num_abort) || (num_kill))
					done = false;

				cntr++;
				// Both conditions must hold, so there are at least four polling passes even if
				// 2000 ms have already passed. With fast passes of about 100 ms the loop runs for
				// roughly 2 s; with passes of 1 s it stops after the fourth pass at about 4 s.
				if ((cntr > 3) && (sw.ElapsedMilliseconds > 2000)) // prevent infinite loop and check only for 2 sec....
					break;
			}
			// done still holds the result of the last rescan, so a break with flags left set
			// returns false.
			return done;
		}

		#endregion

		#region TOOLSTRIP EVENTS
		#region Toolstrip ROB - LOAD FROM ROBOT

		/// <summary>
		/// Replaces the open file with the robot's current data. An unsaved file is offered for
		/// saving first: Yes saves, Cancel aborts, No discards. The data is then received into
		/// asFile, loaded into the tree and marked as an online project named after the connection;
		/// a negative receive result is shown as an error code instead.
		/// </summary>
		private void hkRobLoadTS_Click(object sender, EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				string asFile;
				int res;
				if (IsASDirty)
				{
					DialogResult result =
						MessageBox.Show(rm.GetString("mainform_save_quest", cul),
							rm.GetString("mainform_save_quest_title", cul), MessageBoxButtons.YesNoCancel,
							MessageBoxIcon.Question);
					if (result == DialogResult.Yes)
					{
						MnuASSave_Click(sender, e);
						// Still dirty after the save attempt means the save did not complete, so
						// loading stops rather than discard the edits.
						if (IsASDirty)
							return;
					}
					else if (result == DialogResult.Cancel)
					{
						return;
					}
				}
				Cursor.Current = Cursors.WaitCursor;
				// The current file is closed before receiving, so even a failed receive leaves no
				// file open.
				CloseASFile();

				res = RecieveFromRobot(out asFile, "", "", null, false);
				if (res < 0)
				{
					MessageBox.Show(string.Format(rm.GetString("error_load_data"), res), rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				else
				{
					LoadInGUI(asFile, true);
					FormatProgs(false);
					// Assumes the tree tab control has at least two pages; index 1 is selected to
					// show the loaded data.
					tabControlTree.SelectedTab = tabControlTree.TabPages[1];

					// Path and project directory are emptied because the content came from the
					// robot, not from a file on disk; the title becomes "Online: " plus the
					// connection name.
					asPath = "";
					ProjectDir = "";
					projektName = "Online: "+CommThr.ConnectionName;
					ProjectTitel = "";
					RobotName = CommThr.ConnectionName;
					FileNode.Text = "";
					FileNode.NodeFont = new Font(treeViewASDatei.Font, FontStyle.Bold);
					FileNode.Text = projektName;
					FileNode.ToolTipText = rm.GetString("online_from_robot", cul);
					SetChangeTitles(true);

					MnuClosePrj.Enabled = true;
				}
				Cursor.Current = Cursors.Default;

				asFile = "";
			}
			catch (Exception eks)
			{
				MessageBox.Show(eks.ToString(), rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			// Repeated here because an exception skips the reset inside the try block.
			Cursor.Current = Cursors.Default;
		}

		#endregion

		#region UNSORTED

		private void hkConSettTS_Click(object sender, EventArgs e)
		{
			roboterToolStripMenuItem_Click(sender, e);
		}

		private void hkDisconTS_Click(object sender, EventArgs e)
		{
			MnuDisconnect_Click(sender, e);
		}

		#endregion
		#endregion

		#region OLD TOOLSTRIP HANDLERS

		private void hkRobLoadTS_Click_1(object sender, EventArgs e)
		{
			MnuLoadFromRobot_Click(sender, e);
		}

		private void hkOnOffTS_Click(object sender, EventArgs e)
		{
			MnuCompareOnOff_Click(sender, e);
		}

		#endregion

		#region OPEN WINS AND TABS (from *.ini file)
		// Opens tab nodes from string contained in ini
		private void OpenTabs()
		{
			// Tabs holds node names separated by ';'; an empty or null value opens nothing.
			if (string.IsNullOrEmpty(InitManager.Instance.Tabs))
				return;

			string list = InitManager.Instance.Tabs;

			string[] tabNames = list.Split(';');

			foreach (string t in tabNames)
			{
				// Empty pieces, e.g. from a trailing ';', reach OpenTab and are dropped when
				// FindNode returns null.
				OpenTab(t);
                // Lets the UI process pending messages between openings, so each tab is built
                // before the next one starts.
                Application.DoEvents();
            }
		}

		// Opens a tab by name
		private void OpenTab(string name)
		{
			// Names that match no node, or nodes without a NodeData tag, are skipped silently.
			// Types with no case below, such as Source, open nothing but are still selected.
			TreeNode node = FindNode(name);

			if (node == null)
				return;

			if (!(node.Tag is NodeData))
				return;

			NodeData nd = (NodeData)node.Tag;

			switch (nd.Typ)
			{
				// Progs, Tasks and NumPgs share the same program editor opener.
				case NodeDataTyp.Progs:
					ProgsDblClick(node);
					break;
				case NodeDataTyp.Tasks:
					ProgsDblClick(node);
					break;
				case NodeDataTyp.NumPgs:
					ProgsDblClick(node);
					break;
				case NodeDataTyp.RobotSettings:
					RobotInfoDblClick(node);
					break;
				case NodeDataTyp.Errorlog:
					ErrorLogDblClick(node);
					break;
				case NodeDataTyp.OpLog:
					OpLogDblClick(node);
					break;
				case NodeDataTyp.ProgExLog:
					ProgExLogDblClick(node);
					break;
				case NodeDataTyp.PrjCmnt:
					PrjCmntDblClick(node);
					break;
				case NodeDataTyp.IFPanel:
					IFPanelDblClick(node);
					break;
				case NodeDataTyp.Trans:
					TransDblClick(node);
					break;
				case NodeDataTyp.Joints:
					JointDblClick(node);
					break;
				case NodeDataTyp.Reals:
					RealsDblClick(node);
					break;
				case NodeDataTyp.SigOut:
					SigOutDblClick(node);
					break;
				case NodeDataTyp.SigIn:
					SigInDblClick(node);
					break;
				case NodeDataTyp.SigInt:
					SigIntDblClick(node);
					break;
				case NodeDataTyp.SigSys:
					SigSysDblClick(node);
					break;
				case NodeDataTyp.Bool:
					BoolDblClick(node);
					break;
				case NodeDataTyp.Integer:
					IntegerDblClick(node);
					break;
				case NodeDataTyp.Strings:
					StringsDblClick(node);
					break;
				case NodeDataTyp.Tools:
					ToolsDblClick(node);
					break;
				case NodeDataTyp.Base:
					BaseDblClick(node);
					break;
				case NodeDataTyp.Frame:
					FramesDblClick(node);
					break;
			}
			// Select node after node opening
			treeViewASDatei.SelectedNode = node;
		}

		// Opens windows from list of names
		private void OpenWins()
		{
			// Wins holds window descriptors separated by ';', each parsed by OpenWin.
			if (string.IsNullOrEmpty(InitManager.Instance.Wins))
				return;

			string list = InitManager.Instance.Wins;

			string[] winNames = list.Split(';');

			foreach (string t in winNames)
				OpenWin(t);

			// Once floating windows have been created, focus is returned to the main form.
			if (Wins.Count > 0)
				Focus();
		}

		// Opens window by name
		private void OpenWin(string txt)
		{
			// Expects exactly six ':'-separated fields, name:left:top:width:height:restore, e.g.
			// "Reals:100:50:400:300:false"; any other count skips the entry. A node name
			// containing ':' therefore cannot be restored.
			string s = txt;
			string[] data = s.Split(':');

			if (data.Length != 6)
				return;

			TreeNode node = FindNode(data[0]);
			if (node == null)
				return;

			if (!(node.Tag is NodeData))
				return;

			NodeData ndTag = (NodeData)node.Tag;

			// Each number that fails to parse falls back to the main form's own left, top, width
			// or height, so a bad field still yields a usable window.
			if (!Int32.TryParse(data[1], out int n_left))
				n_left = Left;
			if (!Int32.TryParse(data[2], out int n_top))
				n_top = Top;
			if (!Int32.TryParse(data[3], out int x))
				x = Width;
			if (!Int32.TryParse(data[4], out int y))
				y = Height;
			// Only the exact lowercase text "true" counts; "True" gives false.
			bool restore = data[5] == "true";
			// A window is treated as on screen when it is restored or its saved top-left corner
			// lies on a screen; this flag and the bounds are passed on to the matching ToWin
			// method.
			bool onScreen = restore || IsOnScreen(new Point(n_left, n_top));
			switch (ndTag.Typ)
			{
				case NodeDataTyp.PrjCmnt:
					PrjCmntToWin(node, onScreen, n_left, n_top, x, y, restore);
					break;
				case NodeDataTyp.IFPanel:
					IFPanelToWin(node, onScreen, n_left, n_top, x, y, restore);
					break;
				case NodeDataTyp.RobotSettings:
					RobotInfoToWin(node, onScreen, n_left, n_top, x, y, restore);
					break;
				case NodeDataTyp.Errorlog:
					ErrorLogToWin(node, onScreen, n_left, n_top, x, y, restore);
					break;
				case NodeDataTyp.OpLog:
					OpLogToWin(node, onScreen, n_left, n_top, x, y, restore);
					break;
				case NodeDataTyp.ProgExLog:
					ProgExLogToWin(node, onScreen, n_left, n_top, x, y, restore);
					break;
				case NodeDataTyp.Progs:
				case NodeDataTyp.Tasks:
				case NodeDataTyp.NumPgs:
					ProgToWin(node, onScreen, n_left, n_top, x, y, restore);
					break;
				case NodeDataTyp.Trans:
					TransToWin(node, onScreen, n_left, n_top, x, y, restore);
					break;
				case NodeDataTyp.Joints:
					JointToWin(node, onScreen, n_left, n_top, x, y, restore);
					break;
				case NodeDataTyp.Reals:
					RealsToWin(node, onScreen, n_left, n_top, x, y, restore);
					break;
				case NodeDataTyp.Strings:
					StringsToWin(node, onScreen, n_left, n_top, x, y, restore);
					break;
				case NodeDataTyp.Integer:
					IntegerToWin(node, onScreen, n_left, n_top, x, y, restore);
					break;
				case NodeDataTyp.SigOut:
					SigOutToWin(node, onScreen, n_left, n_top, x, y, restore);
					break;
				case NodeDataTyp.SigIn:
					SigInToWin(node, onScreen, n_left, n_top, x, y, restore);
					break;
				case NodeDataTyp.SigInt:
					SigIntToWin(node, onScreen, n_left, n_top, x, y, restore);
					break;
				case NodeDataTyp.SigSys:
					SigSysToWin(node, onScreen, n_left, n_top, x, y, restore);
					break;
				case NodeDataTyp.Bool:
					BoolToWin(node, onScreen, n_left, n_top, x, y, restore);
					break;
				case NodeDataTyp.Tools:
					ToolsToWin(node, onScreen, n_left, n_top, x, y, restore);
					break;
				case NodeDataTyp.Base:
					BaseToWin(node, onScreen, n_left, n_top, x, y, restore);
					break;
				case NodeDataTyp.Frame:
					FrameToWin(node, onScreen, n_left, n_top, x, y, restore);
					break;
			}
			// Select node After node opening
			treeViewASDatei.SelectedNode = node;
		}

		#endregion

		#region ENABLE / DISABLE
		/// <summary>
		/// status true means connected. Connect controls take the inverse value and everything
		/// robot-related takes status itself, then open tab pages and floating windows are updated
		/// the same way.
		/// </summary>
		public void setEnDisRobIcons(bool status)
		{
			MnuConnect.Enabled = !status;
			MnuDisconnect.Enabled = status;
			MnuAbortConnection.Enabled = status;
			MnuLoadFromRobot.Enabled = status;
			MnuLoadSysData.Enabled = status;
			MnuSendToRobot.Enabled = status;
			MnuConFileOperation.Enabled = status;
			MnuOnlineToolbox.Enabled = status;

			hkConTS.Enabled = !status;
			hkDisconTS.Enabled = status;
			hkRobSendTS.Enabled = status;
			hkRobLoadTS.Enabled = status;
			BtnDasi.Enabled = status;

			MnuASRecieve.Enabled = status;
			MnuASSend.Enabled = status;
			MnuSendDocu.Enabled = status;

			MnuProgExec.Enabled = status;
			MnuProgPrime.Enabled = status;
			MnuAbort.Enabled = status;
			MnuKill.Enabled = status;

			BtnMoveRobot.Enabled = status;

			MnuMarry.Enabled = status;
			// Comparison needs a live connection and an existing WinMerge executable at the
			// configured path.
			BtnCompareOnOff.Enabled = status ? File.Exists(ConfigManager.Instance.WinMergePath) : false;
			MnuCompareOnOff.Enabled = status ? File.Exists(ConfigManager.Instance.WinMergePath) : false;

			MnuMainRun.Enabled = status;
			BtnMainRun.Enabled = status;

			ComInput.Enabled = status;
			BtnKillForeground.Enabled = status;
			BtnKillBackground.Enabled = status;
			BtnMotorOn.Enabled = status;
			BtnMotorOff.Enabled = status;
			BtnErrReset.Enabled = status;
			BtnHold.Enabled = status;
			BtnContinue.Enabled = status;

			BtnMonitorSpeed.Enabled = status;
			BtnAllone.Enabled = status;
			// Visibility depends on the communication thread's own state, not on status.
			BtnAllone.Visible = CommThr.Started && CommThr.IsDuAro;

			DDBtnTerminal.Enabled = status;

			BtnEnableInspect.Enabled = status;
			// These "end" buttons are always disabled here and only become usable after the
			// matching entry command has been sent.
			BtnDisableInspect.Enabled = false;  // user has to send "end_entry" after "plse_entry" 
			BtnSourceInspect.Enabled = status;
			BtnSourceUninspect.Enabled = false;  // user has to send "logoff" after "tch_entry" 
			MnuSrcInspect.Enabled = status;
			MnuSrcUninspect.Enabled = false;  // user has to send "logoff" after "tch_entry" 

			setEnDisRobPage(status);
			setEnDisRobForm(status);

			// The activity timer is switched only when both ScreenTimeout and StOnline are set;
			// otherwise its state is left unchanged.
			if (status)
			{
				if ((ConfigManager.Instance.ScreenTimeout) && (ConfigManager.Instance.StOnline))
					ActivityTimer.Enabled = true;
			}
			else
			{
				if ((ConfigManager.Instance.ScreenTimeout) && (ConfigManager.Instance.StOnline))
					ActivityTimer.Enabled = false;
			}

		}

		/// <summary>
		/// Every tab page must carry a NodeData tag, since a null tag fails at nd.Typ and another
		/// type fails the cast. For each listed type Controls[0] must be the matching editor form;
		/// unlisted types are ignored. A new editor type must be added here and in setEnDisRobForm
		/// alike.
		/// </summary>
		private void setEnDisRobPage(bool status)
		{
			foreach (TabPage p in MainTabCntrl.TabPages)
			{
				NodeData nd = (NodeData)p.Tag;
				switch (nd.Typ)
				{
					case NodeDataTyp.Source:
					case NodeDataTyp.Progs:
					case NodeDataTyp.Tasks:
					case NodeDataTyp.NumPgs:
						// Source, Progs, Tasks and NumPgs all use TextBoxForm, which uses the
						// capitalised SetRobEnDisIcons, as does JointsForm.
						TextBoxForm tbForm = (TextBoxForm)p.Controls[0];
						tbForm.SetRobEnDisIcons(status);
						break;
					case NodeDataTyp.Reals:
						RealsForm rForm = (RealsForm)p.Controls[0];
						rForm.setRobEnDisIcons(status);
						break;
					case NodeDataTyp.SigOut:
						SigOutDefinitionForm soForm = (SigOutDefinitionForm)p.Controls[0];
						soForm.setRobEnDisIcons(status);
						break;
					case NodeDataTyp.SigIn:
						SigInDefinitionForm siForm = (SigInDefinitionForm)p.Controls[0];
						siForm.setRobEnDisIcons(status);
						break;
					case NodeDataTyp.SigInt:
						SigIntDefinitionForm siiForm = (SigIntDefinitionForm)p.Controls[0];
						siiForm.setRobEnDisIcons(status);
						break;
					case NodeDataTyp.SigSys:
						SigSysDefinitionForm sysForm = (SigSysDefinitionForm)p.Controls[0];
						sysForm.setRobEnDisIcons(status);
						break;
					case NodeDataTyp.Bool:
						BoolForm bForm = (BoolForm)p.Controls[0];
						bForm.setRobEnDisIcons(status);
						break;
					case NodeDataTyp.Strings:
						StringsForm sForm = (StringsForm)p.Controls[0];
						sForm.setRobEnDisIcons(status);
						break;
					case NodeDataTyp.Integer:
						IntegerForm iForm = (IntegerForm)p.Controls[0];
						iForm.setRobEnDisIcons(status);
						break;
					case NodeDataTyp.Joints:
						JointsForm jForm = (JointsForm)p.Controls[0];
						jForm.SetRobEnDisIcons(status);
						break;
					case NodeDataTyp.Trans:
						TransForm tForm = (TransForm)p.Controls[0];
						tForm.setRobEnDisIcons(status);
						break;
					case NodeDataTyp.Tools:
						ToolsForm toForm = (ToolsForm)p.Controls[0];
						toForm.setRobEnDisIcons(status);
						break;
					case NodeDataTyp.Frame:
						FramesForm fForm = (FramesForm)p.Controls[0];
						fForm.setRobEnDisIcons(status);
						break;
					case NodeDataTyp.Base:
						BaseForm baForm = (BaseForm)p.Controls[0];
						baForm.setRobEnDisIcons(status);
						break;
					case NodeDataTyp.RobotSettings:
						RobotInfoForm riForm = (RobotInfoForm)p.Controls[0];
						riForm.setRobEnDisIcons(status);
						break;
					case NodeDataTyp.Errorlog:
						ErrorLogForm eForm = (ErrorLogForm)p.Controls[0];
						eForm.setRobEnDisIcons(status);
						break;
					case NodeDataTyp.OpLog:
						OperationLogForm oForm = (OperationLogForm)p.Controls[0];
						oForm.setRobEnDisIcons(status);
						break;
					case NodeDataTyp.ProgExLog:
						ProgExecutionForm peForm = (ProgExecutionForm)p.Controls[0];
						peForm.setRobEnDisIcons(status);
						break;
					case NodeDataTyp.IFPanel:
						IFPForm ifpForm = (IFPForm)p.Controls[0];
						ifpForm.setRobEnDisIcons(status);
						break;
					default:
						break;
				}
			}
		}

		/// <summary>
		/// Mirrors setEnDisRobPage for the undocked windows in Wins, with the same tag and
		/// Controls[0] requirements.
		/// </summary>
		private void setEnDisRobForm(bool status)
		{
			foreach (Form f in Wins)
			{
				NodeData nd = (NodeData)f.Tag;
				switch (nd.Typ)
				{
					case NodeDataTyp.Source:
					case NodeDataTyp.Progs:
					case NodeDataTyp.Tasks:
					case NodeDataTyp.NumPgs:
						TextBoxForm tbForm = (TextBoxForm)f.Controls[0];
						tbForm.SetRobEnDisIcons(status);
						break;
					case NodeDataTyp.Reals:
						RealsForm rForm = (RealsForm)f.Controls[0];
						rForm.setRobEnDisIcons(status);
						break;
					case NodeDataTyp.SigOut:
						SigOutDefinitionForm soForm = (SigOutDefinitionForm)f.Controls[0];
						soForm.setRobEnDisIcons(status);
						break;
					case NodeDataTyp.SigIn:
						SigInDefinitionForm siForm = (SigInDefinitionForm)f.Controls[0];
						siForm.setRobEnDisIcons(status);
						break;
					case NodeDataTyp.SigInt:
						SigIntDefinitionForm siiForm = (SigIntDefinitionForm)f.Controls[0];
						siiForm.setRobEnDisIcons(status);
						break;
					case NodeDataTyp.SigSys:
						SigSysDefinitionForm sysForm = (SigSysDefinitionForm)f.Controls[0];
						sysForm.setRobEnDisIcons(status);
						break;
					case NodeDataTyp.Bool:
						BoolForm bForm = (BoolForm)f.Controls[0];
						bForm.setRobEnDisIcons(status);
						break;
					case NodeDataTyp.Strings:
						StringsForm sForm = (StringsForm)f.Controls[0];
						sForm.setRobEnDisIcons(status);
						break;
					case NodeDataTyp.Integer:
						IntegerForm iForm = (IntegerForm)f.Controls[0];
						iForm.setRobEnDisIcons(status);
						break;
					case NodeDataTyp.Joints:
						JointsForm jForm = (JointsForm)f.Controls[0];
						jForm.SetRobEnDisIcons(status);
						break;
					case NodeDataTyp.Trans:
						TransForm tForm = (TransForm)f.Controls[0];
						tForm.setRobEnDisIcons(status);
						break;
					case NodeDataTyp.Tools:
						ToolsForm toForm = (ToolsForm)f.Controls[0];
						toForm.setRobEnDisIcons(status);
						break;
					case NodeDataTyp.Frame:
						FramesForm fForm = (FramesForm)f.Controls[0];
						fForm.setRobEnDisIcons(status);
						break;
					case NodeDataTyp.Base:
						BaseForm baForm = (BaseForm)f.Controls[0];
						baForm.setRobEnDisIcons(status);
						break;
					case NodeDataTyp.RobotSettings:
						RobotInfoForm riForm = (RobotInfoForm)f.Controls[0];
						riForm.setRobEnDisIcons(status);
						break;
					case NodeDataTyp.Errorlog:
						ErrorLogForm eForm = (ErrorLogForm)f.Controls[0];
						eForm.setRobEnDisIcons(status);
						break;
					case NodeDataTyp.OpLog:
						OperationLogForm oForm = (OperationLogForm)f.Controls[0];
						oForm.setRobEnDisIcons(status);
						break;
					case NodeDataTyp.ProgExLog:
						ProgExecutionForm peForm = (ProgExecutionForm)f.Controls[0];
						peForm.setRobEnDisIcons(status);
						break;
					case NodeDataTyp.IFPanel:
						IFPForm ifpForm = (IFPForm)f.Controls[0];
						ifpForm.setRobEnDisIcons(status);
						break;
					default:
						break;
				}
			}
		}

		/// <summary>
		/// Sets both compare controls straight from status, without checking the connection or
		/// whether the WinMerge file exists, unlike setEnDisRobIcons.
		/// </summary>
		public void setWinMergeIntegration(bool status)
		{
			MnuCompareOnOff.Enabled = status;
			BtnCompareOnOff.Enabled = status;
		}

		#endregion
		#endregion

		#region EVENT HANDLER
		#region TOOLSTRIP HANDLER

		/// <summary>
		/// Closes the open file after the same three-way save prompt as the load handler, then asks
		/// for confirmation while connected; answering No keeps the file open.
		/// </summary>
		private void MnuClosePrj_Click(object sender, EventArgs e)
		{
			DialogResult result;
			if (IsASDirty)
			{
				result =
					MessageBox.Show(rm.GetString("mainform_save_quest", cul),
						rm.GetString("mainform_save_quest_title", cul), MessageBoxButtons.YesNoCancel,
						MessageBoxIcon.Question);
				if (result == DialogResult.Yes)
				{
					MnuASSave_Click(sender, e);
					// A failed or cancelled save leaves the file dirty, so closing is abandoned.
					if (IsASDirty)
						return;
				}
				else if (result == DialogResult.Cancel)
				{
					return;
				}
			}
			if (CommThr.Started)
			{
				result = MessageBox.Show(rm.GetString("mainform_open_connected", cul), rm.GetString("warning", cul),
					MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (result == DialogResult.No)
					return;
			}
			CloseASFile();
		}  

		#endregion
		#endregion
	}
}
