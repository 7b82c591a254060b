/*
 * Lets the user pick one identifier from the loaded file in a two-level tree. FillList runs from
 * Shown. It builds one top-level category node for each enabled Show flag and hangs each
 * identifier from MainForm.AsDatei.IdentList under its category, keeping the IdentData in the
 * node's Tag. Typing in the search box selects the first matching identifier, and selecting a node
 * writes its name back into the box; the Search and Selected flags stop these two handlers from
 * triggering each other. OK, Enter or a double-click copies the selected node's Tag into Id and
 * closes with DialogResult.OK. Callers must set the Show flags before ShowDialog, because the tree
 * is only built when the form is shown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace ZalriTec
{
    public partial class SelectIdentForm : Form
    {
        /// <summary>
        /// Result of the dialog. Only BtnOk_Click sets it, from the selected node's Tag, so it is
        /// meaningful only after ShowDialog returns OK.
        /// </summary>
        public IdentData Id;

        // Parameter: bestimmt, welche Idents anzuzeigen sind
        public bool ShowJoint = true, ShowTrans = true, ShowReals = true,
                    ShowStr = true, ShowInt = true, ShowSig = true,
                    ShowBool = true, ShowTool = true, ShowBase = true,
                    ShowFrames = true, ShowProgs = true;

        #region InitVarList(),()
        /// <summary>
        /// Category nodes, recreated on each FillList call. Each is assigned only when its Show
        /// flag is true, which is why every case in the FillList switch checks the flag before
        /// using one as a parent.
        /// </summary>
        TreeNode JointNode, TransNode, RealsNode, StrNode, IntNode, SigOutNode, SigInNode,
                 SigIntNode, SigSysNode, BoolNode, ToolNode, BaseNode, FramesNode, ProgsNode;
        /// <summary>
        /// True while TbSuchen_TextChanged changes the selection, so TvIdent_AfterSelect leaves the
        /// text being typed untouched.
        /// </summary>
        bool Search;
        /// <summary>
        /// True while TvIdent_AfterSelect writes a name into the search box, so the TextChanged
        /// this raises does not start a new search.
        /// </summary>
        bool Selected;
        #endregion

        public SelectIdentForm()
        {
            InitializeComponent();
        }

        #region TbSuchen
        private void SelectIdentForm_Shown(object sender, EventArgs e)
        {
            TbSuchen.Text = "";
            // The search box gets focus so the user can start typing at once; the arrow keys then
            // move focus to the tree.
            this.ActiveControl = TbSuchen;
            FillList();
        }
        #endregion

        #region BtnOk_Click, BtnCancel_Click, FillList(), TvIdent_NodeMouseDoubleClick
        private void BtnOk_Click(object sender, EventArgs e)
        {
            TreeNode Node = TvIdent.SelectedNode;

            // Category nodes carry no Tag. Choosing one, or nothing, leaves the dialog open; only
            // an identifier node closes it.
            if (Node == null) return;

            if (Node.Tag == null) return;

            Id = (IdentData)Node.Tag;
            DialogResult = DialogResult.OK;
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void FillList()
        {
            // Sucht nach allen Identifikatoren, haengt diese in die passenden Unterordner ein und zeigt sie an
            Dictionary<int, IdentData> Dic = MainForm.AsDatei.IdentList.FindAll();
            TreeNode Node;
            // Icon index for the current identifier. Every case that sets Root also sets img in
            // the same pass, so a value left over from the previous identifier is never used.
            // Indices follow the ImageList keys: 0 file, 2 variable, 3 cross-hair, 4 folder.
            int img = 0;

            // Removes the nodes the designer loaded from resources and any earlier build.
            TvIdent.Nodes.Clear();

            // Categories are added in this fixed order, which is the order shown in the tree.
            if (ShowJoint)
            {
                JointNode = TvIdent.Nodes.Add(MainForm.rmNames.GetString("joints"));
                JointNode.ImageIndex = JointNode.SelectedImageIndex = 3;
            }

            if (ShowTrans)
            {
                TransNode = TvIdent.Nodes.Add(MainForm.rmNames.GetString("trans"));
                TransNode.ImageIndex = TransNode.SelectedImageIndex = 3;
            }

            if (ShowReals)
            {
                RealsNode = TvIdent.Nodes.Add(MainForm.rmNames.GetString("reals"));
                RealsNode.ImageIndex = RealsNode.SelectedImageIndex = 2;
            }

            if (ShowStr)
            {
                StrNode = TvIdent.Nodes.Add(MainForm.rmNames.GetString("strings"));
                StrNode.ImageIndex = StrNode.SelectedImageIndex = 2;
            }

            if (ShowInt)
            {
                IntNode = TvIdent.Nodes.Add(MainForm.rmNames.GetString("integer"));
                IntNode.ImageIndex = IntNode.SelectedImageIndex = 2;
            }

            // One Show flag controls all four signal categories together.
            if (ShowSig)
            {
                SigOutNode = TvIdent.Nodes.Add(MainForm.rmNames.GetString("signaloutdef"));
                SigOutNode.ImageIndex = SigOutNode.SelectedImageIndex = 2;
                SigInNode = TvIdent.Nodes.Add(MainForm.rmNames.GetString("signalindef"));
                SigInNode.ImageIndex = SigInNode.SelectedImageIndex = 2;
                SigIntNode = TvIdent.Nodes.Add(MainForm.rmNames.GetString("signalintdef"));
                SigIntNode.ImageIndex = SigIntNode.SelectedImageIndex = 2;
                SigSysNode = TvIdent.Nodes.Add(MainForm.rmNames.GetString("signalsysdef"));
                SigSysNode.ImageIndex = SigSysNode.SelectedImageIndex = 2;
            }

            if (ShowBool)
            {
                BoolNode = TvIdent.Nodes.Add(MainForm.rmNames.GetString("booldef"));
                BoolNode.ImageIndex = BoolNode.SelectedImageIndex = 2;
            }

            if (ShowTool)
            {
                ToolNode = TvIdent.Nodes.Add(MainForm.rmNames.GetString("tools"));
                ToolNode.ImageIndex = ToolNode.SelectedImageIndex = 3;
            }

            if (ShowBase)
            {
                BaseNode = TvIdent.Nodes.Add(MainForm.rmNames.GetString("base_name"));
                BaseNode.ImageIndex = BaseNode.SelectedImageIndex = 3;
            }

            if (ShowFrames)
            {
                FramesNode = TvIdent.Nodes.Add(MainForm.rmNames.GetString("frames"));
                FramesNode.ImageIndex = FramesNode.SelectedImageIndex = 3;
            }

            if (ShowProgs)
            {
                ProgsNode = TvIdent.Nodes.Add(MainForm.rmNames.GetString("programme"));
                ProgsNode.ImageIndex = ProgsNode.SelectedImageIndex = 4;
            }

            foreach (KeyValuePair<int, IdentData> KeyValue in Dic)
            {
                IdentData ID = KeyValue.Value;
                TreeNode Root = null;

                switch (KeyValue.Value.Typ)
                {
                    case As_Datei.ASTypes.Joints:
                        if (ShowJoint)
                        {
                            Root = JointNode;
                            img = 3;
                        }
                        break;

                    // Trans identifiers are split across four categories. Each later check can
                    // overwrite Root, so an identifier flagged as more than one of tool, frame and
                    // base lands under base first, then frame, then tool. A tool, frame or base
                    // never falls back to the Trans node; with its own flag off it is not listed
                    // at all.
                    case As_Datei.ASTypes.Trans:
                        if (ShowTrans)
                        {
                            img = 3;
                            if ((!ID.IsTool) && (!ID.IsBase) && (!ID.IsFrame))
                                Root = TransNode;
                        }

                        if (ShowTool)
                        {
                            img = 3;
                            if (ID.IsTool)
                                Root = ToolNode;
                        }

                        if (ShowFrames)
                        {
                            img = 3;
                            if (ID.IsFrame)
                                Root = FramesNode;
                        }

                        if (ShowBase)
                        {
                            img = 3;
                            if (ID.IsBase)
                                Root = BaseNode;
                        }
                        break;

                    case As_Datei.ASTypes.Reals:
                        // Set before any check because every Reals branch uses the variable icon.
                        img = 2;
                        // The plain Reals node takes only values that are neither signal nor bool.
                        // The signal checks then override in the order output, input, internal,
                        // system, and the bool check runs last, so it wins over any signal
                        // category.
                        if ((ShowReals) && (!ID.IsSignal) && (!ID.IsBool))
                            Root = RealsNode;

                        if ((ShowSig) && (ID.IsSigOutput)) Root = SigOutNode;
                        if ((ShowSig) && (ID.IsSigInput)) Root = SigInNode;
                        if ((ShowSig) && (ID.IsSigIntern)) Root = SigIntNode;
                        if ((ShowSig) && (ID.IsSigSystem)) Root = SigSysNode;

                        if ((ShowBool) && (ID.IsBool)) Root = BoolNode;
                        break;

                    case As_Datei.ASTypes.Strings:
                        if (ShowStr)
                        {
                            img = 2;
                            Root = StrNode;
                        }
                        break;

                    case As_Datei.ASTypes.Integer:
                        if (ShowInt)
                        {
                            img = 2;
                            Root = IntNode;
                        }
                        break;

                    case As_Datei.ASTypes.Program:
                        if (ShowProgs)
                        {
                            img = 0;
                            Root = ProgsNode;
                        }
                        break;
                }

                // Identifiers of other types, or whose category is hidden, leave Root null and are
                // skipped.
                if (Root != null)
                {
                    // The node shows NameArray and keeps the IdentData in Tag, where BtnOk_Click
                    // and the search read it.
                    Node = Root.Nodes.Add(ID.NameArray);
                    Node.ImageIndex = Node.SelectedImageIndex = img;
                    Node.Tag = ID;
                }
            }

            // Count covers only top-level nodes. A restricted view with one or two categories,
            // such as Trans plus Frames from SelectReferencePointForm, therefore opens fully
            // expanded.
            if (TvIdent.Nodes.Count < 3) TvIdent.ExpandAll();
        }


        #endregion
        
        #region TbSuchen_TextChanged, TbSuchen_KeyDown, TvIdent_AfterSelect, TvIdent_KeyDown
        private void TvIdent_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Acts on the tree's SelectedNode rather than e.Node, so a double-click follows the
            // same rules as the OK button.
            BtnOk_Click(sender, new EventArgs());
        }

        private void TbSuchen_TextChanged(object sender, EventArgs e)
        {
            // The text is upper-cased and matched against UNameArray, while the nodes display
            // NameArray.
            string SuchText = TbSuchen.Text.ToUpper();
            bool Found = false;

            // Ignores text written by TvIdent_AfterSelect.
            if (Selected) return;

            // Only the two levels FillList builds are scanned, and the first hit in tree order
            // wins.
            foreach (TreeNode Knoten in TvIdent.Nodes)
            {
                foreach (TreeNode Sub in Knoten.Nodes)
                {
                    if ((Sub.Tag != null) && (((IdentData)Sub.Tag).UNameArray.Contains(SuchText)))
                    {
                        // Setting SelectedNode raises AfterSelect synchronously. The Search flag
                        // around it keeps that handler from replacing the typed text with the full
                        // name.
                        Search = true;
                        Found = true;
                        Knoten.Expand();
                        TvIdent.SelectedNode = Sub;
                        Search = false;
                        break;
                    }
                }

                if (Found)
                    break;
            }
        }

        private void TbSuchen_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter accepts the selection like the OK button; Up and Down hand focus to the tree
            // so the user can step through the entries.
            if (e.KeyCode == Keys.Return) BtnOk_Click(this, new EventArgs());

            if (e.KeyCode == Keys.Up)
            {
                this.ActiveControl = TvIdent;
                return;
            }

            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = TvIdent;
                return;
            }
        }

        private void TvIdent_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (Search) return;

            // Writing TbSuchen.Text raises TextChanged; the flag makes that handler return at
            // once, so the selection stays on the clicked node.
            Selected = true;
            if (e.Node.Tag != null)
            {
                TbSuchen.Text = ((IdentData)e.Node.Tag).NameArray;
            }
            else
            {
                TbSuchen.Text = "";
            }
            Selected = false;
        }

        private void TvIdent_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the tree accepts the selected node.
            if (e.KeyCode == Keys.Return) BtnOk_Click(this, new EventArgs());
        }

        #endregion

        #region SelectIdentForm_Load
        private void SelectIdentForm_Load(object sender, EventArgs e)
        {
            // Uses the main window's icon.
            Icon = MainForm.Instance.Icon;
        }

        #endregion
    }
}
