/*
 * Constructs the sample form, whose designer setup docks a linear-layout month calendar.
 */
using MindFusion.Scheduling;
using System.Windows.Forms;

namespace MindFusion.Scheduling.WinForms.Samples.CS.LinearMonthView
{
	public partial class MainForm : BaseForm
	{
		public MainForm()
		{
			InitializeComponent();
		}
	}
}
