/*
 * Keeps a pair of FastColoredTextBox editors (TextBox and SlaveTextBox) and a document map styled
 * from the current SyntaxManager colour scheme, and re-runs highlighting over both whole texts
 * after each restyle. TextChanging blocks edits to protected lines of program, task and NumPgs
 * nodes, and the delayed text-changed event writes edited text back into the node data or the
 * shared source list. A toolbar button sends a PRIME command for the current program node to the
 * robot over MainForm's connection.
 */
using FastColoredTextBoxNS;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Text;
using System.Windows.Forms;

namespace ZalriTec
{
    public partial class TextBoxForm : Form
    {
        /// <summary>
        /// Restyles both editors in a fixed order: strip SameWordsStyle from the full text, empty
        /// each style buffer and re-register SameWordsStyle, copy colours and font from the scheme,
        /// then refresh and re-highlight.
        /// </summary>
        public void UpdateTextStyles()
        {            
            // Each range spans from position 0 to Text.Length, so the clearing and the later
            // re-highlighting cover every line of that editor.
            Range r1 = new Range(this.TextBox);
            Range r2 = new Range(SlaveTextBox);
            r1.Start = this.TextBox.PositionToPlace(0);
            r1.End = this.TextBox.PositionToPlace(this.TextBox.Text.Length);
            r2.Start = SlaveTextBox.PositionToPlace(0);
            r2.End = SlaveTextBox.PositionToPlace(SlaveTextBox.Text.Length);

            //clear style of whole range
            r1.ClearStyle(SameWordsStyle);
            r2.ClearStyle(SameWordsStyle);
            //clear styles buffers
            this.TextBox.ClearStylesBuffer();
            // Clearing the buffer drops every registered style, so SameWordsStyle must be added
            // again before highlighting can mark text with it.
            SlaveTextBox.ClearStylesBuffer();
            //add style to buffers
            this.TextBox.AddStyle(SameWordsStyle);
            SlaveTextBox.AddStyle(SameWordsStyle);

            this.TextBox.ForeColor = SlaveTextBox.ForeColor = SyntaxManager.Instance.ActualColorScheme.ForeColor;
            this.TextBox.BackColor = SlaveTextBox.BackColor = SyntaxManager.Instance.ActualColorScheme.BackColor;
            this.TextBox.LineNumberColor = SlaveTextBox.LineNumberColor = SyntaxManager.Instance.ActualColorScheme.ForeColor;
            this.TextBox.CaretColor = SlaveTextBox.CaretColor = SyntaxManager.Instance.ActualColorScheme.ForeColor;
            this.TextBox.IndentBackColor = SlaveTextBox.IndentBackColor = SyntaxManager.Instance.ActualColorScheme.BackColor;
            DocumentMap.BackColor = SyntaxManager.Instance.ActualColorScheme.BackColor;

            // One new Font built from the scheme font and its style is assigned to all three
            // controls, so they share a single instance.
            this.TextBox.Font = SlaveTextBox.Font = DocumentMap.Font = new Font(SyntaxManager.Instance.ActualColorScheme.EditorFont, SyntaxManager.Instance.ActualColorScheme.EditorFont.Style);

            // A transparent current-line colour turns off the caret line highlight.
            this.TextBox.CurrentLineColor = SlaveTextBox.CurrentLineColor = Color.Transparent;
            this.TextBox.FoldingIndicatorColor = SlaveTextBox.FoldingIndicatorColor = SyntaxManager.Instance.ActualColorScheme.ForeColor;

            // RefreshStyles runs before textChanged so that re-highlighting the full ranges uses
            // the new scheme colours.
            highlighter.RefreshStyles();
            highlighter.textChanged(this.TextBox, new TextChangedEventArgs(r1));
            highlighter.textChanged(SlaveTextBox, new TextChangedEventArgs(r2));
        }
        private void MnuSearchText_Click(object sender, EventArgs e)
        {
            // The search form is modeless and owned by this form, so it stays above the editor
            // without blocking it.
            SearchTextForm f = new SearchTextForm(mainForm, NeuBezeich);
            f.Show(this);
        }
        public void SetTextboxActive()
        {
            ActiveControl = TextBox;
        }

        public void SetCursorPos(Place p)
        {
            // Converts a line/char Place into the absolute character index that SelectionStart
            // expects.
            TextBox.SelectionStart = TextBox.PlaceToPosition(p);
        }

