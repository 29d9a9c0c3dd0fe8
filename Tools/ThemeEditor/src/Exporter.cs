namespace MindFusion.Scheduling.WinForms.Tools.ThemeEditor
{
	/// <summary>
	/// Hands out the settings objects that only a Theme can create, so that an EditableTheme
	/// holds the same kind of objects as the theme class it generates.
	/// </summary>
	internal class Exporter : Theme
	{
		public new ControlStyle CreateControlStyle() { return base.CreateControlStyle(); }
		public new ListViewSettings CreateListViewSettings() { return base.CreateListViewSettings(); }
		public new ItemSettings CreateItemSettings() { return base.CreateItemSettings(); }
		public new MonthRangeSettings CreateMonthRangeSettings() { return base.CreateMonthRangeSettings(); }
		public new MonthSettings CreateMonthSettings() { return base.CreateMonthSettings(); }
		public new ResourceViewSettings CreateResourceViewSettings() { return base.CreateResourceViewSettings(); }
		public new TimetableSettings CreateTimetableSettings() { return base.CreateTimetableSettings(); }
		public new WeekRangeSettings CreateWeekRangeSettings() { return base.CreateWeekRangeSettings(); }
	}
}
