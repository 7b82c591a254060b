/*
 * Handles the main window's close sequence, robot disconnection and opening, creating and saving
 * of AS files. On close, an active robot connection is ended first, optionally after pulling
 * system and variable data from the robot and merging it into the open file. The user is then
 * asked about unsaved changes. Window geometry, tabs, child windows and expanded tree nodes are
 * written into the InitManager settings, which are then saved. Open, new and save all use the
 * IsASDirty flag: a failed or aborted save leaves it set, and callers treat that as a reason to
 * stop. asPath, ProjectDir, projektName, ProjectTitel and RobotName hold the state of the current
 * file and feed the title bar.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using IPAddressControlLib;
using RoboterConnection;
using As_Datei;
using AsConfig;
using FastColoredTextBoxNS;

namespace ZalriTec
{
	public partial class MainForm : Form
	{
		void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Reset first so that only the checks below can veto the close.
			e.Cancel = false;
			if (CommThr.Started)
			{
				DisableAllInspections();
				if (ConfigManager.Instance.SysdataDisconnect)
				{
					// A negative result means the user cancelled the disconnect dialog. The close
					// is aborted before Disconnect, so the connection stays open.
					if (SysdataDisconnect() < 0)
					{
						e.Cancel = true;
						return;
					}
				}
				Disconnect();
			}
			// This check runs after the connection has already been ended, so declining here keeps
			// the window open but offline.
			if (IsASDirty)
			{
				DialogResult result = MessageBox.Show(rm.GetString("mainform_save_quest", cul), rm.GetString("mainform_save_quest_title", cul), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
				if (result == DialogResult.Yes)
				{
					MnuASSave_Click(sender, e);
					// Yes goes through the normal save handler. If the file is still dirty, the
					// save failed or its Save As dialog was dismissed, so closing is stopped.
					// Execution still continues below, so the settings are written either way.
					if (IsASDirty)
						e.Cancel = true;
				}
				else if (result == DialogResult.Cancel)
				{
					e.Cancel = true;
				}
			}
			if (ConfigManager.Instance.ChkUpdate)
				UpdateChecker.RequestStop();

			// Geometry is not stored while minimized. A maximized window stores its RestoreBounds,
			// so the normal size comes back on the next start, and each state keeps its own
			// splitter distance.
			if (this.WindowState != FormWindowState.Minimized)
			{
				if (this.WindowState != FormWindowState.Maximized)
				{
					InitManager.Instance.SplitterDistanceNormal = splitContainer1.SplitterDistance;
					InitManager.Instance.WindowMaximized = false;
					InitManager.Instance.FormPosition = Location.X + ";" + Location.Y;
					InitManager.Instance.FormSize = Size.Width + ";" + Size.Height;
				}
				else
				{
					InitManager.Instance.SplitterDistanceMaximized = splitContainer1.SplitterDistance;
					InitManager.Instance.WindowMaximized = true;
					InitManager.Instance.FormPosition = RestoreBounds.Location.X + ";" + RestoreBounds.Location.Y;
					InitManager.Instance.FormSize = RestoreBounds.Size.Width + ";" + RestoreBounds.Size.Height;
				}
			}
			InitManager.Instance.Projektpfad = asPath;
			InitManager.Instance.Projekttitel = ProjectTitel;
			InitManager.Instance.CmdHistory = CmdHistory;

			// Tab captions are joined with ';' and the trailing separator is cut off. For example,
			// tabs "A" and "B" give "A;B", and no tabs leaves an empty string.
			string tabs = "";
			foreach (TabPage tab in MainTabCntrl.TabPages)
			{
				tabs += tab.Text + ";";
			}
			if (tabs.Length > 0)
				tabs = tabs.Substring(0, tabs.Length - 1);
			InitManager.Instance.Tabs = tabs;

			string wins = "";
			int x,y,w,h;
			bool max;
			// Each child window becomes "Title:x:y:w:h:max" and entries are separated by ';'. For
			// example, an unmaximized window "Log" at 10,20 sized 300x200 gives
			// "Log:10:20:300:200:false".
			foreach (Form f in Wins)
			{
				max = f.WindowState == FormWindowState.Maximized;
				if (max)
				{
					x = f.RestoreBounds.Left;
					y = f.RestoreBounds.Top;
					w = f.RestoreBounds.Width;
					h = f.RestoreBounds.Height;
				}
				else
				{
					x = f.Left;
					y = f.Top;
					w = f.Width;
					h = f.Height;
				}
				wins += f.Text + String.Format(":{0}:{1}:{2}:{3}:", x, y, w, h) + (max?"true":"false") + ";";
			}
			if (wins.Length > 0)
				wins = wins.Substring(0, wins.Length - 1);
			InitManager.Instance.Wins = wins;

			//save open customer nodes in treeview
			InitManager.Instance.OpenCustomerNodes.Clear();
			// Each key is the concatenated text of all nodes on the path, with no separator, down
			// to five levels. The walk only descends into nodes that are themselves expanded.
			foreach (TreeNode contNode in treeViewProjekte.Nodes)
			{
				if (contNode.IsExpanded)
				{
					InitManager.Instance.OpenCustomerNodes.Add(contNode.Text);
					foreach (TreeNode custNode in contNode.Nodes)
					{
						if (custNode.IsExpanded)
						{
							InitManager.Instance.OpenCustomerNodes.Add(contNode.Text + custNode.Text);
							foreach (TreeNode projNode in custNode.Nodes)
							{
								if (projNode.IsExpanded)
								{
									InitManager.Instance.OpenCustomerNodes.Add(contNode.Text + custNode.Text + projNode.Text);
									foreach (TreeNode kredNode in projNode.Nodes)
									{
										if (kredNode.IsExpanded)
										{
											InitManager.Instance.OpenCustomerNodes.Add(contNode.Text + custNode.Text + projNode.Text + kredNode.Text);
											foreach (TreeNode dirNode in kredNode.Nodes)
											{
												if (dirNode.IsExpanded)
												{
													InitManager.Instance.OpenCustomerNodes.Add(contNode.Text + custNode.Text + projNode.Text + kredNode.Text + dirNode.Text);
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}

			//write ini-file
			InitManager.Instance.WriteToXml();
			// The command history is written separately, after the XML settings.
			InitManager.Instance.WriteCommandHist();
		}

		/// <summary>
		/// Returns -1 only when the user cancels the dialog, which vetoes closing. Ignore, no
		/// loaded project, an unchecked option set and a failed robot read all return 0, so closing
		/// proceeds.
		/// </summary>
		private int SysdataDisconnect()
		{
			if (String.IsNullOrEmpty(projektName)) return 0;

			DisconnectForm win = new DisconnectForm();
			DialogResult result = win.ShowDialog();
			if (result == DialogResult.Cancel) return -1;
			if (result == DialogResult.Ignore) return 0;
			// Robot-related helper windows are hidden before the transfer starts; RobotMoveWin may
			// not exist yet.
			if (RobotMoveWin != null) RobotMoveWin.Hide();
			IdentOnlineWin.Hide();

			if (result == DialogResult.OK)
			{
				// Nothing is read from the robot unless at least one option was chosen.
				if (win.SysData || win.VarData || win.CleanSigNameList || win.PrjDocu || win.MessagesOff)
				{
					// The documentation is sent before the robot data is read back.
					if (win.PrjDocu) MnuSendDocu_Click(this, new EventArgs());
					string syscards;
					int res = RecieveFromRobot(out syscards);
					// A negative code is shown to the user, but 0 is still returned, so the
					// disconnect continues without the merge.
					if (res < 0)
					{
						MessageBox.Show(string.Format(rm.GetString("error_load_data"), res), rm.GetString("error"),
						                MessageBoxButtons.OK, MessageBoxIcon.Error);
						return 0;
					}

					Cursor.Current = Cursors.WaitCursor;
					// Tree redraw is suspended for the whole merge and resumed near the end; no
					// return lies between the two calls.
					treeViewASDatei.BeginUpdate();
					ASDatei ad = new ASDatei();
					// The robot data is parsed into a temporary ASDatei that serves only as a
					// source for copying.
					ad.LoadASData(syscards, true, true, true);
					if (win.CleanSigNameList)
						CleanSigNameList(false, syscards);
					// Releases the possibly large received text once it is parsed.
					syscards = "";

					if (win.SysData)
					{
						// System data replaces the file's sections completely. The lists are
						// copied, so disposing the temporary object later does not empty them.
						AsDatei.Sections.Clear();
						foreach (KeyValuePair<int, List<string>> kv in ad.Sections)
						{
							AsDatei.Sections.Add(kv.Key, new List<string>(kv.Value));
						}
						AsDatei.Comment = new List<string>(ad.Comment);
						AsDatei.NetConf = ad.NetConf;
						AsDatei.NetConf2 = ad.NetConf2;
					}

					// Only identifiers already in the open file are updated, each from the first
					// robot entry with equal UNameArray. Identifiers that exist only on the robot
					// are not added.
					if (win.VarData)
					{
						bool b = false;
						int i;
						Dictionary<int, IdentData> _ids;
						Dictionary<int, IdentData> _ad;
						//update joints
						_ids = AsDatei.IdentList.FindAll(ASTypes.Joints);
						_ad = ad.IdentList.FindAll(ASTypes.Joints);
						foreach (KeyValuePair<int, IdentData> kv1 in _ids)
						{
							foreach (KeyValuePair<int, IdentData> kv2 in _ad)
							{
								if (kv1.Value.UNameArray == kv2.Value.UNameArray)
								{
									// Joint and transformation entries compare all 20 value slots.
									// Reals and integers compare only slot 0, and strings compare
									// ValueString.
									for (i = 0; i < 20; i++)
									{
										if (kv1.Value.Values[i] != kv2.Value.Values[i])
										{
											kv1.Value.Values[i] = kv2.Value.Values[i];
											b = true;
										}
									}
									break;
								}
							}
						}
						// Dirty marking and view refresh happen once per category, and only if
						// some value actually changed.
						if (b)
						{
							SetDirty(true, ASTypes.Joints, ASSubTypes.None);
							JointsChanged(true);
						}

						//update transes
						b = false;
						bool btool = false;
						bool btrans = false;
						bool bframes = false;
						_ids = AsDatei.IdentList.FindAll(ASTypes.Trans);
						_ad = ad.IdentList.FindAll(ASTypes.Trans);
						foreach (KeyValuePair<int, IdentData> kv1 in _ids)
						{
							foreach (KeyValuePair<int, IdentData> kv2 in _ad)
							{
								if (kv1.Value.UNameArray == kv2.Value.UNameArray)
								{
									for (i = 0; i < 20; i++)
									{
										if (kv1.Value.Values[i] != kv2.Value.Values[i])
										{
											kv1.Value.Values[i] = kv2.Value.Values[i];
											// The kind of the changed entry decides which view is
											// refreshed. For example, a changed tool
											// transformation sets only btool, so only the tool
											// view is reloaded.
											if (kv1.Value.IsBase)
												btrans = true;
											else if (kv1.Value.IsTool)
												btool = true;
											else if (kv1.Value.IsFrame)
												bframes = true;
											else
												b = true;
										}
									}
									break;
								}
							}
						}
						if (b)
						{
							SetDirty(true, ASTypes.Trans, ASSubTypes.None);
							TransChanged(true);
						}
						if (btool)
						{
							SetDirty(true, ASTypes.Trans, ASSubTypes.Tool);
							ToolsChanged(true);
						}
						if (btrans)
						{
							SetDirty(true, ASTypes.Trans, ASSubTypes.Base);
							BaseChanged(true);
						}
						if (bframes)
						{
							SetDirty(true, ASTypes.Trans, ASSubTypes.Frame);
							FramesChanged(true);
						}

						//update reals
						b = false;
						bool bsigo = false;
						bool bsigi = false;
						bool bsigint = false;
						bool bsigsys = false;
						bool bbool = false;
						_ids = AsDatei.IdentList.FindAll(ASTypes.Reals);
						_ad = ad.IdentList.FindAll(ASTypes.Reals);
						foreach (KeyValuePair<int, IdentData> kv1 in _ids)
						{
							foreach (KeyValuePair<int, IdentData> kv2 in _ad)
							{
								if (kv1.Value.UNameArray == kv2.Value.UNameArray)
								{
									if (kv1.Value.Values[0] != kv2.Value.Values[0])
									{
										kv1.Value.Values[0] = kv2.Value.Values[0];
										// All four signal kinds share the Signal dirty subtype,
										// but each one refreshes its own view.
										if (kv1.Value.IsSigOutput)
											bsigo = true;
										else if (kv1.Value.IsSigInput)
											bsigi = true;
										else if (kv1.Value.IsSigIntern)
											bsigint = true;
										else if (kv1.Value.IsSigSystem)
											bsigsys = true;
										else if (kv1.Value.IsBool)
											bbool = true;
										else
											b = true;
									}
									break;
								}
							}
						}
						if (b)
						{
							SetDirty(true, ASTypes.Reals, ASSubTypes.None);
							RealsChanged(true);
						}
						if (bsigo)
						{
							SetDirty(true, ASTypes.Reals, ASSubTypes.Signal);
							SigOutChanged(true);
						}
						if (bsigi)
						{
							SetDirty(true, ASTypes.Reals, ASSubTypes.Signal);
							SigInChanged(true);
						}
						if (bsigint)
						{
							SetDirty(true, ASTypes.Reals, ASSubTypes.Signal);
							SigIntChanged(true);
						}
						if (bsigsys)
						{
							SetDirty(true, ASTypes.Reals, ASSubTypes.Signal);
							SigSysChanged(true);
						}
						if (bbool)
						{
							SetDirty(true, ASTypes.Reals, ASSubTypes.Bool);
							BoolChanged(true);
						}

						//update strings
						b = false;
						_ids = AsDatei.IdentList.FindAll(ASTypes.Strings);
						_ad = ad.IdentList.FindAll(ASTypes.Strings);
						foreach (KeyValuePair<int, IdentData> kv1 in _ids)
						{
							foreach (KeyValuePair<int, IdentData> kv2 in _ad)
							{
								if (kv1.Value.UNameArray == kv2.Value.UNameArray)
								{
									if (kv1.Value.ValueString != kv2.Value.ValueString)
									{
										kv1.Value.ValueString = kv2.Value.ValueString;
										b = true;
									}
									break;
								}
							}
						}
						if (b)
						{
							SetDirty(true, ASTypes.Strings, ASSubTypes.None);
							StrChanged(true);
						}

						//update integers
						b = false;
						_ids = AsDatei.IdentList.FindAll(ASTypes.Integer);
						_ad = ad.IdentList.FindAll(ASTypes.Integer);
						foreach (KeyValuePair<int, IdentData> kv1 in _ids)
						{
							foreach (KeyValuePair<int, IdentData> kv2 in _ad)
							{
								if (kv1.Value.UNameArray == kv2.Value.UNameArray)
								{
									if (kv1.Value.Values[0] != kv2.Value.Values[0])
									{
										kv1.Value.Values[0] = kv2.Value.Values[0];
										b = true;
									}
									break;
								}
							}
						}
						if (b)
						{
							SetDirty(true, ASTypes.Integer, ASSubTypes.None);
							IntChanged(true);
						}
					}

					// Sends the single robot command "MESSAGES OFF", paired with its localized log
					// label.
					if (win.MessagesOff)
					{
						List<string> fid = new List<string>();
						List<string> cmd = new List<string>();
						fid.Add(rm.GetString("log_messagesoff"));
						cmd.Add("MESSAGES OFF");
						res = SendCommandsToRobot(cmd, fid, this);
						fid.Clear();
						cmd.Clear();
					}
					// After the merge the source is regenerated with program comments and the
					// whole file is marked dirty, so the close prompt later offers to save the
					// robot data.
					AsDatei.Generate(IDECmntType.ProgCmnt);
					SetDirty(true, NodeDataTyp.None, "", true);
					ad.Dispose();

					treeViewASDatei.EndUpdate();
					Cursor.Current = Cursors.Default;
				}
			}
			return 0;
		}

		private void Disconnect()
		{
			CommThr.Disconnect();
			setEnDisRobIcons(false);
			if (WindowState != FormWindowState.Minimized)
			{
				// Moves the splitter to the bottom, which collapses the lower panel. Clamping at 0
				// covers a container shorter than the splitter width.
				int indist = splitContainer2.Size.Height - splitContainer2.SplitterWidth;
				if (indist < 0)
					indist = 0;
				splitContainer2.SplitterDistance = indist;
			}
			LbConnectionName.Text = "";
			LbConnectionName.IsLink = false;
			// A fresh default renderer resets the toolbar's look to the unconnected state.
			toolStrip3.Renderer = new ToolStripProfessionalRenderer();
			BtnHeartbeatTerminal.Visible = false;
		}

		private void SetChangeTitles(bool save)
		{
			string title = "";
			string node = "";
			// Title source priority: robot name, then project title, then file path, then
			// projektName. For example, with only asPath "C:\a\b.as" set, node is "b.as" and title
			// is the localized file label followed by the full path.
			if (!string.IsNullOrEmpty(RobotName))
			{
				title = string.Format("{0}: {1}", "Online", RobotName);
				node = RobotName;
			}
			else if (!string.IsNullOrEmpty(ProjectTitel))
			{
				title = string.Format("{0}: {1}", rmNames.GetString("project"), ProjectTitel);
				node = Path.GetFileName(ProjectTitel);
			}
			else if (!string.IsNullOrEmpty(asPath))
			{
				title = string.Format("{0}: {1}", rmNames.GetString("file"), asPath);
				node = Path.GetFileName(asPath);
			}
			else
			{
				title = node = projektName;
			}

			if (!string.IsNullOrEmpty(title))
			{
				// The format places node first and title in brackets. An unsaved state adds "*" in
				// front of the title.
				if (save)
					Text = string.Format("{1} - Solnera Robotics IDE [ {0} ]", title, node);
				else
					Text = string.Format("{1} - Solnera Robotics IDE [ * {0} ]", title, node);
			}
			else
			{
				Text = "Solnera Robotics IDE";
			}
		}

		private void ResetMainFormTitle()
		{
			Text = "Solnera Robotics IDE";
		}

		private void LoadKundenStamm()
		{
			// Puts the customer tree nodes held by InitManager straight into the project tree.
			List<TreeNode> tn = InitManager.Instance.Kundenstamm;
			foreach (TreeNode t in tn)
			{
				treeViewProjekte.Nodes.Add(t);
			}
		}

		public TabPage FindTab(NodeDataTyp typ, string name = "")
		{
			foreach (TabPage page in MainTabCntrl.TabPages)
			{
				// Pages whose Tag is null are skipped. An empty name returns the first page of the
				// type, and names otherwise match exactly or ignoring case via ToUpper.
				NodeData nd = (NodeData)page.Tag;
				if (nd != null && nd.Typ == typ)
				{
					if (String.IsNullOrEmpty(name) || name == nd.Name || name.ToUpper() == nd.Name.ToUpper())
						return page;
				}
			}
			return null;
		}

		public Form FindForm(NodeDataTyp typ, string name = "")
		{
			foreach (Form win in Wins)
			{
				NodeData nd = (NodeData)win.Tag;
				if (nd != null && nd.Typ == typ)
				{
					// Unlike FindTab, name matching here is case-sensitive.
					if (String.IsNullOrEmpty(name) || name == nd.Name)
						return win;
				}
			}
			return null;
		}

		public void OpenASFile(string fname, string project, bool is_template = false)
		{
			string txt = "";
			// A missing file returns silently and leaves the current state untouched.
			if (!File.Exists(fname)) return;

			try
			{
				txt = File.ReadAllText(fname, AsEncoding);
			}
			catch (Exception e)
			{
				MessageBox.Show(rm.GetString("file_open_error") + e.Message, rm.GetString("error"),
				                MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			MainPg.Value = 10;
			// DoEvents lets the progress bar and window repaint before and after the potentially
			// long GUI load.
			Application.DoEvents();
			LoadInGUI(txt);
			Application.DoEvents();
			txt = "";

			// Splitting on both separator kinds makes the last element the bare file name. For
			// example, "C:\x\y.as" gives "y.as".
			string[] s = fname.Split('\\', '/');
			if (!is_template)
			{
				asPath = fname;
				// Assumes fname contains a '\\' (or '/' under Mono). Remove throws when LastIndexOfAny returns -1.
				ProjectDir = asPath.Remove(asPath.LastIndexOfAny(new[] { '\\', '/' }));
				FileNode.ToolTipText = fname;
				projektName = s[s.Length - 1];
			}
			else
			{
				// A template is loaded without a path, so the next save opens the Save As dialog
				// instead of overwriting the template.
				asPath = "";
				ProjectDir = "";
				FileNode.ToolTipText = "Template " + fname;
				projektName = "Template: " + s[s.Length - 1];
			}
			FileNode.NodeFont = new Font(treeViewASDatei.Font, FontStyle.Bold);
			FileNode.Text = projektName;

			ProjectTitel = project;
			RobotName = "";
			if (project != "")
			{
				// Appends the project to whatever tooltip the file or template branch set.
				FileNode.ToolTipText = (FileNode.ToolTipText ?? "") + "\r\nProjekt: " + project;
			}

			// Switches the tree control to its second tab.
			tabControlTree.SelectedTab = tabControlTree.TabPages[1];
			MnuClosePrj.Enabled = true;
			SetChangeTitles(true);
		}

		public void SaveASFile(string fname, bool new_file = false)
		{
			// The program list is rebuilt before generation. The comment style follows whether the
			// file already carries IDE comments.
			RebuildProgList();
			AsDatei.Generate((AsDatei.HasIDE_CMT ? IDECmntType.ProgCmnt : IDECmntType.ASCmnt));
			try
			{
				StreamWriter sw = new StreamWriter(fname, false, AsEncoding);
				sw.Write(AsDatei.ASQuelle);
				sw.Close();
				sw.Dispose();
			}
			catch (Exception exp)
			{
				// On failure asPath and the dirty state stay unchanged, so callers checking
				// IsASDirty see that the save did not happen.
				MessageBox.Show(exp.ToString(), rm.GetString("error"),
				                MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			asPath = fname;
			ProjectDir = asPath.Remove(asPath.LastIndexOfAny(new[] { '\\', '/' }));
			// Only Save As renames the file node and detaches it from a project or robot. A plain
			// save keeps those names.
			if (new_file)
			{
				string[] s = fname.Split('\\', '/');
				projektName = s[s.Length - 1];
				ProjectTitel = "";
				RobotName = "";
				FileNode.Text = projektName;
				FileNode.ToolTipText = fname;
			}
			SetDirty(false, NodeDataTyp.None, "", true);
		}

		public void AddHistory()
		{
			string today = DateTime.Now.ToString("dd.MM.yyyy");

			// Nothing happens when project comments are turned off in the configuration.
			if (!ConfigManager.Instance.GetProjectComment())
				return;
			foreach (KeyValuePair<string, List<string>> ver in AsDatei.History)
			{
				// History keys are expected to start with a dd.MM.yyyy date in their first 10
				// characters. If today already has an entry, no new history dialog is shown.
				if (today == ver.Key.Substring(0, 10)) return;
			}
			NewPrjHistForm win = new NewPrjHistForm(this);
			win.ShowDialog(this);
		}

		void SplitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
		{
			// Keeps the left panel at least 110 pixels wide.
			if (splitContainer1.SplitterDistance < 110)
			{
				splitContainer1.SplitterDistance = 110;
			}
		}

		void MnuASNew_Click(object sender, EventArgs e)
		{
			DialogResult result;
			NewASFileForm win = new NewASFileForm();
			NewPrjCmntForm win2;
			NewPrjHistForm win3;
			
			// The dialog starts with the last used template, which is remembered again at the end
			// when a template is opened.
			win.FName = InitManager.Instance.LastTemplate;
			DialogResult res = win.ShowDialog(this);
			if (res == DialogResult.OK)
			{
				// NoTemp means a blank file: the current one is closed and named "neue Datei" with
				// a clean dirty state. Otherwise the chosen file is opened in template mode.
				if (win.NoTemp)
				{
					if (IsASDirty)
					{
						result = MessageBox.Show(rm.GetString("mainform_save_quest", cul), rm.GetString("mainform_save_quest_title", cul),
						                         MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
						if (result == DialogResult.Yes)
						{
							MnuASSave_Click(sender, e);
							// Still dirty after Yes means the save failed or was dismissed, so
							// creating a new file is abandoned.
							if (IsASDirty)
							{
								win.Dispose();
								return;
							}
						}
						else if (result == DialogResult.Cancel)
						{
							win.Dispose();
							return;
						}
					}
					// The user must confirm replacing the file while a robot connection is active.
					if (CommThr.Started)
					{
						result = MessageBox.Show(rm.GetString("mainform_open_connected", cul), rm.GetString("warning", cul),
						                         MessageBoxButtons.YesNo, MessageBoxIcon.Question);
						if (result == DialogResult.No)
						{
							return;
						}
					}
					CloseASFile();
					projektName = "neue Datei";
					SetDirty(false, NodeDataTyp.None, "", true);
					tabControlTree.SelectedTab = tabControlTree.TabPages[1];
				}
				else if (win.FName != "")
				{
					if (IsASDirty)
					{
						result = MessageBox.Show(rm.GetString("mainform_save_quest", cul), rm.GetString("mainform_save_quest_title", cul),
						                         MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
						if (result == DialogResult.Yes)
						{
							MnuASSave_Click(sender, e);
							if (IsASDirty)
							{
								win.Dispose();
								return;
							}
						}
						else if (result == DialogResult.Cancel)
						{
							win.Dispose();
							return;
						}
					}
					if (CommThr.Started)
					{
						result = MessageBox.Show(rm.GetString("mainform_open_connected", cul), rm.GetString("warning", cul),
						                         MessageBoxButtons.YesNo, MessageBoxIcon.Question);
						if (result == DialogResult.No)
						{
							return;
						}
					}
					CloseASFile();
					OpenASFile(win.FName, "", true);
					InitManager.Instance.LastTemplate = win.FName;
				}

				// The comment dialog, and after OK the history dialog, only appear when project
				// comments are enabled.
				if (!ConfigManager.Instance.GetProjectComment())
				{
					win.Dispose();
					return;
				}
				
				win2 = new NewPrjCmntForm(this);
				win2.ShowDialog(this);
				
				if (win2.DialogResult == DialogResult.OK) {
					if (ConfigManager.Instance.GetProjectComment()) {
						win3 = new NewPrjHistForm(this);
						win3.ShowDialog(this);
					}
				}
				win2.Dispose();
			}
			win.Dispose();
		}

		private string BuildProgString(string name)
		{
			// Builds an empty program: the ".PROGRAM name()" header, then the configured comment
			// template with its placeholders replaced, then ".END". No line breaks are inserted,
			// so the template supplies its own; an empty template for "main" yields ".PROGRAM
			// main().END".
			string p = ".PROGRAM " + name + "(";
			p += ")";
			string comm = ConfigManager.Instance.GetProgramComment();
			string sc = "    ; ";
			int pos = comm.IndexOf("*");
			if (pos != -1) sc = comm.Substring(0, pos);
			sc += "   ";
			comm = comm.Replace("$NAME", name);
			// The description placeholder is cleared, the author comes from the OS user name and
			// the date uses the current culture's short format.
			comm = comm.Replace("$BESCHREIBUNG", "");
			comm = comm.Replace("$AUTOR", System.Environment.UserName);
			comm = comm.Replace("$DATUM", DateTime.Now.ToShortDateString());
			p += comm;
			p += ".END";
			return p;
		}

		void MnuASOpen_Click(object sender, EventArgs e)
		{
			DialogResult result;
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.Filter = "AS-File (*.as)|*.as|Program File (*.pg)|*.pg|All Files (*.*)|*.*";
			dlg.InitialDirectory = ProjectDir;
			if (dlg.ShowDialog(this) == DialogResult.OK)
			{
				// The progress bar and loading label are shown during the load and hidden again on
				// every exit path below.
				MainPg.Value = 0;
				MainPg.Visible = true;
				LbLoading.Text = "";
				LbLoading.Visible = true;
				try
				{
					if (IsASDirty)
					{
						result = MessageBox.Show(rm.GetString("mainform_save_quest", cul), rm.GetString("mainform_save_quest_title", cul),
						                         MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
						if (result == DialogResult.Yes)
						{
							MnuASSave_Click(sender, e);
							if (IsASDirty)
							{
								MainPg.Visible = false;
								LbLoading.Visible = false;
								return;
							}
						}
						else if (result == DialogResult.Cancel)
						{
							MainPg.Visible = false;
							LbLoading.Visible = false;
							return;
						}
					}
					if (CommThr.Started)
					{
						result = MessageBox.Show(rm.GetString("mainform_open_connected", cul), rm.GetString("warning", cul),
						                         MessageBoxButtons.YesNo, MessageBoxIcon.Question);
						if (result == DialogResult.No)
						{
							MainPg.Visible = false;
							LbLoading.Visible = false;
							return;
						}
					}

					Cursor.Current = Cursors.WaitCursor;

					CloseASFile();
					OpenASFile(dlg.FileName, "");
					// After a successful open the user may be asked for today's history entry.
					AddHistory();
					Cursor.Current = Cursors.Default;
				}
				catch (Exception f) { MessageBox.Show(f.ToString(), rm.GetString("error"),
				                                     MessageBoxButtons.OK, MessageBoxIcon.Error); }
				MainPg.Visible = false;
				LbLoading.Visible = false;
			}
		}

		void MnuASSave_Click(object sender, EventArgs e)
		{
			bool cancel = false;
			// A file with a known path is saved in place. Otherwise a Save As dialog runs, and
			// dismissing it leaves IsASDirty set, which is how the closing, new and open handlers
			// detect an aborted save.
			if (asPath != "")
			{
				if (!cancel) SaveASFile(asPath);
			}
			else
			{
				if (!cancel)
				{
					SaveFileDialog dlg = new SaveFileDialog();
					dlg.Filter = "AS-File (*.as)|*.as|Program File (*.pg)|*.pg|All Files (*.*)|*.*";
					dlg.InitialDirectory = ProjectDir;
					if (dlg.ShowDialog() == DialogResult.OK) SaveASFile(dlg.FileName, true);
					dlg.Dispose();
				}
			}
		}
	}
}
