using System;
using System.Windows.Forms;

namespace MindFusion.Scheduling.WinForms.Samples.CS.Zones
{
	internal static class Program
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main()
		{
			// Both settings must be made before the first window is created.
			Application.EnableVisualStyles();
        	Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new MainForm());
		}
	}
}
