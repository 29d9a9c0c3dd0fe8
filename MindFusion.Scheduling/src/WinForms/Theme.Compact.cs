/*
 * Builds the shared built-in themes once: the static constructor runs three initializers in a
 * fixed order. The private helpers here fill the Standard theme's month, month-range and list-view
 * settings one field at a time. Each helper creates a new settings object and stores it in a field
 * of the static _standard instance. It then writes every layout number, format string, font, color
 * and brush, so it can only run after _standard holds an instance. GetCellSettings maps a
 * cell-settings kind to the matching per-cell settings of a theme, and the protected fields at the
 * end hold each theme's settings objects and selection options.
 */
using System.Collections.Generic;

namespace MindFusion.Scheduling.WinForms
{
	public partial class Theme
	{
		#region BuiltIn Theme Instances and Ctor
		/// <summary>
		/// Every font built in this file uses this one family name, so changing it changes the
		/// typeface of every built-in style set up here. The sizes and weights are passed
		/// separately at each call.
		/// </summary>
		private const string _defaultFontName = "Tahoma";
		/// <summary>
		/// The three static instances are shared by all users of Theme; the helpers below write
		/// into them directly, so any change to their settings is seen by every holder of the same
		/// instance.
		/// </summary>
		private static Theme _standard;
		private static Theme _lightBlue;
		private static Theme _lightBrown;

		/// <summary>
		/// C# runs a static constructor once, before the first use of Theme. If any initializer
		/// throws, the type fails with a TypeInitializationException and Theme cannot be used for
		/// the rest of the application domain.
		/// </summary>
		static Theme()
		{
			// The three calls run in this order. A helper that reads another theme's fields must
			// only do so after that theme's initializer has run.
			InitializeTheme_Standard();
			InitializeTheme_LightBlue();
			InitializeTheme_LightBrown();
		}

		/// <summary>
		/// Protected, so only the built-in instances and classes derived from Theme (custom
		/// themes) create themes.
		/// </summary>
		protected Theme()
		{
		}



