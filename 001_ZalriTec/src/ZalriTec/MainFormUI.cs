/*
 * Builds the tree view's right-click menu from the type of the clicked node. One context menu
 * strip, CmASFile, serves every node type. The handler selects the node, hides every entry, then
 * switches on the node's NodeData.Typ to show and enable only the entries that type needs. Enable
 * states come from three sources: how many entries AsDatei holds, whether the clipboard text
 * contains a type-specific marker, and whether CommThr.Started is set. The clicked node is finally
 * stored in the strip's Tag.
 */
using System;
using System.Media;
using System.Windows.Forms;
using System.Collections.Generic;

using RoboterConnection;
using As_Datei;

namespace ZalriTec
{
    /// <summary>
    /// Hauptfenster der ZalriTec mit der UI-Steuerung
    /// </summary>
	public partial class MainForm : Form
	{
		#region TreeViewKontextmenüClickHandler
		/// <summary>
		/// Kontextmenüöffner (enabled/visible, Kontextmenü aufrufen)
		/// </summary>
		/// <param name="sender">Quell-Objektinstanz</param>
		/// <param name="e">Ereignisparameter (Mausereignis)</param>
		private void treeViewASDatei_NodeMouseRightClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			TreeNode					Nd;				// selektierter Knoten
			NodeData					NdData;			// Knotendaten
			NodeData					StackData;		// Knotendaten [aus Stack], Zugriff ist read-only
			Dictionary<int, IdentData>	ErgList;
			// Starts false and is only set by the directory and group cases, which scan child
			// nodes for one whose NodeData.IsSync is false.
			bool						GrpNotSync = false;	// Gruppenunsynchzustand zum umkopieren

