/*
 * Runs the edited program or NumPg on a connected controller and carries the editor's commands:
 * commenting selections, macro play and record, inserting a program header, formatting, word
 * lookup at the caret, and loading or saving the text. Running a program is done in two rounds.
 * First the stop, reset and power commands are sent, then an execute command follows once ChkTasks
 * confirms the tasks. Text set by code is wrapped in Set_text, so TextBox_TextChanged ignores it.
 * User edits mark the node dirty and set ChangedText, which TextBoxForm_FormClosing uses to write
 * the text back into the node or the source list. Word lookup masks string literals and cuts
 * comment text before scanning, so words inside them are not found.
 */
using FastColoredTextBoxNS;
using As_Datei;
using AsSyntax;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using AsAutocomplete;

namespace ZalriTec
{
    public partial class TextBoxForm : Form
    {
        /// <summary>
        /// Runs the node on the controller in two rounds: the stop, reset and power commands chosen
        /// in the dialog go out first, and one execute command follows only if ChkTasks accepts the
        /// flags. The flag arrays record which tasks were told to stop, so ChkTasks can check them
        /// and the error text can list those still set.
        /// </summary>
        private void ProgExecute(object sender, EventArgs e)
        {
            int i, res;
            string s;
            List<string> cmds, comments;
            // Foreground flags: slot 0 belongs to the plain ABORT and KILL commands, slot 1 to the
            // "2:" commands.
            bool[] kill_fore = {false, false};
            bool[] abort_fore = {false, false};
            // Background flags have 20 slots, and background task n uses slot n - 1, so the task
            // numbers taken from ef.To.Order must lie in 1..20.
            bool[] kill_back = new bool[20];
            bool[] abort_back = new bool[20];
            // Set only in the NumPg branch; for programs and tasks they stay false.
            bool abort_prognum = false;
            bool kill_prognum = false;

            // Without a started communication thread nothing is sent, and the user only sees the
            // no-connection message.
            if (MainForm.CommThr.Started)
            {

                if (Nd.Typ == NodeDataTyp.Progs ||
                    Nd.Typ == NodeDataTyp.Tasks)
                {
                    ExecProgForm ef = new ExecProgForm();

                    ef.IsTask = Nd.Ident.IsPC;

                    // check if AUTOSTARTn.PC
                    if (Nd.Ident.UName == "AUTOSTART.PC") ef.StartBack = 1;
                    else if (Nd.Ident.UName == "AUTOSTART2.PC") ef.StartBack = 2;
                    else if (Nd.Ident.UName == "AUTOSTART3.PC") ef.StartBack = 3;
                    else if (Nd.Ident.UName == "AUTOSTART4.PC") ef.StartBack = 4;
                    else if (Nd.Ident.UName == "AUTOSTART5.PC") ef.StartBack = 5;
                    else if (Nd.Ident.UName == "AUTOSTART6.PC") ef.StartBack = 6;
                    else if (Nd.Ident.UName == "AUTOSTART7.PC") ef.StartBack = 7;
                    else if (Nd.Ident.UName == "AUTOSTART8.PC") ef.StartBack = 8;
                    else if (Nd.Ident.UName == "AUTOSTART9.PC") ef.StartBack = 9;
                    else if (Nd.Ident.UName == "AUTOSTART10.PC") ef.StartBack = 10;
                    else ef.StartBack = 0;

                    // StartBack is preset from the name before the dialog opens: AUTOSTART.PC
                    // gives 1, AUTOSTART7.PC gives 7, and any other name gives 0. The dialog is
                    // modal, and only OK goes on.
                    ef.ShowDialog();
                    if (ef.DialogResult == DialogResult.OK)
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        // Lets pending window messages run, so the wait cursor shows before the
                        // commands go out.
                        Application.DoEvents();
                        cmds = new List<string>();
                        comments = new List<string>();

                        // The flags are cleared again, so that only the choices made in this
                        // dialog are checked later.
                        for (i = 0; i < 2; i++)
                        {
                            kill_fore[i] = false;
                            abort_fore[i] = false;
                        }
                             
                        for (i = 0; i < 20; i++)
                        {
                            kill_back[i] = false;
                            abort_back[i] = false;
                        }

                        // append commands to cmds and comments
                        if (ef.DoKill1)
                        {
                            // cmds and comments stay parallel: each command is added together with
                            // its log text at the same index, and SendCommandsToRobot receives
                            // both lists.
                            cmds.Add("ABORT");
                            cmds.Add("KILL");
                            comments.Add(MainForm.rm.GetString("log_abort"));
                            comments.Add(MainForm.rm.GetString("log_kill"));
                            kill_fore[0] = true;
                            abort_fore[0] = true;
                        }
                        if (ef.DoKill2)
                        {
                            cmds.Add("ABORT 2:");
                            cmds.Add("KILL 2:");
                            comments.Add(MainForm.rm.GetString("log_abort_2"));
                            comments.Add(MainForm.rm.GetString("log_kill_2"));
                            kill_fore[1] = true;
                            abort_fore[1] = true;
                        }

                        // One PCABORT is sent for each background task in ef.To.Order whose
                        // DoPcKill entry is set. With Order = [3] the command is "PCABORT 3:" and
                        // abort_back[2] is set.
                        for (i = 0; i < ef.To.Order.Count; i++)
                        {
                            if (ef.DoPcKill[i])
                            {
                                cmds.Add(String.Format("PCABORT {0:D}:", ef.To.Order[i]));
                                comments.Add(String.Format(MainForm.rm.GetString("log_pcabort"), ef.To.Order[i]));
                                abort_back[ef.To.Order[i] - 1] = true;
                            }
                        }

                        // This loop runs over ef.TaskCount entries, is also keyed by DoPcKill, and
                        // sets kill_back at slot Order[i] - 1 in the same way.
                        for (i = 0; i < ef.TaskCount; i++)
                        {
                            if (ef.DoPcKill[i])
                            {
                                cmds.Add(String.Format("PCKILL {0:D}:", ef.To.Order[i]));
                                comments.Add(String.Format(MainForm.rm.GetString("log_pckill"), ef.To.Order[i]));
                                kill_back[ef.To.Order[i] - 1] = true;
                            }
                        }

                        if (ef.ErrorReset)
                        {
                            cmds.Add("ERESET");
                            comments.Add(MainForm.rm.GetString("log_ereset"));
                            // With IsDuAro the error reset is sent a second time as "ERESET 2:",
                            // logged with the same text.
                            if (MainForm.CommThr.IsDuAro)
                            {
                                cmds.Add("ERESET 2:");
                                comments.Add(MainForm.rm.GetString("log_ereset"));
                            }
                        }

                        if (ef.MotorOn)
                        {
                            cmds.Add("ZPOW ON");
                            comments.Add(MainForm.rm.GetString("log_poweron"));
                        }

                        Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                        // The first round is sent even when no box was ticked. A negative result
                        // skips the execute round entirely.
                        res = MainForm.Instance.SendCommandsToRobot(cmds, comments, this);
                        cmds.Clear();
                        comments.Clear();

                        if (res >= 0)
                        {
                            // ChkTasks gets every flag by ref. True starts the execute round;
                            // false leads to an error message built from the flags as they come
                            // back.
                            if (MainForm.Instance.ChkTasks(ref kill_fore, ref abort_fore, ref kill_back, ref abort_back, ref abort_prognum, ref kill_prognum))
                            {
                                // Only one execute command is sent. Foreground 1 wins over
                                // foreground 2, and with neither chosen the program starts in
                                // background slot StartBack, e.g. "PCEXECUTE 3: name" for
                                // StartBack 3.
                                if (ef.StartFore1)
                                {
                                    cmds.Add("EXECUTE " + Nd.Name);
                                    comments.Add(String.Format(MainForm.rm.GetString("log_exec"), Nd.Name));
                                }
                                else if (ef.StartFore2)
                                {
                                    cmds.Add("EXECUTE 2:" + Nd.Name);
                                    comments.Add(String.Format(MainForm.rm.GetString("log_exec_2"), Nd.Name));
                                }
                                else
                                {
                                    cmds.Add(String.Format("PCEXECUTE {0:D}: {1}", ef.StartBack, Nd.Name));
                                    comments.Add(String.Format(MainForm.rm.GetString("log_pcexec"), Nd.Name));
                                }
                                res = MainForm.Instance.SendCommandsToRobot(cmds, comments, this);
                                cmds.Clear();
                                comments.Clear();
                            }
                            else
                            {
                                // Each task whose abort or kill flag is still set after ChkTasks
                                // gets one line: foreground tasks are numbered from 1, background
                                // tasks by their own number.
                                s = MainForm.rm.GetString("error_abortkill") + "\r\n";
                                for (i = 0; i < 2; i++)
                                {
                                    if (kill_fore[i] || abort_fore[i])
                                    {
                                        s += String.Format("- Foreground task {0}", i + 1) + "\r\n";
                                    }
                                }
                                // The background flags of task Order[i] sit at slot Order[i] - 1,
                                // as they were set.
                                for (i = 0; i < ef.To.Order.Count; i++)
                                {
                                    if (kill_back[ef.To.Order[i] - 1] || abort_back[ef.To.Order[i] - 1])
                                    {
                                        s += String.Format("- Background task {0}", ef.To.Order[i]) + "\r\n";
                                    }
                                }
                                if (abort_prognum || kill_prognum)
                                {
                                    s += "- NumPg\r\n";
                                }
                                MessageBox.Show(s, MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        // The default cursor comes back whether or not the sends succeeded.
                        Cursor.Current = System.Windows.Forms.Cursors.Default;
                    }
                }
                // NumPg nodes take their own path: after a yes/no question, NUMABORT and NUMKILL
                // are sent, then NUMEXECUTE if ChkTasks accepts. A node has one type, so at most
                // one of the two branches runs per call.
                if (Nd.Typ == NodeDataTyp.NumPgs && MessageBox.Show(MainForm.rm.GetString("numpg_kill_run"),
                    MainForm.rm.GetString("Question"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    Application.DoEvents();
                    cmds = new List<string>();
                    comments = new List<string>();
                    for (i = 0; i < 2; i++)
                    {
                        kill_fore[i] = false;
                        abort_fore[i] = false;
                    }

                    for (i = 0; i < 20; i++)
                    {
                        kill_back[i] = false;
                        abort_back[i] = false;
                    }

                    // add commands to cmds and comments
                    cmds.Add("NUMABORT");
                    cmds.Add("NUMKILL");
                    comments.Add(MainForm.rm.GetString("log_numabort"));
                    comments.Add(MainForm.rm.GetString("log_numkill"));
                    // Only the NumPg flags are raised here, so the error message in this branch
                    // can list nothing but "- NumPg".
                    abort_prognum = kill_prognum = true;

                    res = MainForm.Instance.SendCommandsToRobot(cmds, comments, this);
                    cmds.Clear();
                    comments.Clear();
                    if (res >= 0)
                    {
                        i = 0;
                        if (MainForm.Instance.ChkTasks(ref kill_fore, ref abort_fore, ref kill_back, ref abort_back, ref abort_prognum, ref kill_prognum))
                        {
                            cmds.Add("NUMEXECUTE");
                            comments.Add(MainForm.rm.GetString("log_numexec"));
                            res = MainForm.Instance.SendCommandsToRobot(cmds, comments, this);
                            cmds.Clear();
                            comments.Clear();
                        }
                        else
                        {
                            s = MainForm.rm.GetString("error_abortkill") + "\r\n";
                            if (abort_prognum || kill_prognum)
                            {
                                s += "- NumPg\r\n";
                            }
                            MessageBox.Show(s, MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    Cursor.Current = Cursors.Default;
                }
            }
            else
            {
                // Unlike the other messages here, this one reads its strings with the explicit
                // culture MainForm.cul.
                MessageBox.Show(MainForm.rm.GetString("no_connection", MainForm.cul), MainForm.rm.GetString("error", MainForm.cul), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Toggles comments on the selected lines through CommentSelected. Before that it trims the
        /// selection, so the first line of the text is never included and a line touched only at
        /// column 0 is left out. The selection may run backwards (Start below End), so each branch
        /// adjusts whichever end is the upper or the lower one.
        /// </summary>
        private void AddRemKomment(object sender, EventArgs e)
        {
            Range SelectedArea = TextBox.Selection;
            Place StartPlace = SelectedArea.Start;
            Place EndPlace = SelectedArea.End;

            // Backwards selection: End is the upper end and Start the lower one.
            if (StartPlace.iLine > EndPlace.iLine)
            {
                if (EndPlace.iLine == 0)
                {
                    if (StartPlace.iLine > 0)
                    {
                        EndPlace.iLine++;
                    }
                    else
                    {
                        return;
                    }
                }

                if (StartPlace.iChar == 0 && StartPlace.iLine > EndPlace.iLine)
                {
                    StartPlace.iLine--;
                    StartPlace.iChar = TextBox.Lines[StartPlace.iLine].Length;
                }
            }
            else
            {
                // Forward selection: the same two rules, applied to Start as the upper end and End
                // as the lower one.
                if (StartPlace.iLine == 0)
                {
                    if (EndPlace.iLine > 0)
                    {
                        StartPlace.iLine++;
                    }
                    else
                    {
                        return;
                    }
                }

                if (EndPlace.iChar == 0 && EndPlace.iLine > StartPlace.iLine)
                {
                    EndPlace.iLine--;
                    EndPlace.iChar = TextBox.Lines[EndPlace.iLine].Length;
                }
            }

            // The adjusted places are written back to the selection before the textbox comments
            // it.
            TextBox.Selection.Start = StartPlace;
            TextBox.Selection.End = EndPlace;
            TextBox.CommentSelected();
        }

        /// <summary>
        /// Macro play and record work the textbox's macro recorder, as its keys Ctrl+E and Ctrl+M
        /// do (keys sent by SendKeys reach no window under Mono). Focus goes back to the textbox,
        /// where the keys to record are typed.
        /// </summary>
        private void PlayMakro(object sender, EventArgs e)
        {
            TextBox.Focus();
            TextBox.MacrosManager.ExecuteMacros();
        }

        /// <summary>
        /// Each click flips the recorder's IsRecording, and ShowRecImage flips isRecoding, so the
        /// two stay in step only if they start alike.
        /// </summary>
        private void RecMakro(object sender, EventArgs e)
        {
            TextBox.Focus();
            TextBox.MacrosManager.IsRecording = !TextBox.MacrosManager.IsRecording;
            ShowRecImage();
        }

        /// <summary>
        /// When isRecoding turns true the record button shows write_stop; the next click shows
        /// write_rec again. The run button is enabled after any record click.
        /// </summary>
        private void ShowRecImage()
        {
            BtnMacRun.Enabled = true;
            TextBox.Focus();
            if (isRecoding == true)
            {
                BtnMacRec.Image = Properties.Resources.write_rec;
                isRecoding = false;
            }
            else
            {
                BtnMacRec.Image = Properties.Resources.write_stop;
                isRecoding = true;
            }
            return;
        }

        public void SuchenUndErsetzen(object sender, EventArgs e)
        {
            TextBox.ShowReplaceDialog();
        }

        public void SuchenNach(object sender, EventArgs e)
        {
            TextBox.ShowFindDialog();
        }

        /// <summary>
        /// Rebuilds the whole text line by line, joined with CRLF. After each line containing
        /// ".PROGRAM" (in any case) it inserts a header made from the configured program-comment
        /// template, followed by a blank line.
        /// </summary>
        private void AddKopf(object sender, EventArgs e)
        {
            string header = "";
            string head = "";
            string s;
            string comment;
            int j;
            for (int i = 0; i < TextBox.LinesCount; i++)
            {
                s = TextBox.GetLineText(i);
                if (s.ToUpper().Contains(".PROGRAM"))
                {
                    comment = "";
                    // The description is the text after the first ';' on that line, minus one
                    // leading space, and empty if there is no ';'. For ".PROGRAM move() ; Pick
                    // part" it is "Pick part".
                    j = s.IndexOf(";");
                    if (j != -1)
                    {
                        comment = s.Substring(j + 1, s.Length - j - 1);
                        if (comment.Length > 0 && comment[0] == ' ')
                        {
                            comment = comment.Substring(1);
                        }
                    }

                    // Placeholders filled in: $NAME with the node name, $BESCHREIBUNG with the
                    // description, $AUTOR with the configured author, and $DATUM with today's
                    // short date in the current culture.
                    header = 
                        AsConfig.ConfigManager.Instance.GetProgramComment().Replace("$NAME", Nd.Name).Replace("$BESCHREIBUNG", comment).Replace("$AUTOR", AsConfig.ConfigManager.Instance.GetAutor()).Replace("$DATUM", DateTime.Now.ToShortDateString());

                    head = head + TextBox.GetLineText(i) + "\r\n" + header + "\r\n\r\n";
                }
                else
                {
                    head = head + TextBox.GetLineText(i) + "\r\n";
                }
            }

            // header holds the block built for the last .PROGRAM line. When no line matched it is
            // empty, and the text is replaced by its own lines with a CRLF after each.
            if (!head.Contains(header))
            {
                MessageBox.Show(MainForm.rm.GetString("textboxform_add_infoblock_bad", MainForm.cul), MainForm.rm.GetString("error", MainForm.cul), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                TextBox.Text = head;
            }
        }

        private void CheckSyntax(object sender, EventArgs e)
        {
        }

        public void AddKeyword(string newWord)
        {
        }
    
        private void BefehlToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string word = GetSelectedWord();
            AddKeyword(word);
        }

        /// <summary>
        /// Word at the caret (the start of the selection), found through GetWordAtPlace with its
        /// defaults: a following [index] is included, and string literals and comment text are
        /// skipped.
        /// </summary>
        private string GetSelectedWord()
        {
            return GetWordAtPlace(TextBox, TextBox.PositionToPlace(TextBox.SelectionStart));
        }

        /// <summary>
        /// Get word at current mouse position (over textbox).
        /// </summary>
        /// <param name="mp">The mp.</param>
        /// <returns>Selected word (or empty string if none found)</returns>
        private string GetWordAtPoint(FastColoredTextBox tb, Point mp)
        {
            // The mouse point is turned into a line and column, and that line is cleaned before
            // the scan.
            Place StartPlace = tb.PointToPlace(mp);

            string Line = tb.Lines[StartPlace.iLine];
            string s;
            string Indexer = "";
            int StartWord, EndWord, i;
            int j = 0;

            // Each pair of double quotes, with its contents, is overwritten by as many spaces, so
            // columns stay aligned with StartPlace; 'A "x;y" B' becomes 'A       B'. An unmatched
            // quote ends the loop.
            i = Line.IndexOf("\"");
            while (i > -1 && j > -1)
            {
                j = Line.IndexOf("\"", i + 1);
                if (j > i)
                {
                    int l = j - i + 1;
                    s = "";
                    s = s.PadLeft(l);
                    Line = Line.Remove(i, l);
                    Line = Line.Insert(i, s);
                }

                i = Line.IndexOf("\"");
            }

            // The rest of the line from ';' and from ".*" is dropped as comment text. A point
            // beyond the shortened line then yields "".
            i = Line.IndexOf(';');
            if (i > -1)
            {
                Line = Line.Remove(i);
            }

            i = Line.IndexOf(".*");
            if (i > -1)
            {
                Line = Line.Remove(i);
            }


            // No word when the point lies past the cleaned text or on a space.
            if (Line.Length == 0 || Line.Length <= StartPlace.iChar ||
                Line[StartPlace.iChar] == ' ')
            {
                return "";
            }

            char[] C = Line.ToCharArray();

            // Scans left while the characters are letters, digits, '#', '.', '$', '@' or '_',
            // leaving i on the first word character. If the character at the point is not one of
            // these, i becomes iChar + 1 and "" is returned. Running off the start leaves -1,
            // which is clamped to 0.
            for (i = StartPlace.iChar; i >= 0; i--)
            {
                if (!Char.IsLetterOrDigit(C[i]) && C[i] != '#' && C[i] != '.' && C[i] != '$' && C[i] != '@' && C[i] != '_')
                {
                    i++;
                    break;
                }
            }
            if (i > StartPlace.iChar)
            {
                return "";
            }
            if (i < 0)
            {
                i = 0;
            }
            StartWord = i;

            // The right scan accepts fewer characters (letters, digits, '_', '.'), so '#' or '$'
            // can begin a word but ends it going right. Running off the end leaves C.Length, which
            // is clamped to the last index.
            for (i = StartPlace.iChar; i < C.Length; i++)
            {
                if (!Char.IsLetterOrDigit(C[i]) && C[i] != '_' && C[i] != '.')
                {
                    i--;
                    break;
                }
            }

            if (i < StartPlace.iChar)
            {
                return "";
            }
            EndWord = i;
            if (EndWord >= C.Length)
            {
                EndWord = C.Length - 1;
            }
            if (StartWord > EndWord)
            {
                return "";
            }

            Line = Line.Substring(StartWord, EndWord - StartWord + 1);

            // After optional spaces or tabs, a '[' adds the index text up to the first ']'. "#pos
            // [i+1]" gives "#pos[i+1]"; without a closing ']' nothing is added.
            for (i = EndWord + 1; i < C.Length; i++)
            {
                if (C[i] != ' ' && C[i] != '\t')
                {
                    break;
                }
            }

            if (i < C.Length && C[i] == '[')
            {
                for (; i < C.Length; i++)
                {
                    Indexer = Indexer + C[i];
                    if (C[i] == ']')
                    {
                        break;
                    }
                }

                if (Indexer.IndexOf(']') > -1)
                {
                    Line += Indexer;
                }
            }

            return Line;
        }


        /// <summary>
        /// Same scan as GetWordAtPoint, but for a text place, with two switches, and it allows one
        /// '/' inside a word. With comments true, string literals and comment text are kept, so
        /// words there can be found. With array false, a following [index] is left out.
        /// </summary>
        private string GetWordAtPlace(FastColoredTextBox tb, Place mp, bool array = true, bool comments = false)
        {
            Place StartPlace = mp;

            string Line = tb.Lines[StartPlace.iLine];
            string s;
            string Indexer = "";
            int StartWord, EndWord, i, j, k;
            j = 0;
            bool sl = false;
            int pos_sl = -1;

            if (!comments)
            {
                i = Line.IndexOf("\"");

                while (i > -1 && j > -1)
                {
                    j = Line.IndexOf("\"", i + 1);
                    if (j > i)
                    {
                        k = j - i + 1;
                        s = "";
                        s = s.PadLeft(k);
                        Line = Line.Remove(i, k);
                        Line = Line.Insert(i, s);
                    }

                    i = Line.IndexOf("\"");
                }

                i = Line.IndexOf(';');
                if (i > -1)
                {
                    Line = Line.Remove(i);
                }

                i = Line.IndexOf(".*");
                if (i > -1)
                {
                    Line = Line.Remove(i);
                }
            }

            if (Line.Length == 0 || Line.Length <= StartPlace.iChar ||
                Line[StartPlace.iChar] == ' ')
            {
                return "";
            }

            char[] C = Line.ToCharArray();

            for (i = StartPlace.iChar; i >= 0; i--)
            {
                // The first '/' met by either scan is taken into the word and its column is kept
                // in pos_sl. sl is shared by both scans, so a second '/' ends the word.
                if (!Char.IsLetterOrDigit(C[i]) && C[i] != '#' && C[i] != '$' && C[i] != '@' && C[i] != '_' && C[i] != '.')
                {
                    if (C[i] != '/' || sl)
                    {
                        i++;
                        break;
                    }
                }

                if (C[i] == '/')
                {
                    sl = true;
                    pos_sl = i;
                }
            }
            if (i > StartPlace.iChar)
            {
                return "";
            }
            if (i < 0)
            {
                i = 0;
            }
            StartWord = i;

            for (i = StartPlace.iChar; i < C.Length; i++)
            {
                if (!Char.IsLetterOrDigit(C[i]) && C[i] != '_' && C[i] != '.')
                {
                    if (C[i] != '/' || sl)
                    {
                        i--;
                        break;
                    }
                }

                if (C[i] == '/')
                {
                    sl = true;
                    pos_sl = i;
                }
            }

            if (i < StartPlace.iChar)
            {
                return "";
            }
            EndWord = i;
            if (EndWord >= C.Length)
            {
                EndWord = C.Length - 1;
            }
            if (StartWord > EndWord)
            {
                return "";
            }

            Line = Line.Substring(StartWord, EndWord - StartWord + 1);

            // For a word containing '/', only the part on the point's side is kept: "A/B" gives
            // "A" with the point on A and "B" with the point on B. Words beginning with MM, DEG,
            // POINT, LOAD, SAVE, HELP, SYSINIT or USB_SAVE, in any case, are kept whole.
            if (sl)
            {
                string l = Line.ToUpper();

                if (!l.StartsWith("MM") && !l.StartsWith("DEG") && !l.StartsWith("POINT") && !l.StartsWith("LOAD") &&
                    !l.StartsWith("SAVE") && !l.StartsWith("HELP") && !l.StartsWith("SYSINIT") && !l.StartsWith("USB_SAVE"))
                {
                    // j is the slash's index inside the cut word, while pos_sl is its column in
                    // the line.
                    j = Line.IndexOf('/');

                    if (pos_sl > StartPlace.iChar)
                    {
                        Line = Line.Remove(j);
                    }
                    else
                    {
                        Line = Line.Remove(0, j + 1);
                    }
                }
            }

            for (i = EndWord + 1; i < C.Length; i++)
            {
                if (C[i] != ' ' && C[i] != '\t')
                {
                    break;
                }
            }

            if (i < C.Length && C[i] == '[')
            {
                if (array)
                {
                    for (; i < C.Length; i++)
                    {
                        Indexer = Indexer + C[i];
                        if (C[i] == ']')
                        {
                            break;
                        }
                    }

                    if (Indexer.IndexOf(']') > -1)
                    {
                        Line += Indexer;
                    }
                }
            }

            return Line;
        }

        public void SetText(string text)
        {
            int aktPos = TextBox.SelectionStart;
            Place p = TextBox.PositionToPlace(aktPos);
            
            Set_text = true;
            TextBox.Text = text;
            Set_text = false;

            TextBox.IsChanged = false;
            TextBox.ClearUndo();

            if (aktPos > 0)
            {
                TextBox.Navigate(p.iLine);
                TextBox.SelectionStart = TextBox.PlaceToPosition(p);
            }
            else
            {
                if(TextBox.Lines.Count > 1)
                {
                    p.iLine = 1;
                    p.iChar = 0;
                    TextBox.SelectionStart = TextBox.PlaceToPosition(p);
                }
            }
        }

        /// <summary>
        /// Works like SetText(string) on the list joined with CRLF, except that a caret at position
        /// 0 is left where the textbox puts it.
        /// </summary>
        public void SetText(List<string> text)
        {
            string s = string.Join("\r\n", text);

            int aktPos = TextBox.SelectionStart;
            Place p = TextBox.PositionToPlace(aktPos);

            Set_text = true;
            TextBox.Text = s;
            Set_text = false;

            TextBox.IsChanged = false;
            TextBox.ClearUndo();

            if(aktPos > 0)
            {
                TextBox.Navigate(p.iLine);
                TextBox.SelectionStart = TextBox.PlaceToPosition(p);
            }
        }

        /// <summary>
        /// Only forces the autocomplete to resync; no field of this form changes.
        /// </summary>
        public void ResetLocalVars()
        {
            AutoComplete.ForceToSync();
        }

        /// <summary>
        /// Marks the present text as unmodified and drops the undo history without changing the
        /// text, then repaints.
        /// </summary>
        public void SetClean()
        {
            TextBox.IsChanged = false;
            TextBox.ClearUndo();
            TextBox.Invalidate();
        }

        /// <summary>
        /// Passes the delete on to the highlighter first and then to the autocomplete.
        /// </summary>
        public void OnDelete()
        {
            highlighter.onDelete();

            AutoComplete.OnDelete();
        }


        public void Ausschneiden()
        {
            TextBox.Cut();
        }

        private void AusschneidenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TextBox.Cut();
        }

        public void Kopieren()
        {
            TextBox.Copy();
        }

        private void KopierenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TextBox.Copy();
        }

        public void Einfuegen()
        {
            TextBox.Paste();
        }

        /// <summary>
        /// F1 opens the reference PDF with a search for the word at the caret, upper-cased. Only
        /// "de" has its own file; every other language falls back to "en", giving DocDir +
        /// "ASRef_en.pdf".
        /// </summary>
        private void TextBoxForm_KeyDown(object sender, KeyEventArgs e)
        {
            // call online help when user pressed F1
            if (e.KeyCode == Keys.F1)
            {
                string helpParam = GetSelectedWord().ToUpper();
                string lang = AsConfig.ConfigManager.Instance.GetLanguage();

                if (lang != "de")
                    lang = "en";

                e.Handled = true;

                string searchPdf = String.Format("{0}ASRef_{1}.pdf", AsConfig.ConfigManager.Instance.DocDir, lang);
                // The reader gets /A with a search for "KIDE_" plus the word, e.g. KIDE_MOVE for
                // move, followed by the quoted PDF path.
                string command = "/A \"search=KIDE_" + helpParam + "\" \"" + searchPdf + "\"";

                try
                {
                    // If the reader cannot be started, the exception is dropped and F1 shows
                    // nothing; the key counts as handled either way.
                    System.Diagnostics.Process.Start("AcroRd32.exe", command);
                }
                catch (Exception)
                {
                }

                return;
            }

            // Every key other than F1 goes on to the base handling.
            base.OnKeyDown(e);
        }

        /// <summary>
        /// Pastes clipboard text by rebuilding Text, but only when the caret lies after the first
        /// ')' in the whole text; with no ')' k is -1, so any caret position qualifies. A selection
        /// is deleted first, and the caret is kept at its start.
        /// </summary>
        private void AddTextStrg()
        {
            int k = TextBox.Text.IndexOf(')');

            if (TextBox.SelectionStart > k)
            {
                if (TextBox.SelectionLength > 0)
                {
                    int l = TextBox.SelectionStart;
                    TextBox.Text = TextBox.Text.Remove(TextBox.SelectionStart, TextBox.SelectionLength);
                    TextBox.SelectionStart = l;
                }
                // n is the caret position after the insert: caret 10 and clipboard "abc" give 13.
                // Clipboard text containing CRLF also triggers an indent recalculation.
                int n = TextBox.SelectionStart + Clipboard.GetText().Count();
                TextBox.Text = TextBox.Text.Insert(TextBox.SelectionStart, Clipboard.GetText());

                if(Clipboard.GetText().Contains("\r\n"))
                {
                    TextIndent.recalcIndent();
                }

                TextBox.SelectionStart = n;
                TextBox.Invalidate();
            }
        }

        private void EinfügenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TextBox.Paste();
        }

        public void SetSyntaxOk(bool syntax)
        {
            syntax_okay = syntax;
        }

        /// <summary>
        /// Reacts only to user edits, not to text set inside Set_text. For source nodes and for
        /// nodes with an identifier, a non-empty text marks the node dirty unless it is already
        /// dirty and not in sync. ChangedText is set even when the text became empty.
        /// </summary>
        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (Set_text == false)
            {
                if (Nd != null)
                {
                    if (Nd.Typ == NodeDataTyp.Source)
                    {
                        if (!String.IsNullOrEmpty(TextBox.Text))
                        {
                            if (!Nd.IsDirty || Nd.IsSync)
                            {
                                mainForm.SetDirty(true, Node, true);
                            }
                        }

                        ChangedText = true;
                    }
                    else if (Nd.Ident != null)
                    {
                        if (!String.IsNullOrEmpty(TextBox.Text))
                        {
                            if (!Nd.IsDirty || Nd.IsSync)
                            {
                                mainForm.SetDirty(true, Node, true);
                            }
                        }

                        ChangedText = true;
                    }
                }
            }
        }

        private void CmRechtsKlick_Opening(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// On close, text edited since opening is written back: source nodes get the line list as
        /// MainForm.AsDatei.Quelle, and other nodes with an identifier get the text as PrgCode.
        /// ChangedText is cleared first, and the splitter distance is set to 0.
        /// </summary>
        private void TextBoxForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (ChangedText)
            {
                ChangedText = false;
                splitContainer3.SplitterDistance = 0;

                if (Nd != null)
                {
                    if (Nd.Typ == NodeDataTyp.Source)
                    {
                        MainForm.AsDatei.Quelle = TextBox.Lines.ToList();
                    }
                    else if (Nd.Ident != null)
                    {
                        Nd.Ident.PrgCode = TextBox.Text;
                    }
                }
            }
        }

        /// <summary>
        /// Handles the textbox's custom actions. Collapsing or expanding all folding runs under a
        /// wait cursor. Each AddAs action takes the word at the caret and calls the matching add
        /// handler with that word in NeuBezeich.
        /// </summary>
        private void TextBox_CustomAction(object sender, CustomActionEventArgs e)
        {
            string s;

            switch (e.Action)
            {
                case FCTBAction.CollapseAllFolding:
                    Cursor.Current = Cursors.WaitCursor;
                    TextBox.CollapseAllFoldingBlocks();
                    Cursor.Current = Cursors.Default;
                    break;
                case FCTBAction.ExpandAllFolding:
                    Cursor.Current = Cursors.WaitCursor;
                    TextBox.ExpandAllFoldingBlocks();
                    Cursor.Current = Cursors.Default;
                    break;
                case FCTBAction.AddAsTrans:
                    s = GetSelectedWord();
                    // The word must be non-empty and must not start with '.', and ChkNameNew must
                    // find no identifier of the target type with that name; otherwise nothing
                    // happens.
                    if (!String.IsNullOrEmpty(s) && s[0] != '.' && ChkNameNew(s, ASTypes.Trans))
                    {
                        NeuBezeich = s;
                        MnuAddAsTrans_Click(this, new EventArgs());
                    }
                    break;
                case FCTBAction.AddAsJoint:
                    s = GetSelectedWord();
                    if (!String.IsNullOrEmpty(s) && s[0] != '.' && ChkNameNew(s, ASTypes.Joints))
                    {
                        NeuBezeich = s;
                        MnuAddAsJoint_Click(this, new EventArgs());
                    }
                    break;
                case FCTBAction.AddAsDouble:
                    s = GetSelectedWord();
                    if (!String.IsNullOrEmpty(s) && s[0] != '.' && ChkNameNew(s, ASTypes.Reals))
                    {
                        NeuBezeich = s;
                        MnuAddAsReal_Click(this, new EventArgs());
                    }
                    break;
                case FCTBAction.AddAsInteger:
                    s = GetSelectedWord();
                    if (!String.IsNullOrEmpty(s) && s[0] != '.' && ChkNameNew(s, ASTypes.Integer))
                    {
                        NeuBezeich = s;
                        MnuAddAsInt_Click(this, new EventArgs());
                    }
                    break;
                case FCTBAction.AddAsString:
                    s = GetSelectedWord();
                    if (!String.IsNullOrEmpty(s) && s[0] != '.' && ChkNameNew(s, ASTypes.Strings))
                    {
                        NeuBezeich = s;
                        MnuAddAsString_Click(this, new EventArgs());
                    }
                    break;
            } // switch

            // Focus goes back to the textbox after every action, including ones not handled here.
            ActiveControl = TextBox;
        }

        /// <summary>
        /// True when GetIdentifiers returns a dictionary with no entry of type typ, an empty
        /// dictionary included. False when it returns null or any entry matches. A name already
        /// used as a real makes AddAsDouble do nothing, while AddAsInteger can still go ahead.
        /// </summary>
        private bool ChkNameNew(string name, ASTypes typ)
        {
            bool res = false;
            Dictionary<int, IdentData> IdList;

            IdList = GetIdentifiers(name);
            if(IdList == null)
            {
                return res;
            }

            foreach(KeyValuePair<int, IdentData> kvp in IdList)
            {
                if(kvp.Value.Typ == typ)
                {
                    return false;
                }
            }

            return true;
        }

        private void TextBoxForm_Load(object sender, EventArgs e)
        {
            ActiveControl = TextBox;
        }

        public void RückgängigToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TextBox.Focus();
            // Undo and redo are the textbox's own, as its keys Ctrl+Z and Ctrl+R.
            TextBox.Undo();
        }

        public void WiederholenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TextBox.Focus();
            TextBox.Redo();
        }

        /// <summary>
        /// Replaces the text with its formatted version from MainForm.AsDatei. It stores the result
        /// at once in Nd.Ident.PrgCode and marks the node dirty itself, because Set_text hides this
        /// change from TextBox_TextChanged, so Nd.Ident must be set. The caret returns to its
        /// former line and column unless it was at position 0.
        /// </summary>
        public void FormatText(object sender, EventArgs e)
        {
            string s;

            s = MainForm.AsDatei.FormatText(TextBox.Text);

            int aktPos = TextBox.SelectionStart;
            Place p = TextBox.PositionToPlace(aktPos);

            Set_text = true;
            TextBox.Text = s;
            Nd.Ident.PrgCode = TextBox.Text;
            mainForm.SetDirty(true, Node, false);
            Set_text = false;

            if (aktPos > 0)
            {
                TextBox.Navigate(p.iLine);
                TextBox.SelectionStart = TextBox.PlaceToPosition(p);
            }
        }
    }
}
