/*
 * Merges text from an outside source into the open project held in AsDatei, dispatching on the
 * type of the selected tree node. Identifier-like types (positions, variables, tools, frames,
 * signals, programs in folders) are parsed into a temporary ASDatei. They are then split into new
 * entries, which are added at once, and conflicting entries, which a dialog lets the user choose
 * to overwrite. A single-program node replaces its program's content, the three log nodes are
 * parsed straight into the project, and the interface panel node swaps the whole panel after an
 * optional confirmation. After a change, open editor tabs or windows for the node type are told to
 * reload, the node is marked dirty through SetDirty, and a summary of the counts is shown.
 */
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Linq;
using System.Media;
using System.Net.Sockets;
using System.IO.Ports;

namespace ZalriTec
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Parses data according to the NodeData in node.Tag and merges it into AsDatei; set_sync
        /// is only passed on to SetDirty, and etype is not read here.
        /// </summary>
        private void ImportData(TreeNode node, string data, ExportType etype = ExportType.None, bool set_sync = true)
        {
			TreeNode t = node;
			// A node without NodeData in its Tag is ignored silently, before anything is parsed or
			// shown.
			As_Datei.NodeData ndata = (As_Datei.NodeData)node.Tag;
			if (ndata == null)
			{
				return;
			}
			As_Datei.NodeDataTyp nt = ndata.Typ;
			// Temporary container for the parsed input; every path, including the early returns,
			// disposes it before leaving.
			As_Datei.ASDatei newData = new As_Datei.ASDatei();
			Dictionary<int, IdentData> lib = null;
			Dictionary<int, IdentData> lib2 = null;
			Dictionary<int, OverwriteIdents> exists = new Dictionary<int, OverwriteIdents>();
			Dictionary<int, IdentData> list1 = null;
			// total_count is the number of matching entries in the input; set_count counts new
			// entries added; mod_count counts conflicts overwritten. iExists first numbers the
			// conflicts and is then decremented per overwrite, so it ends as the number of
			// conflicts left untouched.
			int total_count, set_count = 0, gen_count = 0, mod_count = 0, con_count = 0, iExists = 0;
			IdentData iSource;
			IdentData iDest;
			OverwriteIdents oi;
			IdentExistsForm ifform;
			switch(nt)
			{
				case As_Datei.NodeDataTyp.Trans:
				case As_Datei.NodeDataTyp.Joints:
				case As_Datei.NodeDataTyp.Reals:
				case As_Datei.NodeDataTyp.Integer:
				case As_Datei.NodeDataTyp.Strings:
				case As_Datei.NodeDataTyp.Tools:
				case As_Datei.NodeDataTyp.Base:
				case As_Datei.NodeDataTyp.Frame:
				case As_Datei.NodeDataTyp.Bool:
					// The input is parsed restricted to the node's AS type, so entries of other
					// types in the text are not collected.
					newData.LoadASData(data, false, true, false, ndata.ASTyp);
					// The input is filtered by the node's subtype, but the project list in list1
					// covers all subtypes of the AS type. An entry therefore counts as a conflict
					// even if the existing entry with that key has another subtype.
					lib = newData.IdentList.FindAll(ndata.ASTyp, ndata.ASSubTyp, As_Datei.ASSigTypes.All);
					total_count = lib.Count;
					if (total_count == 0)
					{
						MessageBox.Show(MainForm.rm.GetString("mainform_no_progs_clipboard"), MainForm.rm.GetString("information_info"), MessageBoxButtons.OK, MessageBoxIcon.Information);
						newData.Dispose();
						return;
					}
					list1 = AsDatei.IdentList.FindAll(ndata.ASTyp, As_Datei.ASSubTypes.All, As_Datei.ASSigTypes.All);
					// An imported entry conflicts when its dictionary key already occurs in list1;
					// otherwise it is new.
					foreach (KeyValuePair<int, IdentData> entry in lib)
					{
						// A fresh IdentData is built from each parsed entry and the parsed entry
						// is disposed at the end of the loop, so only the constructed instance
						// ends up in the project or the dialog.
						iSource = new IdentData(entry.Value);
						if (list1.ContainsKey(entry.Key))
						{
							list1.TryGetValue(entry.Key, out iDest);
							oi = new OverwriteIdents(iDest, iSource);
							// Conflicts are keyed by the running counter (0, 1, 2, ...), not by
							// the identifier key, so the dialog sees them in input order.
							exists.Add(iExists++, oi);
						}
						else
						{
							// New keys are added before the user sees the conflict dialog. If the
							// dialog is cancelled these additions stay in the project and are
							// still reported in the summary.
							AsDatei.IdentList.Add(iSource);
							set_count++;
						}
						entry.Value.Dispose();
					}
					// The dialog is only shown when at least one conflict exists; with none, flow
					// goes straight to the refresh and summary.
					if(exists.Count > 0)
					{
						ifform = new IdentExistsForm();
						ifform.List = exists;
						if(ifform.ShowDialog() == DialogResult.OK)
						{
							foreach (KeyValuePair<int, OverwriteIdents> entry in exists)
							{
								// Only pairs whose OldIdent is still non-null after the dialog are
								// applied. For example, with 3 conflicts of which 2 keep OldIdent,
								// mod_count becomes 2 and iExists drops from 3 to 1.
								if(entry.Value.OldIdent != null)
								{
									entry.Value.OldIdent.CopyValues(entry.Value.NewIdent);
									entry.Value.NewIdent.Dispose();
									mod_count++;
									iExists--;
								}
							}
						}
						else if (set_count == 0)
						{
							ifform.Dispose();
							data = "";
							if(lib != null && lib.Count > 0) { lib.Clear(); lib = null; }
							if(lib2 != null && lib2.Count > 0) { lib2.Clear(); lib2 = null; }
							if (exists != null && exists.Count > 0) { foreach(KeyValuePair<int, OverwriteIdents> entry in exists) { entry.Value.Dispose(); } exists.Clear(); exists = null; }
							if (list1 != null && list1.Count > 0) { list1.Clear(); list1 = null; }
							if (newData != null) { newData.Dispose(); }
							return;
						}
						ifform.Dispose();
					}
					// Looks up any open tab page and any separate window that shows this node
					// type; either may be null.
					System.Windows.Forms.TabPage tp = FindTab(nt);
					Form f = FindForm(nt);
					if(set_count > 0)
					{
						// Autocomplete is refreshed only when new names entered the project;
						// overwrites keep existing names.
						SyncAutoComplete();
					}
					if (mod_count > 0 || set_count > 0)
					{
						if(tp != null || f != null)
						{
							// Each editor type is reached by casting the first control of the tab
							// page or window, so the editor must stay the first control there.
							switch (nt)
							{
								case As_Datei.NodeDataTyp.Trans:
									if (tp != null) { ((TabEditors.TransForm)tp.Controls[0]).DataChanged(); }
									if (f != null) { ((TabEditors.TransForm)f.Controls[0]).DataChanged(); }
									break;
								case As_Datei.NodeDataTyp.Joints:
									if (tp != null) { ((TabEditors.JointsForm)tp.Controls[0]).DataChanged(); }
									if (f != null) { ((TabEditors.JointsForm)f.Controls[0]).DataChanged(); }
									break;
								case As_Datei.NodeDataTyp.Reals:
									if (tp != null) { ((TabEditors.RealsForm)tp.Controls[0]).DataChanged(); }
									if (f != null) { ((TabEditors.RealsForm)f.Controls[0]).DataChanged(); }
									break;
								case As_Datei.NodeDataTyp.Bool:
									if (tp != null) { ((TabEditors.BoolForm)tp.Controls[0]).DataChanged(); }
									if (f != null) { ((TabEditors.BoolForm)f.Controls[0]).DataChanged(); }
									break;
								case As_Datei.NodeDataTyp.Integer:
									if (tp != null) { ((TabEditors.IntegerForm)tp.Controls[0]).DataChanged(); }
									if (f != null) { ((TabEditors.IntegerForm)f.Controls[0]).DataChanged(); }
									break;
								case As_Datei.NodeDataTyp.Strings:
									if (tp != null) { ((TabEditors.StringsForm)tp.Controls[0]).DataChanged(); }
									if (f != null) { ((TabEditors.StringsForm)f.Controls[0]).DataChanged(); }
									break;
								case As_Datei.NodeDataTyp.Tools:
									if (tp != null) { ((TabEditors.ToolsForm)tp.Controls[0]).DataChanged(); }
									if (f != null) { ((TabEditors.ToolsForm)f.Controls[0]).DataChanged(); }
									break;
								case As_Datei.NodeDataTyp.Base:
									if (tp != null) { ((TabEditors.BaseForm)tp.Controls[0]).DataChanged(); }
									if (f != null) { ((TabEditors.BaseForm)f.Controls[0]).DataChanged(); }
									break;
								case As_Datei.NodeDataTyp.Frame:
									if (tp != null) { ((TabEditors.FramesForm)tp.Controls[0]).DataChanged(); }
									if (f != null) { ((TabEditors.FramesForm)f.Controls[0]).DataChanged(); }
									break;
							}
						}

						// Editors are reloaded before the node is marked dirty, and both happen
						// only when something actually changed.
						Changer = true;
						SetDirty(true, t, set_sync);
					}

					string scx = MainForm.rm.GetString("mainform_summary_clipboard");
					// Argument order in the resource string: total, new, gen_count, overwritten,
					// conflicts left unchanged.
					MessageBox.Show(string.Format(scx, new object[] { total_count, set_count, gen_count, mod_count, iExists }), MainForm.rm.GetString("summary"), MessageBoxButtons.OK, MessageBoxIcon.Information);

					break;
				case As_Datei.NodeDataTyp.SigOut:
				case As_Datei.NodeDataTyp.SigIn:
				case As_Datei.NodeDataTyp.SigInt:
				case As_Datei.NodeDataTyp.SigSys:
					newData.LoadASData(data, false, true, false, ndata.ASTyp);
					// Signal nodes additionally filter the input by signal direction: output,
					// input, internal, or system for SigSys.
					if(nt == As_Datei.NodeDataTyp.SigOut) { lib = newData.IdentList.FindAll(ndata.ASTyp, ndata.ASSubTyp, As_Datei.ASSigTypes.Output); }
					else if(nt == As_Datei.NodeDataTyp.SigIn) { lib = newData.IdentList.FindAll(ndata.ASTyp, ndata.ASSubTyp, As_Datei.ASSigTypes.Input); }
					else if(nt == As_Datei.NodeDataTyp.SigInt) { lib = newData.IdentList.FindAll(ndata.ASTyp, ndata.ASSubTyp, As_Datei.ASSigTypes.Intern); }
					else { lib = newData.IdentList.FindAll(ndata.ASTyp, ndata.ASSubTyp, As_Datei.ASSigTypes.System); }
					total_count = lib.Count;
					if (total_count == 0)
					{
						MessageBox.Show(MainForm.rm.GetString("mainform_no_progs_clipboard"), MainForm.rm.GetString("information_info"), MessageBoxButtons.OK, MessageBoxIcon.Information);
						newData.Dispose();
						return;
					}
					list1 = AsDatei.IdentList.FindAll(ndata.ASTyp, As_Datei.ASSubTypes.All, As_Datei.ASSigTypes.All);
					foreach (KeyValuePair<int, IdentData> entry in lib)
					{
						iSource = new IdentData(entry.Value);
						if (list1.ContainsKey(entry.Key))
						{
							list1.TryGetValue(entry.Key, out iDest);
							oi = new OverwriteIdents(iDest, iSource);
							exists.Add(iExists++, oi);
						}
						else
						{
							AsDatei.IdentList.Add(iSource);
							set_count++;
						}
						entry.Value.Dispose();
					}
					// In this branch autocomplete is refreshed before the conflict dialog, so it
					// already reflects new signals even if the dialog is then cancelled.
					if (set_count > 0)
					{
						Instance.SyncAutoComplete();
					}
					if (exists.Count > 0)
					{
						ifform = new IdentExistsForm();
						ifform.List = exists;
						if (ifform.ShowDialog() == DialogResult.OK)
						{
							foreach (KeyValuePair<int, OverwriteIdents> entry in exists)
							{
								if (entry.Value.OldIdent != null)
								{
									entry.Value.OldIdent.CopyValues(entry.Value.NewIdent);
									entry.Value.NewIdent.Dispose();
									mod_count++;
									iExists--;
								}
							}
						}
						else if (set_count == 0)
						{
							ifform.Dispose();
							data = "";
							if (lib != null && lib.Count > 0) { lib.Clear(); lib = null; }
							if (lib2 != null && lib2.Count > 0) { lib2.Clear(); lib2 = null; }
							if (exists != null && exists.Count > 0) { foreach (KeyValuePair<int, OverwriteIdents> entry in exists) { entry.Value.Dispose(); } exists.Clear(); exists = null; }
							if (list1 != null && list1.Count > 0) { list1.Clear(); list1 = null; }
							if (newData != null) { newData.Dispose(); }
							return;
						}
						ifform.Dispose();
					}
					tp = FindTab(nt);
					f = FindForm(nt);
					if (mod_count > 0 || set_count > 0)
					{
						if (tp != null || f != null)
						{
							switch (nt)
							{
								case As_Datei.NodeDataTyp.SigOut:
									if (tp != null) { ((TabEditors.SigOutDefinitionForm)tp.Controls[0]).DataChanged(); }
									if (f != null) { ((TabEditors.SigOutDefinitionForm)f.Controls[0]).DataChanged(); }
									break;
								case As_Datei.NodeDataTyp.SigIn:
									if (tp != null) { ((TabEditors.SigInDefinitionForm)tp.Controls[0]).DataChanged(); }
									if (f != null) { ((TabEditors.SigInDefinitionForm)f.Controls[0]).DataChanged(); }
									break;
								case As_Datei.NodeDataTyp.SigInt:
									if (tp != null) { ((TabEditors.SigIntDefinitionForm)tp.Controls[0]).DataChanged(); }
									if (f != null) { ((TabEditors.SigIntDefinitionForm)f.Controls[0]).DataChanged(); }
									break;
								case As_Datei.NodeDataTyp.SigSys:
									if (tp != null) { ((TabEditors.SigSysDefinitionForm)tp.Controls[0]).DataChanged(); }
									if (f != null) { ((TabEditors.SigSysDefinitionForm)f.Controls[0]).DataChanged(); }
									break;
							}
						}

						Changer = true;
						SetDirty(true, t, set_sync);
					}

					scx = MainForm.rm.GetString("mainform_summary_clipboard");
					MessageBox.Show(string.Format(scx, new object[] { total_count, set_count, gen_count, mod_count, iExists }), MainForm.rm.GetString("summary"), MessageBoxButtons.OK, MessageBoxIcon.Information);

					break;
				case As_Datei.NodeDataTyp.Progs:
				case As_Datei.NodeDataTyp.Tasks:
				case As_Datei.NodeDataTyp.NumPgs:
					// Programs are parsed as the Program type with the last load flag set, unlike
					// the identifier branches.
					newData.LoadASData(data, false, true, true, As_Datei.ASTypes.Program);
					// Only input programs named like the node's NodeData name are taken.
					lib = newData.IdentList.FindAll(As_Datei.ASTypes.Program, ndata.Name, As_Datei.ASSubTypes.All);
					total_count = lib.Count;
					if (total_count == 0)
					{
						MessageBox.Show(MainForm.rm.GetString("mainform_no_progs_clipboard"), MainForm.rm.GetString("information_info"), MessageBoxButtons.OK, MessageBoxIcon.Information);
						newData.Dispose();
						return;
					}
					list1 = AsDatei.IdentList.FindAll(As_Datei.ASTypes.Program, ndata.Name, As_Datei.ASSubTypes.All);
					// The first project program with that name receives the content of the first
					// matching input program. When the project has no such program nothing changes
					// and no message is shown.
					if(list1.Count > 0)
					{
						KeyValuePair<int, IdentData> iTarget = list1.First();
						iTarget.Value.CopyFrom(lib.First().Value);
						System.Windows.Forms.TabPage tpt = FindTab(ndata.Typ, ndata.Ident.Name);
						// Open editors for this program get the new code from ndata.Ident.PrgCode,
						// read after CopyFrom has run.
						if (tpt != null) { TextBoxForm f1 = (TextBoxForm)tpt.Controls[0]; f1.SetText(ndata.Ident.PrgCode); }
						System.Windows.Forms.Form fmt = FindForm(ndata.Typ, ndata.Ident.Name);
						if (fmt != null) { TextBoxForm f1 = (TextBoxForm)fmt.Controls[0]; f1.SetText(ndata.Ident.PrgCode); }
						SetDirty(true, node, set_sync);
					}
					break;
				case As_Datei.NodeDataTyp.ProgDir:
				case As_Datei.NodeDataTyp.ProgGroup:
				case As_Datei.NodeDataTyp.TaskDir:
				case As_Datei.NodeDataTyp.TaskGroup:
				case As_Datei.NodeDataTyp.NumPgDir:
				case As_Datei.NodeDataTyp.NumPgGroup:
					newData.LoadASData(data, false, true, true, As_Datei.ASTypes.Program);
					// Folder and group nodes take every program in the input, whatever its name or
					// subtype.
					lib = newData.IdentList.FindAll(As_Datei.ASTypes.Program, As_Datei.ASSubTypes.All, As_Datei.ASSigTypes.All);
					total_count = lib.Count;
					if (total_count == 0)
					{
						MessageBox.Show(MainForm.rm.GetString("mainform_no_progs_clipboard"), MainForm.rm.GetString("information_info"), MessageBoxButtons.OK, MessageBoxIcon.Information);
						newData.Dispose();
						return;
					}
					list1 = AsDatei.IdentList.FindAll(As_Datei.ASTypes.Program, As_Datei.ASSubTypes.All, As_Datei.ASSigTypes.All);
					foreach (KeyValuePair<int, IdentData> entry in lib)
					{
						iSource = new IdentData(entry.Value);
						if (list1.ContainsKey(entry.Key))
						{
							list1.TryGetValue(entry.Key, out iDest);
							oi = new OverwriteIdents(iDest, iSource);
							exists.Add(iExists++, oi);
						}
						else
						{
							// New programs go through AddProgram with the selected node instead of
							// being added to IdentList directly, so they are placed under this
							// folder or group.
							AddProgram(node, ndata, nt, iSource);
							set_count++;
						}
						entry.Value.Dispose();
					}
					// The program list is rebuilt after the additions, before any conflict is
					// resolved.
					this.RebuildProgList();
					if (exists.Count > 0)
					{
						ifform = new IdentExistsForm();
						ifform.List = exists;
						if (ifform.ShowDialog() == DialogResult.OK)
						{
							foreach (KeyValuePair<int, OverwriteIdents> entry in exists)
							{
								if (entry.Value.OldIdent != null)
								{
									// Programs are overwritten with CopyFrom, where the identifier
									// branches use CopyValues.
									entry.Value.OldIdent.CopyFrom(entry.Value.NewIdent);
									entry.Value.NewIdent.Dispose();
									mod_count++;
									iExists--;

									//überschriebene Programme müssen nochmal neu geladen werden
									iSource = entry.Value.OldIdent;
									// The tree node, tab and window of an overwritten program are
									// located by kind: IsPC maps to Tasks, otherwise IsNumPg maps
									// to NumPgs, otherwise Progs.
									TreeNode tn = FindNode(!iSource.IsPC ? (!iSource.IsNumPg ? As_Datei.NodeDataTyp.Progs : As_Datei.NodeDataTyp.NumPgs) : As_Datei.NodeDataTyp.Tasks, iSource.Name);
									if(tn != null) { SetDirty(true, tn, set_sync); }
									System.Windows.Forms.TabPage tpt = FindTab(!iSource.IsPC ? (!iSource.IsNumPg ? As_Datei.NodeDataTyp.Progs : As_Datei.NodeDataTyp.NumPgs) : As_Datei.NodeDataTyp.Tasks, iSource.Name);
									if (tpt != null) { TextBoxForm f1 = (TextBoxForm)tpt.Controls[0]; f1.SetText(iSource.PrgCode); }
									System.Windows.Forms.Form fmt = FindForm(!iSource.IsPC ? (!iSource.IsNumPg ? As_Datei.NodeDataTyp.Progs : As_Datei.NodeDataTyp.NumPgs) : As_Datei.NodeDataTyp.Tasks, iSource.Name);
									if (fmt != null) { TextBoxForm f1 = (TextBoxForm)fmt.Controls[0]; f1.SetText(iSource.PrgCode); }
									// When the caller asked for no sync, the node is flagged as in
									// sync and redrawn, after having been marked dirty above.
									if(tn != null && !set_sync)
									{
										((As_Datei.NodeData)tn.Tag).IsSync = true;
										RefreshSingleNode(tn);
									}
								}
							}
						}
						else
						{
							ifform.Dispose();
							data = "";
							if (lib != null && lib.Count > 0) { lib.Clear(); lib = null; }
							if (lib2 != null && lib2.Count > 0) { lib2.Clear(); lib2 = null; }
							if (exists != null && exists.Count > 0) { foreach (KeyValuePair<int, OverwriteIdents> entry in exists) { entry.Value.Dispose(); } exists.Clear(); exists = null; }
							if (list1 != null && list1.Count > 0) { list1.Clear(); list1 = null; }
							if (newData != null) { newData.Dispose(); }
							return;
						}
						ifform.Dispose();
					}
					if(set_count > 0)
					{
						SyncAutoComplete();
					}
					scx = MainForm.rm.GetString("mainform_summary_clipboard");
					MessageBox.Show(string.Format(scx, new object[] { total_count, set_count, gen_count, mod_count, iExists }), MainForm.rm.GetString("summary"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					break;
				case As_Datei.NodeDataTyp.Errorlog:
					// Log data is parsed straight into the project; newData is not used here and
					// is only disposed by the final cleanup.
					AsDatei.LoadErrorLog(data);
					SetDirty(true, node, set_sync);
					break;
				case As_Datei.NodeDataTyp.OpLog:
					AsDatei.LoadOpLog(data);
					SetDirty(true, node, set_sync);
					break;
				case As_Datei.NodeDataTyp.ProgExLog:
					AsDatei.LoadProgExLog(data);
					SetDirty(true, node, set_sync);
					break;
				case As_Datei.NodeDataTyp.IFPanel:
					// All AS types are parsed so the panel section can be read from the input.
					newData.LoadASData(data, false, false, false, As_Datei.ASTypes.All);
					// The overwrite question comes before the check for an empty input panel, so
					// the user may confirm and then still get the empty-input message.
					if(AsDatei.IFPanel.PanelData.Count > 0)
					{
						DialogResult result = MessageBox.Show(rm.GetString("download_ifpanel_text", cul), rm.GetString("download_ifpanel_title", cul), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
						if(result == DialogResult.No)
						{
							newData.Dispose();
							return;
						}
					}
					if(newData.IFPanel.PanelData.Count == 0)
					{
						MessageBox.Show(MainForm.rm.GetString("mainform_no_ifpanel_clipboard"), MainForm.rm.GetString("information_info"), MessageBoxButtons.OK, MessageBoxIcon.Information);
						newData.Dispose();
						return;
					}
					// The old panel is disposed and a new IFPanel is built from the parsed one,
					// before newData itself is disposed at the end.
					AsDatei.IFPanel.Dispose();
					AsDatei.IFPanel = new As_Datei.IFPanel(newData.IFPanel);
					SetDirty(true, node, set_sync);
					tp = FindTab(nt);
					f = FindForm(nt);
					if(tp != null) { ((TabEditors.IFPBuilder.IFPForm)tp.Controls[0]).DataChanged(); }
					if(f != null) { ((TabEditors.IFPBuilder.IFPForm)f.Controls[0]).DataChanged(); }
					break;
			}
			// Clearing data only affects the local parameter; the caller's string is unchanged,
			// since strings are passed by value.
			data = "";
			if (lib != null && lib.Count > 0) { lib.Clear(); lib = null; }
			if (lib2 != null && lib2.Count > 0) { lib2.Clear(); lib2 = null; }
			// Every pair still in exists is disposed, including those already applied above.
			if (exists != null && exists.Count > 0) { foreach (KeyValuePair<int, OverwriteIdents> entry in exists) { entry.Value.Dispose(); } exists.Clear(); exists = null; }
			if (list1 != null && list1.Count > 0) { list1.Clear(); list1 = null; }
			if (newData != null) { newData.Dispose(); }
		}
	}
}
