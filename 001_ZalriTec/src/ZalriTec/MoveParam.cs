/*
 * Holds the settings for one robot motion and turns them into a single command line of text.
 * ToCommand builds the line that is meant to be sent, and IsValid checks that it is not empty.
 * ToLog builds an almost identical line for logging. The two differ only where IsDuaro is
 * involved. Callers fill the public fields directly, and the copy constructor duplicates them, so
 * nothing about an instance is fixed after construction.
 */
namespace ZalriTec
{
    public class MoveParam
    {
        /// <summary>
        /// Selects which branch of the switch in ToCommand and ToLog produces text; the other
        /// fields matter only to the branches that read them.
        /// </summary>
        public Movements Movement;
        /// <summary>
        /// Point name inserted as written after the move keyword. A name containing "#" is always
        /// emitted without any shift, even when Shift is set.
        /// </summary>
        public string Position;
        public string Signal;
        /// <summary>
        /// Only the value 2 adds the " 2:" prefix to the output; every other number, including 0
        /// and 1, yields no prefix.
        /// </summary>
        public int ArmNr;
        public int Speed;
        public int Accel;
        public int Decel;
        /// <summary>
        /// Used only by the approach and depart cases, formatted as a plain integer after the
        /// keyword.
        /// </summary>
        public int Distance;

        /// <summary>
        /// These six offsets feed the SHIFT/TRANS variants and DRAW/TDRAW, always in the order X,
        /// Y, Z, O, A, T.
        /// </summary>
        public int X;
        public int Y;
        public int Z;
        public int O;
        public int A;
        public int T;

        /// <summary>
        /// Axis and Rotate are read only by DRIVE, and Home only by HOME.
        /// </summary>
        public int Axis;
        public int Rotate;
        public int Home;

        /// <summary>
        /// ToolShift matters only when Shift is true: it picks "position + TRANS(...)" instead of
        /// "SHIFT (position BY ...)".
        /// </summary>
        public bool ToolShift;
        public bool Shift;
        public bool SigNeg;
        /// <summary>
        /// When true, LMOVE and the approach, depart and draw cases in ToCommand switch to L3LMOVE
        /// forms or produce nothing, and ToLog switches only DRAW and TDRAW.
        /// </summary>
        public bool IsDuaro;

        /// <summary>
        /// Axis and Home default to 1 rather than 0, so a fresh instance set to DRIVE yields "DRIVE
        /// 1,0" and one set to HOME yields "HOME 1".
        /// </summary>
        public MoveParam()
        {
            Movement = Movements.JMOVE;
            Position = null;
            Signal = null;
            ArmNr = 0;
            Speed = 0;
            Accel = 0;
            Decel = 0;
            Distance = 0;

            X = 0;
            Y = 0;
            Z = 0;
            O = 0;
            A = 0;
            T = 0;

            Axis = 1;
            Rotate = 0;
            Home = 1;

            ToolShift = false;
            Shift = false;
            SigNeg = false;
            IsDuaro = false;
        }

        /// <summary>
        /// Copies every field one by one, so any field added to the class must also be added here,
        /// or copies will silently reset it to its default.
        /// </summary>
        public MoveParam(MoveParam mp)
        {
            Movement = mp.Movement;
            Position = mp.Position;
            Signal = mp.Signal;
            ArmNr = mp.ArmNr;
            Speed = mp.Speed;
            Accel = mp.Accel;
            Decel = mp.Decel;
            Distance = mp.Distance;

            X = mp.X;
            Y = mp.Y;
            Z = mp.Z;
            O = mp.O;
            A = mp.A;
            T = mp.T;

            Axis = mp.Axis;
            Rotate = mp.Rotate;
            Home = mp.Home;

            ToolShift = mp.ToolShift;
            Shift = mp.Shift;
            SigNeg = mp.SigNeg;
            IsDuaro = mp.IsDuaro;
        }

        public override string ToString()
        {
            // Delegates to ToCommand, so string formatting and debugger views show the command
            // text, not the log text.
            return ToCommand();
        }