		/// <summary>
		/// This helper dereferences _standard on its first line, so it needs _standard to be
		/// assigned first; otherwise it throws a NullReferenceException. It replaces any month
		/// settings already stored there.
		/// </summary>
		private static void InitializeTheme_Standard_MonthSettings()
		{
			// A new object is created each time, so calling this helper again discards the
			// previous month settings instead of changing them in place.
			_standard._monthSettings = new MonthSettings(null);

			_standard._monthSettings.CellLayout = MonthCellLayout.Grid;
			_standard._monthSettings.ContentsMargin = 0;
			_standard._monthSettings.DayOfWeekFormat = DayOfWeekFormat.SingleLetter;

			// All three day formats are the same string, so the first day of a month or year shows
			// in the same way as any other day. Only the list view below uses a different
			// first-of-month format.
			_standard._monthSettings.DaySettings.FirstDayOfMonthFormat = "d ";
			_standard._monthSettings.DaySettings.FirstDayOfYearFormat = "d ";
			_standard._monthSettings.DaySettings.GeneralFormat = "d ";
			_standard._monthSettings.DaySettings.HeaderPosition = Position.Top;
			// With a header size of 0 the day header takes no space, even though the header font,
			// colors and alignment are still filled in below.
			_standard._monthSettings.DaySettings.HeaderSize = 0;
			_standard._monthSettings.DaySettings.Margin = 0;
			_standard._monthSettings.DaySettings.ShowToday = State.Disabled;

			// Each style gets its own Font instance rather than one shared object. Regular weight
			// is used here, while the month's own title style below uses bold.
			_standard._monthSettings.DaySettings.Style.Font = new System.Drawing.Font(_defaultFontName, 8f, System.Drawing.FontStyle.Regular);
			_standard._monthSettings.DaySettings.Style.TextColor = Theme.SystemColors.ControlText;
			_standard._monthSettings.DaySettings.Style.TextAlignment = MindFusion.Drawing.TextAlignment.TopLeft;
			_standard._monthSettings.DaySettings.Style.TextLeftMargin = 0;
			_standard._monthSettings.DaySettings.Style.TextTopMargin = 0;
			_standard._monthSettings.DaySettings.Style.TextRightMargin = 0;
			_standard._monthSettings.DaySettings.Style.TextBottomMargin = 0;
			// Throughout this file, top and left borders use the light control color and bottom
			// and right borders the dark one. Every border width is 0 in the Standard settings.
			_standard._monthSettings.DaySettings.Style.BorderTopColor = Theme.SystemColors.ControlLight;
			_standard._monthSettings.DaySettings.Style.BorderTopWidth = 0;
			_standard._monthSettings.DaySettings.Style.BorderLeftColor = Theme.SystemColors.ControlLight;
			_standard._monthSettings.DaySettings.Style.BorderLeftWidth = 0;
			_standard._monthSettings.DaySettings.Style.BorderBottomColor = Theme.SystemColors.ControlDark;
			_standard._monthSettings.DaySettings.Style.BorderBottomWidth = 0;
			_standard._monthSettings.DaySettings.Style.BorderRightColor = Theme.SystemColors.ControlDark;
			_standard._monthSettings.DaySettings.Style.BorderRightWidth = 0;
			_standard._monthSettings.DaySettings.Style.LineColor = Theme.SystemColors.WindowFrame;
			_standard._monthSettings.DaySettings.Style.FillColor = Theme.SystemColors.Window;
			// Day cells get a null brush but keep Window as their fill color. The month-level
			// style below sets both the fill color and a solid Window brush.
			_standard._monthSettings.DaySettings.Style.Brush = null;

			_standard._monthSettings.DaySettings.Style.HeaderFont = new System.Drawing.Font(_defaultFontName, 8f, System.Drawing.FontStyle.Regular);
			_standard._monthSettings.DaySettings.Style.HeaderTextColor = Theme.SystemColors.ControlText;
			_standard._monthSettings.DaySettings.Style.HeaderTextLeftMargin = 0;
			_standard._monthSettings.DaySettings.Style.HeaderTextTopMargin = 0;
			_standard._monthSettings.DaySettings.Style.HeaderTextRightMargin = 0;
			_standard._monthSettings.DaySettings.Style.HeaderTextBottomMargin = 0;
			_standard._monthSettings.DaySettings.Style.HeaderBorderTopColor = Theme.SystemColors.ControlLight;
			_standard._monthSettings.DaySettings.Style.HeaderBorderTopWidth = 0;
			_standard._monthSettings.DaySettings.Style.HeaderBorderLeftColor = Theme.SystemColors.ControlLight;
			_standard._monthSettings.DaySettings.Style.HeaderBorderLeftWidth = 0;
			_standard._monthSettings.DaySettings.Style.HeaderBorderBottomColor = Theme.SystemColors.ControlDark;
			_standard._monthSettings.DaySettings.Style.HeaderBorderBottomWidth = 0;
			_standard._monthSettings.DaySettings.Style.HeaderBorderRightColor = Theme.SystemColors.ControlDark;
			_standard._monthSettings.DaySettings.Style.HeaderBorderRightWidth = 0;
			_standard._monthSettings.DaySettings.Style.HeaderTextAlignment = MindFusion.Drawing.TextAlignment.MiddleCenter;
			_standard._monthSettings.DaySettings.Style.HeaderBrush = null;
			_standard._monthSettings.DaySettings.Style.Image = null;
			// Day and month styles use image index -2, while the padding-day style further down
			// uses -1. The two values are kept as they stand.
			_standard._monthSettings.DaySettings.Style.ImageIndex = -2;
			_standard._monthSettings.DaySettings.Style.ImageAlignment = MindFusion.Drawing.ImageAlignment.Center;
			// TodayColor is set even though ShowToday is Disabled just above.
			_standard._monthSettings.DaySettings.TodayColor = System.Drawing.Color.Orange;
			// One unit of spacing between day cells. The month margin is also 1, and
			// ContentsMargin was 0.
			_standard._monthSettings.DaySpacing = 1;
			_standard._monthSettings.HeaderSpacing = 0;
			// A flags combination: the month header shows both the title and the month navigation
			// buttons.
			_standard._monthSettings.HeaderStyle = MonthHeaderStyles.Title | MonthHeaderStyles.MonthButtons;
			_standard._monthSettings.HideTrailingWeeks = State.Disabled;
			_standard._monthSettings.LeadingWeekCount = 0;
			// MainHeaderHeight is 18 and SubHeaderHeight (set below) is 16.
			_standard._monthSettings.MainHeaderHeight = 18;
			_standard._monthSettings.Margin = 1;
			// Padding days, shown because ShowPaddingDays is Enabled, only override the text
			// colors and the image index. Their other style values are whatever the new
			// PaddingDaysStyle object already holds.
			_standard._monthSettings.PaddingDaysStyle.TextColor = Theme.SystemColors.GrayText;
			_standard._monthSettings.PaddingDaysStyle.HeaderTextColor = Theme.SystemColors.GrayText;
			_standard._monthSettings.PaddingDaysStyle.ImageIndex = -1;
			_standard._monthSettings.ShowDayOfWeek = State.Enabled;
			_standard._monthSettings.ShowPaddingDays = State.Enabled;
			_standard._monthSettings.ShowPaddingItems = State.Disabled;
			// This is the month-level style, separate from DaySettings.Style. Its body text uses
			// ActiveCaption, and its header pairs bold HighlightText with an ActiveCaption brush.
			_standard._monthSettings.Style.Font = new System.Drawing.Font(_defaultFontName, 8f, System.Drawing.FontStyle.Regular);
			_standard._monthSettings.Style.TextColor = Theme.SystemColors.ActiveCaption;
			_standard._monthSettings.Style.TextAlignment = MindFusion.Drawing.TextAlignment.MiddleCenter;
			_standard._monthSettings.Style.TextLeftMargin = 0;
			_standard._monthSettings.Style.TextTopMargin = 0;
			_standard._monthSettings.Style.TextRightMargin = 0;
			_standard._monthSettings.Style.TextBottomMargin = 0;
			_standard._monthSettings.Style.BorderTopColor = Theme.SystemColors.ControlLight;
			_standard._monthSettings.Style.BorderTopWidth = 0;
			_standard._monthSettings.Style.BorderLeftColor = Theme.SystemColors.ControlLight;
			_standard._monthSettings.Style.BorderLeftWidth = 0;
			_standard._monthSettings.Style.BorderBottomColor = Theme.SystemColors.ControlDark;
			_standard._monthSettings.Style.BorderBottomWidth = 0;
			_standard._monthSettings.Style.BorderRightColor = Theme.SystemColors.ControlDark;
			_standard._monthSettings.Style.BorderRightWidth = 0;
			_standard._monthSettings.Style.LineColor = Theme.SystemColors.WindowFrame;
			_standard._monthSettings.Style.FillColor = Theme.SystemColors.Window;
			// Unqualified SystemColors resolves to the same Theme.SystemColors member used on the
			// other lines, because only System.Collections.Generic is imported.
			_standard._monthSettings.Style.Brush = new MindFusion.Drawing.SolidBrush(SystemColors.Window);

			_standard._monthSettings.Style.HeaderFont = new System.Drawing.Font(_defaultFontName, 8f, System.Drawing.FontStyle.Bold);
			_standard._monthSettings.Style.HeaderTextColor = Theme.SystemColors.HighlightText;
			_standard._monthSettings.Style.HeaderTextLeftMargin = 0;
			_standard._monthSettings.Style.HeaderTextTopMargin = 0;
			_standard._monthSettings.Style.HeaderTextRightMargin = 0;
			_standard._monthSettings.Style.HeaderTextBottomMargin = 0;
			_standard._monthSettings.Style.HeaderBorderTopColor = Theme.SystemColors.ControlLight;
			_standard._monthSettings.Style.HeaderBorderTopWidth = 0;
			_standard._monthSettings.Style.HeaderBorderLeftColor = Theme.SystemColors.ControlLight;
			_standard._monthSettings.Style.HeaderBorderLeftWidth = 0;
			_standard._monthSettings.Style.HeaderBorderBottomColor = Theme.SystemColors.ControlDark;
			_standard._monthSettings.Style.HeaderBorderBottomWidth = 0;
			_standard._monthSettings.Style.HeaderBorderRightColor = Theme.SystemColors.ControlDark;
			_standard._monthSettings.Style.HeaderBorderRightWidth = 0;
			_standard._monthSettings.Style.HeaderTextAlignment = MindFusion.Drawing.TextAlignment.MiddleCenter;
			_standard._monthSettings.Style.HeaderBrush = new MindFusion.Drawing.SolidBrush(SystemColors.ActiveCaption);
			_standard._monthSettings.Style.Image = null;
			_standard._monthSettings.Style.ImageIndex = -2;
			_standard._monthSettings.Style.ImageAlignment = MindFusion.Drawing.ImageAlignment.Center;
			_standard._monthSettings.SubHeaderHeight = 16;
			// In .NET custom date patterns, "MMMM, yyyy" gives the full month name, a comma and
			// the four-digit year.
			_standard._monthSettings.TitleFormat = "MMMM, yyyy";
			_standard._monthSettings.TrailingWeekCount = 0;
			_standard._monthSettings.WeekHeaderFormat = "%w";
			_standard._monthSettings.WeekHeaderStyle = MonthWeekHeaderStyle.None;
			_standard._monthSettings.WeekNumbersHeaderWidth = 0;
		}

