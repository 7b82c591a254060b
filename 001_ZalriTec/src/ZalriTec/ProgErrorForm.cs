/*
 * Tool window that lists the program errors held in MainForm.CommThr.ProgErrors, grouped under one
 * bold node per program name. It is refreshed only when the custom MSG_PROG_ERROR message arrives,
 * which rebuilds the tree and shows the same instance again, while the close button only hides it.
 * Double-clicking any node opens the error's line in the main window's editor. The form drops to
 * 60 % opacity while another window is active.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;



using As_Datei;


namespace ZalriTec
{
    public partial class ProgErrorForm : Form
    {
        public ProgErrorForm()
        {
            InitializeComponent();
        }

        private void ProgErrorForm_Load(object sender, EventArgs e)
        {
            Icon = MainForm.Instance.Icon;
        }

        private void ProgErrorForm_Shown(object sender, EventArgs e)
        {

        }

        private void ProgErrorForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }


        /// <summary>
        /// Messages from WM_USER to WM_USER_END never reach base.WndProc. MSG_PROG_ERROR rebuilds
        /// the tree, shows or focuses the form and recenters it on its parent.
        /// </summary>
        protected override void WndProc(ref Message msg)
        {
            if (msg.Msg >= Globals.WM_USER && msg.Msg <= Globals.WM_USER_END)
            {
                if (msg.Msg == Globals.MSG_PROG_ERROR)
                {
                    ShowData();
                    // When hidden, the form is shown with MainForm.Instance as owner; if it is
                    // already visible, only the focus moves to it.
                    if (Visible == false) { Show(MainForm.Instance); }
                    else { Focus(); }

                    CenterToParent();

                    return;
                }
            }
            else
            {
                base.WndProc(ref msg);
            }

        }




        private void ShowData()
        {
            TreeNode     Tnode;
            TreeNode     TParentNode;
            RoboterConnection.ProgErrorMessage ProgError;

            TvError.Nodes.Clear();

            // The tree is cleared and rebuilt from the whole error collection on every message, so
            // errors no longer in the collection disappear as well.
            foreach (KeyValuePair<int, RoboterConnection.ProgErrorMessage> kvp in MainForm.CommThr.ProgErrors) 
            {
                ProgError = kvp.Value;


               TParentNode = null;
               // Program names are compared case-insensitively, so "Main" and "MAIN" share one
               // parent node. The parent's Tag is the first error seen for that program, so
               // double-clicking the parent jumps to that error.
               foreach (TreeNode NextNode in TvError.Nodes)
               {
                   if (((RoboterConnection.ProgErrorMessage)NextNode.Tag).ProgName.ToUpper() == ProgError.ProgName.ToUpper())
                   {
                        TParentNode = NextNode;
                   }
               }

               if (TParentNode == null)
                {
                    TParentNode = TvError.Nodes.Add(string.Format("{0}: {1}     ", MainForm.rmNames.GetString("program"), ProgError.ProgName));
                    TParentNode.NodeFont = new Font(TvError.Font, FontStyle.Bold);
                    // Index 0 is the "file16.png" entry of IlTreeView; index 5 used for the child
                    // nodes below is "text16.png".
                    TParentNode.ImageIndex = 0;
                    TParentNode.SelectedImageIndex = 0;
                    TParentNode.Tag = ProgError;
                }


                Tnode = TParentNode.Nodes.Add(string.Format("{0:D4}: {1}", ProgError.LineNo, ProgError.ErrText));
                Tnode.ImageIndex = 5;
                Tnode.SelectedImageIndex = 5;
                Tnode.Tag = ProgError;

                TParentNode.Expand();
            }

        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            // Hides instead of closing, so the same instance can be reshown by the MSG_PROG_ERROR
            // message.
            Hide();
            MainForm.Instance.Focus();
        }

        private void ProgErrorForm_Activated(object sender, EventArgs e)
        {
            Opacity = 1.0;
        }

        private void ProgErrorForm_Deactivate(object sender, EventArgs e)
        {
            Opacity = 0.6;
        }

        private void TvError_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            TreeNode SelNode = e.Node;
            RoboterConnection.ProgErrorMessage ProgError;
            FLocData SelectedLocation = new FLocData();

            Dictionary<int, IdentData> IdList;

            int StartIndent = 0;


            if (SelNode == null || SelNode.Tag == null) { return; }

            ProgError = (RoboterConnection.ProgErrorMessage)SelNode.Tag;

            IdList = MainForm.AsDatei.IdentList.FindAll(ASTypes.Program, ProgError.ProgName, ASSubTypes.All);
            // Only the first match returned by FindAll is used. If no program matches, or LineNo
            // is past the last line, StartIndent stays 0.
            if (IdList.Count > 0)
            {
                KeyValuePair<int, IdentData> IdKvp = IdList.ElementAt(0);
                IdentData ProgId = IdKvp.Value;

                // CRs are dropped before splitting at LF, so CRLF and LF sources give the same
                // line list, and LineNo is used directly as an index into it.
                string   PrgCode = ProgId.PrgCode.Replace("\r", "");
                List<String> ProgLines = PrgCode.Split('\n').ToList<String>();
                string   ProgLine;

                if (ProgError.LineNo < ProgLines.Count)
                {
                    ProgLine = ProgLines[ProgError.LineNo];
                    // Counts the leading spaces and tabs of the error line, and ColNo is added to
                    // that indent. For example, the line "\t  MOVE" gives StartIndent 3, so ColNo
                    // 2 becomes CharNr 5.
                    for (StartIndent = 0; StartIndent < ProgLine.Length && (ProgLine.ElementAt(StartIndent) == ' ' || ProgLine.ElementAt(StartIndent) == '\t'); StartIndent++) ;
                }
            }

            SelectedLocation.Name = ProgError.ProgName;
            SelectedLocation.LineNr = ProgError.LineNo;
            SelectedLocation.CharNr = ProgError.ColNo + StartIndent;
            SelectedLocation.Typ = FLocDataTyp.Program;

            MainForm.Instance.Focus();
            MainForm.Instance.OpenLocation(SelectedLocation);
        }
    }
}