        /// <summary>
        /// Runs only with an active connection and only for Progs nodes. DuAro mode asks for an arm
        /// number, for example arm 2 and node "main" give "PRIME 2:main"; otherwise "PRIME main" is
        /// sent. A negative return is reported as an error, and a cancelled dialog leaves ErrNrRet
        /// at 0, so no message appears.
        /// </summary>
        private void BtnPrime_Click(object sender, EventArgs e)
        {
            int ErrNrRet = 0;

            if (!MainForm.CommThr.Started)
            {
                MessageBox.Show(MainForm.rm.GetString("no_connection"), MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (Nd.Typ == As_Datei.NodeDataTyp.Progs)
            {
                if (MainForm.CommThr.IsDuAro)
                {
                    GetArmNrFormPrime frmArmNr = new GetArmNrFormPrime();
                    if (frmArmNr.ShowDialog(this) == DialogResult.OK)
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        // DoEvents lets the wait cursor paint before the blocking send.
                        Application.DoEvents();

                        List<string> cmd_list = new List<string>();
                        List<string> error_message = new List<string>();

                        cmd_list.Add(string.Format("PRIME {0}:{1}", frmArmNr.ArmNr, Nd.Name));
                        error_message.Add(string.Format(MainForm.rm.GetString("log_prime_2"), Nd.Name, frmArmNr.ArmNr));


                        ErrNrRet = MainForm.Instance.SendCommandsToRobot(cmd_list, error_message, this);


                        cmd_list.Clear();
                        error_message.Clear();


                        Cursor.Current = Cursors.Default;
                    }
                }
                else
                {
                    Cursor.Current = Cursors.WaitCursor;
                    Application.DoEvents();

                    List<string> cmd_list = new List<string>();
                    List<string> error_message = new List<string>();

                    cmd_list.Add(string.Format("PRIME {0}", Nd.Name));
                    error_message.Add(string.Format(MainForm.rm.GetString("log_prime"), Nd.Name));

                    ErrNrRet = MainForm.Instance.SendCommandsToRobot(cmd_list, error_message, this);

                    cmd_list.Clear();
                    error_message.Clear();

                    Cursor.Current = Cursors.Default;
                }
                if (ErrNrRet < 0)
                {
                    MessageBox.Show(string.Format(MainForm.rm.GetString("error_command"), ErrNrRet), MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }


        }


        /// <summary>
        /// The decision rests on the caret position when the change starts, not on the changed
        /// range. While Set_text is true, nothing is cancelled.
        /// </summary>
        private void TextBox_TextChanging(object sender, TextChangingEventArgs e)
        {
            Place cursorPlace = this.TextBox.PositionToPlace(this.TextBox.SelectionStart);
            e.Cancel = false;
            if (!Set_text)
            {
                if (this.TextBox.Lines.Count > 0 && Nd != null)
                {
                    if (Nd.Typ == As_Datei.NodeDataTyp.Progs || Nd.Typ == As_Datei.NodeDataTyp.Tasks || Nd.Typ == As_Datei.NodeDataTyp.NumPgs)
                    {
                        if (cursorPlace.iLine == 0)
                        {
                            var ix = this.TextBox.Lines[0].IndexOf(')');
                            if (ix > -1 && cursorPlace.iChar <= ix)
                            {
                                e.Cancel = true;
                            }
                            return;
                        }
                        else
                    if (this.TextBox.Lines[cursorPlace.iLine].Trim().StartsWith(".") && this.TextBox.Lines[cursorPlace.iLine].Trim().ToUpper().StartsWith(".END"))
                        {
                            // Lines whose trimmed, upper-cased text starts with ".END" cannot be
                            // edited.
                            e.Cancel = true;
                        }
                        
                    }
                }
            }
        }


        // ToolStripButton Hand Cursor
        private void ToolStripButton_MouseEnter(object sender, EventArgs e)
        {

            // The hand cursor is set on the owning ToolStrip, because a ToolStripItem has no
            // Cursor of its own.
            if (sender is ToolStripButton)
            {
                ((ToolStripButton)sender).Owner.Cursor = Cursors.Hand;
            }
        }
        private void ToolStripButton_MouseLeave(object sender, EventArgs e)
        {
            if (sender is ToolStripButton)
            {
                ((ToolStripButton)sender).Owner.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// The delayed event fires after a pause in typing, so saving is not repeated on every
        /// keystroke.
        /// </summary>
        private void TextBox_TextChangedDelayed(object sender, TextChangedEventArgs e)
        {
            ChkSaveText();
        }
        /// <summary>
        /// The flag is reset before any check, so a change made while Nd is null, or while Ident is
        /// null, is not saved later. Source nodes write the editor's lines into
        /// MainForm.AsDatei.Quelle, and other nodes write the whole text into Ident.PrgCode.
        /// </summary>
        public void ChkSaveText()
        {
            if (ChangedText)
            {
                ChangedText = false;
                if (Nd != null)
                {
                    if (Nd.Typ == As_Datei.NodeDataTyp.Source)
                    {
                        MainForm.AsDatei.Quelle = TextBox.Lines.ToList();
                    }
                    else
                {
                        if (Nd.Ident != null)
                        {
                            Nd.Ident.PrgCode = TextBox.Text;
                        }
                   }
                }
            }
        }

        private void splitContainer3_SplitterMoved(object sender, SplitterEventArgs e)
        {

        }

        /// <summary>
        /// Disposes the designer component container before the base form releases its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }

}