		/// <summary>
		/// This has the same precondition as the month helper: _standard must already be assigned.
		/// It overwrites the month-range settings field with a new object.
		/// </summary>
		private static void InitializeTheme_Standard_MonthRangeSettings()
		{
			_standard._monthRangeSettings = new MonthRangeSettings(null);

			_standard._monthRangeSettings.ContentsMargin = 0;
			// The range header is 24 high, taller than the single month's MainHeaderHeight of 18.
			_standard._monthRangeSettings.HeaderHeight = 24;
			_standard._monthRangeSettings.HeaderSpacing = 0;
			_standard._monthRangeSettings.HeaderStyle = MonthRangeHeaderStyles.Title | MonthRangeHeaderStyles.Buttons;
			_standard._monthRangeSettings.Margin = 1;
			_standard._monthRangeSettings.MonthSpacing = 0;
			_standard._monthRangeSettings.MonthsPerRow = 2;
			_standard._monthRangeSettings.NumberOfMonths = 4;
			// The scroll interval equals NumberOfMonths (4), so one scroll step moves past a whole
			// set of shown months and leaves none of them on screen.
			_standard._monthRangeSettings.ScrollInterval = 4;
			// The range style repeats the month-level pattern: regular 8-point text, a bold
			// header, HighlightText on an ActiveCaption header brush, and zero-width borders. The
			// one difference is that its body text uses ControlText.
			_standard._monthRangeSettings.Style.Font = new System.Drawing.Font(_defaultFontName, 8f, System.Drawing.FontStyle.Regular);
			_standard._monthRangeSettings.Style.TextColor = Theme.SystemColors.ControlText;
			_standard._monthRangeSettings.Style.TextAlignment = MindFusion.Drawing.TextAlignment.TopLeft;
			_standard._monthRangeSettings.Style.TextLeftMargin = 0;
			_standard._monthRangeSettings.Style.TextTopMargin = 0;
			_standard._monthRangeSettings.Style.TextRightMargin = 0;
			_standard._monthRangeSettings.Style.TextBottomMargin = 0;
			_standard._monthRangeSettings.Style.BorderTopColor = Theme.SystemColors.ControlLight;
			_standard._monthRangeSettings.Style.BorderTopWidth = 0;
			_standard._monthRangeSettings.Style.BorderLeftColor = Theme.SystemColors.ControlLight;
			_standard._monthRangeSettings.Style.BorderLeftWidth = 0;
			_standard._monthRangeSettings.Style.BorderBottomColor = Theme.SystemColors.ControlDark;
			_standard._monthRangeSettings.Style.BorderBottomWidth = 0;
			_standard._monthRangeSettings.Style.BorderRightColor = Theme.SystemColors.ControlDark;
			_standard._monthRangeSettings.Style.BorderRightWidth = 0;
			_standard._monthRangeSettings.Style.LineColor = Theme.SystemColors.WindowFrame;
			_standard._monthRangeSettings.Style.FillColor = Theme.SystemColors.Window;
			// The range body gets a solid Window brush, unlike the null brush on the month's day
			// cells.
			_standard._monthRangeSettings.Style.Brush = new MindFusion.Drawing.SolidBrush(SystemColors.Window);

			_standard._monthRangeSettings.Style.HeaderFont = new System.Drawing.Font(_defaultFontName, 8f, System.Drawing.FontStyle.Bold);
			_standard._monthRangeSettings.Style.HeaderTextColor = Theme.SystemColors.HighlightText;
			_standard._monthRangeSettings.Style.HeaderTextLeftMargin = 0;
			_standard._monthRangeSettings.Style.HeaderTextTopMargin = 0;
			_standard._monthRangeSettings.Style.HeaderTextRightMargin = 0;
			_standard._monthRangeSettings.Style.HeaderTextBottomMargin = 0;
			_standard._monthRangeSettings.Style.HeaderBorderTopColor = Theme.SystemColors.ControlLight;
			_standard._monthRangeSettings.Style.HeaderBorderTopWidth = 0;
			_standard._monthRangeSettings.Style.HeaderBorderLeftColor = Theme.SystemColors.ControlLight;
			_standard._monthRangeSettings.Style.HeaderBorderLeftWidth = 0;
			_standard._monthRangeSettings.Style.HeaderBorderBottomColor = Theme.SystemColors.ControlDark;
			_standard._monthRangeSettings.Style.HeaderBorderBottomWidth = 0;
			_standard._monthRangeSettings.Style.HeaderBorderRightColor = Theme.SystemColors.ControlDark;
			_standard._monthRangeSettings.Style.HeaderBorderRightWidth = 0;
			_standard._monthRangeSettings.Style.HeaderTextAlignment = MindFusion.Drawing.TextAlignment.MiddleCenter;
			_standard._monthRangeSettings.Style.HeaderBrush = new MindFusion.Drawing.SolidBrush(SystemColors.ActiveCaption);
			_standard._monthRangeSettings.Style.Image = null;
			_standard._monthRangeSettings.Style.ImageIndex = -2;
			_standard._monthRangeSettings.Style.ImageAlignment = MindFusion.Drawing.ImageAlignment.Center;
			_standard._monthRangeSettings.TitleFormat = "MMMM, yyyy";
			// TitleSeparator is placed between titles built with the TitleFormat just above.
			_standard._monthRangeSettings.TitleSeparator = " - ";
			_standard._monthRangeSettings.VisibleRows = 2;
		}

