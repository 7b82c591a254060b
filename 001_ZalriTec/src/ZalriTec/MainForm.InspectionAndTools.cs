/*
 * Handles live variable inspection, the robot command buttons and several tool launchers for the
 * main window. Each named inspection list lives in AsDatei.InspLists and is mirrored into
 * inspectionItemBindingSource, which the grid shows. InspectionTimer drives DoInspection, which
 * sends the current list to CommThr, copies the values it returns into the items, and can append
 * them as CSV to a record file. The enabled state of BtnEnableInspect also works as the
 * "inspection is off" flag that the timer path reads, so modes are switched only through
 * EnableInspection and EnableSrcInspect. The toolbar handlers call DisableAllInspections before
 * turning a mode on. The remaining handlers save robot backups and error logs to files, send HOLD,
 * CONTINUE, SPEED and ALONE commands through SendCommandsToRobot (per arm when CommThr.IsDuAro),
 * and open helper forms.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using FastColoredTextBoxNS;
using System.Runtime.InteropServices;

namespace ZalriTec
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Shows the BoolForm editor for the tree node of type ndt and moves it to field fld. An
        /// open tab or detached window is reused if one exists; otherwise a new tab is built.
        /// Nothing happens if the node is missing or has no NodeData tag.
        /// </summary>
        private void OpenBoolsLocation(As_Datei.FLocData fld, As_Datei.NodeDataTyp ndt)
		{
            TabPage boolTp=null;
            Form boolForm=null;
            TabEditors.BoolForm bf;

            TreeNode tn=FindNode(ndt, "");
            if(tn == null || tn.Tag == null)
                return;

            As_Datei.NodeData nd=(As_Datei.NodeData)tn.Tag;

            // An existing tab is preferred over a detached window. Either way, Controls[0] is
            // taken to be the BoolForm that this method placed there when it built the page.
            boolTp=FindTab(ndt, "");
            if(boolTp!=null)
			{
                MainTabCntrl.SelectedTab=boolTp;
                bf=(TabEditors.BoolForm)boolTp.Controls[0];

                bf.SetActualField(fld);
                return;
            }
			else
			{
                boolForm=FindForm(ndt, "");
                if(boolForm!=null)
				{
                	boolForm.Focus();
                    bf=(TabEditors.BoolForm)boolForm.Controls[0];

                    bf.SetActualField(fld);
                    return;
                }
            }

            // The form is embedded as a child control rather than a top-level window. TopLevel
            // must be false before it can be added to a TabPage, and Dock Fill makes it follow the
            // page's size.
            bf=new TabEditors.BoolForm(this);
            bf.TopLevel = false;
            bf.Visible = true;
            bf.FormBorderStyle=FormBorderStyle.None;
            bf.Dock=DockStyle.Fill;

			boolTp=new TabPage(nd.Name);

			boolTp.AllowDrop = true;
            boolTp.Controls.Add(bf);
            // The NodeData tag is what other code, such as the syntax-style refresh below, reads
            // to tell what kind of editor a tab holds.
            boolTp.Tag=nd;
            boolTp.ImageIndex=tn.ImageIndex;
            boolTp.Font=new Font(MainTabCntrl.Font.FontFamily.Name, 8.25F, FontStyle.Regular);

            MainTabCntrl.TabPages.Add(boolTp);
            MainTabCntrl.SelectedTab=boolTp;

            // Every new tab also gets an entry in the open-tabs menu, and the entry's Tag points
            // back to the page so MnuOpenTabs_Click can find it.
            ToolStripMenuItem mi=new ToolStripMenuItem(boolTp.Text);
            mi.Tag=boolTp;
            mi.Image=IlASFile.Images[tn.ImageIndex];
            mi.Click+=new EventHandler(this.MnuOpenTabs_Click);
            MnuOpenTabs.DropDownItems.Add(mi);

            // The field is set last, once the form is docked and visible in its tab.
            bf.SetActualField(fld);
        }

        #region Events ==================================================================================
        
        #region Inspection ==============================================================================

        void MnuAddInsp_Click(object sender, EventArgs e)
        {
            var frm=new SelectIdentForm();
            frm.ShowDialog();
            // Program-type identifiers are refused without a message. A cancelled dialog adds
            // nothing.
            if(frm.DialogResult == DialogResult.OK && frm.Id.Typ != As_Datei.ASTypes.Program)
                AddInspect(frm.Id);
            frm.Dispose();
        }

		/// <summary>
		/// Adds id to the list named in LbInspListName and to the grid, creating the named list on
		/// first use. The duplicate test compares object references, so it only catches the very
		/// same IdentData instance.
		/// </summary>
		public void AddInspect(IdentData id)
		{
			string inspName=LbInspListName.Text;

			List<IdentData> inspIdl;
			if(!AsDatei.InspLists.TryGetValue(inspName, out inspIdl))
			{
				inspIdl=new List<IdentData>();
				AsDatei.InspLists.Add(inspName, inspIdl);
			}
			foreach(IdentData id1 in inspIdl)
			{
				if((object)id1 == (object)id)
				{
					MessageBox.Show(rm.GetString("inspection_exists"), rm.GetString("warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
			}

            var ii=new InspectionItem(id);
            inspectionItemBindingSource.Add(ii);
			// The item goes into both the binding source and the stored list, which keeps the two
			// in step. DoInspection notices the extra item because the binding-source count no
			// longer matches InspectList.
			inspIdl.Add(id);
            SetDirty(true);
		}
			
        void MnuDelInsp_Click(object sender, EventArgs e)
        {
            // The selected rows are copied into a separate list first, because removing items from
            // the binding source changes the grid's rows and its SelectedRows collection.
            var delItems=new List<DataGridViewRow>();

			string inspName=LbInspListName.Text;

            foreach(DataGridViewRow dr in DgvInspect.SelectedRows)
                delItems.Add(dr);
			
			List<IdentData> inspIdl;
			// A missing list is created here so the removal below always has a list to work on,
			// even if the name was never stored.
			if(!AsDatei.InspLists.TryGetValue(inspName, out inspIdl))
			{
				inspIdl=new List<IdentData>();
				AsDatei.InspLists.Add(inspName, inspIdl);
			}

            foreach(DataGridViewRow dr in delItems)
			{
				var ii=(InspectionItem)inspectionItemBindingSource[dr.Index];
				// An item is taken out of the stored list only if its Id is there. It is removed
				// from the grid in every case.
				if(inspIdl.Contains(ii.Id))
				{
					inspIdl.Remove(ii.Id);
				}
                inspectionItemBindingSource.Remove(ii);
			}
			delItems.Clear();
            SetDirty(true);
        }

        void CMSearchInspIdent_Click(object sender, EventArgs e)
        {
            // Works only with exactly one selected row. The search window is modeless and starts
            // with that row's identifier.
            if(DgvInspect.SelectedRows.Count == 1)
            {
                var ii=(InspectionItem)inspectionItemBindingSource[DgvInspect.SelectedRows[0].Index];

                var wf=new SearchIdentifierForm(this);
                wf.Id=ii.Id;
                wf.Show(this);
            }
        }

        void InspectionTimer_Tick(object sender, EventArgs e)
        {
            // The timer is stopped while a cycle runs and restarted afterwards. Ticks therefore
            // cannot overlap, and the interval counts from the end of the previous cycle.
            // Exceptions are swallowed, so the timer always restarts.
            InspectionTimer.Stop();
            try
            {
                // Under Mono a modal dialog disables this window, and the button then reads as
                // disabled whether inspection is on or not: no cycle while this window is disabled.
                if(!BtnEnableInspect.Enabled && !PauseInspection && Enabled)
                    DoInspection();
            }
            catch(Exception ee)
            {
            }
            InspectionTimer.Start();
        }

        /// <summary>
        /// Runs one inspection cycle. It decides whether the requested list changed, sends it to
        /// CommThr, refreshes the displayed values and optionally records them. For example, with 3
        /// items in the grid, 3 in InspectList and no item flagged, isChanged is false, and only
        /// rows whose ActValue differs from Id.AktValueString are redrawn.
        /// </summary>
        private void DoInspection()
        {
            bool isChanged=false;
			string irf="";

            // BtnEnableInspect being enabled means inspection is off, so the cycle ends here. The
            // button stays hidden as it is.
            if(BtnEnableInspect.Enabled || PauseInspection)
                return;

            if(CommThr.IsConnected)
            {
                if(!PauseInspection)
                {
                    // The list counts as changed when the number of items differs from the last
                    // list sent, or when any item reports IsChanged.
                    isChanged=inspectionItemBindingSource.Count != InspectList.Count;
                    if(!isChanged && !PauseInspection)
                    {
                        foreach(InspectionItem ii1 in inspectionItemBindingSource)
                        {
                            if(ii1.IsChanged)
                            {
                                isChanged=true;
                                break;
                            }
                        }
                    }

                    if(isChanged && !PauseInspection)
                    {
                        // InspectList is rebuilt from the grid, leaving out items without an Id,
                        // and every change flag is cleared so the next cycle starts clean.
                        InspectList.Clear();
                        foreach(InspectionItem ii1 in inspectionItemBindingSource)
                        {
                            if(ii1.Id != null)
                                InspectList.Add(ii1.Id);
                            ii1.IsChanged=false;
                        }
                    }

                    if(!PauseInspection)
                        CommThr.InspectionList(InspectList, isChanged);

                    InspectionItem ii;
                    // The loop also stops if inspection gets switched off during the cycle.
                    for(int i=0; i < inspectionItemBindingSource.Count && !BtnEnableInspect.Enabled; i++)
                    {
                        ii=(InspectionItem)inspectionItemBindingSource[i];
                        if(ii.Id != null)
                        {
                            // After a list change every row is refreshed. Otherwise ResetItem is
                            // called only for rows whose text value actually moved, which limits
                            // grid redraws.
                            if(isChanged || string.Compare(ii.ActValue, ii.Id.AktValueString) != 0)
                            {
                                ii.ActValue=ii.Id.AktValueString;
                                inspectionItemBindingSource.ResetItem(i);
                            }
                        }
                        // Every item's CSV line is collected, including those without an Id, so
                        // one cycle produces one block in the record file.
                        if(IsInspectRecord)
                        {
                            irf+=ii.ToCsvString();
                        }
                    }

                    if(IsInspectRecord)
                    {
                        try
                        {
                            // A new record file starts with one header line holding the current
                            // date ("d") and time ("T") in the current culture. Later cycles only
                            // append their blocks.
                            if(!File.Exists(InspRecFileName))
                            {
                                using(StreamWriter sw=File.CreateText(InspRecFileName))
                                {
                                    sw.WriteLine(DateTime.Now.ToString("d")+";"+DateTime.Now.ToString("T"));
                                    sw.Write(irf);
                                }
                            }
                            else
                            {
                                using(StreamWriter sw=File.AppendText(InspRecFileName))
                                {
                                    sw.Write(irf);
                                }
                            }
                        }
                        catch(Exception ee)
                        {
                        }
                    }
                }
            }
            else
                EnableInspection(false);

            if(!BtnEnableInspect.Enabled)
            {
                // The heartbeat icon flips between two images every cycle, which shows that cycles
                // are still running. The label shows the cycle time that CommThr measured.
                if(BtnHeartbeatInspect.Image == Heartbeat0)
                    BtnHeartbeatInspect.Image=Heartbeat1;
                else
                    BtnHeartbeatInspect.Image=Heartbeat0;

                LbCycleTime.Text=string.Format("{0} ms", CommThr.InspCyclTimeMs);
            }
            else
            {
                BtnHeartbeatInspect.Visible=false;
                LbCycleTime.Text="";
            }
        }

        void ActivityTimer_Tick(object sender, EventArgs e)
        {
            // Two calls with opposite offsets, +1 then -1, so the net displacement is zero.
            mouse_event(0x00000001, +1, 0, 0, 0);
            mouse_event(0x00000001, -1, 0, 0, 0);
        }

        void BtnEnableInspect_Click(object sender, EventArgs e)
        {
            // Source and signal inspection are turned off first, so this mode runs alone.
            DisableAllInspections();
            EnableInspection(true);
        }

        void BtnDisableInspect_Click(object sender, EventArgs e)
        {
            EnableInspection(false);
        }
		
        /// <summary>
        /// Switches the grid to another named list. Nothing changes if the dialog is cancelled,
        /// returns an empty name or returns the current name.
        /// </summary>
        void BtnInspectOpen_Click(object sender, EventArgs e)
        {
			var fr=new InspectionListForm();

			string inspName=LbInspListName.Text;
			
			fr.ListName=inspName;
			
			if(fr.ShowDialog(this) == DialogResult.OK && !string.IsNullOrEmpty(fr.ListName) && !inspName.Equals(fr.ListName))
			{
				inspName=fr.ListName;
				LbInspListName.Text=inspName;
				
				// Items are disposed before the binding source is cleared, and InspectList is
				// emptied so the next cycle sees a count mismatch and sends the new list.
				foreach(InspectionItem ii in inspectionItemBindingSource)
				{
					ii.Dispose();
				}
				inspectionItemBindingSource.Clear();
				InspectList.Clear();
				
				List<IdentData> inspIdl;
				if(AsDatei.InspLists.TryGetValue(inspName, out inspIdl))
				{
					foreach(IdentData id in inspIdl)
					{
						var ii=new InspectionItem(id);
						inspectionItemBindingSource.Add(ii);
					}
				}
				else
				{
					// An unknown name creates an empty stored list, and the project is marked
					// dirty because AsDatei gained an entry.
					inspIdl=new List<IdentData>();
					AsDatei.InspLists.Add(inspName, inspIdl);
					SetDirty(true);
				}
			}
        }

        void BtnInspectSave_Click(object sender, EventArgs e)
        {
            // The lists are already kept in AsDatei.InspLists as they are edited, so saving only
            // marks the project dirty.
            SetDirty(true);
        }

        /// <summary>
        /// Sets the inspection mode and every control that depends on it. Turning on can fail: if
        /// CommThr is not started, or reconnecting fails, the controls are left in the off state
        /// and CommThr.SetInspection is not called.
        /// </summary>
        public void EnableInspection(bool en=true)
        {
			if(en && !CommThr.Started)
			{
				BtnEnableInspect.Enabled=true;
                BtnDisableInspect.Enabled=false;
				BtnRecord.Enabled=false;
				if(IsInspectRecord)
					EnableInspectRecord(false);
				return;
			}
			
			if(en && CommThr.Started && !CommThr.IsConnected)
			{
				// A started but disconnected CommThr gets one reconnect attempt before inspection
				// is refused.
				CommThr.Reconnect();
				if(!CommThr.IsConnected)
				{
					BtnEnableInspect.Enabled=true;
	                BtnDisableInspect.Enabled=false;
					BtnRecord.Enabled=false;
					if(IsInspectRecord)
						EnableInspectRecord(false);
					return;
				}
			}
			
			if(en && AsConfig.ConfigManager.Instance.TimeoutInspect)
			{
				InspectionTimeoutTimer.Stop();
				// The configured value is multiplied by 60*1000. A setting of 5 gives 300000 ms,
				// which is five minutes.
				InspectionTimeoutTimer.Interval=AsConfig.ConfigManager.Instance.TimeoutInspectS*60*1000;
				InspectionTimeoutTimer.Start();
			}
			
			if(!en)
			{
				InspectionTimeoutTimer.Stop();
			}
			
            // These three assignments are what DoInspection and the timer read as the current
            // mode: BtnEnableInspect enabled means off.
            BtnEnableInspect.Enabled=!en;
            BtnDisableInspect.Enabled=en;
            BtnRecord.Enabled=en;
			// Recording cannot outlive inspection, so switching off also ends any recording.
			if(!en && IsInspectRecord)
				EnableInspectRecord(false);

			CommThr.SetInspection(en);
			if(en)
			{
                // The toolbar colour scheme shows whether CommThr.IsKRoset is set. Switching off
                // restores the default renderer.
                if(CommThr.IsKRoset)
                    toolStrip2.Renderer=new ToolStripProfessionalRenderer(new VirtualColors());
                else
                    toolStrip2.Renderer=new ToolStripProfessionalRenderer(new RobotColors());
				BtnHeartbeatInspect.Visible=true;
			}
			else
			{
                toolStrip2.Renderer=new ToolStripProfessionalRenderer();
				BtnHeartbeatInspect.Visible=false;
                LbCycleTime.Text="";
			}
        }

        /// <summary>
        /// The two buttons mirror SrcInspect: only the one that changes the current state is
        /// enabled.
        /// </summary>
        public void EnableSrcInspect(bool en=true)
        {
            SrcInspect=en;
            BtnSourceInspect.Enabled=!en;
            BtnSourceUninspect.Enabled=en;
        }

        /// <summary>
        /// Used before switching on any single inspection mode, so the main, source and
        /// signal-window inspections never run together.
        /// </summary>
        public void DisableAllInspections()
        {
            EnableInspection(false);
            EnableSrcInspect(false);
			SigInspectWin.EnableInspection(false);
        }

        #endregion
            
        #region Search ==================================================================================

		void MnuSearchIdent_Click(object sender, EventArgs e)
        {
            SearchIdentifierForm wf=new SearchIdentifierForm(this);
            wf.Show(this);
        }

        void MnuSearchText_Click(object sender, EventArgs e)
        {
            var stf=new SearchTextForm(this, "");
            stf.Show(this);
        }

        #endregion
            
        #region ASSyntax =================================================================================

        /// <summary>
        /// After the syntax dialog closes with OK, every open source-type editor, whether in a tab
        /// or a detached window, is restyled. Editors only pick up new text styles through
        /// UpdateTextStyles.
        /// </summary>
        void MnuASSyntax_Click(object sender, EventArgs e)
        {
            var frm=new ASSyntaxForm(this);
            frm.ShowDialog(this);
            if(frm.DialogResult == DialogResult.OK)
            {
                As_Datei.NodeData nd;

                foreach(TabPage p in MainTabCntrl.TabPages)
                {
                    nd=(As_Datei.NodeData)p.Tag;
                    // Only Source, Progs, Tasks and NumPgs nodes hold a TextBoxForm at
                    // Controls[0], so other tabs are skipped before the cast.
                    if(nd != null && (nd.Typ == As_Datei.NodeDataTyp.Source
                       || (nd.Typ == As_Datei.NodeDataTyp.Progs
                           || nd.Typ == As_Datei.NodeDataTyp.Tasks
                           || nd.Typ == As_Datei.NodeDataTyp.NumPgs))
                       )
                    {
                        var tb=(TextBoxForm)p.Controls[0];
                        tb.UpdateTextStyles();
                    }
                }

                // Detached editors in Wins carry the same NodeData tag as tabs and need the same
                // refresh.
                foreach(Form f in Wins)
                {
                    nd=(As_Datei.NodeData)f.Tag;
                    if(nd != null && (nd.Typ == As_Datei.NodeDataTyp.Source
                       || (nd.Typ == As_Datei.NodeDataTyp.Progs
                           || nd.Typ == As_Datei.NodeDataTyp.Tasks
                           || nd.Typ == As_Datei.NodeDataTyp.NumPgs))
                       )
                    {
                        var tb=(TextBoxForm)f.Controls[0];
                        tb.UpdateTextStyles();
                    }
                }
            }
            frm.Dispose();
        }
        #endregion

        #region Full-Backup ==============================================================================

        /// <summary>
        /// Fetches a full backup from the robot and saves it. The suggested name is "Dasi_", then
        /// CommThr.RobotTypeShort, then the time as yyyyMMdd_HHmmss, then ".as".
        /// </summary>
        void MnuDasi_Click(object sender, EventArgs e)
		{
            string fn;
			DateTime dt=DateTime.Now;

			string ds=dt.ToString("yyyyMMdd_HHmmss");
			var frm=new SaveFileDialog();

			fn="Dasi_"+CommThr.RobotTypeShort+"_"+ds+".as";
			frm.Filter="AS-File (*.as)|*.as|All Files (*.*)|*.*";
			frm.FileName=fn;
			frm.InitialDirectory=ProjectDir;
			if(frm.ShowDialog() == DialogResult.OK)
			{
				SetLogText(string.Format(rm.GetString("load_full_backup", cul), Path.GetFileName(frm.FileName)));
				// DoEvents lets the log text appear before the blocking receive starts.
				Application.DoEvents();
				
				string backupContents;
				int r=RecieveFromRobot(out backupContents, "", "", null, false);
				// A negative result from RecieveFromRobot is an error code, shown in the message.
				// Any other value means backupContents holds the data, which is written over the
				// chosen file in AsEncoding.
				if(r < 0)
				{
					MessageBox.Show(string.Format(rm.GetString("error_load_data"), r), rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				else
				{
	                try
	                {
	                    StreamWriter LogStrWrt=new StreamWriter(frm.FileName, false, AsEncoding);
	                    LogStrWrt.Write(backupContents);
	                    LogStrWrt.Close();
	                    LogStrWrt.Dispose();
	                }
	                catch(Exception t1)
	                {
	                    MessageBox.Show(t1.ToString(), rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
	                }
				}
			}
			frm.Dispose();
		}

        void BtnDasi_Click(object sender, EventArgs e)
        {
			MnuDasi_Click(sender, e);
		}
        #endregion
			
        #region Robot bewegen ============================================================================

        void MnuMoveRobot_Click(object sender, EventArgs e)
        {
            if(RobotMoveWin == null)
            {
                this.RobotMoveWin=new RobotMoveForm();
                this.RobotMoveWin.Show(this);
            }
            else
            {
                if(RobotMoveWin.Visible)
                    RobotMoveWin.Focus();
                else
                    RobotMoveWin.Show(this);
            }
        }

        void BtnMoveRobot_Click(object sender, EventArgs e)
        {
            if(RobotMoveWin == null)
            {
                this.RobotMoveWin=new RobotMoveForm();
                this.RobotMoveWin.Show(this);
            }
            else
            {
                if(RobotMoveWin.Visible)
                    RobotMoveWin.Focus();
                else
                    RobotMoveWin.Show(this);
            }
        }

        #endregion
            
        #region Trauung ==================================================================================

        void MnuMarry_Click(object sender, EventArgs e)
        {
            WeddingForm wf;
            string asDir="";

            if(!CommThr.Started)
                return;

            wf=new WeddingForm();
            // The project directory is the part of asPath before the last backslash (or '/' under
            // Mono); with none it stays empty.
            int i=asPath.LastIndexOfAny(new[] { '\\', '/' });
            if(i > -1)
                asDir=asPath.Remove(i);

            wf.PrjDir=asDir;

            wf.ShowDialog();
            // The dialog's directory is adopted only when the current project has no file or
            // directory on disk yet, and the directory picked in the dialog exists. asPath then
            // points to New.as inside it.
            if(!Directory.Exists(asDir) && !File.Exists(asPath)
               && Directory.Exists(wf.PrjDir))
            {
                this.ProjectDir=wf.PrjDir;
                asPath=ProjectDir+"\\New.as";
            }
            wf.Dispose();
        }

        #endregion
        
        #region ASCompare ================================================================================

		/// <summary>
		/// mit Winmerge zwischen der offline-AS-Datei und einer anderen zielen.
		/// Die Dateien müssen in AsDatei oder im Temp-Dir abgelegt werden
		/// </summary>
		void MnuAsCompare_Click(object sender, EventArgs e)
		{
		    var fd=new OpenFileDialog();
		    fd.Filter="AS-File (*.as)|*.as|Program File (*.pg)|*.pg|All Files (*.*)|*.*";
		    fd.InitialDirectory=ProjectDir;

			// Nothing happens, and no message is shown, unless the configured compare tool exists
			// on disk.
			string winMergePath=AsConfig.ConfigManager.Instance.WinMergePath;

			if(!File.Exists(winMergePath))
				return;

		    if(fd.ShowDialog() == DialogResult.OK && File.Exists(fd.FileName))
		    {
		        string tmp;

		        // The project is written out through Generate. TempDir is joined without a
		        // separator, so it has to end with one.
		        tmp=AsDatei.Generate("*", As_Datei.IDECmntType.ProgCmnt);
		        File.WriteAllText(TempDir+"offline.as", tmp, AsEncoding);
		        try
		        {
		            tmp=File.ReadAllText(fd.FileName, AsEncoding);
		        }
		        catch(Exception t1)
		        {
		            MessageBox.Show(rm.GetString("file_open_error")+t1.Message, rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
		            return;
		        }

		        // The other file is loaded into a temporary ASDatei and regenerated with the same
		        // comment setting. Both sides then go through the same Generate formatting, so the
		        // compare shows differences in content, not in layout.
		        var asDat=new As_Datei.ASDatei();
		        asDat.LoadASData(tmp, true, true, true, As_Datei.ASTypes.All);
		        tmp=asDat.Generate("*", As_Datei.IDECmntType.ProgCmnt);
		        asDat.Dispose();

		        File.WriteAllText(TempDir+"offline2.as", tmp, AsEncoding);

		        tmp="";
		        // The two temp files are passed as left and right, with the labels given after /dl
		        // and /dr. The tool is started and not waited for.
		        string arg="/e /maximize /ul /ur /wl /wr /dl \"Projektdatei\" /dr \"Andere AS-Datei\" \""+TempDir+"offline.as\" \""+TempDir+"offline2.as\"";
		        System.Diagnostics.Process.Start(winMergePath, arg);
		    }
		}

        #endregion
            
        #region Error-Log ================================================================================

        void MnuErrorLog_Click(object sender, EventArgs e)
        {
            string fn;
            DateTime dt=DateTime.Now;

			string ds=dt.ToString("yyyyMMdd_HHmmss");
			var frm=new SaveFileDialog();
			// Without a started CommThr the handler returns before anything is shown. The unused
			// dialog is not disposed on this path.
			if(!CommThr.Started)
				return;
			
			Cursor.Current=Cursors.WaitCursor;
			fn="ELOG_"+CommThr.RobotTypeShort+"_"+ds+".el";
			frm.Filter="ErrorLog-File (*.el)|*.el|All Files (*.*)|*.*";
			frm.FileName=fn;
			frm.InitialDirectory=ProjectDir;
			if(frm.ShowDialog() == DialogResult.OK)
			{
				SetLogText("Loading error log from Robot to file "+frm.FileName+"...");
				Application.DoEvents();

				string errorContents;
				// Same flow as the full backup, but with "/ELOG" as the third argument to
				// RecieveFromRobot. A negative result again reports an error code.
				int r=RecieveFromRobot(out errorContents, "", "/ELOG", null, false);
				if(r < 0)
				{
					MessageBox.Show(string.Format(rm.GetString("error_load_data"), r), rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				else
				{
	                try
	                {
	                    StreamWriter LogStrWrt=new StreamWriter(frm.FileName, false, AsEncoding);
	                    LogStrWrt.Write(errorContents);
	                    LogStrWrt.Close();
	                    LogStrWrt.Dispose();
	                }
	                catch(Exception t1)
	                {
	                    MessageBox.Show(t1.ToString(), rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
	                }
				}
			}
			frm.Dispose();
			Cursor.Current=Cursors.Default;
		}

        #endregion
         
        #region LogWindow ================================================================================

		void LogWindow_KeyDown(object sender, KeyEventArgs e)
		{
			// End moves the caret to the end of the log text and scrolls there.
			if(e.KeyCode == Keys.End)
			{
                LogWindow.SelectionStart=LogWindow.Text.Length;
                LogWindow.ScrollToCaret();
			}
			
			// IsControl stays set from KeyDown to KeyUp while Ctrl is held, so Ctrl shortcuts are
			// not forwarded as typed text by KeyPress.
			if(e.Control)
				IsControl=true;
		}
		/// <summary>
		/// Typing in the log window goes to ComInput, when it is enabled: the character is
		/// appended, focus moves there, and the caret is put at the end so typing can continue.
		/// </summary>
		void LogWindow_KeyPress(object sender, KeyPressEventArgs e)
		{
			if(ComInput.Enabled)
			{
				if(!IsControl)
				{
					ComInput.Text += e.KeyChar;
					this.ActiveControl=ComInput;
                    ComInput.SelectionStart=ComInput.Text.Length;
				}
			}
		}
		void LogWindow_KeyUp(object sender, KeyEventArgs e)
		{
			if(e.Control)
				IsControl=false;
		}
		
		
        #endregion
		
        #region SourceInspection =========================================================================

		/// <summary>
		/// The toolbar button first turns off every other inspection, while the menu entries below
		/// only toggle source inspection.
		/// </summary>
		void BtnSourceInspect_Click(object sender, EventArgs e)
        {
			DisableAllInspections();
			EnableSrcInspect(true);
		}
		
        void BtnSourceUninspect_Click(object sender, EventArgs e)
        {
			EnableSrcInspect(false);
		}

        void MnuSrcInspect_Click(object sender, EventArgs e)
        {
			EnableSrcInspect(true);
        }

        void MnuSrcUninspect_Click(object sender, EventArgs e)
        {
			EnableSrcInspect(false);
        }
        #endregion
        #region Robot-Menu =================================================================================

        void BtnHold_Click(object sender, EventArgs e)
        {
            if(CommThr.Started)
            {
                var cl=new List<string>();
                var ll=new List<string>();

                // With CommThr.IsDuAro the user picks the arms: "HOLD" for the lower arm and "HOLD
                // 2:" for the upper one. Cancelling the dialog sends nothing, and with no arm
                // chosen the list stays empty and is not sent.
                if(!CommThr.IsDuAro)
                {
                    cl.Add("HOLD");
                    ll.Add(rm.GetString("log_hold"));
                }
                else
                {
                    var arms=new SelectArmsForm();

                    if(arms.ShowDialog(this) == DialogResult.OK)
                    {
                        if(arms.LowerArm)
                        {
                            cl.Add("HOLD");
                            ll.Add(rm.GetString("log_hold1"));
                        }
                        if(arms.UpperArm)
                        {
                            cl.Add("HOLD 2:");
                            ll.Add(rm.GetString("log_hold2"));
                        }
                    }
                    else
                        return;
                }

                if(cl.Count > 0)
                    SendCommandsToRobot(cl, ll);
            }
            else
            {
                MessageBox.Show(rm.GetString("no_connection", cul), rm.GetString("error", cul), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
		
        void BtnContinue_Click(object sender, EventArgs e)
        {
            if(CommThr.Started)
            {
                var cl=new List<string>();
                var ll=new List<string>();

                // Same arm choice as HOLD, with "CONTINUE" and "CONTINUE 2:".
                if(!CommThr.IsDuAro)
                {
                    cl.Add("CONTINUE");
                    ll.Add(rm.GetString("log_continue"));
                }
                else
                {
                    var arms=new SelectArmsForm();

                    if(arms.ShowDialog(this) == DialogResult.OK)
                    {
                        if(arms.LowerArm)
                        {
                            cl.Add("CONTINUE");
                            ll.Add(rm.GetString("log_continue1"));
                        }
                        if(arms.UpperArm)
                        {
                            cl.Add("CONTINUE 2:");
                            ll.Add(rm.GetString("log_continue2"));
                        }
                    }
                    else
                        return;
                }

                SendCommandsToRobot(cl, ll);
            }
            else
            {
                MessageBox.Show(rm.GetString("no_connection", cul), rm.GetString("error", cul), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        void BtnMonitorSpeed_Click(object sender, EventArgs e)
        {
            var mf=new MonitorspeedForm();

            if(CommThr.Started)
            {
                string tmp;
                int x;

                // The current speeds are read from the robot to prefill the dialog. If a reply
                // does not parse, TryParse leaves x at 0.
                CommThr.GetResult("TYPE mspeed", out tmp);
                int.TryParse(tmp, out x);
                mf._Mspeed1=x;
                if(CommThr.IsDuAro)
                {
                    CommThr.GetResult("TYPE mspeed2", out tmp);
                    int.TryParse(tmp, out x);
                    mf._Mspeed2=x;
                }

                if(mf.ShowDialog(this) == DialogResult.OK)
                {
                    var cl=new List<string>();
                    var ll=new List<string>();

                    // When IsDuAro is set, two SPEED commands are sent, the second with the "2:"
                    // prefix. Nothing is sent if the dialog is cancelled, and without a started
                    // CommThr the handler does nothing.
                    if(!CommThr.IsDuAro)
                    {
                        cl.Add(string.Format("SPEED {0}", mf._Mspeed1));
                        ll.Add(string.Format(rm.GetString("log_mspeed"), mf._Mspeed1));
                    }
                    else
                    {
                        cl.Add(string.Format("SPEED {0}", mf._Mspeed1));
                        ll.Add(string.Format(rm.GetString("log_mspeed1"), mf._Mspeed1));
                        cl.Add(string.Format("SPEED 2:{0}", mf._Mspeed2));
                        ll.Add(string.Format(rm.GetString("log_mspeed2"), mf._Mspeed2));
                    }

                    if(cl.Count > 0)
                        SendCommandsToRobot(cl, ll);
                }
            }
        }

        /// <summary>
        /// Sends the single command "ALONE" with a wait cursor. DoEvents lets the cursor change
        /// show before the send.
        /// </summary>
        void BtnAllone_Click(object sender, EventArgs e)
        {
            if(CommThr.Started)
            {
                Cursor.Current=Cursors.WaitCursor;
                Application.DoEvents();

                var cl=new List<string>();
                var ll=new List<string>();
                cl.Add("ALONE");
                ll.Add(rm.GetString("log_alone"));

                SendCommandsToRobot(cl, ll);
                
                Cursor.Current=Cursors.Default;
            }
            else
            {
                MessageBox.Show(rm.GetString("no_connection", cul), rm.GetString("error", cul), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region Menu ========================================================================================

        void MnuUnmarkSync_Click(object sender, EventArgs e)
        {
            SetASTreeSync();
        }

        /// <summary>
        /// Menu version of HOLD: it always sends the single-arm command and never asks for arms.
        /// </summary>
        void MnuHold_Click(object sender, EventArgs e)
        {
            if(CommThr.Started)
            {
                Cursor.Current=Cursors.WaitCursor;
                Application.DoEvents();

                var cl=new List<string>();
                var ll=new List<string>();

                cl.Add("HOLD");
                ll.Add(rm.GetString("log_hold"));

                SendCommandsToRobot(cl, ll);

                Cursor.Current=Cursors.Default;
            }
            else
            {
                MessageBox.Show(rm.GetString("no_connection", cul), rm.GetString("error", cul), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Menu version of CONTINUE: like MnuHold_Click, it never asks for arms.
        /// </summary>
        void MnuContinue_Click(object sender, EventArgs e)
        {
            if(CommThr.Started)
            {
                Cursor.Current=Cursors.WaitCursor;
                Application.DoEvents();

                var cl=new List<string>();
                var ll=new List<string>();
                cl.Add("CONTINUE");
                ll.Add(rm.GetString("log_continue"));

                SendCommandsToRobot(cl, ll);

                Cursor.Current=Cursors.Default;
            }
            else
            {
                MessageBox.Show(rm.GetString("no_connection", cul), rm.GetString("error", cul), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
            #endregion
        }
        }
