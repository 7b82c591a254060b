using System;
using System.Linq;
using System.Windows.Forms;
using ZalriTec;

namespace Tests
{
    // The program as Program.Main starts it: MainForm from the shipped data files of the test's data folder (the
    // runner's folder, see tests/run), shown, with the first-start consent answered the way a user answers it.
    // The tests that need the main window share this one.
    internal static class TheProgram
    {
        private static MainForm main;
        private static RoboterConnection.CommThread comm;

        public static MainForm Main
        {
            get
            {
                if (main == null)
                {
                    main = new MainForm();
                    // The constructor starts the communication worker; it must not keep the test run alive.
                    main.CommunicationThread.IsBackground = true;
                    // Any other dialog of the start (an update notice, where an update server answers) is closed.
                    UI.Answer(f => { if (f is LicenseForm) UI.Click(f, "Accept"); else f.Close(); }, main.Show);
                    comm = MainForm.CommThr;
                }
                // Tests of single dialogs put a stand-in of their own there; the window talks through its worker.
                MainForm.CommThr = comm;
                return main;
            }
        }
    }

    // Modal dialogs, answered while the code that opens them runs: a timer on the UI thread hands each dialog that
    // shows up to the answer, once.
    internal static class UI
    {
        public static void Answer(Action<Form> answer, Action run)
        {
            var answered = new System.Collections.Generic.HashSet<Form>();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && answered.Add(f)).ToList())
                    answer(f);
            };
            timer.Start();
            try { run(); }
            finally { timer.Dispose(); }
        }

        // The control of the given name, anywhere below parent.
        public static T Get<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        // Clicks the button of the given name.
        public static void Press(Control parent, string name)
        {
            Get<Button>(parent, name).PerformClick();
        }

        // A field of the object, public or not.
        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public).GetValue(target);
        }

        // Clicks the button of the form whose text is the given one.
        public static void Click(Form form, string text)
        {
            Find<Button>(form, b => b.Text == text).PerformClick();
        }

        public static T Find<T>(Control parent, Func<T, bool> match) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                var t = c as T;
                if (t != null && match(t)) return t;
                t = Find(c, match);
                if (t != null) return t;
            }
            return null;
        }
    }
}