		/// <summary>
		/// This is the third Standard helper. It has the same need for _standard to be assigned and
		/// creates a new ListViewSettings object, replacing the old one.
		/// </summary>
		private static void InitializeTheme_Standard_ListViewSettings()
		{
			_standard._listViewSettings = new ListViewSettings(null);

			_standard._listViewSettings.ContentsMargin = 1;
			// Unlike the month day cells, the first day of a month here uses "MMM, dd", which in
			// .NET patterns is the abbreviated month name plus a two-digit day. The other two
			// formats stay "d ".
			_standard._listViewSettings.CellSettings.FirstDayOfMonthFormat = "MMM, dd";
			_standard._listViewSettings.CellSettings.FirstDayOfYearFormat = "d ";
			_standard._listViewSettings.CellSettings.GeneralFormat = "d ";
			// List cells put their header on the left with a size of 20, whereas month day headers
			// sit on top with size 0.
			_standard._listViewSettings.CellSettings.HeaderPosition = Position.Left;
			_standard._listViewSettings.CellSettings.HeaderSize = 20;
			_standard._listViewSettings.CellSettings.Margin = 0;
			_standard._listViewSettings.CellSettings.ShowToday = State.Disabled;

			_standard._listViewSettings.CellSettings.Style.Font = new System.Drawing.Font(_defaultFontName, 8f, System.Drawing.FontStyle.Regular);
			_standard._listViewSettings.CellSettings.Style.TextColor = Theme.SystemColors.ControlText;
			_standard._listViewSettings.CellSettings.Style.TextAlignment = MindFusion.Drawing.TextAlignment.TopLeft;
			_standard._listViewSettings.CellSettings.Style.TextLeftMargin = 0;
			_standard._listViewSettings.CellSettings.Style.TextTopMargin = 0;
			_standard._listViewSettings.CellSettings.Style.TextRightMargin = 0;
			_standard._listViewSettings.CellSettings.Style.TextBottomMargin = 0;
			_standard._listViewSettings.CellSettings.Style.BorderTopColor = Theme.SystemColors.ControlLight;
			_standard._listViewSettings.CellSettings.Style.BorderTopWidth = 0;
			_standard._listViewSettings.CellSettings.Style.BorderLeftColor = Theme.SystemColors.ControlLight;
			_standard._listViewSettings.CellSettings.Style.BorderLeftWidth = 0;
			_standard._listViewSettings.CellSettings.Style.BorderBottomColor = Theme.SystemColors.ControlDark;
			_standard._listViewSettings.CellSettings.Style.BorderBottomWidth = 0;
			_standard._listViewSettings.CellSettings.Style.BorderRightColor = Theme.SystemColors.ControlDark;
			_standard._listViewSettings.CellSettings.Style.BorderRightWidth = 0;
			_standard._listViewSettings.CellSettings.Style.LineColor = Theme.SystemColors.WindowFrame;
			_standard._listViewSettings.CellSettings.Style.FillColor = Theme.SystemColors.Window;
			// As with the month day cells, the list cells use a null brush and a Window fill
			// color.
			_standard._listViewSettings.CellSettings.Style.Brush = null;

			_standard._listViewSettings.CellSettings.Style.HeaderFont = new System.Drawing.Font(_defaultFontName, 8f, System.Drawing.FontStyle.Regular);
			_standard._listViewSettings.CellSettings.Style.HeaderTextColor = Theme.SystemColors.ControlText;
			_standard._listViewSettings.CellSettings.Style.HeaderTextLeftMargin = 0;
			_standard._listViewSettings.CellSettings.Style.HeaderTextTopMargin = 0;
			_standard._listViewSettings.CellSettings.Style.HeaderTextRightMargin = 0;
			_standard._listViewSettings.CellSettings.Style.HeaderTextBottomMargin = 0;
			_standard._listViewSettings.CellSettings.Style.HeaderBorderTopColor = Theme.SystemColors.ControlLight;
			_standard._listViewSettings.CellSettings.Style.HeaderBorderTopWidth = 0;
			_standard._listViewSettings.CellSettings.Style.HeaderBorderLeftColor = Theme.SystemColors.ControlLight;
			_standard._listViewSettings.CellSettings.Style.HeaderBorderLeftWidth = 0;
			_standard._listViewSettings.CellSettings.Style.HeaderBorderBottomColor = Theme.SystemColors.ControlDark;
			_standard._listViewSettings.CellSettings.Style.HeaderBorderBottomWidth = 0;
			_standard._listViewSettings.CellSettings.Style.HeaderBorderRightColor = Theme.SystemColors.ControlDark;
			_standard._listViewSettings.CellSettings.Style.HeaderBorderRightWidth = 0;
			_standard._listViewSettings.CellSettings.Style.HeaderTextAlignment = MindFusion.Drawing.TextAlignment.MiddleCenter;
			_standard._listViewSettings.CellSettings.Style.HeaderBrush = null;
			_standard._listViewSettings.CellSettings.Style.Image = null;
			_standard._listViewSettings.CellSettings.Style.ImageIndex = -2;
			_standard._listViewSettings.CellSettings.Style.ImageAlignment = MindFusion.Drawing.ImageAlignment.Center;
			_standard._listViewSettings.CellSettings.TodayColor = System.Drawing.Color.Orange;
			_standard._listViewSettings.CellSpacing = 1;
			_standard._listViewSettings.CellUnits = TimeUnit.Day;
			_standard._listViewSettings.EnableMilestoneMode = State.Disabled;
			_standard._listViewSettings.EnableSnapping = State.Disabled;
			_standard._listViewSettings.EnableVirtualItemSpace = State.Disabled;
			_standard._listViewSettings.EvenWeeksBrush = null;
			_standard._listViewSettings.FreeDrag = State.Disabled;
			// GroupHeaderSize is 0 and ShowGroupHeader is Disabled, yet GroupHeaderStyle is still
			// fully filled in below with the same values as the main list style.
			_standard._listViewSettings.GroupHeaderSize = 0;

			_standard._listViewSettings.GroupHeaderStyle.Font = new System.Drawing.Font(_defaultFontName, 8f, System.Drawing.FontStyle.Regular);
			_standard._listViewSettings.GroupHeaderStyle.TextColor = Theme.SystemColors.ControlText;
			_standard._listViewSettings.GroupHeaderStyle.TextAlignment = MindFusion.Drawing.TextAlignment.TopLeft;
			_standard._listViewSettings.GroupHeaderStyle.TextLeftMargin = 0;
			_standard._listViewSettings.GroupHeaderStyle.TextTopMargin = 0;
			_standard._listViewSettings.GroupHeaderStyle.TextRightMargin = 0;
			_standard._listViewSettings.GroupHeaderStyle.TextBottomMargin = 0;
			_standard._listViewSettings.GroupHeaderStyle.BorderTopColor = Theme.SystemColors.ControlLight;
			_standard._listViewSettings.GroupHeaderStyle.BorderTopWidth = 0;
			_standard._listViewSettings.GroupHeaderStyle.BorderLeftColor = Theme.SystemColors.ControlLight;
			_standard._listViewSettings.GroupHeaderStyle.BorderLeftWidth = 0;
			_standard._listViewSettings.GroupHeaderStyle.BorderBottomColor = Theme.SystemColors.ControlDark;
			_standard._listViewSettings.GroupHeaderStyle.BorderBottomWidth = 0;
			_standard._listViewSettings.GroupHeaderStyle.BorderRightColor = Theme.SystemColors.ControlDark;
			_standard._listViewSettings.GroupHeaderStyle.BorderRightWidth = 0;
			_standard._listViewSettings.GroupHeaderStyle.LineColor = Theme.SystemColors.WindowFrame;
			_standard._listViewSettings.GroupHeaderStyle.FillColor = Theme.SystemColors.Window;
			// The group header body gets a solid Window brush, which matches the main list style
			// set later.
			_standard._listViewSettings.GroupHeaderStyle.Brush = new MindFusion.Drawing.SolidBrush(SystemColors.Window);

			_standard._listViewSettings.GroupHeaderStyle.HeaderFont = new System.Drawing.Font(_defaultFontName, 8f, System.Drawing.FontStyle.Bold);
			_standard._listViewSettings.GroupHeaderStyle.HeaderTextColor = Theme.SystemColors.HighlightText;
			_standard._listViewSettings.GroupHeaderStyle.HeaderTextLeftMargin = 0;
			_standard._listViewSettings.GroupHeaderStyle.HeaderTextTopMargin = 0;
			_standard._listViewSettings.GroupHeaderStyle.HeaderTextRightMargin = 0;
			_standard._listViewSettings.GroupHeaderStyle.HeaderTextBottomMargin = 0;
			_standard._listViewSettings.GroupHeaderStyle.HeaderBorderTopColor = Theme.SystemColors.ControlLight;
			_standard._listViewSettings.GroupHeaderStyle.HeaderBorderTopWidth = 0;
			_standard._listViewSettings.GroupHeaderStyle.HeaderBorderLeftColor = Theme.SystemColors.ControlLight;
			_standard._listViewSettings.GroupHeaderStyle.HeaderBorderLeftWidth = 0;
			_standard._listViewSettings.GroupHeaderStyle.HeaderBorderBottomColor = Theme.SystemColors.ControlDark;
			_standard._listViewSettings.GroupHeaderStyle.HeaderBorderBottomWidth = 0;
			_standard._listViewSettings.GroupHeaderStyle.HeaderBorderRightColor = Theme.SystemColors.ControlDark;
			_standard._listViewSettings.GroupHeaderStyle.HeaderBorderRightWidth = 0;
			_standard._listViewSettings.GroupHeaderStyle.HeaderTextAlignment = MindFusion.Drawing.TextAlignment.MiddleCenter;
			_standard._listViewSettings.GroupHeaderStyle.HeaderBrush = new MindFusion.Drawing.SolidBrush(SystemColors.ActiveCaption);
			_standard._listViewSettings.GroupHeaderStyle.Image = null;
			_standard._listViewSettings.GroupHeaderStyle.ImageIndex = -2;
			_standard._listViewSettings.GroupHeaderStyle.ImageAlignment = MindFusion.Drawing.ImageAlignment.Center;
			// The list header is 60 high and its subheader 16, the same subheader height used for
			// the month.
			_standard._listViewSettings.HeaderSize = 60;
			_standard._listViewSettings.SubHeaderSize = 16;
			// 7 subheader divisions together with SubheaderPerCell in the header flags on the next
			// line.
			_standard._listViewSettings.SubHeaderDivisions = 7;
			_standard._listViewSettings.HeaderStyle = ListViewHeaderStyles.Title | ListViewHeaderStyles.SubheaderPerCell;
			_standard._listViewSettings.NumberOfCells = 14;
			_standard._listViewSettings.OddWeeksBrush = null;
			_standard._listViewSettings.Orientation = Orientation.Vertical;
			_standard._listViewSettings.SnapUnit = TimeUnit.Second;
			_standard._listViewSettings.ScrollStep = 1;
			// Group headers and navigation buttons are both disabled for the Standard list view.
			_standard._listViewSettings.ShowGroupHeader = State.Disabled;
			_standard._listViewSettings.ShowNavigationButtons = State.Disabled;
			_standard._listViewSettings.Style.Font = new System.Drawing.Font(_defaultFontName, 8f, System.Drawing.FontStyle.Regular);
			_standard._listViewSettings.Style.TextColor = Theme.SystemColors.ControlText;
			_standard._listViewSettings.Style.TextAlignment = MindFusion.Drawing.TextAlignment.TopLeft;
			_standard._listViewSettings.Style.TextLeftMargin = 0;
			_standard._listViewSettings.Style.TextTopMargin = 0;
			_standard._listViewSettings.Style.TextRightMargin = 0;
			_standard._listViewSettings.Style.TextBottomMargin = 0;
			_standard._listViewSettings.Style.BorderTopColor = Theme.SystemColors.ControlLight;
			_standard._listViewSettings.Style.BorderTopWidth = 0;
			_standard._listViewSettings.Style.BorderLeftColor = Theme.SystemColors.ControlLight;
			_standard._listViewSettings.Style.BorderLeftWidth = 0;
			_standard._listViewSettings.Style.BorderBottomColor = Theme.SystemColors.ControlDark;
			_standard._listViewSettings.Style.BorderBottomWidth = 0;
			_standard._listViewSettings.Style.BorderRightColor = Theme.SystemColors.ControlDark;
			_standard._listViewSettings.Style.BorderRightWidth = 0;
			_standard._listViewSettings.Style.LineColor = Theme.SystemColors.WindowFrame;
			_standard._listViewSettings.Style.FillColor = Theme.SystemColors.Window;
			_standard._listViewSettings.Style.Brush = new MindFusion.Drawing.SolidBrush(SystemColors.Window);

			_standard._listViewSettings.Style.HeaderFont = new System.Drawing.Font(_defaultFontName, 8f, System.Drawing.FontStyle.Bold);
			_standard._listViewSettings.Style.HeaderTextColor = Theme.SystemColors.HighlightText;
			_standard._listViewSettings.Style.HeaderTextLeftMargin = 0;
			_standard._listViewSettings.Style.HeaderTextTopMargin = 0;
			_standard._listViewSettings.Style.HeaderTextRightMargin = 0;
			_standard._listViewSettings.Style.HeaderTextBottomMargin = 0;
			_standard._listViewSettings.Style.HeaderBorderTopColor = Theme.SystemColors.ControlLight;
			_standard._listViewSettings.Style.HeaderBorderTopWidth = 0;
			_standard._listViewSettings.Style.HeaderBorderLeftColor = Theme.SystemColors.ControlLight;
			_standard._listViewSettings.Style.HeaderBorderLeftWidth = 0;
			_standard._listViewSettings.Style.HeaderBorderBottomColor = Theme.SystemColors.ControlDark;
			_standard._listViewSettings.Style.HeaderBorderBottomWidth = 0;
			_standard._listViewSettings.Style.HeaderBorderRightColor = Theme.SystemColors.ControlDark;
			_standard._listViewSettings.Style.HeaderBorderRightWidth = 0;
			_standard._listViewSettings.Style.HeaderTextAlignment = MindFusion.Drawing.TextAlignment.MiddleCenter;
			_standard._listViewSettings.Style.HeaderBrush = new MindFusion.Drawing.SolidBrush(SystemColors.ActiveCaption);
			_standard._listViewSettings.Style.Image = null;
			_standard._listViewSettings.Style.ImageIndex = -2;
			_standard._listViewSettings.Style.ImageAlignment = MindFusion.Drawing.ImageAlignment.Center;
			// TotalLaneCount is 0 for the Standard list view.
			_standard._listViewSettings.TotalLaneCount = 0;
			// The "\n" escape puts a line break into the title format. In .NET patterns this shows
			// the abbreviated day name and a comma on one line, and the two-digit day and
			// abbreviated month on the next, if the text is drawn with line breaks kept.
			_standard._listViewSettings.TitleFormat = "ddd,\ndd MMM";
			_standard._listViewSettings.SubTitleFormat = "ddd";
			_standard._listViewSettings.VisibleColumns = 1;
			_standard._listViewSettings.VisibleCells = 7;
		}

