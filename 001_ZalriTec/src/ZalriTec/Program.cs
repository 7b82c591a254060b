#region Using directives

using System;
using System.Windows.Forms;

#endregion

namespace ZalriTec
{
	internal static class Program
	{
		/// <summary>
		/// Windows Forms dialogs and drag and drop need a single-threaded apartment.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			// Mono ends the program on an exception that no handler takes; .NET shows it and lets the user go on.
			if (Globals.OnMono)
				Application.ThreadException += (s, e) => { if (new ThreadExceptionDialog(e.Exception).ShowDialog() == DialogResult.Abort) Application.Exit(); };
			Application.Run(new MainForm());
		}
	}
}