			// Other mouse buttons leave the menu and the selection untouched.
			if (e.Button == MouseButtons.Right)
			{
				Nd = e.Node;
				// Selecting the node here keeps SelectedNode in step with the node the menu was
				// opened for, because a right-click alone does not change the selection.
				treeViewASDatei.SelectedNode = Nd;

				NdData = (NodeData)Nd.Tag;

				// create context menu based on the type of the selection...
				MnuASWindow.Visible = false;
				MnuASSeparator1.Visible = false;
				MnuASImport.Visible = false;
				MnuASExport.Visible = false;
				MnuPrjDocExport.Visible = false;
				MnuASSeparator2.Visible = false;
				MnuASRecieve.Visible = false;
				MnuLoadRobotData.Visible = false;
				MnuASSend.Visible = false;
				MnuSendDocu.Visible = false;
				MnuSendUnsync.Visible = false;
				MnuProgExec.Visible = false;
				MnuProgPrime.Visible = false;
				MnuAbort.Visible = false;
				MnuKill.Visible = false;
				MnuSetMainProg.Visible = false;
				MnuUnsetMainProg.Visible = false;
				MnuASSeparator3.Visible = false;
				MnuASAdd.Visible = false;
				MnuASDelete.Visible = false;
				MnuDuplicate.Visible = false;
				MnuCopy.Visible = false;
				MnuCopy.Enabled = false;
				MnuPaste.Visible = false;
				MnuPaste.Enabled = false;
				MnuProgPou.Visible = false;
				MnuASRename.Visible = false;
				MnuASProgHeader.Visible = false;
				MnuASGenerate.Visible = false;
				MnuASProgram.Visible = false;
				MnuASGroup.Visible = false;
				MnuASSeparator4.Visible = false;
				MnuReformat.Visible = false;
				MnuProgMan.Visible = false;

				switch (NdData.Typ)
				{
					case NodeDataTyp.ASFile:				// Robotersteuerung
						MnuASExport.Visible = true;
						MnuASExport.Enabled = true;
						MnuPrjDocExport.Visible  = true;
						MnuASSeparator2.Visible = true;
						MnuASSend.Visible = true;
						MnuLoadRobotData.Visible = true;
						// The entry is always shown for the controller node but can only be used
						// while CommThr.Started is true.
						MnuLoadRobotData.Enabled = CommThr.Started;
						MnuSendDocu.Visible = true;

						CmASFile.Show(treeViewASDatei, e.Location);
						break;
					case NodeDataTyp.RobotSettings:			// Robotereinstellung (IO-Allocation)
					case NodeDataTyp.PrjCmnt:				// Projektbaum-Kommentarknodeten
						MnuASWindow.Visible = true;

						CmASFile.Show(treeViewASDatei, e.Location);
						break;
					case NodeDataTyp.Errorlog:				// Fehler/Operlog/Progexec-Log anzeigen
					case NodeDataTyp.OpLog:
					case NodeDataTyp.ProgExLog:
						MnuASWindow.Visible = true;
						MnuASSeparator1.Visible = true;
						MnuASImport.Visible = true;
						MnuASExport.Visible = true;
						// Export is enabled only when the log that matches this node's type has
						// entries. For example, an OpLog node with OpLog.Count 0 stays disabled
						// even if ErrorLog has entries.
						MnuASExport.Enabled = ((NdData.Typ == NodeDataTyp.Errorlog) && (AsDatei.ErrorLog.Count > 0)) || ((NdData.Typ == NodeDataTyp.OpLog) && (AsDatei.OpLog.Count > 0)) || ((NdData.Typ == NodeDataTyp.ProgExLog) && (AsDatei.ProgExLog.Count > 0));
						MnuASSeparator2.Visible = true;
						MnuASRecieve.Visible = true;
						MnuASSeparator3.Visible = true;
						MnuCopy.Visible = true;
						MnuCopy.Enabled = ((NdData.Typ == NodeDataTyp.Errorlog) && (AsDatei.ErrorLog.Count > 0)) || ((NdData.Typ == NodeDataTyp.OpLog) && (AsDatei.OpLog.Count > 0)) || ((NdData.Typ == NodeDataTyp.ProgExLog) && (AsDatei.ProgExLog.Count > 0));
						MnuPaste.Visible = true;
						MnuPaste.Enabled = false;
						// Paste depends on a marker in the clipboard text. The text is upper-cased
						// first, so a clipboard containing ".errlog" still enables Paste on an
						// Errorlog node. A marker belonging to a different log type leaves it
						// disabled.
						if (Clipboard.ContainsText(TextDataFormat.UnicodeText))
						{
							string CrData = Clipboard.GetText(TextDataFormat.UnicodeText).ToUpper();
							MnuPaste.Enabled = ((NdData.Typ == NodeDataTyp.Errorlog) && (CrData.IndexOf(".ERRLOG") > -1)) || ((NdData.Typ == NodeDataTyp.OpLog) && (CrData.IndexOf(".OPELOG") > -1)) || ((NdData.Typ == NodeDataTyp.ProgExLog) && (CrData.IndexOf(".EXECPGLOG") > -1));
						}

						CmASFile.Show(treeViewASDatei, e.Location);
						break;
					case NodeDataTyp.Trans:					// globale Kartesische Datenknotenformate (copy/paste-sicher untereinander)
					case NodeDataTyp.Joints:
					case NodeDataTyp.Reals:
					case NodeDataTyp.Integer:
					case NodeDataTyp.Strings:
						// Looks up every identifier of this node's ASTyp and ASSubTyp across all
						// signal types. The size of the result decides whether Copy and Export can
						// be used, so an empty group offers neither.
						ErgList = AsDatei.IdentList.FindAll(NdData.ASTyp, NdData.ASSubTyp, ASSigTypes.All);
						MnuASWindow.Visible = true;
						MnuASSeparator1.Visible = true;
						MnuASImport.Visible = true;
						MnuASExport.Visible = true;
						MnuASSeparator2.Visible = true;
						MnuASRecieve.Visible = true;
						MnuASSend.Visible = true;
						MnuASSeparator3.Visible = true;
						MnuCopy.Visible = true;
						MnuCopy.Enabled = ErgList.Count > 0;
						MnuPaste.Visible = true;
						MnuCopy.Enabled = ErgList.Count > 0;
						MnuPaste.Enabled = false;
						MnuASExport.Enabled = ErgList.Count > 0;
						// Each of the five data types has its own clipboard marker. Text copied
						// from a Reals node therefore enables Paste only on a Reals node, not on a
						// Trans node.
						if (Clipboard.ContainsText(TextDataFormat.UnicodeText))
						{
							switch (NdData.Typ)
							{
								case NodeDataTyp.Trans:
									MnuPaste.Enabled = Clipboard.GetText(TextDataFormat.UnicodeText).ToUpper().IndexOf(".TRANS") > -1;
									break;
								case NodeDataTyp.Joints:
									MnuPaste.Enabled = Clipboard.GetText(TextDataFormat.UnicodeText).ToUpper().IndexOf(".JOINTS") > -1;
									break;
								case NodeDataTyp.Reals:
									MnuPaste.Enabled = Clipboard.GetText(TextDataFormat.UnicodeText).ToUpper().IndexOf(".REALS") > -1;
									break;
								case NodeDataTyp.Integer:
									MnuPaste.Enabled = Clipboard.GetText(TextDataFormat.UnicodeText).ToUpper().IndexOf(".INTEGER") > -1;
									break;
								case NodeDataTyp.Strings:
									MnuPaste.Enabled = Clipboard.GetText(TextDataFormat.UnicodeText).ToUpper().IndexOf(".STRINGS") > -1;
									break;
							}
						}

						CmASFile.Show(treeViewASDatei, e.Location);
						break;
					case NodeDataTyp.IFPanel:
						MnuASWindow.Visible = true;
						MnuASSeparator1.Visible = true;
						MnuASImport.Visible = true;
						MnuASExport.Visible = true;
						MnuASSeparator2.Visible = true;
						MnuASRecieve.Visible = true;
						MnuASSend.Visible = true;
						MnuASSeparator3.Visible = true;
						MnuCopy.Visible = true;
						MnuPaste.Visible = true;
						MnuCopy.Enabled = (AsDatei.IFPanel.PanelData.Count > 0);
						MnuASExport.Enabled = (AsDatei.IFPanel.PanelData.Count > 0);
						// The && short-circuits, so GetText is only called once ContainsText has
						// confirmed there is Unicode text.
						MnuPaste.Enabled = Clipboard.ContainsText(TextDataFormat.UnicodeText) && Clipboard.GetText(TextDataFormat.UnicodeText).ToUpper().IndexOf(".INTER_PANEL_D") >= 0;

						CmASFile.Show(treeViewASDatei, e.Location);
						break;
					case NodeDataTyp.Tools:					// globale Kartesische Datenknotenformate (copy/paste-sicher untereinander)
					case NodeDataTyp.Base:
					case NodeDataTyp.Frame:
					case NodeDataTyp.Bool:
						ErgList = AsDatei.IdentList.FindAll(NdData.ASTyp, NdData.ASSubTyp, ASSigTypes.All);
						MnuASWindow.Visible = true;
						MnuASSeparator1.Visible = true;
						MnuASImport.Visible = true;
						MnuASExport.Visible = true;
						MnuASSeparator2.Visible = true;
						MnuASRecieve.Visible = true;
						MnuASSend.Visible = true;
						MnuASSeparator3.Visible = true;
						MnuCopy.Visible = true;
						MnuPaste.Visible = true;
						MnuCopy.Enabled = ErgList.Count > 0;
						MnuASExport.Enabled = ErgList.Count > 0;
						// For Tools, Base and Frame, Paste needs ".TRANS" in the clipboard text.
						// For Bool it needs ".REALS".
						MnuPaste.Enabled = Clipboard.ContainsText(TextDataFormat.UnicodeText) && ((NdData.Typ == NodeDataTyp.Bool) ?
						                       (Clipboard.GetText(TextDataFormat.UnicodeText).ToUpper().IndexOf(".REALS") > -1)
						                       :
						                       (Clipboard.GetText(TextDataFormat.UnicodeText).ToUpper().IndexOf(".TRANS") > -1));

						CmASFile.Show(treeViewASDatei, e.Location);
						break;
					case NodeDataTyp.SigOut:				// Signale (Input, Oputput, System)
					case NodeDataTyp.SigIn:					// globale Exportdatensaetze (copy/paste-sicher untereinander)
					case NodeDataTyp.SigInt:
					case NodeDataTyp.SigSys:
						// The signal node type selects the ASSigTypes filter: SigOut uses Output,
						// SigIn uses Input, SigInt uses Intern and SigSys uses System. The four
						// case labels match the four branches of the inner switch, so ErgList is
						// assigned before its Count is read.
						ErgList = null;

						switch (NdData.Typ)
						{
							case NodeDataTyp.SigOut:
								ErgList = AsDatei.IdentList.FindAll(NdData.ASTyp, NdData.ASSubTyp, ASSigTypes.Output);
								break;
							case NodeDataTyp.SigIn:
								ErgList = AsDatei.IdentList.FindAll(NdData.ASTyp, NdData.ASSubTyp, ASSigTypes.Input);
								break;
							case NodeDataTyp.SigInt:
								ErgList = AsDatei.IdentList.FindAll(NdData.ASTyp, NdData.ASSubTyp, ASSigTypes.Intern);
								break;
							case NodeDataTyp.SigSys:
								ErgList = AsDatei.IdentList.FindAll(NdData.ASTyp, NdData.ASSubTyp, ASSigTypes.System);
								break;
						}

						MnuASWindow.Visible = true;
						MnuASSeparator1.Visible = true;
						MnuASImport.Visible = true;
						MnuASExport.Visible = true;
						MnuASSeparator2.Visible = true;
						MnuASRecieve.Visible = true;
						MnuASSend.Visible = true;
						MnuASSeparator3.Visible = true;
						MnuCopy.Visible = true;
						MnuPaste.Visible = true;
						MnuCopy.Enabled = ErgList.Count > 0;
						MnuASExport.Enabled = ErgList.Count > 0;
						// Signal nodes accept Paste only when the clipboard text contains
						// ".REALS".
						MnuPaste.Enabled = Clipboard.ContainsText(TextDataFormat.UnicodeText) && (Clipboard.GetText(TextDataFormat.UnicodeText).ToUpper().IndexOf(".REALS") > -1);

						CmASFile.Show(treeViewASDatei, e.Location);
						break;
					case NodeDataTyp.Progs:					// Knotentyp Programme, Tasks oder NUMPGs
					case NodeDataTyp.Tasks:
					case NodeDataTyp.NumPgs:
						MnuASWindow.Visible = true;
						MnuASSeparator1.Visible = true;
						MnuASImport.Visible = true;
						MnuASExport.Visible = true;
						MnuASExport.Enabled = true;
						MnuASSeparator2.Visible = true;
						MnuASRecieve.Visible = true;
						// Execute is always offered for Progs and Tasks nodes. For NumPgs it is
						// offered only when the node's Ident.UName equals "NUMPG".
						MnuProgExec.Visible = (NdData.Typ != NodeDataTyp.NumPgs) || (NdData.Ident.UName == "NUMPG");
						MnuProgPrime.Visible = NdData.Typ == NodeDataTyp.Progs;
						// Set and Unset are mutually exclusive for a program node, decided by
						// Ident.IsMain. Unset also appears on Tasks or NumPgs nodes whose Ident
						// has IsMain set.
						MnuSetMainProg.Visible = (!NdData.Ident.IsMain) && (NdData.Typ == NodeDataTyp.Progs);
						MnuUnsetMainProg.Visible = NdData.Ident.IsMain;
						MnuASSend.Visible = true;
						MnuASSeparator3.Visible = true;
						MnuASDelete.Visible = true;
						MnuASProgHeader.Visible = true;
						MnuDuplicate.Visible = true;
						MnuCopy.Visible = true;
						MnuCopy.Enabled = true;
						MnuPaste.Visible = true;
						// Program, task and NumPg nodes and their directory and group nodes use
						// the same ".PROGRAM" marker, so copied program text can be pasted across
						// all of them.
						MnuPaste.Enabled = Clipboard.ContainsText(TextDataFormat.UnicodeText) && Clipboard.GetText(TextDataFormat.UnicodeText).ToUpper().IndexOf(".PROGRAM") > -1;
						MnuProgPou.Visible = true;
						MnuASSeparator4.Visible = true;
						MnuReformat.Visible = true;

						CmASFile.Show(treeViewASDatei, e.Location);
						break;
					// A source node offers only the window entry, a separator and Generate.
					case NodeDataTyp.Source:				// Knotentyp ®source auf dem Robotercontroller
						MnuASWindow.Visible = true;
						MnuASSeparator1.Visible = true;
						MnuASGenerate.Visible = true;

						CmASFile.Show(treeViewASDatei, e.Location);
						break;
					case NodeDataTyp.ProgDir:				// Knotentyp ProgDir, TaskDir und NUMPGDir (mit Unterknoten für Gruppen)
					case NodeDataTyp.TaskDir:
					case NodeDataTyp.NumPgDir:
						// The scan goes two levels deep. Group children are looked into one level
						// further, while other children are checked directly. A child with a null
						// Tag is skipped. For example, a directory holding one synchronised
						// program and a group with one unsynchronised task ends with GrpNotSync
						// true.
						foreach (TreeNode N in Nd.Nodes)
						{
							if (N.Tag != null)
							{
								StackData = (NodeData)N.Tag;

								if ((StackData.Typ == NodeDataTyp.ProgGroup) || (StackData.Typ == NodeDataTyp.TaskGroup) || (StackData.Typ == NodeDataTyp.NumPgGroup))
								{
									foreach (TreeNode Nd2 in N.Nodes)
									{
										// Casting a null Tag yields null, which the following
										// check skips, so untagged nodes inside a group are
										// ignored.
										StackData = (NodeData)Nd2.Tag;

										if ((StackData != null) && (!StackData.IsSync))
											GrpNotSync = true;
									}
								}
								else if (!StackData.IsSync)								// Programme und Tasks außerhalb einer Gruppe
									GrpNotSync = true;
							}
						}
						MnuASImport.Visible = true;
						MnuASExport.Visible = true;
						MnuASExport.Enabled = true;
						MnuASSeparator2.Visible = true;
						MnuASRecieve.Visible = true;
						MnuASSend.Visible = true;
						MnuAbort.Visible = true;
						MnuKill.Visible = true;
						MnuSendUnsync.Visible = true;
						// Send-unsynchronised can be used only while CommThr.Started is true and
						// the scan found at least one unsynchronised node. Otherwise it is shown
						// but disabled.
						MnuSendUnsync.Enabled = CommThr.Started && GrpNotSync;
						MnuASSeparator3.Visible = true;
						MnuASAdd.Visible = true;
						MnuASProgram.Visible = true;
						MnuASGroup.Visible = true;
						MnuASDelete.Visible = true;
						MnuCopy.Visible = true;
						MnuCopy.Enabled = true;
						MnuPaste.Visible = true;
						MnuPaste.Enabled = Clipboard.ContainsText(TextDataFormat.UnicodeText) && Clipboard.GetText(TextDataFormat.UnicodeText).ToUpper().IndexOf(".PROGRAM") > -1;
						MnuASGroup.Visible = true;
						MnuASSeparator4.Visible = true;
						MnuReformat.Visible = true;
						MnuProgMan.Visible = true;

						CmASFile.Show(treeViewASDatei, e.Location);
						break;
					case NodeDataTyp.ProgGroup:				// Knotentyp Gruppe im Jobs-Knoten
					case NodeDataTyp.TaskGroup:
					case NodeDataTyp.NumPgGroup:

						// Only the group's direct children are checked; nested groups below them
						// are not walked.
						foreach (TreeNode Nd2 in Nd.Nodes)
						{
							if (Nd2.Tag != null)
							{
								StackData = (NodeData)Nd2.Tag;
								if (!StackData.IsSync)
									GrpNotSync = true;
							}
						}
						MnuASImport.Visible = true;
						MnuASExport.Visible = true;
						MnuASExport.Enabled = true;
						MnuASSeparator2.Visible = true;
						MnuASSend.Visible = true;
						MnuSendUnsync.Visible = true;
						MnuSendUnsync.Enabled = CommThr.Started && GrpNotSync;
						MnuASSeparator3.Visible = true;
						MnuASAdd.Visible = true;
						MnuASProgram.Visible = true;
						// Rename is offered only on group nodes, not on directory or program
						// nodes.
						MnuASRename.Visible = true;
						MnuASDelete.Visible = true;
						MnuCopy.Visible = true;
						MnuCopy.Enabled = true;
						MnuPaste.Visible = true;
						MnuPaste.Enabled = Clipboard.ContainsText(TextDataFormat.UnicodeText) && Clipboard.GetText(TextDataFormat.UnicodeText).ToUpper().IndexOf(".PROGRAM") > -1;
						MnuASSeparator4.Visible = true;
						MnuReformat.Visible = true;
						MnuProgMan.Visible = true;
						
						CmASFile.Show(treeViewASDatei, e.Location);
						break;
					// For any other node type no menu is shown, but the entries stay hidden and
					// the node is still stored below.
					default:
						break;
				}
				// ContextMenuStrip.Show returns without waiting for a choice. The node is
				// therefore stored on the strip's Tag before any menu click is handled, and it
				// stays available to code that reads CmASFile.Tag.
				CmASFile.Tag = Nd;
			}
		}
		#endregion
	}
}