		#endregion


		#region Custom Private Code
		
		/// <summary>
		/// Goes through the MonthSettings, ListViewSettings and WeekRangeSettings properties, not
		/// the fields, and returns the per-cell settings object they expose, not a copy made here.
		/// Callers that change the result change the theme.
		/// </summary>
		internal CellSettings GetCellSettings(CellSettingsType type)
		{
			// Only three kinds are mapped: Month gives the month's day settings, List gives the
			// list view's cell settings, and WeekRange gives the week range's day settings.
			switch (type)
			{
				case CellSettingsType.Month:
					return MonthSettings.DaySettings;
				case CellSettingsType.List:
					return ListViewSettings.CellSettings;
				case CellSettingsType.WeekRange:
					return WeekRangeSettings.DaySettings;
			}

			// Any other CellSettingsType value, including an undefined value cast to the enum,
			// falls through to null. Callers must check for null before use.
			return null;
		}

		#endregion


		#region BuiltIn Theme Instances
		
		/// <summary>
		/// These protected fields hold each theme's settings. The protected constructor does not
		/// set them, so a derived theme's fields stay null until its own code assigns them. The
		/// static helpers above write into _standard's copies.
		/// </summary>
		protected MonthSettings _monthSettings;
		protected MonthRangeSettings _monthRangeSettings;
		protected ListViewSettings _listViewSettings;
		protected WeekRangeSettings _weekRangeSettings;
		protected TimetableSettings _timetableSettings;
		protected ResourceViewSettings _resourceViewSettings;
		protected ItemSettings _itemSettings;
		protected SelectionStyle _selectionStyle;
		/// <summary>
		/// The selection options use the State type for enabled, multiple and continuous, as the
		/// settings above do for their on/off values.
		/// </summary>
		protected State _selectionEnabled;
		protected Style _selectionSelectedElementsStyle;
		protected State _selectionAllowMultiple;
		protected State _selectionContinuous;

		#endregion
	}
}
