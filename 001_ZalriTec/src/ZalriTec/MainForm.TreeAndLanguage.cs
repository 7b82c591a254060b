namespace ZalriTec
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Globalization;
	using System.Reflection;
	using System.Resources;
	using System.Text;
	using System.Windows.Forms;

	using As_Datei;
	
	public partial class MainForm : Form
	{
		#region Member
		/// <summary>
		/// Default culture for the resource lookups below, until ChangeLanguage replaces it. The
		/// field is static, so every MainForm shares it.
		/// </summary>
		public static CultureInfo cul = new CultureInfo("de-DE");
		#endregion
		#region RefreshSingleNode
		public void RefreshSingleNode(TreeNode node)
		{
			// always recalc following Dirty-Flags:
			// DirtyFlag
			// color
			NodeData node_data = (NodeData)node.Tag;
			FontStyle fs;
			Color clr = Color.Black;

			if (node_data == null)
				return;

			// Records in the IsOld* fields the dirty and sync state that this refresh draws from.
			node_data.IsOldDirty = node_data.IsDirty;
			node_data.IsOldSync = node_data.IsSync;

			clr = Color.Black;
			fs = FontStyle.Regular;
			// A changed node is blue and italic. Each case below adds bold when its part of the
			// file has content.
			if (node_data.IsDirty)
			{
				clr = Color.Blue;
				fs = FontStyle.Italic;
			}

			switch (node_data.Typ)
			{
				case NodeDataTyp.ASFile:
					if(!string.IsNullOrEmpty(AsDatei.ASQuelle))
						fs |= FontStyle.Bold;
					node.ForeColor = clr;
					// A new Font is built from the tree's font on every refresh, so only the style
					// varies between nodes.
					node.NodeFont = new Font(treeViewASDatei.Font, fs);
					node.StateImageIndex = node_data.IsSync ? 0 : -1;
					node.StateImageIndex = node_data.IsSync ? -1 : 0;

					break;

				case NodeDataTyp.Source:
					if(!string.IsNullOrEmpty(AsDatei.ASQuelle))
						fs |= FontStyle.Bold;
					node.ForeColor = clr;
					node.NodeFont = new Font(treeViewASDatei.Font, fs);
					node.ToolTipText = rmNames.GetString("as_source", cul) + ", " + AsDatei.Quelle.Count + " " + rmNames.GetString("lines", cul);
					node.StateImageIndex = node_data.IsSync ? 0 : -1;
					node.StateImageIndex = node_data.IsSync ? -1 : 0;

					break;

				case NodeDataTyp.RobotSettings:
					if(AsDatei.RobotInfo.Count > 0)
						fs |= FontStyle.Bold;
					node.ForeColor = clr;
					node.NodeFont = new Font(treeViewASDatei.Font, fs);
					node.ToolTipText = node_data.Name;
					node.StateImageIndex = node_data.IsSync ? 0 : -1;
					node.StateImageIndex = node_data.IsSync ? -1 : 0;

					break;

				case NodeDataTyp.Errorlog:
					if(AsDatei.ErrorLog.Count > 0)
						fs |= FontStyle.Bold;
					node.ForeColor = clr;
					node.NodeFont = new Font(treeViewASDatei.Font, fs);
					node.ToolTipText = node_data.Name + ": " + AsDatei.ErrorLog.Count;
					node.StateImageIndex = node_data.IsSync ? 0 : -1;
					node.StateImageIndex = node_data.IsSync ? -1 : 0;

					break;

				case NodeDataTyp.OpLog:
					if(AsDatei.OpLog.Count > 0)
						fs |= FontStyle.Bold;
					node.ForeColor = clr;
					node.NodeFont = new Font(treeViewASDatei.Font, fs);
					node.ToolTipText = node_data.Name + ": " + AsDatei.OpLog.Count;
					node.StateImageIndex = node_data.IsSync ? 0 : -1;
					node.StateImageIndex = node_data.IsSync ? -1 : 0;

					break;

				case NodeDataTyp.ProgExLog:
					// Counts task entries across all log items. For example, two items with 3 and
					// 1 tasks give a tooltip of 4. The node is bold as soon as one item exists,
					// even with no tasks.
					int cnt = 0;
					if(AsDatei.ProgExLog.Count > 0)
						{
						fs |= FontStyle.Bold;
						foreach(KeyValuePair<int, ProgExecLogItem> idx in AsDatei.ProgExLog)
							foreach(KeyValuePair<int, ProgExecLogTaskItem> idxtask in (idx.Value).Tasks)
								cnt++;
						}
					node.ForeColor = clr;
					node.NodeFont = new Font(treeViewASDatei.Font, fs);
					node.ToolTipText = node_data.Name + ": " + cnt;
					node.StateImageIndex = node_data.IsSync ? 0 : -1;
					node.StateImageIndex = node_data.IsSync ? -1 : 0;

					break;

				case NodeDataTyp.PrjCmnt:
					// Bold if there are comments or history entries. The tooltip shows both counts
					// added together.
					if((AsDatei.PrjCmnt.Count > 0) || (AsDatei.History.Count > 0))
						fs |= FontStyle.Bold;
					node.ForeColor = clr;
					node.NodeFont = new Font(treeViewASDatei.Font, fs);
					node.StateImageIndex = node_data.IsSync ? -1 : 0;
					node.ToolTipText = node_data.Name + ": " + (AsDatei.PrjCmnt.Count + AsDatei.History.Count);
					node.StateImageIndex = node_data.IsSync ? 0 : -1;
					node.StateImageIndex = node_data.IsSync ? -1 : 0;

					break;

				case NodeDataTyp.IFPanel:
					if(AsDatei.IFPanel.PanelData.Count > 0)
						fs |= FontStyle.Bold;
					node.ForeColor = clr;
					node.NodeFont = new Font(treeViewASDatei.Font, fs);
					node.StateImageIndex = node_data.IsSync ? -1 : 0;
					node.ToolTipText = node_data.Name + ": " + AsDatei.IFPanel.PanelData.Count;
					node.StateImageIndex = node_data.IsSync ? 0 : -1;
					node.StateImageIndex = node_data.IsSync ? -1 : 0;

					break;

				case NodeDataTyp.Trans:
				case NodeDataTyp.Joints:
				case NodeDataTyp.Reals:
				case NodeDataTyp.Integer:
				case NodeDataTyp.Strings:
				case NodeDataTyp.Tools:
				case NodeDataTyp.Base:
				case NodeDataTyp.Frame:
				case NodeDataTyp.Bool:
					// Plain variable kinds take every signal type. The signal cases below share
					// ASTypes.Reals with ASSubTypes.Signal and differ only by their ASSigTypes
					// filter.
					var list0 = AsDatei.IdentList.FindAll(node_data.ASTyp, node_data.ASSubTyp, ASSigTypes.All);
					if (list0.Count > 0)
						fs |= FontStyle.Bold;

					node.ForeColor = clr;
					node.NodeFont = new Font(treeViewASDatei.Font, fs);
					node.StateImageIndex = node_data.IsSync ? 0 : -1;
					node.StateImageIndex = node_data.IsSync ? -1 : 0;
					node.ToolTipText = node_data.Name + ": " + list0.Count;
					break;

				case NodeDataTyp.SigOut:
					var list1 = AsDatei.IdentList.FindAll(node_data.ASTyp, node_data.ASSubTyp, ASSigTypes.Output);
					if (list1.Count > 0)
						fs |= FontStyle.Bold;

					node.ForeColor = clr;
					node.NodeFont = new Font(treeViewASDatei.Font, fs);
					node.StateImageIndex = node_data.IsSync ? 0 : -1;
					node.StateImageIndex = node_data.IsSync ? -1 : 0;
					node.ToolTipText = node_data.Name + ": " + list1.Count;
					break;

				case NodeDataTyp.SigIn:
					var list2 = AsDatei.IdentList.FindAll(node_data.ASTyp, node_data.ASSubTyp, ASSigTypes.Input);
					if (list2.Count > 0)
						fs |= FontStyle.Bold;

					node.ForeColor = clr;
					node.NodeFont = new Font(treeViewASDatei.Font, fs);
					node.StateImageIndex = node_data.IsSync ? 0 : -1;
					node.StateImageIndex = node_data.IsSync ? -1 : 0;
					node.ToolTipText = node_data.Name + ": " + list2.Count;
					break;

				case NodeDataTyp.SigInt:
					var list3 = AsDatei.IdentList.FindAll(node_data.ASTyp, node_data.ASSubTyp, ASSigTypes.Intern);
					if (list3.Count > 0)
						fs |= FontStyle.Bold;

					node.ForeColor = clr;
					node.NodeFont = new Font(treeViewASDatei.Font, fs);
					node.StateImageIndex = node_data.IsSync ? 0 : -1;
					node.StateImageIndex = node_data.IsSync ? -1 : 0;
					node.ToolTipText = node_data.Name + ": " + list3.Count;
					break;

				case NodeDataTyp.SigSys:
					var list4 = AsDatei.IdentList.FindAll(node_data.ASTyp, node_data.ASSubTyp, ASSigTypes.System);
					if (list4.Count > 0)
						fs |= FontStyle.Bold;

					node.ForeColor = clr;
					node.NodeFont = new Font(treeViewASDatei.Font, fs);
					node.StateImageIndex = node_data.IsSync ? 0 : -1;
					node.StateImageIndex = node_data.IsSync ? -1 : 0;
					node.ToolTipText = node_data.Name + ": " + list4.Count;
					break;

				case NodeDataTyp.ProgDir:
				case NodeDataTyp.TaskDir:
				case NodeDataTyp.NumPgDir:
					// The count covers direct children only, so a group counts as one whatever it
					// holds.
					if (node.Nodes.Count > 0)
						fs |= FontStyle.Bold;

					node.ForeColor = clr;
					node.NodeFont = new Font(treeViewASDatei.Font, fs);
					node.ToolTipText = node_data.Name + ": " + node.Nodes.Count;
					node.StateImageIndex = node_data.IsSync ? 0 : -1;
					node.StateImageIndex = node_data.IsSync ? -1 : 0;

					break;

				case NodeDataTyp.ProgGroup:
				case NodeDataTyp.TaskGroup:
				case NodeDataTyp.NumPgGroup:
					if (node.Nodes.Count > 0)
						fs |= FontStyle.Bold;

					node.ForeColor = clr;
					node.NodeFont = new Font(treeViewASDatei.Font, fs);
					node.StateImageIndex = node_data.IsSync ? 0 : -1;
					node.StateImageIndex = node_data.IsSync ? -1 : 0;

					break;

				case NodeDataTyp.Progs:
				case NodeDataTyp.Tasks:
				case NodeDataTyp.NumPgs:

					// Item nodes are always bold. The icon comes from node_data.Ident, so NodeData
					// of these types must carry an Ident.
					fs |= FontStyle.Bold;
					node.ForeColor = clr;
					node.NodeFont = new Font(treeViewASDatei.Font, fs);
					node.StateImageIndex = node_data.IsSync ? 0 : -1;
					node.StateImageIndex = node_data.IsSync ? -1 : 0;
					node.ImageIndex = node.SelectedImageIndex = node_data.Ident.IsMain ? (int)ASFileImage.MainProg : (int)ASFileImage.Source;

					break;

				// Other node types keep their current look.
				default:
					break;
			}
		}
		#endregion
		#region Treeview
		/// <summary>
		/// Builds the fixed top level of the tree. The order of the Add calls is the display order.
		/// The default branch of FindNode returns the first top-level node of a type, so each type
		/// appears once here. The names come from the fields that ChangeLanguage fills, so it must
		/// run first for them to be translated.
		/// </summary>
		private void InitTreeView()
		{
			tabControlTree.SelectedTab = this.tabPageFunktionen;

			// IDs = images!
			FileNode = treeViewASDatei.Nodes.Add(rmNames.GetString("as_file"));
			FileNode.ImageIndex = FileNode.SelectedImageIndex = (int)ASFileImage.FileNode;
			NodeData nd = new NodeData(rmNames.GetString("as_file"), NodeDataTyp.ASFile, ASTypes.None, ASSubTypes.None, FileNode.ImageIndex, null);
			FileNode.Tag = nd;

			//-------------------------------------------------
			//-------------------------------------------------
			// Source
			//-------------------------------------------------
			SourceNode = FileNode.Nodes.Add(quelltext);
			SourceNode.ImageIndex = SourceNode.SelectedImageIndex = (int)ASFileImage.Source;
			nd = new NodeData(quelltext, NodeDataTyp.Source, ASTypes.None, ASSubTypes.None, SourceNode.ImageIndex, null);
			SourceNode.Tag = nd;

			//-------------------------------------------------
			// Settings
			//-------------------------------------------------
			SettingsNode = FileNode.Nodes.Add(robot_settings);
            SettingsNode.ImageIndex = SettingsNode.SelectedImageIndex = (int)ASFileImage.Robot;
			nd = new NodeData(robot_settings, NodeDataTyp.RobotSettings, ASTypes.None, ASSubTypes.None, SettingsNode.ImageIndex, null);
			SettingsNode.Tag = nd;

			//-------------------------------------------------
			// Errorlog
			//-------------------------------------------------
			ErrorlogNode = FileNode.Nodes.Add(error_log);
			ErrorlogNode.ImageIndex = ErrorlogNode.SelectedImageIndex = (int)ASFileImage.Error;
			nd = new NodeData(error_log, NodeDataTyp.Errorlog, ASTypes.None, ASSubTypes.None, ErrorlogNode.ImageIndex, null);
			ErrorlogNode.Tag = nd;

			//-------------------------------------------------
			// Operation-Log
			//-------------------------------------------------
			OpLogNode = FileNode.Nodes.Add(operation_log);
			OpLogNode.ImageIndex = OpLogNode.SelectedImageIndex = (int)ASFileImage.OpLog;
			nd = new NodeData(operation_log, NodeDataTyp.OpLog, ASTypes.None, ASSubTypes.None, OpLogNode.ImageIndex, null);
			OpLogNode.Tag = nd;

			//-------------------------------------------------
			// Program Execution -Log
			//-------------------------------------------------
			ProgExNode = FileNode.Nodes.Add(progex_log);
			ProgExNode.ImageIndex = ProgExNode.SelectedImageIndex = (int)ASFileImage.ProgEx;
			nd = new NodeData(progex_log, NodeDataTyp.ProgExLog, ASTypes.None, ASSubTypes.None, ProgExNode.ImageIndex, null);
			ProgExNode.Tag = nd;

			//-------------------------------------------------
			// project comments
			//-------------------------------------------------
			CmntNode = FileNode.Nodes.Add(projektkommentar);
			CmntNode.ImageIndex = CmntNode.SelectedImageIndex = 10;
			nd = new NodeData(projektkommentar, NodeDataTyp.PrjCmnt, ASTypes.None, ASSubTypes.None, CmntNode.ImageIndex, null);
			CmntNode.Tag = nd;

			//-------------------------------------------------
			// Interface-Panel
			//-------------------------------------------------
			IFPNode = FileNode.Nodes.Add(ifpanel);
			IFPNode.ImageIndex = IFPNode.SelectedImageIndex = (int)ASFileImage.IFPanel;
			nd = new NodeData(ifpanel, NodeDataTyp.IFPanel, ASTypes.None, ASSubTypes.None, IFPNode.ImageIndex, null);
			IFPNode.Tag = nd;

			//-------------------------------------------------
			// variables
			//-------------------------------------------------
			//-------------------------------------------------
			// transformations
			//-------------------------------------------------
			TransNode = FileNode.Nodes.Add(trans);
			TransNode.ImageIndex = TransNode.SelectedImageIndex = (int)ASFileImage.Position;
			nd = new NodeData(trans, NodeDataTyp.Trans, ASTypes.Trans, ASSubTypes.None, TransNode.ImageIndex, null);
			TransNode.Tag = nd;

			//-------------------------------------------------
			// positions
			//-------------------------------------------------
			JointNode = FileNode.Nodes.Add(praez);
			JointNode.ImageIndex = JointNode.SelectedImageIndex = (int)ASFileImage.Position;
			nd = new NodeData(praez, NodeDataTyp.Joints, ASTypes.Joints, ASSubTypes.None, JointNode.ImageIndex, null);
			JointNode.Tag = nd;

			//-------------------------------------------------
			// double/reals
			//-------------------------------------------------
			RealsNode = FileNode.Nodes.Add(reals);
			RealsNode.ImageIndex = RealsNode.SelectedImageIndex = (int)ASFileImage.Variable;
			nd = new NodeData(reals, NodeDataTyp.Reals, ASTypes.Reals, ASSubTypes.None, RealsNode.ImageIndex, null);
			RealsNode.Tag = nd;

			//-------------------------------------------------
			// integer (ints)
			//-------------------------------------------------
			IntegerNode = FileNode.Nodes.Add(ints);
			IntegerNode.ImageIndex = IntegerNode.SelectedImageIndex = (int)ASFileImage.Variable;
			nd = new NodeData(ints, NodeDataTyp.Integer, ASTypes.Integer, ASSubTypes.None, IntegerNode.ImageIndex, null);
			IntegerNode.Tag = nd;

			//-------------------------------------------------
			// strings (strs)
			//-------------------------------------------------
			StringNode = FileNode.Nodes.Add(strings);
			StringNode.ImageIndex = StringNode.SelectedImageIndex = (int)ASFileImage.Variable;
			nd = new NodeData(strings, NodeDataTyp.Strings, ASTypes.Strings, ASSubTypes.None, StringNode.ImageIndex, null);
			StringNode.Tag = nd;

			//-------------------------------------------------
			// Output Signals  (sig)
			//-------------------------------------------------
			SignalOutNode = FileNode.Nodes.Add(signaloutdef);
			SignalOutNode.ImageIndex = SignalOutNode.SelectedImageIndex = (int)ASFileImage.Signal;
			// All four signal nodes use the same type and subtype. RefreshSingleNode tells them
			// apart by NodeDataTyp and the matching ASSigTypes filter.
			nd = new NodeData(signaloutdef, NodeDataTyp.SigOut, ASTypes.Reals, ASSubTypes.Signal, SignalOutNode.ImageIndex, null);
			SignalOutNode.Tag = nd;

			//-------------------------------------------------
			//Input Signals  (sig)
			//-------------------------------------------------
			SignalInNode = FileNode.Nodes.Add(signalindef);
			SignalInNode.ImageIndex = SignalInNode.SelectedImageIndex = (int)ASFileImage.Signal;
			nd = new NodeData(signalindef, NodeDataTyp.SigIn, ASTypes.Reals, ASSubTypes.Signal, SignalInNode.ImageIndex, null);
			SignalInNode.Tag = nd;

			//-------------------------------------------------
			//internal Signals  (sig)
			//-------------------------------------------------
			SignalIntNode = FileNode.Nodes.Add(signalintdef);
			SignalIntNode.ImageIndex = SignalIntNode.SelectedImageIndex = (int)ASFileImage.Signal;
			nd = new NodeData(signalintdef, NodeDataTyp.SigInt, ASTypes.Reals, ASSubTypes.Signal, SignalIntNode.ImageIndex, null);
			SignalIntNode.Tag = nd;

			//-------------------------------------------------
			//System Signals  (sig)
			//-------------------------------------------------
			SignalSysNode = FileNode.Nodes.Add(signalsysdef);
			SignalSysNode.ImageIndex = SignalSysNode.SelectedImageIndex = (int)ASFileImage.Signal;
			nd = new NodeData(signalsysdef, NodeDataTyp.SigSys, ASTypes.Reals, ASSubTypes.Signal, SignalSysNode.ImageIndex, null);
			SignalSysNode.Tag = nd;

			//-------------------------------------------------
			// Bool
			//-------------------------------------------------
			BoolNode = FileNode.Nodes.Add(booldef);
			BoolNode.ImageIndex = BoolNode.SelectedImageIndex = (int)ASFileImage.Boolean;
			// Bools are stored as Reals with the Bool subtype.
			nd = new NodeData(booldef, NodeDataTyp.Bool, ASTypes.Reals, ASSubTypes.Bool, BoolNode.ImageIndex, null);
			BoolNode.Tag = nd;

			//-------------------------------------------------
			// Tools
			//-------------------------------------------------
			ToolNode = FileNode.Nodes.Add(tools);
			ToolNode.ImageIndex = ToolNode.SelectedImageIndex = (int)ASFileImage.Position;
			// Tools, bases and frames are Trans entries that differ only by subtype.
			nd = new NodeData(tools, NodeDataTyp.Tools, ASTypes.Trans, ASSubTypes.Tool, ToolNode.ImageIndex, null);
			ToolNode.Tag = nd;

			//-------------------------------------------------
			// Bases
			//-------------------------------------------------
			BaseNode = FileNode.Nodes.Add(base_name);
			BaseNode.ImageIndex = BaseNode.SelectedImageIndex = (int)ASFileImage.Position;
			nd = new NodeData(base_name, NodeDataTyp.Base, ASTypes.Trans, ASSubTypes.Base, BaseNode.ImageIndex, null);
			BaseNode.Tag = nd;

			//-------------------------------------------------
			// Frames
			//-------------------------------------------------
			FrameNode = FileNode.Nodes.Add(frames);
			FrameNode.ImageIndex = FrameNode.SelectedImageIndex = (int)ASFileImage.Position;
			nd = new NodeData(frames, NodeDataTyp.Frame, ASTypes.Trans, ASSubTypes.Frame, FrameNode.ImageIndex, null);
			FrameNode.Tag = nd;

			//-------------------------------------------------
			// programs
			//-------------------------------------------------
			ProgDirNode = FileNode.Nodes.Add(programme);
			ProgDirNode.ImageIndex = ProgDirNode.SelectedImageIndex = (int)ASFileImage.FolderBlack;
			nd = new NodeData(programme, NodeDataTyp.ProgDir, ASTypes.None, ASSubTypes.None, ProgDirNode.ImageIndex, null);
			ProgDirNode.Tag = nd;

			//-------------------------------------------------
			// tasks
			//-------------------------------------------------
			TaskDirNode = FileNode.Nodes.Add(tasks);
			TaskDirNode.ImageIndex = TaskDirNode.SelectedImageIndex = (int)ASFileImage.FolderBlack;
			nd = new NodeData(tasks, NodeDataTyp.TaskDir, ASTypes.None, ASSubTypes.None, TaskDirNode.ImageIndex, null);
			TaskDirNode.Tag = nd;

			//-------------------------------------------------
			// numbered programs
			//-------------------------------------------------
            NumPgDirNode = new TreeNode(numpgs);
			NumPgDirNode.ImageIndex = NumPgDirNode.SelectedImageIndex = (int)ASFileImage.FolderBlack;
			nd = new NodeData(numpgs, NodeDataTyp.NumPgDir, ASTypes.None, ASSubTypes.None, NumPgDirNode.ImageIndex, null);
			NumPgDirNode.Tag = nd;
			FileNode.Nodes.Add(NumPgDirNode);

			// Only the root is expanded. The folders under it stay collapsed.
			FileNode.Expand();
			tabControlTree.SelectedTab = this.tabPageKunden;
		}

		/// <summary>
		/// Find some Node (looping), first hit only!
		/// Don't use outside some Event handling like triggered from OpenFile!
		/// </summary>
		/// <param name="type">Node Type</param>
		/// <param name="name">Name as Text, can be empty</param>
		/// <returns>found Node or null</returns>
		public TreeNode FindNode(NodeDataTyp type, string name = "")
		{
			TreeNode tn = null;
			NodeData p;
			// The comparison is case-insensitive by upper-casing both sides. A null name throws
			// here.
			string srch_name = name.ToUpper();

			switch(type)
			{
				case NodeDataTyp.ProgGroup:
				case NodeDataTyp.Progs:
					foreach(TreeNode node1 in ProgDirNode.Nodes)
					{
						p = (NodeData)node1.Tag;
						if(p != null)
						{
							if(p.Typ == type && srch_name.Equals(p.Name.ToUpper()))
							{
								tn = node1;
								break;
							}
							// Groups are searched one level down for items. When the search is for
							// a group, the contents of groups are not searched.
							if(type != NodeDataTyp.ProgGroup && p.Typ == NodeDataTyp.ProgGroup)
								foreach(TreeNode node2 in node1.Nodes)
								{
									NodeData pp = (NodeData)node2.Tag;
									if(pp != null && pp.Typ == type && srch_name.Equals(pp.Name.ToUpper()))
									{
										tn = node2;
										break;
									}
								}
						}
					}
					break;

				case NodeDataTyp.TaskGroup:
				case NodeDataTyp.Tasks:
					foreach(TreeNode node1 in TaskDirNode.Nodes)
					{
						p = (NodeData)node1.Tag;
						if(p != null)
						{
							if(p.Typ == type && srch_name.Equals(p.Name.ToUpper()))
							{
								tn = node1;
								break;
							}
							if(type != NodeDataTyp.TaskGroup && p.Typ == NodeDataTyp.TaskGroup)
								foreach(TreeNode node2 in node1.Nodes)
								{
									NodeData pp = (NodeData)node2.Tag;
									if(pp != null && pp.Typ == type && srch_name.Equals(pp.Name.ToUpper()))
									{
										tn = node2;
										break;
									}
								}
						}
					}
					break;

				case NodeDataTyp.NumPgGroup:
				case NodeDataTyp.NumPgs:
					foreach(TreeNode node1 in NumPgDirNode.Nodes)
					{
						p = (NodeData)node1.Tag;
						if(p != null)
						{
							if(p.Typ == type && srch_name.Equals(p.Name.ToUpper()))
							{
								tn = node1;
								break;
							}
							if(type != NodeDataTyp.NumPgGroup && p.Typ == NodeDataTyp.NumPgGroup)
								foreach(TreeNode node2 in node1.Nodes)
								{
									NodeData pp = (NodeData)node2.Tag;
									if(pp != null && pp.Typ == type && srch_name.Equals(pp.Name.ToUpper()))
									{
										tn = node2;
										break;
									}
								}
						}
					}
					break;

				// Special nodes are matched by type only, and name is ignored. Only the direct
				// children of FileNode are searched.
				default:
					foreach(TreeNode node in FileNode.Nodes)
					{
						p = (NodeData)node.Tag;
						if(p != null && p.Typ == type)
						{
							tn = node;
							break;
						}
					}
					break;
			}

			return tn;
		}

		/// <summary>
		/// Find some Node (looping), first hit only!
		/// Find independend from Nodetype - must not be a special one nor a ProgGroup nor a Progs Node!
		/// Don't use outside some Event handling like triggered from OpenFile!
		/// </summary>
		/// <param name="name">Name as Text</param>
		/// <returns>found Node or null</returns>
		TreeNode FindNode(string name)
		{
			// Searches three levels: top-level nodes, then the children of the program, task and
			// numbered-program folders, then the children of their groups. Folders and groups are
			// never matched by their own names. Items of every kind are matched by name alone.
			TreeNode tn = null;
			NodeData p;
			NodeData pp;
			NodeData ppp;
			string srch_name = name.ToUpper();

			foreach(TreeNode node1 in FileNode.Nodes)
				if(node1.Tag is NodeData)
				{
					p = node1.Tag as NodeData;
					if(p.Typ == NodeDataTyp.ProgDir || p.Typ == NodeDataTyp.TaskDir || p.Typ == NodeDataTyp.NumPgDir)
					{
						foreach(TreeNode node12 in node1.Nodes)
							if(node12.Tag is NodeData)
							{
								pp = node12.Tag as NodeData;
								if(pp.Typ == NodeDataTyp.ProgGroup || pp.Typ == NodeDataTyp.TaskGroup || pp.Typ == NodeDataTyp.NumPgGroup)
								{
									foreach(TreeNode node123 in node12.Nodes)
										if(node123.Tag is NodeData)
										{
											ppp = node123.Tag as NodeData;
											if(srch_name.Equals(ppp.Name.ToUpper()))
											{
												tn = node123;
												break;
											}
										}
									// next if one found!
									if(tn != null)
										break;
								}
								else
								{
									if(srch_name.Equals(pp.Name.ToUpper()))
									{
										tn = node12;
										break;
									}
								}
							}
						// Stops the scan of the top level once a match was found under a folder.
						if(tn != null)
							break;
					}
					else
					{
						if(srch_name.Equals(p.Name.ToUpper()))
						{
							tn = node1;
							break;
						}
					}
				}

			return tn;
		}
		#endregion
		#region LanguageChange
		private void ChangeLanguage(string langkurzel)
		{			
			// pass on language runtime
			cul = CultureInfo.CreateSpecificCulture(langkurzel);

			// The cached names are re-read with the explicit culture, not the thread's UI culture.
			// Only these fields change, and nodes already in the tree keep their text.
			quelltext = rmNames.GetString("quelltext", cul);
			robot_settings = rmNames.GetString("robot_settings", cul);
			error_log = rmNames.GetString("error_log", cul);
			operation_log = rmNames.GetString("op_log", cul);
			progex_log = rmNames.GetString("progex_log", cul);
			programme = rmNames.GetString("programme", cul);
			tasks = rmNames.GetString("tasks", cul);
			numpgs = rmNames.GetString("numpgs", cul);
				
			projektkommentar = rmNames.GetString("projektkommentar", cul);
			signaloutdef = rmNames.GetString("signaloutdef", cul);
			signalindef = rmNames.GetString("signalindef", cul);
			signalintdef = rmNames.GetString("signalintdef", cul);
			signalsysdef = rmNames.GetString("signalsysdef", cul);
			booldef = rmNames.GetString("booldef", cul);
			praez = rmNames.GetString("joints", cul);
			trans = rmNames.GetString("trans", cul);
			base_name = rmNames.GetString("base_name", cul);
			frames = rmNames.GetString("frames", cul);
			tools = rmNames.GetString("tools", cul);
			strings = rmNames.GetString("strings", cul);
			ints = rmNames.GetString("integer", cul);
			reals = rmNames.GetString("reals", cul);
			ifpanel = rmNames.GetString("interfacepanel", cul);
		}
		#endregion
	}
}
