namespace MindFusion.Scheduling.WinForms
{
	/// <summary>
	/// The members a custom theme derived from Theme uses: it creates its settings objects
	/// through the Create methods, fills the protected fields and overrides the getters.
	/// </summary>
	public partial class Theme
	{
		protected ControlAppearance _controlAppearance = ControlAppearance.Standard;
		protected ControlStyle _controlStyle = new ControlStyle(null);

		public virtual ControlAppearance ControlAppearance { get { return _controlAppearance; } }
		public virtual ControlStyle ControlStyle { get { return _controlStyle; } }

		protected ControlStyle CreateControlStyle() { return new ControlStyle(null); }
		protected ListViewSettings CreateListViewSettings() { return new ListViewSettings(null); }
		protected ItemSettings CreateItemSettings() { return new ItemSettings(null); }
		protected MonthRangeSettings CreateMonthRangeSettings() { return new MonthRangeSettings(null); }
		protected MonthSettings CreateMonthSettings() { return new MonthSettings(null); }
		protected ResourceViewSettings CreateResourceViewSettings() { return new ResourceViewSettings(null); }
		protected TimetableSettings CreateTimetableSettings() { return new TimetableSettings(null); }
		protected WeekRangeSettings CreateWeekRangeSettings() { return new WeekRangeSettings(null); }
	}
}
