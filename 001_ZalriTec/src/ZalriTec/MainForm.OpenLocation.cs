/*
 * Opens or brings forward the editor that shows one location record, with one method per kind of
 * data. Each method finds the tree node for the data type. It then reuses a tab whose editor is
 * already open, or a separate window hosting that editor. Otherwise it builds a new borderless
 * editor form, docks it in a new tab page, selects the tab and adds a matching entry to the
 * open-tabs menu. Whenever an editor is reached, the last step hands it the location so it can
 * move to the requested field. All methods share MainTabCntrl, MnuOpenTabs and IlASFile, and
 * expect the editor to be the first control of its tab or window.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using As_Datei;
using FastColoredTextBoxNS;
using ZalriTec.TabEditors;
using ZalriTec.TabEditors.IFPBuilder;
using Microsoft.Win32;


namespace ZalriTec
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Shows a location in the program-point editor. Unlike the other methods, it falls back to
        /// lookups by name when the typed node lookup fails. It positions the editor with SetCursor
        /// and the field number instead of passing the whole FLocData.
        /// </summary>
        private void OpenPanelLocation(FLocData fld, NodeDataTyp ndt)
        {
            TabPage page = null;
            Form frmForm = null;
            IFPForm fIfp = null;
            /*Search the TAB, using the FLocData*/
            TreeNode tn = FindNode(ndt);                                /*IDs are correct*/
            // A null node and a node without Tag both count as not found, because the NodeData
            // cast below needs a Tag. The lookups run in order: by ndt, then Tasks by fld.Name,
            // then NumPgs by fld.Name, and the first node with a Tag is used.
            if (tn == null || tn.Tag == null)                           /*if tn==null, Error*/
                tn = FindNode(NodeDataTyp.Tasks, fld.Name);             /*Error with the IDs, this happens if location data are present in other file*/
            if (tn == null || tn.Tag == null)                           /*Name not found, try the Frames*/
                tn = FindNode(NodeDataTyp.NumPgs, fld.Name);            /*Maby the location is a Frame position*/
            // If all three lookups fail, the method returns silently; no tab is opened and no
            // message is shown.
            if (tn == null || tn.Tag == null)                           /*Nothing is found, Error*/
            {
                return;
            }
            // A node from either name fallback supplies the caption and image here, while the tab
            // and window searches below still use ndt.
            NodeData nd = (NodeData) tn.Tag;
            page = FindTab(ndt);
            if (page != null)
            {
                // Reusing the open tab only selects it; nothing new is created, so the open-tabs
                // menu keeps its single entry for this tab.
                MainTabCntrl.SelectedTab = page;
                // The cast expects the tab's first control to be an IFPForm; any other control in
                // that slot throws InvalidCastException.
                fIfp = (IFPForm) page.Controls[0];                  /*Open the IFP-Form, who have the programpoints as List*/
                fIfp.SetCursor(fld.FieldNr);                        /*Position  onto the selected point*/
                return;
            }
            // No tab holds the editor, so a window outside the tab control is tried. This call
            // passes an empty string as second argument, whereas the other methods use the
            // one-argument FindForm.
            frmForm = FindForm(ndt, "");                            /*Search for the app*/
            if (frmForm != null)
            {
                // Focus only activates the existing window; the cursor is then set on the editor
                // embedded in it.
                frmForm.Focus();
                fIfp = (IFPForm) frmForm.Controls[0];               /*Open the IFP-Form, who have the programpoints as List*/
                fIfp.SetCursor(fld.FieldNr);                        /*Position  onto the selected point*/
                return;
            }
            // Neither a tab nor a window exists, so a new editor is created with this MainForm
            // passed to its constructor.
            IFPForm frm = new IFPForm(this);

            // WinForms refuses to add a top-level form to another control's Controls collection,
            // so TopLevel is cleared before the page.Controls.Add below. Visible is set because
            // adding a form does not show it.
            frm.TopLevel = false;
            frm.Visible = true;
            // Without a border and docked to fill, the form looks like part of the tab page and
            // resizes with it.
            frm.FormBorderStyle = FormBorderStyle.None;
            frm.Dock = DockStyle.Fill;
            fIfp = frm;
            page = new TabPage(nd.Name);                        /*The text of the tabpage*/
            // Drag-and-drop events reach the page only while AllowDrop is true.
            page.AllowDrop = true;
            page.Controls.Add(fIfp);
            page.Tag = nd;                                      /*Node -> TabPage; id, name perhaps fileref*/
            // The tab and the menu entry both use the tree node's image index, so the index must
            // also be valid for IlASFile.Images or the menu image lookup below fails.
            page.ImageIndex = tn.ImageIndex;
            // A new 8.25 pt regular font in the tab control's own family, so every new page gets
            // the same size and style.
            page.Font = new Font(MainTabCntrl.Font.FontFamily.Name, 8.25f, FontStyle.Regular);
            // The page is added first and then selected, so the new editor is visible before its
            // cursor is set at the end.
            MainTabCntrl.TabPages.Add(page);
            MainTabCntrl.SelectedTab = page;
            // Only a newly built tab gets an entry in the open-tabs drop-down; both reuse paths
            // return before this point, so no duplicate entry is made.
            ToolStripMenuItem ts = new ToolStripMenuItem(page.Text);
            ts.Tag = page;                                          /*Reference to the visible Tab on the click-action*/
            ts.Image = IlASFile.Images[tn.ImageIndex];
            // Every entry shares one click handler, which tells the entries apart through the Tag
            // set above.
            ts.Click += MnuOpenTabs_Click;
            MnuOpenTabs.DropDownItems.Add(ts);
            // Positioning comes last, after the editor is docked and its tab selected, just as in
            // the two reuse paths.
            fIfp.SetCursor(fld.FieldNr);
        }
        /// <summary>
        /// Opens the joints editor at a location. There is only the typed node lookup with no name
        /// fallback, and SetActualField receives the whole FLocData rather than a field number.
        /// </summary>
        private void OpenJointLocation(FLocData fld, NodeDataTyp ndt)
        {
            TabPage page = null;
            Form frmForm = null;
            JointsForm fJoint = null;
            /*Search the TAB, using the FLocData*/
            TreeNode tn = FindNode(ndt);                            /*Search in the TreeView for the data*/
            // Without a matching node there is nothing to show, so the method ends without
            // creating a tab or menu entry.
            if (tn == null || tn.Tag == null)                       /*Nothing is found, Error*/
            {
                return;
            }
            NodeData nd = (NodeData) tn.Tag;
            // The open tab is searched before the separate window, so when both exist the tab
            // wins.
            page = FindTab(ndt);

            if (page != null)
            {
                MainTabCntrl.SelectedTab = page;
                // Controls[0] must be the JointsForm added when the tab was built below; the cast
                // throws if another control was inserted ahead of it.
                fJoint = (JointsForm) page.Controls[0];
                fJoint.SetActualField(fld);
                return;
            }
            // Falls back to an editor window outside the tab control, matched by the same ndt.
            frmForm = FindForm(ndt);
            if (frmForm != null)
            {
                frmForm.Focus();
                fJoint = (JointsForm) frmForm.Controls[0];
                fJoint.SetActualField(fld);
                return;
            }

            // From here on the body matches OpenPanelLocation step by step, with JointsForm as the
            // editor type. A change to this shared sequence has to be made in each of these
            // methods.
            JointsForm frm = new JointsForm(this);

            frm.TopLevel = false;
            frm.Visible = true;
            frm.FormBorderStyle = FormBorderStyle.None;
            frm.Dock = DockStyle.Fill;
            fJoint = frm;
            page = new TabPage(nd.Name);                              /*The text of the tabpage*/
            page.AllowDrop = true;
            page.Controls.Add(fJoint);
            page.Tag = nd;                                                /*Node -> TabPage; id, name perhaps fileref*/
            page.ImageIndex = tn.ImageIndex;
            page.Font = new Font(MainTabCntrl.Font.FontFamily.Name, 8.25f, FontStyle.Regular);
            MainTabCntrl.TabPages.Add(page);
            MainTabCntrl.SelectedTab = page;
            ToolStripMenuItem ts = new ToolStripMenuItem(page.Text);
            ts.Tag = page;                                              /*Reference to the visible Tab on the click-action*/
            ts.Image = IlASFile.Images[tn.ImageIndex];
            ts.Click += MnuOpenTabs_Click;
            MnuOpenTabs.DropDownItems.Add(ts);
            // The FLocData is passed only once the editor is on screen, so the selection happens
            // in the visible form.
            fJoint.SetActualField(fld);
        }
        /// <summary>
        /// Same open-or-reuse flow for the TransForm editor: tree node, then existing tab, then
        /// existing window, then a new docked tab.
        /// </summary>
        private void OpenTransLocation(FLocData fld, NodeDataTyp ndt)
        {
            TabPage page = null;
            Form frmForm = null;
            TransForm fTrans = null;
            /*Search the TAB, using the FLocData*/
            TreeNode tn = FindNode(ndt);
            // A missing node or a node without NodeData ends the method quietly.
            if (tn == null || tn.Tag == null)               /*Nothing is found, Error*/
            {
                return;
            }
            NodeData nd = (NodeData) tn.Tag;
            page = FindTab(ndt);

            if (page != null)
            {
                MainTabCntrl.SelectedTab = page;
                // If FindTab(ndt) returns an open tab, the method selects it, casts its first
                // control to TransForm and passes fld. The code after this block never runs, so no
                // second tab or menu entry appears.
                fTrans = (TransForm) page.Controls[0];
                fTrans.SetActualField(fld);
                return;
            }
            frmForm = FindForm(ndt);
            if (frmForm != null)
            {
                frmForm.Focus();
                fTrans = (TransForm) frmForm.Controls[0];
                fTrans.SetActualField(fld);
                return;
            }

            // The editor is built only when both searches came back null.
            TransForm frm = new TransForm(this);

            frm.TopLevel = false;
            frm.Visible = true;
            frm.FormBorderStyle = FormBorderStyle.None;
            frm.Dock = DockStyle.Fill;
            fTrans = frm;
            page = new TabPage(nd.Name);                              /*The text of the tabpage*/
            page.AllowDrop = true;
            page.Controls.Add(fTrans);
            page.Tag = nd;                                                /*Node -> TabPage; id, name perhaps fileref*/
            page.ImageIndex = tn.ImageIndex;
            page.Font = new Font(MainTabCntrl.Font.FontFamily.Name, 8.25f, FontStyle.Regular);
            MainTabCntrl.TabPages.Add(page);
            MainTabCntrl.SelectedTab = page;
            // The menu text is copied from the tab caption, which is nd.Name.
            ToolStripMenuItem ts = new ToolStripMenuItem(page.Text);
            ts.Tag = page;                                              /*Reference to the visible Tab on the click-action*/
            ts.Image = IlASFile.Images[tn.ImageIndex];
            ts.Click += MnuOpenTabs_Click;
            MnuOpenTabs.DropDownItems.Add(ts);
   
            fTrans.SetActualField(fld);
        }
        /// <summary>
        /// Same flow for the RealsForm editor. The location is handed over through SetActualField
        /// in each of the three branches that reach an editor.
        /// </summary>
        private void OpenRealsLocation(FLocData fld, NodeDataTyp ndt)
        {
            TabPage page = null;
            Form frmForm = null;
            RealsForm fReals = null;
            /*Search the TAB, using the FLocData*/
            TreeNode tn = FindNode(ndt);
            if (tn == null || tn.Tag == null)               /*Nothing is found, Error*/
            {
                return;
            }
            // The cast needs Tag to hold a NodeData; a Tag of any other type throws
            // InvalidCastException.
            NodeData nd = (NodeData) tn.Tag;
            page = FindTab(ndt);

            if (page != null)
            {
                MainTabCntrl.SelectedTab = page;
                fReals = (RealsForm) page.Controls[0];
                fReals.SetActualField(fld);
                return;
            }
            frmForm = FindForm(ndt);
            if (frmForm != null)
            {
                frmForm.Focus();
                // A window found by FindForm is expected to host its RealsForm as the first
                // control, the same layout the tab branch expects.
                fReals = (RealsForm) frmForm.Controls[0];
                fReals.SetActualField(fld);
                return;
            }

            // Reached only when the tab and window searches both failed.
            RealsForm frm = new RealsForm(this);

            // Cleared before hosting because a top-level form cannot be added to the TabPage.
            frm.TopLevel = false;
            frm.Visible = true;
            frm.FormBorderStyle = FormBorderStyle.None;
            frm.Dock = DockStyle.Fill;
            fReals = frm;
            page = new TabPage(nd.Name);                          /*The text of the tabpage*/
            page.AllowDrop = true;
            page.Controls.Add(fReals);
            page.Tag = nd;                                            /*Node -> TabPage; id, name perhaps fileref*/
            page.ImageIndex = tn.ImageIndex;
            page.Font = new Font(MainTabCntrl.Font.FontFamily.Name, 8.25f, FontStyle.Regular);
            MainTabCntrl.TabPages.Add(page);
            MainTabCntrl.SelectedTab = page;
            ToolStripMenuItem ts = new ToolStripMenuItem(page.Text);
            ts.Tag = page;                                          /*Reference to the visible Tab on the click-action*/
            ts.Image = IlASFile.Images[tn.ImageIndex];
            ts.Click += MnuOpenTabs_Click;
            MnuOpenTabs.DropDownItems.Add(ts);
            // Sets the requested field on the new editor after its tab is selected.
            fReals.SetActualField(fld);
        }
        /// <summary>
        /// Same flow for the IntegerForm editor.
        /// </summary>
        private void OpenIntegerLocation(FLocData fld, NodeDataTyp ndt)
        {
            TabPage page = null;
            Form frmForm = null;
            IntegerForm fInteger = null;
            /*Search the TAB, using the FLocData*/
            TreeNode tn = FindNode(ndt);
            // With no node, the method stops; no tab and no menu entry are created.
            if (tn == null || tn.Tag == null)               /*Nothing is found, Error*/
            {
                return;
            }
            NodeData nd = (NodeData) tn.Tag;
            // The tab lookup uses ndt, the data type, and not the node found above.
            page = FindTab(ndt);

            if (page != null)
            {
                MainTabCntrl.SelectedTab = page;
                fInteger = (IntegerForm) page.Controls[0];
                fInteger.SetActualField(fld);
                return;
            }
            frmForm = FindForm(ndt);
            if (frmForm != null)
            {
                // An open window only gets focus; it is not moved into the tab control.
                frmForm.Focus();
                fInteger = (IntegerForm) frmForm.Controls[0];
                fInteger.SetActualField(fld);
                return;
            }

            // The new IntegerForm is given this MainForm through its constructor.
            IntegerForm frm = new IntegerForm(this);

            frm.TopLevel = false;
            frm.Visible = true;
            frm.FormBorderStyle = FormBorderStyle.None;
            frm.Dock = DockStyle.Fill;
            fInteger = frm;
            page = new TabPage(nd.Name);                     /*The text of the tabpage*/
            page.AllowDrop = true;
            page.Controls.Add(fInteger);
            page.Tag = nd;                                       /*Node -> TabPage; id, name perhaps fileref*/
            page.ImageIndex = tn.ImageIndex;
            // Tab font: the family name of MainTabCntrl's font at 8.25 pt, regular.
            page.Font = new Font(MainTabCntrl.Font.FontFamily.Name, 8.25f, FontStyle.Regular);
            MainTabCntrl.TabPages.Add(page);
            MainTabCntrl.SelectedTab = page;
            ToolStripMenuItem ts = new ToolStripMenuItem(page.Text);
            ts.Tag = page;                                     /*Reference to the visible Tab on the click-action*/
            ts.Image = IlASFile.Images[tn.ImageIndex];
            ts.Click += MnuOpenTabs_Click;
            MnuOpenTabs.DropDownItems.Add(ts);
            // The location is applied last so that it lands in the tab that is now shown.
            fInteger.SetActualField(fld);
        }
        /// <summary>
        /// Same flow for the StringsForm editor.
        /// </summary>
        private void OpenStringsLocation(FLocData fld, NodeDataTyp ndt)
        {
            TabPage page = null;
            Form frmForm = null;
            StringsForm fStrings = null;
            /*Search the TAB, using the FLocData*/
            TreeNode tn = FindNode(ndt);
            if (tn == null || tn.Tag == null)               /*Nothing is found, Error*/
            {
                return;
            }
            NodeData nd = (NodeData) tn.Tag;
            // Searched before FindForm, so an editor shown in a tab is preferred over one shown in
            // a window.
            page = FindTab(ndt);

            if (page != null)
            {
                MainTabCntrl.SelectedTab = page;
                fStrings = (StringsForm) page.Controls[0];
                fStrings.SetActualField(fld);
                return;
            }
            frmForm = FindForm(ndt);
            if (frmForm != null)
            {
                frmForm.Focus();
                // The window's first control is cast to StringsForm; a window of another layout
                // would throw here.
                fStrings = (StringsForm) frmForm.Controls[0];
                fStrings.SetActualField(fld);
                return;
            }
            // Creation path; it runs only if no editor for ndt exists yet.
            StringsForm frm = new StringsForm(this);

            frm.TopLevel = false;
            frm.Visible = true;
            frm.FormBorderStyle = FormBorderStyle.None;
            frm.Dock = DockStyle.Fill;
            fStrings = frm;
            page = new TabPage(nd.Name);                          /*The text of the tabpage*/
            page.AllowDrop = true;
            page.Controls.Add(fStrings);
            page.Tag = nd;                                            /*Node -> TabPage; id, name perhaps fileref*/
            page.ImageIndex = tn.ImageIndex;
            page.Font = new Font(MainTabCntrl.Font.FontFamily.Name, 8.25f, FontStyle.Regular);
            MainTabCntrl.TabPages.Add(page);
            MainTabCntrl.SelectedTab = page;
            // Each menu entry refers back to its own tab through Tag, which the shared click
            // handler reads.
            ToolStripMenuItem ts = new ToolStripMenuItem(page.Text);
            ts.Tag = page;                                          /*Reference to the visible Tab on the click-action*/
            ts.Image = IlASFile.Images[tn.ImageIndex];
            ts.Click += MnuOpenTabs_Click;
            MnuOpenTabs.DropDownItems.Add(ts);
            fStrings.SetActualField(fld);
        }
        /// <summary>
        /// Same flow for the BaseForm editor.
        /// </summary>
        private void OpenBaseLocation(FLocData fld, NodeDataTyp ndt)
        {
            TabPage page = null;
            Form frmForm = null;
            BaseForm fBase = null;
            TreeNode tn = FindNode(ndt);
            if (tn == null || tn.Tag == null)                         /*nothing found, error*/
            {
                return;
            }
            NodeData nd = (NodeData) tn.Tag;
            // If a tab for ndt exists, its editor is reused and the location is set there.
            page = FindTab(ndt);
            if (page != null)
            {
                MainTabCntrl.SelectedTab = page;
                fBase = (BaseForm) page.Controls[0];              /*Open the BASE-Form, who have the base variables as List*/
                fBase.SetActualField(fld);

                return;
            }
            frmForm = FindForm(ndt);
            if (frmForm != null)
            {
                frmForm.Focus();
                // Reuse through a separate window: focus it, then set the field on its embedded
                // BaseForm.
                fBase = (BaseForm) frmForm.Controls[0];
                fBase.SetActualField(fld);
                return;
            }
            // A new BaseForm is built only when no existing tab or window was found.
            BaseForm frm = new BaseForm(this);

            frm.TopLevel = false;
            frm.Visible = true;
            frm.FormBorderStyle = FormBorderStyle.None;
            frm.Dock = DockStyle.Fill;
            fBase = frm;
            page = new TabPage(nd.Name);                              /*The text of the tabpage*/
            page.AllowDrop = true;
            page.Controls.Add(fBase);
            // The tab carries the node data, while the menu item below carries the tab.
            page.Tag = nd;                                                /*Node -> TabPage; id, name perhaps fileref*/
            page.ImageIndex = tn.ImageIndex;
            page.Font = new Font(MainTabCntrl.Font.FontFamily.Name, 8.25f, FontStyle.Regular);
            MainTabCntrl.TabPages.Add(page);
            MainTabCntrl.SelectedTab = page;
            ToolStripMenuItem ts = new ToolStripMenuItem(page.Text);
            ts.Tag = page;                                              /*Reference to the visible Tab on the click-action*/
            ts.Image = IlASFile.Images[tn.ImageIndex];
            ts.Click += MnuOpenTabs_Click;
            MnuOpenTabs.DropDownItems.Add(ts);
            // The field is selected after the tab has been added and made current.
            fBase.SetActualField(fld);

        }
        /// <summary>
        /// Same flow for the FramesForm editor.
        /// </summary>
        private void OpenFrameLocation(FLocData fld, NodeDataTyp ndt)
        {
            TabPage page = null;
            Form frmForm = null;
            FramesForm fFrame = null;
            TreeNode tn = FindNode(ndt);
            // A node without Tag is treated like a missing node, because the cast below requires
            // NodeData.
            if (tn == null || tn.Tag == null)
            {
                return;
            }
            NodeData nd = (NodeData) tn.Tag;
            page = FindTab(ndt);
            if (page != null)
            {
                MainTabCntrl.SelectedTab = page;
                // The first control of the found tab is expected to be the FramesForm placed there
                // on creation.
                fFrame = (FramesForm) page.Controls[0];
                fFrame.SetActualField(fld);

                return;
            }
            frmForm = FindForm(ndt);
            if (frmForm != null)
            {
                frmForm.Focus();
                fFrame = (FramesForm) frmForm.Controls[0];
                fFrame.SetActualField(fld);
                return;
            }
            // Creation path for a frames editor that is not open anywhere.
            FramesForm frm = new FramesForm(this);

            frm.TopLevel = false;
            frm.Visible = true;
            frm.FormBorderStyle = FormBorderStyle.None;
            // Fill docking makes the embedded form follow the tab page's size.
            frm.Dock = DockStyle.Fill;
            fFrame = frm;
            page = new TabPage(nd.Name);                              /*The text of the tabpage*/
            page.AllowDrop = true;
            page.Controls.Add(fFrame);
            page.Tag = nd;                                                /*Node -> TabPage; id, name perhaps fileref*/
            page.ImageIndex = tn.ImageIndex;
            page.Font = new Font(MainTabCntrl.Font.FontFamily.Name, 8.25f, FontStyle.Regular);
            MainTabCntrl.TabPages.Add(page);
            MainTabCntrl.SelectedTab = page;
            ToolStripMenuItem ts = new ToolStripMenuItem(page.Text);
            ts.Tag = page;                                              /*Reference to the visible Tab on the click-action*/
            ts.Image = IlASFile.Images[tn.ImageIndex];
            ts.Click += MnuOpenTabs_Click;
            MnuOpenTabs.DropDownItems.Add(ts);
            // The location reaches the new editor only after it is docked and selected.
            fFrame.SetActualField(fld);

        }
        /// <summary>
        /// Same flow for the ToolsForm editor.
        /// </summary>
        private void OpenToolLocation(FLocData fld, NodeDataTyp ndt)
        {
            TabPage page = null;
            Form frmForm = null;
            ToolsForm fTool = null;
            TreeNode tn = FindNode(ndt);
            if (tn == null || tn.Tag == null)
            {
                return;
            }
            NodeData nd = (NodeData) tn.Tag;
            // Searches the tab control before any separate window.
            page = FindTab(ndt);
            if (page != null)
            {
                MainTabCntrl.SelectedTab = page;
                fTool = (ToolsForm) page.Controls[0];
                fTool.SetActualField(fld);

                return;
            }

            frmForm = FindForm(ndt);
            if (frmForm != null)
            {
                frmForm.Focus();
                // A window reached through FindForm must hold the ToolsForm as its first control.
                fTool = (ToolsForm) frmForm.Controls[0];
                fTool.SetActualField(fld);
                return;
            }
            // A new tools editor is made only when no tab or window exists for ndt.
            ToolsForm frm = new ToolsForm(this);

            frm.TopLevel = false;
            frm.Visible = true;
            frm.FormBorderStyle = FormBorderStyle.None;
            frm.Dock = DockStyle.Fill;
            fTool = frm;
            page = new TabPage(nd.Name);                              /*The text of the tabpage*/
            page.AllowDrop = true;
            page.Controls.Add(fTool);
            page.Tag = nd;                                                /*Node -> TabPage; id, name perhaps fileref*/
            page.ImageIndex = tn.ImageIndex;
            page.Font = new Font(MainTabCntrl.Font.FontFamily.Name, 8.25f, FontStyle.Regular);
            MainTabCntrl.TabPages.Add(page);
            MainTabCntrl.SelectedTab = page;
            ToolStripMenuItem ts = new ToolStripMenuItem(page.Text);
            ts.Tag = page;                                              /*Reference to the visible Tab on the click-action*/
            // The menu image is taken from IlASFile at the node's image index.
            ts.Image = IlASFile.Images[tn.ImageIndex];
            ts.Click += MnuOpenTabs_Click;
            MnuOpenTabs.DropDownItems.Add(ts);

            // The requested field is set at the very end, as in both reuse branches.
            fTool.SetActualField(fld);

        }

        /// <summary>
        /// Same flow for the SigOutDefinitionForm editor.
        /// </summary>
        private void OpenSigOutLocation(FLocData fld, NodeDataTyp ndt)
        {
            TabPage page = null;
            Form frmForm = null;
            SigOutDefinitionForm fSigOut = null;
            TreeNode tn = FindNode(ndt);
            if (tn == null || tn.Tag == null)
            {
                return;
            }
            NodeData nd = (NodeData) tn.Tag;
            // A found tab is selected and its editor reused, with no new menu entry.
            page = FindTab(ndt);
            if (page != null)
            {
                MainTabCntrl.SelectedTab = page;
                fSigOut = (SigOutDefinitionForm) page.Controls[0];
                fSigOut.SetActualField(fld);

                return;
            }

            frmForm = FindForm(ndt);
            if (frmForm != null)
            {
                frmForm.Focus();
                // The first control of the window is cast to SigOutDefinitionForm and given the
                // location.
                fSigOut = (SigOutDefinitionForm) frmForm.Controls[0];
                fSigOut.SetActualField(fld);
                return;
            }
            // Built only when neither lookup returned anything.
            SigOutDefinitionForm frm = new SigOutDefinitionForm(this);

            frm.TopLevel = false;
            frm.Visible = true;
            frm.FormBorderStyle = FormBorderStyle.None;
            frm.Dock = DockStyle.Fill;
            fSigOut = frm;
            page = new TabPage(nd.Name);                              /*The text of the tabpage*/
            page.AllowDrop = true;
            page.Controls.Add(fSigOut);
            page.Tag = nd;                                                /*Node -> TabPage; id, name perhaps fileref*/
            page.ImageIndex = tn.ImageIndex;
            page.Font = new Font(MainTabCntrl.Font.FontFamily.Name, 8.25f, FontStyle.Regular);
            MainTabCntrl.TabPages.Add(page);
            MainTabCntrl.SelectedTab = page;
            ToolStripMenuItem ts = new ToolStripMenuItem(page.Text);
            ts.Tag = page;                                              /*Reference to the visible Tab on the click-action*/
            ts.Image = IlASFile.Images[tn.ImageIndex];
            ts.Click += MnuOpenTabs_Click;
            MnuOpenTabs.DropDownItems.Add(ts);
            // The location is applied to the freshly shown editor.
            fSigOut.SetActualField(fld);

        }
        /// <summary>
        /// Same flow for the SigInDefinitionForm editor.
        /// </summary>
        private void OpenSigInLocation(FLocData fld, NodeDataTyp ndt)
        {
            TabPage page = null;
            Form frmForm = null;
            SigInDefinitionForm fSigIn = null;
            TreeNode tn = FindNode(ndt);
            if (tn == null || tn.Tag == null)
            {
                return;
            }
            NodeData nd = (NodeData) tn.Tag;
            // A tab for ndt is preferred over a separate window.
            page = FindTab(ndt);
            if (page != null)
            {
                MainTabCntrl.SelectedTab = page;
                fSigIn = (SigInDefinitionForm) page.Controls[0];
                fSigIn.SetActualField(fld);

                return;
            }

            frmForm = FindForm(ndt);
            if (frmForm != null)
            {
                frmForm.Focus();
                // The window's first control is cast to SigInDefinitionForm before the location is
                // passed.
                fSigIn = (SigInDefinitionForm) frmForm.Controls[0];
                fSigIn.SetActualField(fld);
                return;
            }
            // Creation path when no editor is open for ndt.
            SigInDefinitionForm frm = new SigInDefinitionForm(this);

            frm.TopLevel = false;
            frm.Visible = true;
            frm.FormBorderStyle = FormBorderStyle.None;
            frm.Dock = DockStyle.Fill;
            fSigIn = frm;
            page = new TabPage(nd.Name);                              /*The text of the tabpage*/
            page.AllowDrop = true;
            page.Controls.Add(fSigIn);
            page.Tag = nd;                                                /*Node -> TabPage; id, name perhaps fileref*/
            page.ImageIndex = tn.ImageIndex;
            page.Font = new Font(MainTabCntrl.Font.FontFamily.Name, 8.25f, FontStyle.Regular);
            MainTabCntrl.TabPages.Add(page);
            MainTabCntrl.SelectedTab = page;
            ToolStripMenuItem ts = new ToolStripMenuItem(page.Text);
            ts.Tag = page;                                              /*Reference to the visible Tab on the click-action*/
            ts.Image = IlASFile.Images[tn.ImageIndex];
            ts.Click += MnuOpenTabs_Click;
            MnuOpenTabs.DropDownItems.Add(ts);
            // The field is set last, after the tab is selected.
            fSigIn.SetActualField(fld);

        }
        /// <summary>
        /// Same flow for the SigIntDefinitionForm editor.
        /// </summary>
        private void OpenSigIntLocation(FLocData fld, NodeDataTyp ndt)
        {
            TabPage page = null;
            Form frmForm = null;
            SigIntDefinitionForm fSigInt = null;
            TreeNode tn = FindNode(ndt);
            if (tn == null || tn.Tag == null)
            {
                return;
            }
            NodeData nd = (NodeData) tn.Tag;
            // An already open tab is reused through its first control.
            page = FindTab(ndt);
            if (page != null)
            {
                MainTabCntrl.SelectedTab = page;
                fSigInt = (SigIntDefinitionForm) page.Controls[0];
                fSigInt.SetActualField(fld);

                return;
            }

            frmForm = FindForm(ndt);
            if (frmForm != null)
            {
                frmForm.Focus();
                // The window branch casts the first control to SigIntDefinitionForm.
                fSigInt = (SigIntDefinitionForm) frmForm.Controls[0];
                fSigInt.SetActualField(fld);
                return;
            }
            // New editor, created only when no tab or window was found.
            SigIntDefinitionForm frm = new SigIntDefinitionForm(this);

            frm.TopLevel = false;
            frm.Visible = true;
            frm.FormBorderStyle = FormBorderStyle.None;
            frm.Dock = DockStyle.Fill;
            fSigInt = frm;
            page = new TabPage(nd.Name);                              /*The text of the tabpage*/
            page.AllowDrop = true;
            page.Controls.Add(fSigInt);
            page.Tag = nd;                                                /*Node -> TabPage; id, name perhaps fileref*/
            page.ImageIndex = tn.ImageIndex;
            page.Font = new Font(MainTabCntrl.Font.FontFamily.Name, 8.25f, FontStyle.Regular);
            MainTabCntrl.TabPages.Add(page);
            MainTabCntrl.SelectedTab = page;
            ToolStripMenuItem ts = new ToolStripMenuItem(page.Text);
            ts.Tag = page;                                              /*Reference to the visible Tab on the click-action*/
            ts.Image = IlASFile.Images[tn.ImageIndex];
            ts.Click += MnuOpenTabs_Click;
            MnuOpenTabs.DropDownItems.Add(ts);
            // The location is handed over after the new tab is visible.
            fSigInt.SetActualField(fld);


        }
        /// <summary>
        /// Same flow for the SigSysDefinitionForm editor.
        /// </summary>
        private void OpenSigSysLocation(FLocData fld, NodeDataTyp ndt)
        {
            TabPage page = null;
            Form frmForm = null;
            SigSysDefinitionForm fSigSys = null;
            TreeNode tn = FindNode(ndt);
            if (tn == null || tn.Tag == null)
            {
                return;
            }
            NodeData nd = (NodeData) tn.Tag;
            // Looks for an open tab before looking for a separate window.
            page = FindTab(ndt);
            if (page != null)
            {
                MainTabCntrl.SelectedTab = page;
                fSigSys = (SigSysDefinitionForm) page.Controls[0];
                fSigSys.SetActualField(fld);

                return;
            }

            frmForm = FindForm(ndt);
            if (frmForm != null)
            {
                frmForm.Focus();
                // The window's first control is expected to be the SigSysDefinitionForm.
                fSigSys = (SigSysDefinitionForm) frmForm.Controls[0];
                fSigSys.SetActualField(fld);
                return;
            }
            // Built only when nothing for ndt is open yet.
            SigSysDefinitionForm frm = new SigSysDefinitionForm(this);

            frm.TopLevel = false;
            frm.Visible = true;
            frm.FormBorderStyle = FormBorderStyle.None;
            frm.Dock = DockStyle.Fill;
            fSigSys = frm;
            page = new TabPage(nd.Name);                              /*The text of the tabpage*/
            page.AllowDrop = true;
            page.Controls.Add(fSigSys);
            page.Tag = nd;                                                /*Node -> TabPage; id, name perhaps fileref*/
            page.ImageIndex = tn.ImageIndex;
            page.Font = new Font(MainTabCntrl.Font.FontFamily.Name, 8.25f, FontStyle.Regular);
            MainTabCntrl.TabPages.Add(page);
            MainTabCntrl.SelectedTab = page;
            ToolStripMenuItem ts = new ToolStripMenuItem(page.Text);
            ts.Tag = page;                                              /*Reference to the visible Tab on the click-action*/
            ts.Image = IlASFile.Images[tn.ImageIndex];
            ts.Click += MnuOpenTabs_Click;
            MnuOpenTabs.DropDownItems.Add(ts);
            // The location is applied to the new editor as the final step.
            fSigSys.SetActualField(fld);

        }

    }
}
