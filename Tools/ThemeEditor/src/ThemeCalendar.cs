using MindFusion.Scheduling;
using System.ComponentModel;

namespace MindFusion.Scheduling.WinForms.Tools.ThemeEditor
{
	/// <summary>
	/// Replacement for the Calendar class in the ThemeEditor application.
	/// </summary>
	[TypeConverter(typeof(ThemeCalendarConverter))]
	public sealed class ThemeCalendar : Calendar
	{
		/// <summary>
		/// Does nothing.
		/// </summary>
		public ThemeCalendar()
		{
		}
	}
}
