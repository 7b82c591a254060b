/*
 * Computes FastColoredTextBox folding markers for robot program text. Sections open at a dot
 * header line and close at .END, and IF/WHILE/CASE/SCASE/DO/FOR blocks close at END or UNTIL, so
 * both can be collapsed. Each line is first reduced by dropping quoted strings and everything
 * after ';' or '.*', then upper-cased and tested with regular expressions. textChanged handles
 * edits by re-marking only the changed lines. It hands any change spanning more than 20 lines to
 * ForceFolding, which rebuilds markers for the whole text while tracking the open section, an open
 * .PROGRAM block and the command nesting depth.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using FastColoredTextBoxNS;

namespace AsSyntax
{
    class CodeFolder
    {
        /// <summary>
        /// FastColoredTextBox pairs a line's FoldingStartMarker with a later line whose
        /// FoldingEndMarker holds the same string, so sections and command blocks use separate
        /// marker strings.
        /// </summary>
        const string SectionMarker = "sectionMarker";
        /// <summary>
        /// Compared with the stripped, upper-cased line without trimming, so only a line that is
        /// exactly .END after stripping counts; leading spaces prevent the match.
        /// </summary>
        const string SectionEnd = ".END";
        const string CommandMarker = "CommandMarker";

        /// <summary>
        /// ForceFolding reads and marks lines only through this text box.
        /// </summary>
        FastColoredTextBox TextBox;

        //Sections .PROGRAM .JOINTS .TRANS .REALS .STRINGS .INTEGER .REDUCTIONGEAR_LOG .ERRLOGDATA0 .ERRLOGDATA0 .ERRLOGDATA .ERRLOGDATA .OPELOGDATA .OPELOGDATA .ENCERRDATA .CONDITION
        //.IDE_CMT .PGM_EDT_LOG .STORAGE .MAINTENANCE .ERRLOG .PROF_DATE .PDUMP .DMESG .MESSAGES .ODT .INTERRUPTS .MPUOCC_LOG .CYCOVER_LOG .MPUOCC_NOW .MEMINFO_LOG .TP_TASK_SEQ
        // .OPELOG .EXECPGLOG .FLTLOG .ID .BRKLOG .AWDATA .CBSDATA .ENCTEMPLOG .ROBOTDATA1 .ROBOTDATA2 .MNT_INFO0 .MNT_INFO1 .MNT_INFO2 .OPE_INFO1 .OPE_INFO2
        // .SYSDATA .AUXDATA .INTER_PANEL_D .INTER_PANEL .INTER_PANEL_TITLE .INTER_PANEL_COLOR_D .SIG_COMMENT .MEMINFO_NOW
        List<string> SectionStarterList = new List<string>() { ".ROBOTDATA0",".ROBOTDATA1",".ROBOTDATA2",".OPE_INFO1",".SYSDATA", ".AUXDATA",".INTER_PANEL_D" ,".INTER_PANEL", ".INTER_PANEL_TITLE" ,".INTER_PANEL_COLOR_D" ,".SIG_COMMENT" ,".PROGRAM" ,".JOINTS", ".TRANS", ".REALS", ".STRINGS", ".INTEGER", ".REDUCTIONGEAR_LOG", ".ERRLOGDATA0", ".ERRLOGDATA", ".OPELOGDATA", ".ENCERRDATA", ".CONDITION", ".IDE_CMT", ".PGM_EDT_LOG", ".STORAGE", ".MAINTENANCE", ".ERRLOG", ".PROF_DATE", ".PDUMP", ".DMESG", ".MESSAGES", ".ODT", ".INTERRUPTS", ".MPUOCC_LOG", ".CYCOVER_LOG", ".MPUOCC_NOW", ".MEMINFO_LOG", ".TP_TASK_SEQ", ".OPELOG", ".EXECPGLOG", ".FLTLOG", ".ID", ".BRKLOG", ".AWDATA", ".CBSDATA", ".ENCTEMPLOG", ".MNT_INFO0",".MNT_INFO1",".MNT_INFO2",".OPE_INFO2",".MEMINFO_NOW"};

        // IF WHILE CASE SCASE DO FOR
        List<string> CommandStarterList = new List<string>() { "IF","WHILE","CASE","SCASE","DO","FOR"};

        // END UNTIL
        List<string> CommandEndList = new List<string>() { "END", "UNTIL" };


        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="textBox"></param>
        public CodeFolder(FastColoredTextBox textBox)
        {
            this.TextBox = textBox;
        }

        /// <summary>
        /// Sets the command folder.
        /// Is needed to correctly display a csv file from the robot.
        /// The csv file does not have the .END statements at the end of a section.
        /// </summary>
        private void ForceFolding() {
            // Working copy of the current line, stripped step by step before matching.
            string prevLine;

            // Which section is currently processed?
            int sectionNameIndex = -1;

            // Indicates that a section was started
            int sectionStarted = 0;

            // Number of open command blocks in the current program: raised on each starter line
            // and lowered on each END/UNTIL line.
            int commandStarted = 0;
            // Line index of the last header or .PROGRAM line, used to spot two header lines in a
            // row.
            int commandStartIndex = -1;

            // True from a .PROGRAM line to its .END; while set, dot lines do not start new
            // sections and command blocks are tracked.
            bool progStarted = false;

            // Every line's old markers are cleared before it is tested, so the result depends only
            // on the current text.
            foreach (string line in TextBox.Lines) {
                // Incremented before any continue, so it always equals the index of line in
                // TextBox.Lines.
                sectionNameIndex++;
                TextBox[sectionNameIndex].ClearFoldingMarkers();

                prevLine = line;

                // Remove all strings
                int start = prevLine.IndexOf('"');

                // Removes each quoted span including both quotes, then searches again from the
                // start; an unmatched quote loses only itself. Example: PRINT "a;b" ;x becomes
                // PRINT  ;x, so the ';' inside the string does not cut the line, and the cut below
                // leaves PRINT followed by spaces.
                while (start > -1) {
                    int end = prevLine.IndexOf('"', start + 1);
                    if (end > -1)
                        prevLine = prevLine.Remove(start, end-start+1);
                    else
                        prevLine = prevLine.Remove(start, 1);

                    start = prevLine.IndexOf('"');
                }

                // Remove comments
                start = prevLine.IndexOf(';');
                if (start > -1) {
                    prevLine = prevLine.Remove(start);
                }

                start = prevLine.IndexOf(".*");
                if (start > -1) {
                    prevLine = prevLine.Remove(start);
                }

                prevLine = prevLine.ToUpper();

                //Skip empty line
                if (prevLine == "")
                    continue;

                // Section end: '.END'
                if (prevLine.Equals(SectionEnd) && sectionStarted > 0) {
                    // .END
                    TextBox[sectionNameIndex].FoldingEndMarker = SectionMarker;
                        
                    // Close all open commands
                    progStarted = false;
                    for (; commandStarted > 0; --commandStarted) {
                        TextBox[sectionNameIndex].FoldingEndMarker = CommandMarker;
                    }
                    commandStarted = 0;
                    sectionStarted = 0;
                } else {
                    
                    // Find section
                    Match commandMatch = Regex.Match(prevLine, @"^\.[A-Za-z0-9_]+$");

                    // A header is a dot followed only by letters, digits or underscores, e.g.
                    // .JOINTS. While a program is open such lines are not treated as headers.
                    if (commandMatch.Success && !progStarted) {
                        
                        if (sectionNameIndex > 0 && commandStartIndex == sectionNameIndex - 1) {
                            TextBox[sectionNameIndex - 1].FoldingEndMarker = SectionMarker;
                        }

                        TextBox[sectionNameIndex].FoldingStartMarker = SectionMarker;
                        sectionStarted = 1;
                        commandStartIndex = sectionNameIndex;
                    } else {


                        // Search Prog
                        commandMatch = Regex.Match(prevLine, @"^\.PROGRAM .*");

                        // The name after a space is required, so a bare .PROGRAM never matches
                        // here and never sets progStarted.
                        if (commandMatch.Success) {

                            if (sectionNameIndex > 0 && commandStartIndex == sectionNameIndex - 1) {
                                TextBox[sectionNameIndex - 1].FoldingEndMarker = SectionMarker;
                            }

                            TextBox[sectionNameIndex].FoldingStartMarker = SectionMarker;

                            progStarted = true;
                            sectionStarted = 1;
                            commandStartIndex = sectionNameIndex;
                        } else {
                            // End of a prog, if prog started
                            if (progStarted) {
                                // Remove all spaces
                                prevLine = prevLine.Trim();

                                // Skip empty line
                                if (prevLine == "")
                                    continue;

                                // if(0) ... else comand starter
                                commandMatch = Regex.Match(prevLine, @"^((IF|WHILE|CASE|SCASE|DO|FOR) .*|DO)$");

                                // Starter lines need a space after the keyword, except a bare DO.
                                // An IF line that also contains GOTO is not counted as a block: IF
                                // A>0 GOTO 10 gets no marker, IF A>0 THEN does.
                                if (commandMatch.Success) {
                                    if ((!Regex.Match(prevLine, @"^IF .*").Success) || (!prevLine.Contains("GOTO"))) {
                                        TextBox[sectionNameIndex].FoldingStartMarker = CommandMarker;
                                        commandStarted++;
                                        continue;
                                    }
                                }

                                commandMatch = Regex.Match(prevLine, @"^(END|UNTIL .*)$");

                                // Only an exact END or UNTIL followed by a space closes a block,
                                // and only while one is open, so a surplus END cannot push the
                                // count below zero.
                                if (commandMatch.Success && commandStarted > 0) {
                                    // End do
                                    TextBox[sectionNameIndex].FoldingEndMarker = CommandMarker;
                                    commandStarted--;
                                    continue;
                                }
                            }
                        }
                    }
                } // End / Section / Code
            }

            TextBox.Invalidate();
        }


        /// <summary>
        /// Searches andsets the commands in the text box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void textChanged(object sender, TextChangedEventArgs e)
        {
            Range changedRange = e.ChangedRange;

            string prevLine = changedRange.Text;


            if (changedRange.ToLine - changedRange.FromLine > 20) {
                ForceFolding();
                return;
            }

            // Local to this call, so two headers in a row are only detected when both lie inside
            // the changed range.
            int commandStartIndex = -1;

            // Only markers inside the changed range are cleared; lines outside it keep the markers
            // from earlier passes.
            changedRange.ClearFoldingMarkers();
            changedRange.tb.Invalidate();

            // Unlike ForceFolding, this pass keeps no program or nesting state. Every .END gets an
            // end marker, every header-shaped line starts a section even inside a program, and
            // every starter or END/UNTIL line is marked without counting.
            for (int i = changedRange.FromLine; i <= changedRange.ToLine; ++i) {
                string line = TextBox.Lines[i];

                prevLine = line;

                // Remove all strings
                int start = prevLine.IndexOf('"');

                while (start > -1) {
                    int end = prevLine.IndexOf('"', start + 1);
                    if (end > -1)
                        prevLine = prevLine.Remove(start, end-start+1);
                    else
                        prevLine = prevLine.Remove(start, 1);

                    start = prevLine.IndexOf('"');
                }

                // Remove comments
                start = prevLine.IndexOf(';');
                if (start > -1) {
                    prevLine = prevLine.Remove(start);
                }

                start = prevLine.IndexOf(".*");
                if (start > -1) {
                    prevLine = prevLine.Remove(start);
                }

                prevLine = prevLine.ToUpper();

                //Skip empty line
                if (prevLine == "")
                    continue;


                //Section end: '.END'
                if ( prevLine.Equals(SectionEnd) ) {
                    // .END
                    changedRange.tb[i].FoldingEndMarker = SectionMarker;
                } else {
                    // Find section
                    Match commandMatch = Regex.Match(prevLine, @"^\.[A-Za-z0-9_]+$");

                    if (commandMatch.Success) {

                        if (i > 0 && commandStartIndex == i - 1) {
                            TextBox[i - 1].FoldingEndMarker = SectionMarker;
                        }

                        TextBox[i].FoldingStartMarker = SectionMarker;

                        commandStartIndex = i;
                    } else {


                        // Search Prog
                        commandMatch = Regex.Match(prevLine, @"^\.PROGRAM .*");

                        if (commandMatch.Success) {

                            if (i > 0 && commandStartIndex == i - 1) {
                                TextBox[i - 1].FoldingEndMarker = SectionMarker;
                            }

                            TextBox[i].FoldingStartMarker = SectionMarker;

                            commandStartIndex = i;
                        } else {
                                // Remove all spaces
                                prevLine = prevLine.Trim();

                                // Skip empty line
                                if (prevLine == "")
                                    continue;

                                // if(0) ... else comand starter
                                commandMatch = Regex.Match(prevLine, @"^((IF|WHILE|CASE|SCASE|DO|FOR) .*|DO)$");

                                if (commandMatch.Success) {
                                    if ((!Regex.Match(prevLine, @"^IF .*").Success) || (!prevLine.Contains("GOTO"))) {
                                        TextBox[i].FoldingStartMarker = CommandMarker;
                                        continue;
                                    }
                                }

                                commandMatch = Regex.Match(prevLine, @"^(END|UNTIL .*)$");

                                if (commandMatch.Success) {
                                    // End do
                                    TextBox[i].FoldingEndMarker = CommandMarker;
                                }
                        }
                    }
                } // End / Section / Code
            }
        }
    }
}
