/*
 * Starts the sample by running MainForm on a single-threaded apartment thread.
 */
using System;
using System.Windows.Forms;

using MindFusion.Scheduling;

namespace MindFusion.Scheduling.WinForms.Samples.CS.MultipleGrouping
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
