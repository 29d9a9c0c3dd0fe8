using System;

namespace MindFusion.Scheduling.WinForms
{
	/// <summary>
	/// Specifies the view a calendar shows.
	/// </summary>
	public enum CalendarView
	{
		SingleMonth,
		MonthRange,
		WeekRange,
		List,
		Timetable,
		ResourceView,
		Year
	}

	/// <summary>
	/// Specifies a part of the calendar whose bounds can be asked for.
	/// </summary>
	public enum CalendarElement
	{
		Cell,
		MonthWeek,
		TimetableHeader,
		TimetableDayHeader,
		TimetableInfoHeader,
		NavigationButtonLeft,
		NavigationButtonLeftFast,
		NavigationButtonRight,
		NavigationButtonRightFast,
		HorizontalScrollBar,
		VerticalScrollBar,
		ResourceViewTopTimeline,
		ResourceViewMiddleTimeline,
		ResourceViewBottomTimeline
	}

	/// <summary>
	/// Specifies the view whose cell settings are meant.
	/// </summary>
	public enum CellSettingsType
	{
		Month,
		List,
		WeekRange
	}

	/// <summary>
	/// The kinds of cells a view is built of; the group values are unions of the cells of one view.
	/// </summary>
	[Flags]
	internal enum CellTypes
	{
		UnitCell = 1,
		PaddingDayCell = 2,
		MonthCell = 4,
		MonthRangeCell = 8,
		YearCell = MonthRangeCell,
		WeekRangeCell = 16,
		MonthRowCell = WeekRangeCell,
		WeekRangeColumnCell = 32,
		MonthColumnCell = WeekRangeColumnCell,
		ListCell = 64,
		ListColumnCell = 128,
		TimetableCell = 256,
		TimetableColumnCell = 512,
		ResourceViewCell = 1024,
		ResourceRowCell = 2048,

		Cell = UnitCell | PaddingDayCell,
		Month = UnitCell | PaddingDayCell | MonthCell,
		Year = Month | MonthRangeCell,
		Calendar = UnitCell | WeekRangeCell | WeekRangeColumnCell,
		List = UnitCell | ListCell | ListColumnCell,
		Timetable = TimetableCell | TimetableColumnCell,
		ResourceView = ResourceViewCell | ResourceRowCell,
		All = Year | Calendar | List | Timetable | ResourceView
	}

	/// <summary>
	/// Specifies how the items are grouped or filtered by their resources.
	/// </summary>
	public enum GroupType
	{
		None,
		GroupByContacts,
		GroupByResources,
		GroupByLocations,
		GroupByTasks,
		FilterByContacts,
		FilterByResources,
		FilterByLocations,
		FilterByTasks,
		/// <summary>
		/// Groups by the calendar's resources of the type set in CustomGroupType (or
		/// CustomSecondaryGroupType); a secondary custom grouping raises CustomizeGrouping.
		/// </summary>
		Custom
	}

	/// <summary>
	/// The ways the user may modify an item with the mouse.
	/// </summary>
	[Flags]
	public enum ItemAction
	{
		Unspecified = -1,
		None = 0,
		Move = 1,
		ResizeStart = 2,
		ResizeEnd = 4
	}

	/// <summary>
	/// Specifies how an item's text is edited.
	/// </summary>
	public enum ItemModificationStyle
	{
		InPlace
	}

	/// <summary>
	/// The headers of the list view.
	/// </summary>
	[Flags]
	public enum ListViewHeaderStyles
	{
		Unspecified = -1,
		None = 0,
		Title = 1,
		SubheaderPerCell = 2,
		SubheaderPerDivision = 4
	}

	/// <summary>
	/// Specifies how minutes are written in the timetable.
	/// </summary>
	public enum MinuteFormat
	{
		Unspecified = -1,
		Normal = 0,
		LeadingZero
	}

	/// <summary>
	/// Specifies how the days of a month are laid out.
	/// </summary>
	public enum MonthCellLayout
	{
		Unspecified = -1,
		Grid = 0,
		Linear
	}

