using System;
using System.Windows.Forms;

namespace MindFusion.Scheduling.WinForms.Tools.ThemeEditor
{
	internal static class Program
	{
		[STAThread]
		private static void Main()
		{
			Application.EnableVisualStyles();
			Application.Run(new MainForm());
		}
	}
}
