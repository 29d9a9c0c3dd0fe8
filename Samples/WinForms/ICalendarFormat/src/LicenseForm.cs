using System.Drawing;
using System.Windows.Forms;

namespace MindFusion.Scheduling.WinForms.Samples.CS.ICalendarFormat
{
	/// <summary>
	/// Shows the license note of the iCalendar library the sample reads and writes files with.
	/// </summary>
	public class LicenseForm : Form
	{
		public LicenseForm()
		{
			Text = "License";
			ClientSize = new Size(400, 160);
			StartPosition = FormStartPosition.CenterParent;
			Controls.Add(new TextBox
			{
				Multiline = true,
				ReadOnly = true,
				Dock = DockStyle.Fill,
				Text = "This sample reads and writes iCalendar files through the DDay.iCal library " +
					"(here the stand-in in stubs/DDay.iCal)."
			});
		}
	}
}