        public string ToCommand()
        {
            // Starts empty; a case that emits nothing returns "", which IsValid treats as invalid.
            string otp = "";
            string arm = ArmNr == 2 ? " 2:" : "";
            switch (Movement)
            {
                case Movements.JMOVE:
                    // Only this case filters a null Position. The other position-based cases check
                    // just for the empty string, so they expect Position to be set.
                    if (!string.IsNullOrEmpty(Position))
                    {
                        // Worked example: ArmNr 2, Position "p1", Shift true, ToolShift false,
                        // X=10, Z=-5, the rest 0 gives " 2:JMOVE SHIFT (p1 BY 10,0,-5,0,0,0)".
                        // With ToolShift true it gives " 2:JMOVE p1 + TRANS (10,0,-5,0,0,0)".
                        if (Shift && Position.IndexOf("#") == -1)
                        {
                            if (ToolShift)
                                otp += string.Format("{0}JMOVE {1} + TRANS ({2:D},{3:D},{4:D},{5:D},{6:D},{7:D})", arm, Position, X, Y, Z, O, A, T);
                            else
                                otp += string.Format("{0}JMOVE SHIFT ({1} BY {2:D},{3:D},{4:D},{5:D},{6:D},{7:D})", arm, Position, X, Y, Z, O, A, T);
                        }
                        else
                        {
                            otp = arm + "JMOVE " + Position;
                        }
                    }
                    break;
                case Movements.LMOVE:
                    if (Position != "")
                    {
                        // The non-Duaro branch mirrors JMOVE. The Duaro branch below uses the
                        // L3LMOVE keyword and appends ", 1" to every form.
                        if (!IsDuaro)
                        {
                            if (Shift && Position.IndexOf("#") == -1)
                            {
                                if (ToolShift)
                                    otp += string.Format("{0}LMOVE {1} + TRANS ({2:D},{3:D},{4:D},{5:D},{6:D},{7:D})", arm, Position, X, Y, Z, O, A, T);
                                else
                                    otp += string.Format("{0}LMOVE SHIFT ({1} BY {2:D},{3:D},{4:D},{5:D},{6:D},{7:D})", arm, Position, X, Y, Z, O, A, T);
                            }
                            else
                            {
                                otp = arm + "LMOVE " + Position;
                            }
                        }
                        else
                        {
                            if (Shift && Position.IndexOf("#") == -1)
                            {
                                if (ToolShift)
                                    otp += string.Format("{0}L3LMOVE {1} + TRANS ({2:D},{3:D},{4:D},{5:D},{6:D},{7:D}), 1", arm, Position, X, Y, Z, O, A, T);
                                else
                                    otp += string.Format("{0}L3LMOVE SHIFT ({1} BY {2:D},{3:D},{4:D},{5:D},{6:D},{7:D}), 1", arm, Position, X, Y, Z, O, A, T);
                            }
                            else
                            {
                                otp = arm + "L3LMOVE " + Position + ", 1";
                            }
                        }
                    }

                    break;
                case Movements.HMOVE:
                    if (Position != "")
                    {
                        if (Shift && Position.IndexOf("#") == -1)
                        {
                            if (ToolShift)
                                otp += string.Format("{0}HMOVE {1} + TRANS ({2:D},{3:D},{4:D},{5:D},{6:D},{7:D})", arm, Position, X, Y, Z, O, A, T);
                            else
                                otp += string.Format("{0}HMOVE SHIFT ({1} BY {2:D},{3:D},{4:D},{5:D},{6:D},{7:D})", arm, Position, X, Y, Z, O, A, T);
                        }
                        else
                        {
                            otp = arm + "HMOVE " + Position;
                        }
                    }
                    break;
                case Movements.JAPPRO:
                    // For Duaro these approach and depart cases yield "", so IsValid returns false
                    // for them, while ToLog still writes the plain command.
                    if (Position != "" && !IsDuaro)
                        otp += string.Format("{0}JAPPRO {1}, {2:D}", arm, Position, Distance);
                    break;
                case Movements.LAPPRO:
                    if (Position != "" && !IsDuaro)
                        otp += string.Format("{0}LAPPRO {1}, {2:D}", arm, Position, Distance);
                    break;
                case Movements.JDEPART:
                    if (!IsDuaro)
                        otp += string.Format("{0}JDEPART {1:D}", arm, Distance);
                    break;
                case Movements.LDEPART:
                    if (!IsDuaro)
                        otp += string.Format("{0}LDEPART {1:D}", arm, Distance);
                    break;
                case Movements.DRAW:
                    if (!IsDuaro)
                        otp += string.Format("{0}DRAW {1:D},{2:D},{3:D},{4:D},{5:D},{6:D}", arm, X, Y, Z, O, A, T);
                    else
                        otp += string.Format("{0}L3LMOVE TRANS({1:D},{2:D},{3:D},{4:D},{5:D},{6:D}) + HERE, 1", arm, X, Y, Z, O, A, T);
                    break;
                case Movements.TDRAW:
                    if (!IsDuaro)
                        otp += string.Format("{0}TDRAW {1:D},{2:D},{3:D},{4:D},{5:D},{6:D}", arm, X, Y, Z, O, A, T);
                    else
                        otp += string.Format("{0}L3LMOVE HERE + TRANS({1:D},{2:D},{3:D},{4:D},{5:D},{6:D}), 1", arm, X, Y, Z, O, A, T);
                    break;
                case Movements.DRIVE:
                    // DRIVE, HOME and ALIGN never depend on Position or IsDuaro, so they always
                    // produce a non-empty line.
                    otp += string.Format("{0}DRIVE {1:D},{2:D}", arm, Axis, Rotate);
                    break;
                case Movements.HOME:
                    otp += string.Format("{0}HOME {1:D}", arm, Home);
                    break;
                case Movements.ALIGN:
                    otp = otp + arm + "ALIGN";
                    break;
            }
            return otp;
        }