	/// <summary>
	/// The parts of a month's header.
	/// </summary>
	[Flags]
	public enum MonthHeaderStyles
	{
		Unspecified = -1,
		None = 0,
		Title = 1,
		MonthButtons = 2,
		NextButton = 4,
		CloseButton = 8,
		SubheaderPerDay = 16
	}

	/// <summary>
	/// The parts of the month range's header.
	/// </summary>
	[Flags]
	public enum MonthRangeHeaderStyles
	{
		Unspecified = -1,
		None = 0,
		Title = 1,
		Buttons = 2
	}

	/// <summary>
	/// Specifies where a month shows its week numbers.
	/// </summary>
	public enum MonthWeekHeaderStyle
	{
		Unspecified = -1,
		None = 0,
		Left
	}

	/// <summary>
	/// Specifies how the names of the days are written.
	/// </summary>
	public enum DayOfWeekFormat
	{
		Unspecified = -1,
		Full = 0,
		Abbreviated,
		SingleLetter
	}

	/// <summary>
	/// Specifies how the length of an item in the resource view follows its duration.
	/// </summary>
	public enum ResourceLengthMethod
	{
		Unspecified = -1,
		Exact = 0,
		MinimumAuto,
		MinimumFixed
	}

	/// <summary>
	/// Specifies the direction of a view's layout.
	/// </summary>
	public enum Orientation
	{
		Unspecified = -1,
		Horizontal = 0,
		Vertical
	}

	/// <summary>
	/// Specifies a side of a rectangle.
	/// </summary>
	public enum Position
	{
		Unspecified = -1,
		None,
		Top,
		Bottom,
		Left,
		Right
	}

	/// <summary>
	/// What a drag of an item does.
	/// </summary>
	internal enum ItemToolAction
	{
		None,
		Move,
		MoveOnly,
		ResizeStart,
		ResizeEnd
	}

	/// <summary>
	/// The parts of the calendar a point may hit; several may be set at once. The second names
	/// are the ones the cells set for the same parts.
	/// </summary>
	[Flags]
	internal enum HitTestResults
	{
		None = 0,
		Cell = 1,
		Date = Cell,
		Item = 1 << 1,
		ItemNoMove = Item,
		ItemMove = 1 << 2,
		ItemMoveOnly = 1 << 3,
		ItemResizeStart = 1 << 4,
		ItemResizeEnd = 1 << 5,
		HiddenItem = 1 << 6,
		MoreIcon = HiddenItem,
		HiddenItemIndicator = 1 << 7,
		LessIcon = HiddenItemIndicator,
		MonthCell = 1 << 8,
		MonthHeader = 1 << 9,
		MonthWeekHeader = 1 << 10,
		MonthWeekHeaderCell = 1 << 11,
		MonthRangeHeader = 1 << 12,
		YearHeader = MonthRangeHeader,
		MonthRangeWeekHeader = 1 << 13,
		ListViewHeader = 1 << 14,
		WeekRangeHeader = 1 << 15,
		TimetableHeader = 1 << 16,
		TimetableColumnHeader = TimetableHeader,
		TimetableHeaderResize = 1 << 17,
		TimetableColumnResize = TimetableHeaderResize,
		TimetableCell = 1 << 18,
		AllDayEvent = 1 << 19,
		TimetableWholeDayHeader = AllDayEvent,
		TimetableInfoHeader = 1 << 20,
		ResourceCell = 1 << 21,
		ResourceDateHeader = 1 << 22,
		ResourceRowHeader = 1 << 23,
		ResourceRowHeaderExpand = 1 << 24,
		ResourceViewTopTimeline = 1 << 25,
		ResourceViewMiddleTimeline = 1 << 26,
		ResourceViewBottomTimeline = 1 << 27,
		ResourceRowHeaderResize = 1 << 28,

		Header = MonthHeader | MonthWeekHeader | MonthWeekHeaderCell | MonthRangeHeader |
			MonthRangeWeekHeader | ListViewHeader | WeekRangeHeader | TimetableHeader |
			ResourceDateHeader | ResourceRowHeader,
		SelectionHeader = Header
	}
}
