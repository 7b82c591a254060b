/*
 * Reads one comma-separated entry into typed fields and writes those fields back out in the same
 * comma layout. The string constructor splits the line, rejoins quoted text that contained a
 * comma, and checks the field number and the type code. It then reads a fixed count of values
 * whose order depends on the type, and sets Typ only at the end, so Typ stays None whenever any
 * step fails. ToString goes the other way: it writes the type code and that type's values but not
 * the field number. The copy constructor duplicates every property, and disposing only empties the
 * text fields.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace As_Datei
{
    /// <summary>
    /// Each entry is one of the element kinds in IFPType, and only the fields that kind uses carry
    /// meaning. The other fields keep the defaults below, or whatever was parsed before a failed
    /// read.
    /// </summary>
    public class IFPData : IDisposable
    {
        /// <summary>
        /// Stays None until the string constructor has read every value for its type, so callers
        /// can test Typ to tell whether a parse succeeded.
        /// </summary>
        private IFPType _Typ;
        private string _Label1 = "", _Label2 = "", _Label3 = "", _Label4 = "";
        private string _Command = "";
        /// <summary>
        /// -1 marks an entry without a valid field number. The string constructor accepts only 0 to
        /// 223 and resets anything else to -1.
        /// </summary>
        private int _FieldNo = -1;
        /// <summary>
        /// These colour defaults survive only where a type's layout does not read them. A failed
        /// int.TryParse writes 0 into its out field, so a bad value replaces the default with 0
        /// rather than leaving it.
        /// </summary>
        private int _BackColor = 15, _LabelColor = 10, _OnColor = 4, _OffColor = 15;
        private int _LeftColor = 4, _MiddleColor = 4, _RightColor = 4;
        private int _Figures = 4, _NumSigs = 8;
        /// <summary>
        /// Read only for DigitalSwitch, from text in the en-US culture, and written back with the
        /// same culture so the decimal point stays '.'.
        /// </summary>
        private double _UpperLimit = 100, _LowerLimit = 0;
        private int _WindowNumber = 1, _WindowSize = 1, _DefaultBackColor = 15;
        private int _CommandNumber = 0;
        private int _WorkNo = 1, _PatternNo = 1;

        /// <summary>
        /// Each of these flags is stored in the text as an integer. Reading treats any nonzero
        /// value as true, and ToString writes true as -1 and false as 0, so a 1 read in comes out
        /// as -1.
        /// </summary>
        private bool _ShowMark = false, _NoOperation = false, _MinusValue = false, _DataLimit = false, _PalletizeFrame = false;
        private int _SignalOn = 0, _SignalSwitch = 0, _SignalLeft = 0, _SignalMiddle = 0, _SignalRight = 0, _TopSignal = 0;
        private string _Variable = "";
        /// <summary>
        /// The four enum fields are set by plain casts from the parsed integers, with no range
        /// check. ToString casts them back to int, so an undefined number still round-trips
        /// unchanged.
        /// </summary>
        private IFPDispType _DispType = IFPDispType.Rotation;
        private IFPSignalType _SignalType = IFPSignalType.Binary;
        private IFPDataType _DataType = IFPDataType.Real;
        private IFPInputType _InputType = IFPInputType.PushSwitch;
        private IFPServoParts _ServoParts = IFPServoParts.None;

        /// <summary>
        /// Leaves every field at its declared default, including Typ at the enum's default value
        /// and FieldNo at -1.
        /// </summary>
        public IFPData()
        {

        }

        /// <summary>
        /// Reads the line in three stages: splitting, the field number and type code, then the
        /// values for that type. Any failure returns early with Typ still None, and fields assigned
        /// before the failure keep their new values. A null codeline throws from Split before the
        /// try block, so that exception reaches the caller.
        /// </summary>
        public IFPData(string codeline)
        {
            List<string> strlist;
            // Splitting alone would cut a quoted label such as "A,B" into two pieces. The loop
            // below puts them back together.
            strlist = codeline.Split(',').ToList();                                             //カンマで文字列を分割してlistに格納する。

            // strlist.Count is read again on every pass, because a merge removes an element and
            // shortens the list.
            for (int i = 0; i < strlist.Count; i++)
            {
                // The piece must open a quote without closing it, and it must not be the last
                // piece, because i + 1 is read next. For the text "A,B" the pieces are "A and B",
                // which qualify.
                if (strlist[i].StartsWith("\"") && !strlist[i].EndsWith("\"") && i < strlist.Count-1)
                {
                    string pushstr;
                    // One merge per piece joins exactly one following piece. The comma that Split
                    // removed is put back, so "A and B" become "A,B".
                    pushstr = strlist[i] + "," + strlist[i + 1];
                    // The following piece is removed before the merged text is stored, so it is
                    // not visited again as a separate value.
                    strlist.RemoveAt(i + 1);
                    strlist[i] = pushstr;
                }

                // All double quotes are stripped after any merge, so labels are stored bare. "A,B"
                // becomes A,B, and ToString adds the quotes again.
                strlist[i] = strlist[i].Replace("\"", "");
            }

            // Typ is set to None first so that every early return below leaves the entry marked as
            // not parsed.
            Typ = IFPType.None;

            // Split always yields at least one piece, so strlist[0] exists. A non-numeric first
            // piece makes TryParse set _FieldNo to 0, not -1, before the return.
            if(!int.TryParse(strlist[0], out _FieldNo))
            {
                return;
            }
            
            // A number outside 0 to 223 is reset to -1 so that FieldNo shows it is invalid.
            if(_FieldNo < 0 || _FieldNo > 223)
            {
                _FieldNo = -1;
                return;
            }

            // A line with only a field number, or with a non-numeric second piece, stops here.
            if(strlist.Count < 2 || !int.TryParse(strlist[1],out int ifptype))           //ドキュメントタイプを数値に変換
            {
                return;
            }

            IFPType ifptypev;
            try
            {
                // The cast does not reject numbers that no IFPType member has. Such a value
                // reaches the default branch and returns with Typ still None.
                ifptypev = (IFPType)ifptype;                        //ドキュメントEnumタイプに変換
                // Each case first demands an exact piece count, which counts the field number and
                // the type code. It then reads the pieces at fixed indices, in an order that
                // mirrors the matching ToString branch.
                switch (ifptypev)
                {
                    case IFPType.PilotLamp:
                        // Twelve pieces: four labels at 2 to 5, then label, back, on and off
                        // colours at 6 to 9, SignalOn at 10 and the ShowMark flag at 11.
                        if (strlist.Count != 12)
                        {
                            return;
                        }
                        Label1 = strlist[2];
                        Label2 = strlist[3];
                        Label3 = strlist[4];
                        Label4 = strlist[5];
                        if (!int.TryParse(strlist[6], out _LabelColor))
                        {
                            return;
                        }
                        if (!int.TryParse(strlist[7], out _BackColor))
                        {
                            return;
                        }
                        if (!int.TryParse(strlist[8], out _OnColor))
                        {
                            return;
                        }
                        if (!int.TryParse(strlist[9], out _OffColor))
                        {
                            return;
                        }
                        if (!int.TryParse(strlist[10], out _SignalOn))
                        {
                            return;
                        }
                        // Unlike the other cases, this flag lands in a local variable first,
                        // because it becomes a bool rather than an int field.
                        if (!int.TryParse(strlist[11], out int showmark))
                        {
                            return;
                        }
                        _ShowMark = showmark == 0 ? false : true;
                        break;

                    case IFPType.PushButton:
                        // Eleven pieces: four labels, three colours, SignalSwitch at 9 and the
                        // NoOperation flag at 10. There is no back colour here.
                        if(strlist.Count != 11)
                        {
                            return;
                        }
                        Label1 = strlist[2];
                        Label2 = strlist[3];
                        Label3 = strlist[4];
                        Label4 = strlist[5];
                        if (!int.TryParse(strlist[6], out _LabelColor))
                        {
                            return;
                        }
                        if (!int.TryParse(strlist[7], out _OnColor))
                        {
                            return;
                        }
                        if (!int.TryParse(strlist[8], out _OffColor))
                        {
                            return;
                        }
                        if (!int.TryParse(strlist[9], out _SignalSwitch))
                        {
                            return;
                        }
                        if (!int.TryParse(strlist[10], out int noop))
                        {
                            return;
                        }
                        _NoOperation = noop == 0 ? false : true;
                        break;

                    case IFPType.PushButtonLamp:
                        // Fourteen pieces, but indices 9 and 10 are never read. ToString writes
                        // 0,0 in those places so that the count still matches.
                        if (strlist.Count != 14)
                        {
                            return;
                        }
                        Label1 = strlist[2];
                        Label2 = strlist[3];
                        Label3 = strlist[4];
                        Label4 = strlist[5];
                        if (!int.TryParse(strlist[6], out _LabelColor))
                        {
                            return;
                        }
                        if (!int.TryParse(strlist[7], out _OnColor))
                        {
                            return;
                        }
                        if (!int.TryParse(strlist[8], out _OffColor))
                        {
                            return;
                        }
                        // SignalSwitch and SignalOn come after the two skipped pieces, at 11 and
                        // 12.
                        if (!int.TryParse(strlist[11], out _SignalSwitch))
                        {
                            return;
                        }
                        if (!int.TryParse(strlist[12], out _SignalOn))
                        {
                            return;
                        }
                        if (!int.TryParse(strlist[13], out noop))
                        {
                            return;
                        }
                        _NoOperation = noop == 0 ? false : true;
                        break;

                    case IFPType.SelSwitch2:
                        // Thirteen pieces. The display type number comes first at index 2, before
                        // the labels, so every later index is shifted by one compared with
                        // PushButton.
                        if (strlist.Count != 13)
                        {
                            return;
                        }
                        // The variable declared here is reused by the SelSwitch3 and the
                        // lamp-switch cases below, because each case shares the switch's scope.
                        if (!int.TryParse(strlist[2], out int squareshape))
                        {
                            return;
                        }
                        _DispType = (IFPDispType)squareshape;
                        Label1 = strlist[3];
                        Label2 = strlist[4];
                        Label3 = strlist[5];
                        Label4 = strlist[6];
                        if (!int.TryParse(strlist[7], out _LabelColor))
                        {
                            return;
                        }
                        if (!int.TryParse(strlist[8], out _LeftColor))
                        {
                            return;
                        }
                        if (!int.TryParse(strlist[9], out _RightColor))
                        {
                            return;
                        }
                        if (!int.TryParse(strlist[10], out _SignalLeft))
                        {
                            return;
                        }
                        if (!int.TryParse(strlist[11], out _SignalRight))
                        {
                            return;
                        }
                        if (!int.TryParse(strlist[12], out noop))
                        {
                            return;
                        }
                        _NoOperation = noop == 0 ? false : true;
                        break;

                    case IFPType.SelSwitch3:
                        // Fifteen pieces. This is the two-position layout with a middle colour
                        // added after the left colour and a middle signal added after the left
                        // signal.
                        if (strlist.Count != 15)
                        {
                            return;
                        }
                        if (!int.TryParse(strlist[2], out squareshape))
                        {
                            return;
                        }
                        _DispType = (IFPDispType)squareshape;
                        Label1 = strlist[3];
                        Label2 = strlist[4];
                        Label3 = strlist[5];
                        Label4 = strlist[6];
                        if (!int.TryParse(strlist[7], out _LabelColor))
                        {
                            return;
                        }
                        if (!int.TryParse(strlist[8], out _LeftColor))
                        {
                            return;
                        }
                        if (!int.TryParse(strlist[9], out _MiddleColor))
                        {
                            return;
                        }
                        if (!int.TryParse(strlist[10], out _RightColor))
                        {
                            return;
                        }
                        if (!int.TryParse(strlist[11], out _SignalLeft))
                        {
                            return;
                        }
                        if (!int.TryParse(strlist[12], out _SignalMiddle))
                        {
                            return;
                        }
                        if (!int.TryParse(strlist[13], out _SignalRight))
                        {
                            return;
                        }
                        if (!int.TryParse(strlist[14], out noop))
                        {
                            return;
                        }
                        _NoOperation = noop == 0 ? false : true;
                        break;

                    case IFPType.DigitalSwitch:
                        // Seventeen pieces. Index 7 is never read, and ToString writes 0 in its
                        // place. The upper and lower limits at 14 and 15 are the only real numbers
                        // in any layout.
                        if(strlist.Count != 17)
                        {
                            return;
                        }
                        Label1 = strlist[2];
                        Label2 = strlist[3];
                        if (!int.TryParse(strlist[4], out _LabelColor))
                        {
                            return;
                        }
                        if (!int.TryParse(strlist[5], out _BackColor))
                        {
                            return;
                        }
                        if (!int.TryParse(strlist[6], out _Figures))
                        {
                            return;
                        }
                        // Index 8 holds the minus flag, and index 7 before it is skipped.
                        if (!int.TryParse(strlist[8], out int minusvalue))
                        {
                            return;
                        }
                        _MinusValue = minusvalue == 0 ? false : true;
                        if (!int.TryParse(strlist[9], out _TopSignal))
                        {
                            return;
                        }
                        if (!int.TryParse(strlist[10], out _NumSigs))
                        {
                            return;
                        }
                        // The signal type and the input type are both stored by casting the parsed
                        // integer, with no check that the enum defines it.
                        if (!int.TryParse(strlist[11], out int signaltype))
                        {
                            return;
                        }
                        _SignalType = (IFPSignalType)signaltype;
                        if (!int.TryParse(strlist[12], out int inputtype))
                        {
                            return;
                        }
                        _InputType = (IFPInputType)inputtype;
                        if (!int.TryParse(strlist[13], out int datalimit))
                        {
                            return;
                        }
                        _DataLimit = datalimit == 0 ? false : true;
                        // NumberStyles.Number with en-US accepts a sign and a '.' decimal point,
                        // so "-2.5" reads as -2.5 whatever the machine's culture is. A thousands
                        // comma cannot occur here, because the split has already cut at every
                        // comma.
                        if (!double.TryParse(strlist[14], NumberStyles.Number, new CultureInfo("en-US"), out _UpperLimit))
                        {
                            return;
                        }
                        if (!double.TryParse(strlist[15], NumberStyles.Number, new CultureInfo("en-US"), out _LowerLimit))
                        {
                            return;
                        }
                        if (!int.TryParse(strlist[16], out noop))
                        {
                            return;
                        }
                        _NoOperation = noop == 0 ? false : true;
                        break;
                    case IFPType.DigitalDisplay:
                        // Twelve pieces, in the same order as the first twelve of DigitalSwitch,
                        // including the skipped index 7. Input type, limits and NoOperation are
                        // not part of this layout.
                        if(strlist.Count != 12)
                        {
                            return;
                        }
                        Label1 = strlist[2];
                        Label2 = strlist[3];
                        if (!int.TryParse(strlist[4], out _LabelColor))
                        {
                            return;
                        }
                        if (!int.TryParse(strlist[5], out _BackColor))
                        {
                            return;
                        }
                        if (!int.TryParse(strlist[6], out _Figures))
                        {
                            return;
                        }
                        // minusvalue, signaltype and noop were declared in earlier cases and are
                        // reused here.
                        if (!int.TryParse(strlist[8], out minusvalue))
                        {
                            return;
                        }
                        _MinusValue = minusvalue == 0 ? false : true;
                        if (!int.TryParse(strlist[9], out _TopSignal))
                        {
                            return;
                        }
                        if (!int.TryParse(strlist[10], out _NumSigs))
                        {
                            return;
                        }
                        if (!int.TryParse(strlist[11], out signaltype))
                        {
                            return;
                        }
                        _SignalType = (IFPSignalType)signaltype;
                        break;
                    case IFPType.VariableDataDisplay:
                        // Ten pieces. The variable name comes first at index 2, then two labels,
                        // three numbers, the data type and the NoOperation flag.
                        if(strlist.Count != 10)
                        {
                            return;
                        }
                        // Because quotes were stripped above, a quoted name is stored without its
                        // quotes.
                        Variable = strlist[2];
                        Label1 = strlist[3];
                        Label2 = strlist[4];
                        if (!int.TryParse(strlist[5], out _LabelColor))
                        {
                            return;
                        }
                        if (!int.TryParse(strlist[6], out _BackColor))
                        {
                            return;
                        }
                        if (!int.TryParse(strlist[7], out _Figures))
                        {
                            return;
                        }
                        if (!int.TryParse(strlist[8], out int datatype))
                        {
                            return;
                        }
                        _DataType = (IFPDataType)datatype;
                        if (!int.TryParse(strlist[9], out noop))
                        {
                            return;
                        }
                        _NoOperation = noop == 0 ? false : true;

                        break;
                    case IFPType.StringWindow:
                        // Five pieces, all numbers: window number, window size and default back
                        // colour. None of the label or flag fields are touched.
                        if(strlist.Count != 5)
                        {
                            return;
                        }
                        if (!int.TryParse(strlist[2], out _WindowNumber))
                        {
                            return;
                        }
                        if (!int.TryParse(strlist[3], out _WindowSize))
                        {
                            return;
                        }
                        if (!int.TryParse(strlist[4], out _DefaultBackColor))
                        {
                            return;
                        }
                        break;
                    case IFPType.MonitorCommand:
                        // Twelve pieces. Index 10 is the command text and is stored as it is,
                        // after quote stripping.
                        if(strlist.Count != 12)
                        {
                            return;
                        }
                        Label1 = strlist[2];
                        Label2 = strlist[3];
                        Label3 = strlist[4];
                        Label4 = strlist[5];
                        if (!int.TryParse(strlist[6], out _LabelColor))
                        {
                            return;
                        }
                        if (!int.TryParse(strlist[7], out _OnColor))
                        {
                            return;
                        }
                        if (!int.TryParse(strlist[8], out _OffColor))
                        {
                            return;
                        }
                        if (!int.TryParse(strlist[9], out _CommandNumber))
                        {
                            return;
                        }
                        // A command that contained a comma survives only if it was quoted in the
                        // line, because only quoted pieces are merged.
                        Command = strlist[10];
                        if (!int.TryParse(strlist[11], out noop))
                        {
                            return;
                        }
                        _NoOperation = noop == 0 ? false : true;
                        break;
                    case IFPType.PalletizeIcon:
                        // Fourteen pieces: four labels, three colours, two signals, a frame flag,
                        // and work and pattern numbers at 12 and 13. This layout has no
                        // NoOperation flag.
                        if (strlist.Count != 14)
                        {
                            return;
                        }
                        Label1 = strlist[2];
                        Label2 = strlist[3];
                        Label3 = strlist[4];
                        Label4 = strlist[5];
                        if (!int.TryParse(strlist[6], out _LabelColor))
                        {
                            return;
                        }
                        if (!int.TryParse(strlist[7], out _OnColor))
                        {
                            return;
                        }
                        if (!int.TryParse(strlist[8], out _OffColor))
                        {
                            return;
                        }
                        if (!int.TryParse(strlist[9], out _SignalSwitch))
                        {
                            return;
                        }
                        if (!int.TryParse(strlist[10], out _SignalOn))
                        {
                            return;
                        }
                        if (!int.TryParse(strlist[11], out int framedisp))
                        {
                            return;
                        }
                        _PalletizeFrame = framedisp == 0 ? false : true;
                        if (!int.TryParse(strlist[12], out _WorkNo))
                        {
                            return;
                        }
                        if (!int.TryParse(strlist[13], out _PatternNo))
                        {
                            return;
                        }
                        break;
                    case IFPType.StringDataDisplay:
                        // Eight pieces: variable name, two labels, label and back colours, and the
                        // NoOperation flag.
                        if (strlist.Count != 8)
                        {
                            return;
                        }
                        Variable = strlist[2];
                        Label1 = strlist[3];
                        Label2 = strlist[4];
                        if (!int.TryParse(strlist[5], out _LabelColor))
                        {
                            return;
                        }
                        if (!int.TryParse(strlist[6], out _BackColor))
                        {
                            return;
                        }
                        if (!int.TryParse(strlist[7], out noop))
                        {
                            return;
                        }
                        _NoOperation = noop == 0 ? false : true;
                        break;
                    case IFPType.SelSwitch2Lamp:
                        // Fourteen pieces. Unlike SelSwitch2, the left and right signals at 8 and
                        // 9 come before the on and off colours at 10 and 11, and SignalOn follows
                        // at 12.
                        if (strlist.Count != 14)
                        {
                            return;
                        }
                        if (!int.TryParse(strlist[2], out squareshape))
                        {
                            return;
                        }
                        _DispType = (IFPDispType)squareshape;
                        Label1 = strlist[3];
                        Label2 = strlist[4];
                        Label3 = strlist[5];
                        Label4 = strlist[6];
                        if (!int.TryParse(strlist[7], out _LabelColor))
                        {
                            return;
                        }
                        if (!int.TryParse(strlist[8], out _SignalLeft))
                        {
                            return;
                        }
                        if (!int.TryParse(strlist[9], out _SignalRight))
                        {
                            return;
                        }
                        if (!int.TryParse(strlist[10], out _OnColor))
                        {
                            return;
                        }
                        if (!int.TryParse(strlist[11], out _OffColor))
                        {
                            return;
                        }
                        if (!int.TryParse(strlist[12], out _SignalOn))
                        {
                            return;
                        }
                        if (!int.TryParse(strlist[13], out noop))
                        {
                            return;
                        }
                        _NoOperation = noop == 0 ? false : true;
                        break;
                    case IFPType.SelSwitch3Lamp:
                        // Fifteen pieces, in the same order as SelSwitch2Lamp with a middle signal
                        // added between the left and right signals.
                        if (strlist.Count != 15)
                        {
                            return;
                        }
                        if (!int.TryParse(strlist[2], out squareshape))
                        {
                            return;
                        }
                        _DispType = (IFPDispType)squareshape;
                        Label1 = strlist[3];
                        Label2 = strlist[4];
                        Label3 = strlist[5];
                        Label4 = strlist[6];
                        if (!int.TryParse(strlist[7], out _LabelColor))
                        {
                            return;
                        }
                        if (!int.TryParse(strlist[8], out _SignalLeft))
                        {
                            return;
                        }
                        if (!int.TryParse(strlist[9], out _SignalMiddle))
                        {
                            return;
                        }
                        if (!int.TryParse(strlist[10], out _SignalRight))
                        {
                            return;
                        }
                        if (!int.TryParse(strlist[11], out _OnColor))
                        {
                            return;
                        }
                        if (!int.TryParse(strlist[12], out _OffColor))
                        {
                            return;
                        }
                        if (!int.TryParse(strlist[13], out _SignalOn))
                        {
                            return;
                        }
                        if (!int.TryParse(strlist[14], out noop))
                        {
                            return;
                        }
                        _NoOperation = noop == 0 ? false : true;
                        break;
                    case IFPType.ServoDispenser:
                        // Thirteen pieces, but only the labels, LabelColor, index 10 and index 12
                        // are read. Indices 7 to 9 and 11 are passed over, and ToString writes
                        // 7,7,7 and 0 in those places.
                        if (strlist.Count != 13)
                        {
                            return;
                        }
                        Label1 = strlist[2];
                        Label2 = strlist[3];
                        Label3 = strlist[4];
                        Label4 = strlist[5];
                        if (!int.TryParse(strlist[6], out _LabelColor))
                        {
                            return;
                        }
                        if (!int.TryParse(strlist[10], out _SignalSwitch))
                        {
                            return;
                        }
                        if (!int.TryParse(strlist[12], out int servoparts))
                        {
                            return;
                        }
                        // An unparsed or unknown number still casts without error and is stored as
                        // it is.
                        _ServoParts = (IFPServoParts)servoparts;
                        break;
                    // A type code with no case here leaves Typ as None, even though FieldNo may
                    // already be valid.
                    default:
                        return;
                }
            }
            catch(Exception)
            {
                //例外処理
                return;
            }
            // Reached only after the chosen case has read every one of its values, so a set Typ
            // means the whole layout parsed.
            Typ = ifptypev;
        }

        /// <summary>
        /// Copies every property one by one, so adding a new field means adding it here as well, or
        /// copies silently keep its default. The disposed flag is not a property, so a copy starts
        /// out undisposed.
        /// </summary>
        public IFPData(IFPData ifp)
        {
            // Passing null for ifp throws on this first property read.
            Typ = ifp.Typ;
            Label1 = ifp.Label1;
            Label2 = ifp.Label2;
            Label3 = ifp.Label3;
            Label4 = ifp.Label4;
            Command = ifp.Command;
            FieldNo = ifp.FieldNo;
            BackColor = ifp.BackColor;
            LabelColor = ifp.LabelColor;
            OnColor = ifp.OnColor;
            OffColor = ifp.OffColor;
            LeftColor = ifp.LeftColor;
            MiddleColor = ifp.MiddleColor;
            RightColor = ifp.RightColor;
            Figures = ifp.Figures;
            NumSigs = ifp.NumSigs;
            UpperLimit = ifp.UpperLimit;
            LowerLimit = ifp.LowerLimit;
            WindowNumber = ifp.WindowNumber;
            WindowSize = ifp.WindowSize;
            DefaultBackColor = ifp.DefaultBackColor;
            CommandNumber = ifp.CommandNumber;
            WorkNo = ifp.WorkNo;
            PatternNo = ifp.PatternNo;
            ShowMark = ifp.ShowMark;
            NoOperation = ifp.NoOperation;
            MinusValue = ifp.MinusValue;
            DataLimit = ifp.DataLimit;
            PalletizeFrame = ifp.PalletizeFrame;
            SignalOn = ifp.SignalOn;
            SignalSwitch = ifp.SignalSwitch;
            SignalLeft = ifp.SignalLeft;
            SignalMiddle = ifp.SignalMiddle;
            SignalRight = ifp.SignalRight;
            TopSignal = ifp.TopSignal;
            Variable = ifp.Variable;
            DispType = ifp.DispType;
            SignalType = ifp.SignalType;
            DataType = ifp.DataType;
            InputType = ifp.InputType;
            ServoParts = ifp.ServoParts;
        }

        public IFPType Typ { 
            get
            {
                return _Typ;
            }
            set
            {
                _Typ = value;
            }
        }

        public string Label1 
        { 
            get
            {
                return _Label1;
            }
            set
            {
                _Label1 = value;
            }
        }
        public string Label2
        {
            get
            {
                return _Label2;
            }
            set
            {
                _Label2 = value;
            }
        }
        public string Label3
        {
            get
            {
                return _Label3;
            }
            set
            {
                _Label3 = value;
            }
        }
        public string Label4
        {
            get
            {
                return _Label4;
            }
            set
            {
                _Label4 = value;
            }
        }
        public string Command
        {
            get
            {
                return _Command;
            }
            set
            {
                _Command = value;
            }
        }
        /// <summary>
        /// The setter takes any number. The 0 to 223 range is checked only when a line is parsed.
        /// </summary>
        public int FieldNo 
        { 
            get
            {
                return _FieldNo;
            }
            set
            {
                _FieldNo = value;
            }
        }

        public int BackColor 
        { 
            get
            {
                return _BackColor;
            }
            set
            {
                _BackColor = value;
            }
        }
        public int LabelColor 
        { 
            get
            {
                return _LabelColor;
            }
            set
            {
                _LabelColor = value;
            }
        }
        public int OnColor 
        { 
            get
            {
                return _OnColor;
            }
            set
            {
                _OnColor = value;
            }
        }
        public int OffColor 
        { 
            get
            {
                return _OffColor;
            }
            set
            {
                _OffColor = value;
            }
        }
        public int LeftColor 
        { 
            get
            {
                return _LeftColor;
            }
            set
            {
                _LeftColor = value;
            }
        }
        public int MiddleColor 
        { 
            get
            {
                return _MiddleColor;
            }
            set
            {
                _MiddleColor = value;
            }
        }
        public int RightColor 
        { 
            get
            {
                return _RightColor;
            }
            set
            {
                _RightColor = value;
            }
        }
        public int Figures 
        { 
            get
            {
                return _Figures;
            }
            set
            {
                _Figures = value;
            }
        }
        public int NumSigs 
        { 
            get
            {
                return _NumSigs;
            }
            set
            {
                _NumSigs = value;
            }
        }
        public double UpperLimit 
        { 
            get
            {
                return _UpperLimit;
            }
            set
            {
                _UpperLimit = value;
            }
        }
        public double LowerLimit 
        { 
            get
            {
                return _LowerLimit;
            }
            set
            {
                _LowerLimit = value;
            }
        }
        public int WindowNumber 
        { 
            get
            {
                return _WindowNumber;
            }
            set
            {
                _WindowNumber = value;
            }
        }
        public int WindowSize
        { 
            get
            {
                return _WindowSize;
            }
            set
            {
                _WindowSize = value;
            }
        }
        public int DefaultBackColor 
        { 
            get
            {
                return _DefaultBackColor;
            }
            set
            {
                _DefaultBackColor = value;
            }
        }
        public int CommandNumber 
        {
            get
            {
                return _CommandNumber;
            }
            set
            {
                _CommandNumber = value;
            }
        }
        public int WorkNo 
        { 
            get
            {
                return _WorkNo;
            }
            set
            {
                _WorkNo = value;
            }
        }
        public int PatternNo 
        { 
            get
            {
                return _PatternNo;
            }
            set
            {
                _PatternNo = value;
            }
        }

        public bool ShowMark 
        { 
            get
            {
                return _ShowMark;
            }
            set
            {
                _ShowMark = value;
            }
        }
        public bool NoOperation 
        { 
            get
            {
                return _NoOperation;
            }
            set
            {
                _NoOperation = value;
            }
        }
        public bool MinusValue 
        { 
            get
            {
                return _MinusValue;
            }
            set
            {
                _MinusValue = value;
            }
        }
        public bool DataLimit 
        { 
            get
            {
                return _DataLimit;
            }
            set
            {
                _DataLimit = value;
            }
        }
        public bool PalletizeFrame
        { 
            get
            {
                return _PalletizeFrame;
            }
            set
            {
                _PalletizeFrame = value;
            }
        }
        public int SignalOn 
        { 
            get
            {
                return _SignalOn;
            }
            set
            {
                _SignalOn = value;
            }
        }
        public int SignalSwitch 
        { 
            get
            {
                return _SignalSwitch;
            }
            set
            {
                _SignalSwitch = value;
            }
        }
        public int SignalLeft 
        { 
            get
            {
                return _SignalLeft;
            }
            set
            {
                _SignalLeft = value;
            }
        }
        public int SignalMiddle
        { 
            get
            {
                return _SignalMiddle;
            }
            set
            {
                _SignalMiddle = value;
            }
        }
        public int SignalRight 
        { 
            get
            {
                return _SignalRight;
            }
            set
            {
                _SignalRight = value;
            }
        }
        public int TopSignal 
        { 
            get
            {
                return _TopSignal;
            }
            set
            {
                _TopSignal = value;
            }
        }
        /// <summary>
        /// Used only by VariableDataDisplay and StringDataDisplay.
        /// </summary>
        public string Variable 
        { 
            get
            {
                return _Variable;
            }
            set
            {
                _Variable = value;
            }
        }

        public IFPDispType DispType 
        { 
            get
            {
                return _DispType;
            }
            set
            {
                _DispType = value;
            }
        }
        public IFPSignalType SignalType 
        { 
            get
            {
                return _SignalType;
            }
            set
            {
                _SignalType = value;
            }
        }
        public IFPDataType DataType 
        { 
            get
            {
                return _DataType;
            }
            set
            {
                _DataType = value;
            }
        }
        public IFPInputType InputType 
        { 
            get
            {
                return _InputType;
            }
            set
            {
                _InputType = value;
            }
        }
        public IFPServoParts ServoParts 
        { 
            get
            {
                return _ServoParts;
            }
            set
            {
                _ServoParts = value;
            }
        }

        /// <summary>
        /// Writes the text form of the entry: the type code followed by that type's values, in the
        /// order the string constructor reads them. The result starts with a comma and has no field
        /// number, so it matches the parser's layout once a field number is put in front. Labels,
        /// the variable and the command go out inside quotes.
        /// </summary>
        public override string ToString()
        {
            // An entry whose Typ has no case below, including None, produces an empty string.
            string str="";
            switch (Typ)
            {
                case IFPType.PilotLamp:
                    // With labels A to D, colours 10, 15, 4, 15, SignalOn 100 and ShowMark true,
                    // this gives ,1,"A","B","C","D",10,15,4,15,100,-1.
                    str = string.Format(",1,\"{0}\",\"{1}\",\"{2}\",\"{3}\",{4},{5},{6},{7},{8},{9}", Label1, Label2, Label3, Label4,
                        LabelColor, BackColor, OnColor, OffColor, SignalOn, ShowMark ? -1 : 0);
                    break;
                case IFPType.PushButton:
                    str = string.Format(",2,\"{0}\",\"{1}\",\"{2}\",\"{3}\",{4},{5},{6},{7},{8}", Label1, Label2, Label3, Label4,
                        LabelColor, OnColor, OffColor, SignalSwitch, NoOperation ? -1 : 0);
                    break;
                case IFPType.PushButtonLamp:
                    // The two literal zeros fill the indices 9 and 10 that the parser skips for
                    // this type.
                    str = string.Format(",3,\"{0}\",\"{1}\",\"{2}\",\"{3}\",{4},{5},{6},0,0,{7},{8},{9}", Label1, Label2, Label3, Label4,
                        LabelColor, OnColor, OffColor, SignalSwitch, SignalOn, NoOperation ? -1 : 0);
                    break;
                case IFPType.SelSwitch2:
                    // The display type goes out as its number and without quotes, matching the
                    // parser, which reads it with int.TryParse.
                    str = string.Format(",4,{0},\"{1}\",\"{2}\",\"{3}\",\"{4}\",{5},{6},{7},{8},{9},{10}", (int)DispType,
                        Label1, Label2, Label3, Label4, LabelColor, LeftColor, RightColor, SignalLeft, SignalRight, NoOperation ? -1 : 0);
                    break;
                case IFPType.SelSwitch3:
                    str = string.Format(",5,{0},\"{1}\",\"{2}\",\"{3}\",\"{4}\",{5},{6},{7},{8},{9},{10},{11},{12}", (int)DispType,
                        Label1, Label2, Label3, Label4, LabelColor, LeftColor, MiddleColor, RightColor, SignalLeft, SignalMiddle, SignalRight, NoOperation ? -1 : 0);
                    break;
               case IFPType.DigitalSwitch:
                    // This is the only branch given the en-US culture, because it formats the two
                    // doubles. An upper limit of 12.5 is written as 12.5 whatever the thread's
                    // culture is. The literal 0 fills the skipped index 7.
                    str = string.Format(new CultureInfo("en-US"), ",6,\"{0}\",\"{1}\",{2},{3},{4},0,{5},{6},{7},{8},{9},{10},{11},{12},{13}",
                        Label1, Label2, LabelColor, BackColor, Figures, MinusValue ? -1 : 0, TopSignal, NumSigs, (int)SignalType, (int)InputType, DataLimit ? -1 : 0, UpperLimit, LowerLimit, NoOperation ? -1 : 0);
                    break;
                case IFPType.DigitalDisplay:
                    // Same leading order as DigitalSwitch, including the 0 at index 7, but it
                    // stops after the signal type.
                    str = string.Format(",7,\"{0}\",\"{1}\",{2},{3},{4},0,{5},{6},{7},{8}", Label1, Label2, LabelColor, BackColor, Figures, MinusValue ? -1 : 0, TopSignal, NumSigs, (int)SignalType);
                    break;
                case IFPType.VariableDataDisplay:
                    str = string.Format(",8,\"{0}\",\"{1}\",\"{2}\",{3},{4},{5},{6},{7}", Variable, Label1, Label2, LabelColor, BackColor, Figures, (int)DataType, NoOperation ? -1 : 0);
                    break;
                case IFPType.StringWindow:
                    // The only layout with no quoted text: three numbers after the type code.
                    str = string.Format(",9,{0},{1},{2}", WindowNumber, WindowSize, DefaultBackColor);
                    break;
                case IFPType.MonitorCommand:
                    // Command is quoted here like the labels, and the parser strips those quotes
                    // again.
                    str = string.Format(",10,\"{0}\",\"{1}\",\"{2}\",\"{3}\",{4},{5},{6},{7},{8},{9}", Label1, Label2, Label3, Label4, LabelColor, OnColor, OffColor,
                        CommandNumber, Command, NoOperation ? -1 : 0);
                    break;
                case IFPType.PalletizeIcon:
                    // Ends with the frame flag as -1 or 0, then WorkNo and PatternNo. This layout
                    // has no NoOperation value.
                    str = string.Format(",13,\"{0}\",\"{1}\",\"{2}\",\"{3}\",{4},{5},{6},{7},{8},{9},{10},{11}", Label1, Label2, Label3, Label4, LabelColor, OnColor, OffColor,
                        SignalSwitch, SignalOn, PalletizeFrame ? -1 : 0, WorkNo, PatternNo);
                    break;
                case IFPType.StringDataDisplay:
                    str = string.Format(",14,\"{0}\",\"{1}\",\"{2}\",{3},{4},{5}", Variable, Label1, Label2, LabelColor, BackColor,
                        NoOperation ? -1 : 0);
                    break;
                case IFPType.SelSwitch2Lamp:
                    // The value order follows the parser: signals before the on and off colours.
                    str = string.Format(",15,{0},\"{1}\",\"{2}\",\"{3}\",\"{4}\",{5},{6},{7},{8},{9},{10},{11}", (int)DispType,
                        Label1, Label2, Label3, Label4, LabelColor, SignalLeft, SignalRight, OnColor, OffColor, SignalOn, NoOperation ? -1 : 0);
                    break;
                case IFPType.SelSwitch3Lamp:
                    str = string.Format(",16,{0},\"{1}\",\"{2}\",\"{3}\",\"{4}\",{5},{6},{7},{8},{9},{10},{11},{12}", (int)DispType,
                        Label1, Label2, Label3, Label4, LabelColor, SignalLeft, SignalMiddle, SignalRight, OnColor, OffColor, SignalOn, NoOperation ? -1 : 0);
                    break;
                case IFPType.ServoDispenser:
                    // The literals 7,7,7 and 0 stand in the indices the parser skips for this
                    // type, so the piece count stays at thirteen.
                    str = string.Format(",21,\"{0}\",\"{1}\",\"{2}\",\"{3}\",{4},7,7,7,{5},0,{6}", Label1, Label2, Label3, Label4,
                        LabelColor, SignalSwitch, (int)ServoParts);
                    break;

                default:
                    break;
            }
            // String.Format does not escape embedded quotes, so a label containing a double quote
            // comes out with an extra quote inside the quoted piece.
            return str;
        }

        /// <summary>
        /// Empties the four labels and Command only. Variable and all the numeric, flag and enum
        /// fields keep their values.
        /// </summary>
        private void Clear()
        {
            // The chained assignment evaluates from right to left, so Command is set first and all
            // five end up as "".
            Label1 = Label2 = Label3 = Label4 = Command = "";
        }

        #region IDisposable Support
        /// <summary>
        /// Set once the clearing has run, so later Dispose calls, or the finalizer, do not clear
        /// again.
        /// </summary>
        private bool disposedValue = false; // 重複する呼び出しを検出するには

        /// <summary>
        /// Behaves the same for both values of disposing, because the only cleanup is emptying
        /// strings. The object stays usable after disposal, and its setters still work.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                Clear();
                disposedValue = true;
            }
        }

        /// <summary>
        /// Runs only if Dispose was never called, because Dispose suppresses finalization.
        /// </summary>
        ~IFPData()
        {
            // このコードを変更しないでください。クリーンアップ コードを上の Dispose(bool disposing) に記述します。
            Dispose(false);
        }

        // このコードは、破棄可能なパターンを正しく実装できるように追加されました。
        public void Dispose()
        {
            // このコードを変更しないでください。クリーンアップ コードを上の Dispose(bool disposing) に記述します。
            Dispose(true);
            // Removes this object from the finalizer queue, so the destructor above does not run
            // after an explicit Dispose.
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
