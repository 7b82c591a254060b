// STAND-IN (see Program.cs): the controller's state and its terminal commands, LOAD and SAVE.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace RobotController
{
    /// <summary>
    /// An error the controller reports; the message carries its code, e.g. "(E0102) Variable is not defined.".
    /// </summary>
    public class DeviceError : Exception
    {
        public DeviceError(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// What the controller holds (programs, points, variables, other sections of the AS files it loaded, signals, tasks,
    /// the robot's position, tool and base) and what its terminal does with it. Task status: 0 stopped, 1 running,
    /// 2 aborted or held; robot tasks are 1 and 2, PC tasks 1001 and up, the NumPG task 6002.
    /// </summary>
    public class Controller
    {
        public string RobotType = "RS010N-A001";
        public string Firmware = "010300X60";
        public int Language = 2;
        public int Axes = 6;

        /// <summary>
        /// Every terminal command line, in the order received.
        /// </summary>
        public readonly List<string> Received = new List<string>();

        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        private static readonly string[] LogSections = { ".ERRLOG", ".OPELOG", ".EXECPGLOG" };
        private static readonly Regex Word = new Regex(@"^([A-Za-z_][A-Za-z0-9_.]*)\s*(.*)$");
        private static readonly Regex Assignment = new Regex(@"^([$@]?[A-Za-z_][A-Za-z0-9_.]*(\[[^\]]*\])*)\s*=\s*(.+)$");
        private static readonly Regex Call = new Regex(@"^(\$?[A-Za-z_][A-Za-z0-9_]*)\s*\((.*)\)$");
        private static readonly Regex ArmPrefix = new Regex(@"^\s*([0-9]+)\s*:\s*(.*)$");

        private readonly object sync = new object();
        private readonly SortedDictionary<string, List<string>> programs = new SortedDictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);
        private readonly SortedDictionary<string, double[]> trans = new SortedDictionary<string, double[]>(StringComparer.OrdinalIgnoreCase);
        private readonly SortedDictionary<string, double[]> joints = new SortedDictionary<string, double[]>(StringComparer.OrdinalIgnoreCase);
        private readonly SortedDictionary<string, double> reals = new SortedDictionary<string, double>(StringComparer.OrdinalIgnoreCase);
        private readonly SortedDictionary<string, double> integers = new SortedDictionary<string, double>(StringComparer.OrdinalIgnoreCase);
        private readonly SortedDictionary<string, string> strings = new SortedDictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private readonly List<List<string>> sections = new List<List<string>>();
        private readonly HashSet<int> signals = new HashSet<int>();
        private readonly Dictionary<int, int> taskStatus = new Dictionary<int, int>();
        private readonly Dictionary<int, string> taskProgram = new Dictionary<int, string>();
        private readonly double[] monitorSpeed = { 100, 100 };
        private double[] here = new double[6];
        private double[] hereJoints;
        private double[] tool = new double[6];
        private double[] baseFrame = new double[6];
        private bool motorPower;

        public Controller()
        {
            hereJoints = new double[Axes];
        }

        // ------------------------------------------------------------------ commands

        public void Execute(string line, ITerminal t)
        {
            lock (sync)
            {
                Received.Add(line.Trim());
                try
                {
                    Run(line.Trim(), t);
                }
                catch (DeviceError e)
                {
                    t.WriteLine(e.Message);
                }
            }
        }

        private void Run(string line, ITerminal t)
        {
            if (line.Length == 0) return;
            Match m = Word.Match(line);
            string word = m.Success ? m.Groups[1].Value.ToUpperInvariant() : "";
            string rest = m.Success ? m.Groups[2].Value.Trim() : "";
            if (line.StartsWith("DELETE/", StringComparison.OrdinalIgnoreCase))
            {
                Delete(line.Substring(6), t);
                return;
            }
            switch (word)
            {
                case "ID":
                    t.WriteLine("Robot controller stand-in");
                    t.WriteLine("AS software : ASE_" + Firmware + " " + DateTime.Today.ToString("yyyy/MM/dd", Inv));
                    t.WriteLine("Robot name  : " + RobotType + " (" + Axes + " axes)");
                    return;
                // These commands are accepted and do nothing in this stub, while a real controller
                // acts on each of them.
                case "MESSAGES":
                case "ERESET":
                case "ALONE":
                case "USB_FDEL":
                    return;
                case "TYPE":
                    t.WriteLine(string.Join(" ", SplitArgs(rest).Select(TypeItem)));
                    return;
                case "TOOL":
                case "L3TOOL":
                    tool = SetFrame(tool, rest, t);
                    return;
                case "BASE":
                    baseFrame = SetFrame(baseFrame, rest, t);
                    return;
                // HERE stores the position kept in `here`, which only a DO motion or nothing
                // changes, since this stub drives no robot.
                case "HERE":
                    Assign(StripArm(rest), null);
                    return;
                case "POINT":
                    int eq = rest.IndexOf('=');
                    if (eq < 0) throw new DeviceError("(P0101) '=' expected.");
                    Assign(rest.Substring(0, eq).Trim(), rest.Substring(eq + 1).Trim());
                    return;
                case "EXECUTE":
                case "PCEXECUTE":
                case "PRIME":
                case "NUMEXECUTE":
                    Start(word, rest);
                    return;
                case "KILL":
                case "PCKILL":
                case "NUMKILL":
                    Kill(Task(word, rest), t);
                    return;
                case "ABORT":
                case "PCABORT":
                case "NUMABORT":
                    int task = Task(word, rest);
                    if (Status(task) == 1) taskStatus[task] = 2;
                    return;
                case "HOLD":
                case "CONTINUE":
                    // The robot task of the arm ("2:" for the second).
                    int held = Task(word, rest), from = word == "HOLD" ? 1 : 2;
                    if (Status(held) == from) taskStatus[held] = 3 - from;
                    return;
                case "ZPOW":
                    motorPower = StripArm(rest).ToUpperInvariant() == "ON";
                    return;
                case "SPEED":
                    Match arm = ArmPrefix.Match(rest);
                    monitorSpeed[arm.Success && arm.Groups[1].Value == "2" ? 1 : 0] = Number(StripArm(rest).Split(' ')[0]);
                    return;
                case "SIGNAL":
                    foreach (string s in SplitArgs(rest))
                    {
                        string n = s.Trim();
                        int no = (int)Number(n.TrimStart('-'));
                        if (n.StartsWith("-")) signals.Remove(no);
                        else signals.Add(no);
                    }
                    return;
                // DO runs a motion only by setting the stored position at once, with no path,
                // speed or timing, unlike a real controller, which moves the arm.
                case "DO":
                    Move(StripArm(rest));
                    return;
            }
            Match a = Assignment.Match(line);
            if (!a.Success) throw new DeviceError("(P0100) Unknown command.");
            string name = a.Groups[1].Value;
            if (name.StartsWith("$"))
                strings[name] = Unquote(a.Groups[3].Value.Trim());
            else if (integers.ContainsKey(name))
                integers[name] = Math.Round(Number(a.Groups[3].Value));
            else
                reals[name] = Number(a.Groups[3].Value);
        }

        /// <summary>
        /// TOOL/BASE: with a name the value of that point (NULL: none) becomes current; the current one is shown.
        /// </summary>
        private double[] SetFrame(double[] current, string rest, ITerminal t)
        {
            string name = StripArm(rest);
            if (name.Length > 0) current = name.ToUpperInvariant() == "NULL" ? new double[6] : (double[])Point(name).Clone();
            t.WriteLine("     X[mm]     Y[mm]     Z[mm]    O[deg]    A[deg]    T[deg]");
            t.WriteLine(string.Concat(current.Select(v => string.Format(Inv, "{0,10:F3}", v))));
            return current;
        }

        /// <summary>
        /// POINT target = value, and HERE target (value null: the robot's position). A target "a+b" gets the value that
        /// makes a+b equal to it; a "#name" target takes joint values.
        /// </summary>
        private void Assign(string target, string value)
        {
            if (target.StartsWith("#"))
            {
                joints[target] = (double[])JointValue(value ?? "#HERE").Clone();
                return;
            }
            Frame f = value == null ? Frame.FromValues(here) : Compound(value);
            List<string> parts = SplitTop(target, '+');
            string last = parts[parts.Count - 1].Trim();
            if (parts.Count > 1)
                f = Compound(string.Join("+", parts.Take(parts.Count - 1))).Inverse().Times(f);
            trans[last] = f.ToValues();
        }

        private void Move(string motion)
        {
            Match m = Word.Match(motion);
            string word = m.Groups[1].Value.ToUpperInvariant();
            List<string> args = SplitArgs(m.Groups[2].Value);
            // Any other instruction after DO is ignored without error in this stub, while a real
            // controller executes or rejects it.
            if (!new[] { "JMOVE", "LMOVE", "HMOVE", "L3LMOVE", "JAPPRO", "LAPPRO" }.Contains(word)) return;
            if (!motorPower) throw new DeviceError("(P1013) Motor power is OFF.");
            string target = args[0].Trim();
            if (target.StartsWith("#"))
            {
                hereJoints = (double[])JointValue(target).Clone();
                return;
            }
            Frame f = Compound(target);
            // An APPRO target is the point moved back along its own Z axis by the given distance;
            // the position becomes that pose at once.
            if (word.EndsWith("APPRO")) f = f.Times(Frame.FromValues(new[] { 0, 0, -Number(args[1]), 0, 0, 0 }));
            here = f.ToValues();
        }

        private void Start(string word, string rest)
        {
            Match arm = ArmPrefix.Match(rest);
            int task = word == "NUMEXECUTE" ? 6002 : (word == "PCEXECUTE" ? 1000 : 0) + (arm.Success ? int.Parse(arm.Groups[1].Value) : 1);
            string name = SplitArgs(StripArm(rest))[0].Trim();
            if (name.Length == 0)
            {
                // Unless one is set, the NUM task runs the NUM program: NUMPG or one named *.NP.
                if (!taskProgram.TryGetValue(task, out name) && task == 6002)
                    name = programs.Keys.FirstOrDefault(p => p.ToUpperInvariant() == "NUMPG" || p.ToUpperInvariant().EndsWith(".NP"));
                if (name == null) throw new DeviceError("(P0104) No program is set.");
            }
            else if (!programs.ContainsKey(name)) throw new DeviceError("(P0104) Program " + name + " does not exist.");
            if (Status(task) == 1) throw new DeviceError("(P0105) Program is running.");
            if (word == "EXECUTE" && !motorPower) throw new DeviceError("(P1013) Motor power is OFF.");
            // EXECUTE only records the program and marks the task running (status 1). No step of
            // the program is ever run, so the task stays at 1 until ABORT, HOLD or a reload clears
            // it. A real controller runs the program and stops the task by itself when it ends.
            taskProgram[task] = name;
            taskStatus[task] = word == "PRIME" ? 0 : 1;
        }

        private void Kill(int task, ITerminal t)
        {
            if (Status(task) == 1) throw new DeviceError("(P0105) Program is running.");
            if (t.Ask("Are you sure ? (Yes:1, No:0)").Trim() != "1") return;
            taskStatus[task] = 0;
            taskProgram.Remove(task);
        }

        private static int Task(string word, string rest)
        {
            Match arm = ArmPrefix.Match(rest);
            int no = arm.Success ? int.Parse(arm.Groups[1].Value) : rest.Length > 0 ? int.Parse(rest, Inv) : 1;
            return word.StartsWith("NUM") ? 6002 : word.StartsWith("PC") ? 1000 + no : no;
        }

        private int Status(int task) => taskStatus.TryGetValue(task, out int s) ? s : 0;

        private void Delete(string qualifiers, ITerminal t)
        {
            Match m = Regex.Match(qualifiers, @"^(\S*)\s*(.*)$");
            HashSet<string> q = new HashSet<string>(m.Groups[1].Value.ToUpperInvariant().Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries));
            foreach (string name in SplitArgs(m.Groups[2].Value).Select(n => n.Trim()).Where(n => n.Length > 0))
            {
                bool done = q.Contains("P") && programs.Remove(name)
                    || q.Contains("L") && (trans.Remove(name) || joints.Remove(name))
                    || q.Contains("R") && reals.Remove(name)
                    || q.Contains("INT") && integers.Remove(name)
                    || q.Contains("S") && strings.Remove(name);
                if (!done) t.WriteLine("(E0102) " + name + " is not defined.");
            }
        }

        // ------------------------------------------------------------------ values

        private string TypeItem(string item)
        {
            item = item.Trim();
            Match encode = Regex.Match(item, @"^\$ENCODE\s*\(\s*/F\.([0-9]+)\s*,(.*)\)$", RegexOptions.IgnoreCase);
            if (encode.Success) return Number(encode.Groups[2].Value).ToString("F" + encode.Groups[1].Value, Inv);
            if (item.StartsWith("\"")) return Unquote(item);
            if (item.StartsWith("$"))
            {
                if (strings.TryGetValue(item, out string s)) return s;
                throw Undefined(item);
            }
            return Number(item).ToString("0.######", Inv);
        }

        private double Number(string expr)
        {
            expr = expr.Trim();
            if (double.TryParse(expr, NumberStyles.Float, Inv, out double d)) return d;
            if (expr.StartsWith("-")) return -Number(expr.Substring(1));
            Match call = Call.Match(expr);
            if (call.Success)
            {
                List<string> args = SplitArgs(call.Groups[2].Value);
                switch (call.Groups[1].Value.ToUpperInvariant())
                {
                    case "SIG":
                        return args.All(Signal) ? -1 : 0;
                    case "DEXT":
                        return Dext(args[0].Trim(), (int)Number(args[1]));
                    case "SYSDATA":
                        if (args[0].Trim().ToUpperInvariant() == "LANGUAGE") return Language;
                        break;
                    case "TASK":
                        return Status((int)Number(args[0]));
                    case "BITS":
                        int first = (int)Number(args[0]), count = (int)Number(args[1]);
                        return Enumerable.Range(0, count).Where(i => signals.Contains(first + i)).Sum(i => 1 << i);
                    case "UTIMER":
                        // How the program reads an integer variable.
                        return integers.TryGetValue(args[0].Trim(), out double v) ? v : 0;
                }
                // Only the functions listed above are evaluated here, and any other gives P0100,
                // where a real controller has a much larger set. SYSDATA knows only LANGUAGE and
                // falls through to this error for any other item.
                throw new DeviceError("(P0100) Unknown function " + call.Groups[1].Value + ".");
            }
            if (reals.TryGetValue(expr, out d) || integers.TryGetValue(expr, out d)) return d;
            switch (expr.ToLowerInvariant())
            {
                case "true":
                    return -1;
                case "false":
                    return 0;
                case "mspeed":
                case "mspeed[1]":
                    return monitorSpeed[0];
                case "mspeed2":
                case "mspeed[2]":
                    return monitorSpeed[1];
            }
            throw Undefined(expr);
        }

        private bool Signal(string s)
        {
            s = s.Trim();
            if (s.StartsWith("-")) return !Signal(s.Substring(1));
            return signals.Contains((int)Number(s));
        }

        private double Dext(string name, int n)
        {
            name = Regex.Replace(name, @":[0-9]+$", "");
            double[] values = name.StartsWith("#") ? JointValue(name)
                : name.ToUpperInvariant() == "HERE" ? here.Concat(hereJoints.Skip(6)).ToArray()
                : Point(name);
            if (n < 1 || n > values.Length) throw new DeviceError("(P1000) Value out of range.");
            return values[n - 1];
        }

        private double[] JointValue(string name)
        {
            name = Regex.Replace(name.Trim(), @":[0-9]+$", "");
            if (name.ToUpperInvariant() == "#HERE") return hereJoints;
            if (joints.TryGetValue(name, out double[] v)) return v;
            throw Undefined(name);
        }

        private double[] Point(string name)
        {
            if (trans.TryGetValue(name, out double[] v)) return v;
            throw Undefined(name);
        }

        /// <summary>
        /// a+b+... of points, HERE, FRAME(o,x,y,s) and TRANS(x,y,z,o,a,t); "-a" is the inverse of a.
        /// </summary>
        private Frame Compound(string expr)
        {
            Frame result = null;
            foreach (string part in SplitTop(expr, '+'))
            {
                string s = part.Trim();
                bool inverse = s.StartsWith("-");
                if (inverse) s = s.Substring(1).Trim();
                Match call = Call.Match(s);
                Frame f;
                if (call.Success && call.Groups[1].Value.ToUpperInvariant() == "FRAME")
                {
                    List<Frame> p = SplitArgs(call.Groups[2].Value).Select(Compound).ToList();
                    f = Frame.FromPoints(p[0], p[1], p[2], p[3]);
                }
                else if (call.Success && call.Groups[1].Value.ToUpperInvariant() == "TRANS")
                    f = Frame.FromValues(SplitArgs(call.Groups[2].Value).Select(Number).Concat(new double[6]).Take(6).ToArray());
                else
                    f = Frame.FromValues(Regex.Replace(s, @":[0-9]+$", "").ToUpperInvariant() == "HERE" ? here : Point(s));
                if (inverse) f = f.Inverse();
                result = result == null ? f : result.Times(f);
            }
            return result;
        }

        private static DeviceError Undefined(string name) => new DeviceError("(E0102) " + name + " is not defined.");

        private static string StripArm(string s)
        {
            Match m = ArmPrefix.Match(s);
            return (m.Success ? m.Groups[2].Value : s).Trim();
        }

        private static string Unquote(string s) => s.Length >= 2 && s.StartsWith("\"") && s.EndsWith("\"") ? s.Substring(1, s.Length - 2) : s;

        /// <summary>
        /// Splits at commas that are outside parentheses and quotes.
        /// </summary>
        private static List<string> SplitArgs(string s) => SplitTop(s, ',');

        private static List<string> SplitTop(string s, char separator)
        {
            List<string> parts = new List<string>();
            int depth = 0, start = 0;
            bool quoted = false;
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                if (c == '"') quoted = !quoted;
                else if (!quoted && (c == '(' || c == '[')) depth++;
                else if (!quoted && (c == ')' || c == ']')) depth--;
                else if (!quoted && depth == 0 && c == separator)
                {
                    parts.Add(s.Substring(start, i - start));
                    start = i + 1;
                }
            }
            parts.Add(s.Substring(start));
            return parts;
        }

        // ------------------------------------------------------------------ LOAD

        /// <summary>
        /// Takes an AS file (only the program prog of it when given). Wrong data lines are skipped; a program line with
        /// unbalanced parentheses or quotes is reported and kept. Ends with "File load completed." and the error count.
        /// </summary>
        public void Load(string text, string prog, ITerminal t)
        {
            lock (sync)
            {
                List<string> lines = text.Replace("\r", "").Split('\n').ToList();
                int errors = 0;
                for (int i = 0; i < lines.Count; i++)
                {
                    string line = lines[i];
                    string head = line.Trim().Split(' ', '\t')[0].ToUpperInvariant();
                    if (!line.StartsWith(".") || head.StartsWith(".*") || head == ".END") continue;
                    bool block = head == ".PROGRAM" || line.Trim().Length == head.Length;
                    int end = block ? lines.FindIndex(i + 1, l => l.Trim().ToUpperInvariant() == ".END") : i;
                    if (end < 0)
                    {
                        t.WriteLine(line.Trim());
                        t.WriteLine(string.Format("(P1005) Line:{0} .END is missing.", i + 1));
                        errors++;
                        break;
                    }
                    List<string> body = lines.GetRange(i + 1, Math.Max(end - i - 1, 0));
                    if (head == ".PROGRAM")
                        errors += LoadProgram(line, body, prog, t);
                    else if (prog == null)
                        errors += LoadSection(head, lines.GetRange(i, end - i + 1), i + 2, t);
                    i = end;
                }
                t.WriteLine(errors == 0 ? "File load completed." : string.Format("File load completed. ({0} errors)", errors));
            }
        }

        private int LoadProgram(string header, List<string> body, string prog, ITerminal t)
        {
            string name = Regex.Match(header, @"^\.PROGRAM\s+([^\s(]+)", RegexOptions.IgnoreCase).Groups[1].Value;
            if (prog != null && !name.Equals(prog, StringComparison.OrdinalIgnoreCase)) return 0;
            int running = taskStatus.Where(k => k.Value == 1 && taskProgram[k.Key].Equals(name, StringComparison.OrdinalIgnoreCase)).Select(k => k.Key).FirstOrDefault();
            if (running != 0)
            {
                if (t.Ask(name + " is running. 1:Release program and load, 3:Skip and go on loading").Trim() != "1")
                {
                    t.WriteLine(name + " skipped.");
                    return 0;
                }
                taskStatus[running] = 0;
            }
            int errors = 0;
            for (int step = 1; step <= body.Count; step++)
            {
                string code = body[step - 1].Replace('\t', ' ').Trim();
                // Loading checks a program line only for balanced parentheses and quotes before a
                // ';' comment. Every other line is kept as it is, where a real controller checks
                // the full syntax of each step.
                int col = UnbalancedAt(code, out string message);
                if (col < 0) continue;
                t.WriteLine(header.Trim());
                t.WriteLine(string.Format("{0,3}  {1}", step, code));
                t.WriteLine(new string(' ', 5 + col) + "^" + message);
                errors++;
            }
            programs[name] = new[] { header.TrimEnd() }.Concat(body.Select(l => l.TrimEnd())).Concat(new[] { ".END" }).ToList();
            return errors;
        }

        /// <summary>
        /// The column of an unmatched parenthesis or quote before the comment, or -1.
        /// </summary>
        private static int UnbalancedAt(string code, out string message)
        {
            Stack<int> open = new Stack<int>();
            int quote = -1;
            message = "(P1001) Unbalanced parentheses.";
            for (int i = 0; i < code.Length; i++)
            {
                char c = code[i];
                if (quote >= 0)
                {
                    if (c == '"') quote = -1;
                }
                else if (c == '"') quote = i;
                else if (c == ';') break;
                else if (c == '(') open.Push(i);
                else if (c == ')' && open.Count == 0) return i;
                else if (c == ')') open.Pop();
            }
            if (quote >= 0)
            {
                message = "(P1003) Missing closing quote.";
                return quote;
            }
            return open.Count > 0 ? open.Last() : -1;
        }

        private int LoadSection(string head, List<string> block, int firstLine, ITerminal t)
        {
            if (!new[] { ".TRANS", ".JOINTS", ".REALS", ".INTEGER", ".STRINGS" }.Contains(head))
            {
                // Robot data of another robot type is loaded only when the user goes on; the controller is then that
                // robot, of the type the line names (its word 6, where the program reads it, else its first).
                string type = head.StartsWith(".ROBOTDATA") ? block.FirstOrDefault(l => l.Trim().StartsWith("ZROBOT.TYPE")) : null;
                if (type != null && !type.Contains(RobotType))
                {
                    if (t.Ask("ROBOT TYPE (MACHINE TYPE or date) unmatch. 1:Skip robot data, 9:Go on loading").Trim() != "9")
                        return 0;
                    string[] w = type.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                    RobotType = w.Length > 6 ? w[6] : w[1];
                }
                if (head == ".AUXDATA") block = Merged(block);
                sections.RemoveAll(x => Head(x) == head);
                sections.Add(block.Count > 1 ? block : new List<string> { block[0].TrimEnd() });
                return 0;
            }
            int errors = 0;
            List<string> body = block.Skip(1).Take(block.Count - 2).ToList();
            for (int k = 0; k < body.Count; k++)
            {
                string line = body[k].Trim();
                if (line.Length == 0) continue;
                bool ok;
                switch (head)
                {
                    case ".TRANS":
                    case ".JOINTS":
                        string[] f = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                        double[] v = f.Skip(1).Select(x => double.TryParse(x, NumberStyles.Float, Inv, out double d) ? d : double.NaN).ToArray();
                        ok = !v.Any(double.IsNaN) && (head == ".TRANS" ? v.Length >= 6 && !f[0].StartsWith("#") : v.Length >= 1 && f[0].StartsWith("#"));
                        if (ok) (head == ".TRANS" ? trans : joints)[f[0]] = head == ".TRANS" ? v.Take(6).ToArray() : v;
                        break;
                    case ".REALS":
                    case ".INTEGER":
                        Match r = Regex.Match(line, @"^(\S+)\s*=\s*(\S+)$");
                        ok = r.Success && double.TryParse(r.Groups[2].Value, NumberStyles.Float, Inv, out double n);
                        if (ok) (head == ".REALS" ? reals : integers)[r.Groups[1].Value] = double.Parse(r.Groups[2].Value, Inv);
                        break;
                    default:
                        Match s = Regex.Match(line, "^(\\$\\S+)\\s*=\\s*\"(.*)\"$");
                        ok = s.Success;
                        if (ok) strings[s.Groups[1].Value] = s.Groups[2].Value;
                        break;
                }
                if (ok) continue;
                t.WriteLine(head + " " + line);
                t.WriteLine(string.Format("(P1020) Line:{0} Invalid data.", firstLine + k));
                errors++;
            }
            return errors;
        }

        /// <summary>
        /// The .AUXDATA with the loaded lines in place of those of the same name (N_OX5 ...); a line that sets an
        /// empty name ("") removes it.
        /// </summary>
        private List<string> Merged(List<string> block)
        {
            List<string> lines = (sections.FirstOrDefault(x => Head(x) == ".AUXDATA") ?? new List<string> { ".AUXDATA", ".END" }).ToList();
            lines.RemoveAt(lines.Count - 1);
            foreach (string line in block.Skip(1).Take(block.Count - 2).Where(l => l.Trim().Length > 0))
            {
                lines.RemoveAll(l => Head(new List<string> { l }) == Head(new List<string> { line }));
                if (!line.TrimEnd().EndsWith("\"\"")) lines.Add(line);
            }
            lines.Add(".END");
            return lines;
        }

        // ------------------------------------------------------------------ SAVE

        /// <summary>
        /// The AS text of what the qualifiers select: /P programs, /L points, /R reals and integers, /S strings, /A the
        /// .AUXDATA, /ELOG and /OPLOG the logs, /ROB the robot data, none all but the logs, /FULL all. With /SEL only the
        /// named ones.
        /// </summary>
        public string Save(string qualifiers, string names)
        {
            lock (sync)
            {
                HashSet<string> q = new HashSet<string>(qualifiers.ToUpperInvariant().Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries));
                HashSet<string> sel = new HashSet<string>(SplitArgs(names).Select(n => n.Trim()).Where(n => n.Length > 0), StringComparer.OrdinalIgnoreCase);
                Func<string, bool> picked = name => sel.Count == 0 || sel.Contains(name);
                bool all = !q.Overlaps(new[] { "P", "L", "R", "S", "A", "ELOG", "OPLOG", "ROB" });
                StringBuilder sb = new StringBuilder();
                if (all)
                {
                    foreach (List<string> section in sections.Where(x => q.Contains("FULL") || !LogSections.Contains(Head(x))))
                        AppendLines(sb, section);
                }
                else
                {
                    if (q.Contains("A")) AppendSection(sb, ".AUXDATA");
                    if (q.Contains("ELOG")) AppendSection(sb, ".ERRLOG");
                    if (q.Contains("OPLOG")) AppendSection(sb, ".OPELOG");
                    if (q.Contains("ROB")) AppendRobotData(sb);
                }
                if (all || q.Contains("P"))
                {
                    foreach (KeyValuePair<string, List<string>> p in programs.Where(p => picked(p.Key))) AppendLines(sb, p.Value);
                }
                if (all || q.Contains("L"))
                {
                    AppendBlock(sb, ".TRANS", trans.Where(p => picked(p.Key)).Select(p => p.Key + " " + string.Join(" ", p.Value.Select(v => v.ToString("F6", Inv)))));
                    AppendBlock(sb, ".JOINTS", joints.Where(p => picked(p.Key)).Select(p => p.Key + " " + string.Join(" ", p.Value.Select(v => v.ToString("F6", Inv)))));
                }
                if (all || q.Contains("R"))
                {
                    AppendBlock(sb, ".REALS", reals.Where(p => picked(p.Key)).Select(p => p.Key + " = " + p.Value.ToString("0.######", Inv)));
                    AppendBlock(sb, ".INTEGER", integers.Where(p => picked(p.Key)).Select(p => p.Key + " = " + p.Value.ToString("0", Inv)));
                }
                if (all || q.Contains("S"))
                    AppendBlock(sb, ".STRINGS", strings.Where(p => picked(p.Key)).Select(p => p.Key + " = \"" + p.Value + "\""));
                return sb.ToString();
            }
        }

        private static string Head(List<string> section) => section[0].Trim().Split(' ', '\t')[0].ToUpperInvariant();

        private void AppendSection(StringBuilder sb, string head)
        {
            List<string> section = sections.FirstOrDefault(x => Head(x) == head);
            AppendLines(sb, section ?? new List<string> { head, ".END" });
        }

        /// <summary>
        /// The .ROBOTDATA sections loaded, or one made from the robot type and language (LANG_NO counts from 0 in the
        /// order Japanese, English, German, Italian, Dutch, French).
        /// </summary>
        private void AppendRobotData(StringBuilder sb)
        {
            List<List<string>> loaded = sections.Where(x => Head(x).StartsWith(".ROBOTDATA")).ToList();
            foreach (List<string> section in loaded) AppendLines(sb, section);
            if (loaded.Count > 0) return;
            int langNo = new[] { 5, 0, 1, 3, 5, 2, 8, 7, 9, 10, 11, 4, -1 }[Math.Max(0, Math.Min(Language, 12))];
            AppendLines(sb, new List<string> { ".ROBOTDATA1", "ZROBOT.TYPE " + RobotType, "ZLANGUAGE OFF", string.Format("LANG_NO {0} {0}", langNo), ".END" });
        }

        private static void AppendBlock(StringBuilder sb, string head, IEnumerable<string> lines)
        {
            List<string> body = lines.ToList();
            if (body.Count > 0) AppendLines(sb, new[] { head }.Concat(body).Concat(new[] { ".END" }));
        }

        private static void AppendLines(StringBuilder sb, IEnumerable<string> lines)
        {
            foreach (string l in lines) sb.Append(l).Append("\r\n");
        }
    }
}