        /// <summary>
        /// Same switch as ToCommand except that IsDuaro is ignored for LMOVE and for the approach
        /// and depart cases. A Duaro move can therefore be logged as LMOVE or JAPPRO while
        /// ToCommand sends L3LMOVE or nothing.
        /// </summary>
        public string ToLog()
        {
            string otp = "";
            string arm = ArmNr == 2 ? " 2:" : "";
            switch (Movement)
            {
                case Movements.JMOVE:
                    // Unlike the JMOVE case in ToCommand, only the empty string is filtered here,
                    // so a null Position reaches IndexOf when Shift is set.
                    if (Position != "")
                    {
                        if (Shift && Position.IndexOf("#") == -1)
                        {
                            if (ToolShift)
                                otp += string.Format("{0}JMOVE {1} + TRANS ({2:D},{3:D},{4:D},{5:D},{6:D},{7:D})", arm, Position, X, Y, Z, O, A, T);
                            else
                                otp += string.Format("{0}JMOVE SHIFT ({1} BY {2:D},{3:D},{4:D},{5:D},{6:D},{7:D})", arm, Position, X, Y, Z, O, A, T);
                        }
                        else
                        {
                            otp = arm + "JMOVE " + Position;
                        }
                    }
                    break;
                case Movements.LMOVE:
                    if (Position != "")
                    {
                        if (Shift && Position.IndexOf("#") == -1)
                        {
                            if (ToolShift)
                                otp += string.Format("{0}LMOVE {1} + TRANS ({2:D},{3:D},{4:D},{5:D},{6:D},{7:D})", arm, Position, X, Y, Z, O, A, T);
                            else
                                otp += string.Format("{0}LMOVE SHIFT ({1} BY {2:D},{3:D},{4:D},{5:D},{6:D},{7:D})", arm, Position, X, Y, Z, O, A, T);
                        }
                        else
                        {
                            otp = arm + "LMOVE " + Position;
                        }
                    }
                    break;
                case Movements.HMOVE:
                    if (Position != "")
                    {
                        if (Shift && Position.IndexOf("#") == -1)
                        {
                            if (ToolShift)
                                otp += string.Format("{0}HMOVE {1} + TRANS ({2:D},{3:D},{4:D},{5:D},{6:D},{7:D})", arm, Position, X, Y, Z, O, A, T);
                            else
                                otp += string.Format("{0}HMOVE SHIFT ({1} BY {2:D},{3:D},{4:D},{5:D},{6:D},{7:D})", arm, Position, X, Y, Z, O, A, T);
                        }
                        else
                        {
                            otp = arm + "HMOVE " + Position;
                        }
                    }
                    break;
                case Movements.JAPPRO:
                    // No IsDuaro check here, so this text can appear in a log even when ToCommand
                    // returned "" for the same instance.
                    if (Position != "")
                        otp += string.Format("{0}JAPPRO {1}, {2:D}", arm, Position, Distance);
                    break;
                case Movements.LAPPRO:
                    if (Position != "")
                        otp += string.Format("{0}LAPPRO {1}, {2:D}", arm, Position, Distance);
                    break;
                case Movements.JDEPART:
                    otp += string.Format("{0}JDEPART {1:D}", arm, Distance);
                    break;
                case Movements.LDEPART:
                    otp += string.Format("{0}LDEPART {1:D}", arm, Distance);
                    break;
                case Movements.DRAW:
                    if (!IsDuaro)
                        otp += string.Format("{0}DRAW {1:D},{2:D},{3:D},{4:D},{5:D},{6:D}", arm, X, Y, Z, O, A, T);
                    else
                        otp += string.Format("{0}L3LMOVE TRANS({1:D},{2:D},{3:D},{4:D},{5:D},{6:D}) + HERE, 1", arm, X, Y, Z, O, A, T);
                    break;
                case Movements.TDRAW:
                    if (!IsDuaro)
                        otp += string.Format("{0}TDRAW {1:D},{2:D},{3:D},{4:D},{5:D},{6:D}", arm, X, Y, Z, O, A, T);
                    else
                        otp += string.Format("{0}L3LMOVE HERE + TRANS({1:D},{2:D},{3:D},{4:D},{5:D},{6:D}), 1", arm, X, Y, Z, O, A, T);
                    break;
                case Movements.DRIVE:
                    otp += string.Format("{0}DRIVE {1:D},{2:D}", arm, Axis, Rotate);
                    break;
                case Movements.HOME:
                    otp += string.Format("{0}HOME {1:D}", arm, Home);
                    break;
                case Movements.ALIGN:
                    otp = otp + arm + "ALIGN";
                    break;
            }
            return otp;
        }

        /// <summary>
        /// True exactly when ToCommand yields text. For example, LMOVE with Position "" or JDEPART
        /// with IsDuaro both return false, while DRAW, TDRAW, DRIVE, HOME and ALIGN always return
        /// true.
        /// </summary>
        public bool IsValid()
        {
            return ToCommand() != "";
        }
    }

    /// <summary>
    /// JMOVE is the first member and so has the value 0. This makes default(Movements) equal JMOVE,
    /// the same value the parameterless constructor sets.
    /// </summary>
    public enum Movements { JMOVE, LMOVE, HMOVE, JAPPRO, LAPPRO, JDEPART, LDEPART, DRAW, TDRAW, DRIVE, HOME, ALIGN }
}
