// Stand-in for the outside file compare program (ConfigManager.WinMergePath) that the compare jobs start
// (MainForm.InspectionAndTools.cs MnuAsCompare_Click, MainForm.MenusAndTabStrip.cs MnuCompareOnOff_Click,
// TextBoxForm.IdentLookupAndTransfer.cs OnlineOfflineVergleich).
// It takes the arguments those callers pass:
//   /e /maximize /ul /ur /wl /wr /dl "left title" /dr "right title" "left file" "right file"
// and shows the line differences of the two files, read-only. /e: Escape closes the window. /maximize: opens maximized.
// /ul /ur /wl /wr (no recent-file entries, both sides read-only) need nothing here: it never writes.
using System;
using System.Windows.Forms;

namespace FileCompare
{
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            string leftTitle = null, rightTitle = null, left = null, right = null;
            bool escClose = false, maximize = false;

            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i].ToLowerInvariant())
                {
                    case "/e": escClose = true; break;
                    case "/maximize": maximize = true; break;
                    case "/ul": case "/ur": case "/wl": case "/wr": break;
                    case "/dl": if (++i < args.Length) leftTitle = args[i]; break;
                    case "/dr": if (++i < args.Length) rightTitle = args[i]; break;
                    default:
                        // Anything else is a file (on Linux a path starts with '/' too).
                        if (left == null) left = args[i];
                        else if (right == null) right = args[i];
                        break;
                }
            }

            if (left == null || right == null)
            {
                MessageBox.Show("Usage: FileCompare [/e] [/maximize] [/dl title] [/dr title] leftfile rightfile", "File compare");
                return 1;
            }

            Application.EnableVisualStyles();
            Application.Run(new CompareForm(left, right, leftTitle ?? left, rightTitle ?? right, escClose, maximize));
            return 0;
        }
    }
}
