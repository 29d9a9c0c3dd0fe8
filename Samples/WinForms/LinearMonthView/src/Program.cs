using System;
using System.Windows.Forms;

namespace MindFusion.Scheduling.WinForms.Samples.CS.LinearMonthView
{
	static class Program
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			// Must run before any window is created, so it stays ahead of MainForm.
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new MainForm());
		}
	}
}
