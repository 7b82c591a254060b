// Stand-in for Windows' file manager ("Explorer"), a host program that Linux lacks. File > Open backup folder
// (MainForm.RobotCallsAndEvents.cs MnuOpenDaSi_Click) starts it as Process.Start("Explorer", folder); the launcher script "Explorer"
// beside this file, on the PATH that start.sh sets, runs it with mono. It lists the folder's files (name, size, date),
// read-only; a missing folder is said so in the window.
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Explorer
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            string folder = args.Length > 0 ? Folder(string.Join(" ", args)) : Environment.CurrentDirectory;
            Application.EnableVisualStyles();
            Application.Run(new FolderForm(folder));
        }

        /// <summary>
        /// The folder the argument names, found as Windows finds it. Mono's Process.Start reads the argument string
        /// as a shell does, so the backslash before the folder's name (AppPath + "DaSi") arrives dropped:
        /// "/app/net48DaSi"; the folder is then the rest of the argument inside the longest existing folder that the
        /// argument begins with. Windows does not tell upper from lower case in names ("DaSi" is the folder "Dasi").
        /// </summary>
        static string Folder(string arg)
        {
            if (Directory.Exists(arg)) return arg;
            for (int i = arg.Length - 1; i > 0; i--)
            {
                string parent = arg.Substring(0, i);
                if (!Directory.Exists(parent)) continue;
                string name = arg.Substring(i).TrimStart('/', '\\');
                return Directory.GetDirectories(parent).FirstOrDefault(d => string.Equals(Path.GetFileName(d), name, StringComparison.OrdinalIgnoreCase))
                    ?? Path.Combine(parent, name);
            }
            return arg;
        }
    }

    class FolderForm : Form
    {
        public FolderForm(string folder)
        {
            Text = folder;
            Size = new Size(700, 400);
            var files = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
            files.Columns.Add("Name", 380);
            files.Columns.Add("Size", 100, HorizontalAlignment.Right);
            files.Columns.Add("Date", 160);
            var state = new Label { Dock = DockStyle.Bottom, Height = 22, Padding = new Padding(4) };
            Controls.Add(files);
            Controls.Add(state);

            var dir = new DirectoryInfo(folder);
            if (!dir.Exists)
            {
                state.Text = "The folder does not exist.";
                return;
            }
            foreach (FileInfo f in dir.GetFiles())
                files.Items.Add(new ListViewItem(new[] { f.Name, f.Length.ToString("N0"), f.LastWriteTime.ToString("g") }));
            state.Text = files.Items.Count + " files";
        }
    }
}
