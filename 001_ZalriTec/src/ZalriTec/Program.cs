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
			Application.Run(new MainForm());
		}
	}
}
