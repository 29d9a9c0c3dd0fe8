/*
 * Runs the list-view sample form on an STA thread.
 */
using System;
using System.Windows.Forms;

namespace MindFusion.Scheduling.WinForms.Samples.CS.ListView
{
	public class Program
	{
		[STAThread]
		static void Main()
		{
			Application.Run(new MainForm());
		}
	}
}
