/*
 * Builds the default ("standard") settings for the week-range and timetable views by writing fixed
 * values into the shared _standard object. Each of the two private static methods first replaces
 * one settings object on _standard with a fresh instance, then sets its properties one assignment
 * at a time. Neither method reads earlier state, so running either again discards any changes made
 * to the settings object it replaces. Most colors come from System.Drawing.SystemColors, and fonts
 * use the family named by _defaultFontName, so _standard and _defaultFontName must both be ready
 * before either method runs. The two methods do not depend on each other and can run in either
 * order.
 */
using MindFusion.Drawing;
using System.Drawing;

namespace MindFusion.Scheduling.WinForms
{
	/// <summary>
	/// Implements a simple theme mechanism used by WeekRangeView and TimetableView controls.
	/// </summary>
	public partial class Theme
	{
		#region Methods

		#region Standard.WeekRange

		/// <summary>
		/// Fills _standard._weekRangeSettings with the standard week-range look: compact day cells,
		/// no header bands, and weekends grouped, shown five weeks at a time. Every line after the
		/// constructor writes into the same new object, so the constructor call has to stay first.
		/// </summary>
		private static void InitializeTheme_Standard_WeekRangeSettings()
		{
			// Stores the new object before any property is set; the chained writes below, such as
			// DaySettings.Style.Font, need DaySettings and its Style to be non-null once this
			// constructor returns.
			_standard._weekRangeSettings = new WeekRangeSettings(null);
			_standard._weekRangeSettings.DayDistance = 1;
			_standard._weekRangeSettings.DayNamesHeaderHeight = 0;
			// With ShowDayOfWeek enabled further down, day names use the single-letter form.
			_standard._weekRangeSettings.DayOfWeekFormat = DayOfWeekFormat.SingleLetter;
			// All three day formats get the same "d " pattern, so the first day of a month or year
			// looks like any other day. As a .NET date format, "d " with its trailing space is a
			// custom pattern that gives the day of month without a leading zero, so day 5 prints
			// as "5 ". A bare "d" would instead be the standard short-date pattern, so keep the
			// space if these strings reach DateTime formatting.
			_standard._weekRangeSettings.DaySettings.FirstDayOfMonthFormat = "d "; 
			_standard._weekRangeSettings.DaySettings.FirstDayOfYearFormat = "d "; 
			_standard._weekRangeSettings.DaySettings.GeneralFormat = "d "; 
			// Day headers sit on top, 20 units high, and the day margin is 0, so cells lie edge to
			// edge apart from DayDistance 1.
			_standard._weekRangeSettings.DaySettings.HeaderPosition = Position.Top;	
			_standard._weekRangeSettings.DaySettings.HeaderSize = 20;				
			_standard._weekRangeSettings.DaySettings.Margin = 0;
			// Today highlighting is off, but TodayColor is still set below, so enabling ShowToday
			// alone is enough to show it in orange.
			_standard._weekRangeSettings.DaySettings.ShowToday = State.Disabled; 
			// Each assignment creates its own 8-point Font rather than sharing one. A Font is
			// disposable and holds a system handle, and these instances stay alive as long as the
			// settings object that holds them.
			_standard._weekRangeSettings.DaySettings.Style.Font = new Font(_defaultFontName, 8.0f, FontStyle.Regular);
			_standard._weekRangeSettings.DaySettings.Style.TextColor = SystemColors.ControlText;
			_standard._weekRangeSettings.DaySettings.Style.TextAlignment = MindFusion.Drawing.TextAlignment.TopLeft;
			_standard._weekRangeSettings.DaySettings.Style.TextLeftMargin = 0;
			_standard._weekRangeSettings.DaySettings.Style.TextTopMargin = 0;
			_standard._weekRangeSettings.DaySettings.Style.TextRightMargin = 0;
			_standard._weekRangeSettings.DaySettings.Style.TextBottomMargin = 0;			
			// The day border colors follow a raised pattern: ControlLight on the top and left,
			// ControlDark on the bottom and right. Every width in this block is 0.
			_standard._weekRangeSettings.DaySettings.Style.BorderTopColor = SystemColors.ControlLight;
			_standard._weekRangeSettings.DaySettings.Style.BorderTopWidth = 0;
			_standard._weekRangeSettings.DaySettings.Style.BorderLeftColor = SystemColors.ControlLight;
			_standard._weekRangeSettings.DaySettings.Style.BorderLeftWidth = 0;
			_standard._weekRangeSettings.DaySettings.Style.BorderBottomColor = SystemColors.ControlDark;
			_standard._weekRangeSettings.DaySettings.Style.BorderBottomWidth = 0;
			_standard._weekRangeSettings.DaySettings.Style.BorderRightColor = SystemColors.ControlDark;
			_standard._weekRangeSettings.DaySettings.Style.BorderRightWidth = 0;
			_standard._weekRangeSettings.DaySettings.Style.LineColor = SystemColors.WindowFrame;
			_standard._weekRangeSettings.DaySettings.Style.FillColor = SystemColors.Window;
			// The day cell brush is left null while FillColor is the window color. The outer Style
			// further down sets both a solid window brush and the same FillColor.
			_standard._weekRangeSettings.DaySettings.Style.Brush = null;
			_standard._weekRangeSettings.DaySettings.Style.HeaderFont = new Font(_defaultFontName, 8.0f, FontStyle.Regular);
			_standard._weekRangeSettings.DaySettings.Style.HeaderTextColor = SystemColors.ControlText;
			_standard._weekRangeSettings.DaySettings.Style.HeaderTextLeftMargin = 0;
			_standard._weekRangeSettings.DaySettings.Style.HeaderTextTopMargin = 0;
			_standard._weekRangeSettings.DaySettings.Style.HeaderTextRightMargin = 0;
			_standard._weekRangeSettings.DaySettings.Style.HeaderTextBottomMargin = 0;
			// Day header borders repeat the same light and dark pattern with zero widths, and
			// HeaderBrush stays null like the cell brush.
			_standard._weekRangeSettings.DaySettings.Style.HeaderBorderTopColor = SystemColors.ControlLight;
			_standard._weekRangeSettings.DaySettings.Style.HeaderBorderTopWidth = 0;
			_standard._weekRangeSettings.DaySettings.Style.HeaderBorderLeftColor = SystemColors.ControlLight;
			_standard._weekRangeSettings.DaySettings.Style.HeaderBorderLeftWidth = 0;
			_standard._weekRangeSettings.DaySettings.Style.HeaderBorderBottomColor = SystemColors.ControlDark;
			_standard._weekRangeSettings.DaySettings.Style.HeaderBorderBottomWidth = 0;
			_standard._weekRangeSettings.DaySettings.Style.HeaderBorderRightColor = SystemColors.ControlDark;
			_standard._weekRangeSettings.DaySettings.Style.HeaderBorderRightWidth = 0;
			_standard._weekRangeSettings.DaySettings.Style.HeaderTextAlignment = MindFusion.Drawing.TextAlignment.MiddleCenter;
			_standard._weekRangeSettings.DaySettings.Style.HeaderBrush = null;			
			_standard._weekRangeSettings.DaySettings.Style.Image = null;
			// Every style block in both methods pairs a null Image with this same -2 ImageIndex
			// and centered alignment; keep them consistent when adding a style.
			_standard._weekRangeSettings.DaySettings.Style.ImageIndex = -2;
			_standard._weekRangeSettings.DaySettings.Style.ImageAlignment = ImageAlignment.Center;
			// One of only two fixed non-system colors here besides the shadow black, matching
			// NowColor in the timetable settings.
			_standard._weekRangeSettings.DaySettings.TodayColor = Color.Orange;				
			// The even-month and odd-month brushes are both left null, so month alternation has no
			// brush of its own in this theme.
			_standard._weekRangeSettings.EvenMonthsBrush = null;
			// Weekend days are grouped, and "/" is the separator text set for their combined
			// title.
			_standard._weekRangeSettings.GroupWeekends = State.Enabled;
			_standard._weekRangeSettings.GroupWeekendsTitleSeparator = "/";
			// No header style, with ReferenceHeaderHeight, TimePeriodHeaderHeight and
			// DayNamesHeaderHeight all 0.
			_standard._weekRangeSettings.HeaderStyle = WeekRangeHeaderStyle.None;
			_standard._weekRangeSettings.Margin = 1;
			_standard._weekRangeSettings.OddMonthsBrush = null;
			_standard._weekRangeSettings.ReferenceHeaderHeight = 0;
			_standard._weekRangeSettings.ShowDayOfWeek = State.Enabled;
			// The view-level Style uses the same 8-point regular font as the day cells, with a
			// bold variant for headers.
			_standard._weekRangeSettings.Style.Font = new Font(_defaultFontName, 8.0f, FontStyle.Regular);
			_standard._weekRangeSettings.Style.TextColor = SystemColors.ControlText;
			// The shadow color and offset are filled in even though ShadowStyle is None, so
			// switching the style on gives a 1-unit black shadow without further setup.
			_standard._weekRangeSettings.Style.TextShadowStyle = ShadowStyle.None;
			_standard._weekRangeSettings.Style.TextShadowColor = Color.Black;
			_standard._weekRangeSettings.Style.TextShadowOffset = 1;
			_standard._weekRangeSettings.Style.TextAlignment = MindFusion.Drawing.TextAlignment.MiddleCenter;
			_standard._weekRangeSettings.Style.TextLeftMargin = 0;
			_standard._weekRangeSettings.Style.TextTopMargin = 0;
			_standard._weekRangeSettings.Style.TextRightMargin = 0;
			_standard._weekRangeSettings.Style.TextBottomMargin = 0;			
			_standard._weekRangeSettings.Style.BorderTopColor = SystemColors.ControlLight;
			_standard._weekRangeSettings.Style.BorderTopWidth = 0;
			_standard._weekRangeSettings.Style.BorderLeftColor = SystemColors.ControlLight;
			_standard._weekRangeSettings.Style.BorderLeftWidth = 0;
			_standard._weekRangeSettings.Style.BorderBottomColor = SystemColors.ControlDark;
			_standard._weekRangeSettings.Style.BorderBottomWidth = 0;
			_standard._weekRangeSettings.Style.BorderRightColor = SystemColors.ControlDark;
			_standard._weekRangeSettings.Style.BorderRightWidth = 0;
			_standard._weekRangeSettings.Style.LineColor = SystemColors.WindowFrame;
			_standard._weekRangeSettings.Style.FillColor = SystemColors.Window;
			// MindFusion.Drawing.SolidBrush is fully qualified because System.Drawing, also
			// imported, has its own SolidBrush, and the short name would be ambiguous.
			_standard._weekRangeSettings.Style.Brush = new MindFusion.Drawing.SolidBrush(SystemColors.Window);
			// Bold header text in HighlightText is meant to sit on the ActiveCaption header brush
			// set below.
			_standard._weekRangeSettings.Style.HeaderFont = new Font(_defaultFontName, 8.0f, FontStyle.Bold);
			_standard._weekRangeSettings.Style.HeaderTextColor = SystemColors.HighlightText;
			_standard._weekRangeSettings.Style.HeaderTextShadowStyle = ShadowStyle.None;
			_standard._weekRangeSettings.Style.HeaderTextShadowColor = Color.Black;
			_standard._weekRangeSettings.Style.HeaderTextShadowOffset = 1;
			_standard._weekRangeSettings.Style.HeaderTextLeftMargin = 0;
			_standard._weekRangeSettings.Style.HeaderTextTopMargin = 0;
			_standard._weekRangeSettings.Style.HeaderTextRightMargin = 0;
			_standard._weekRangeSettings.Style.HeaderTextBottomMargin = 0;
			_standard._weekRangeSettings.Style.HeaderBorderTopColor = SystemColors.ControlLight;
			_standard._weekRangeSettings.Style.HeaderBorderTopWidth = 0;
			_standard._weekRangeSettings.Style.HeaderBorderLeftColor = SystemColors.ControlLight;
			_standard._weekRangeSettings.Style.HeaderBorderLeftWidth = 0;
			_standard._weekRangeSettings.Style.HeaderBorderBottomColor = SystemColors.ControlDark;
			_standard._weekRangeSettings.Style.HeaderBorderBottomWidth = 0;
			_standard._weekRangeSettings.Style.HeaderBorderRightColor = SystemColors.ControlDark;
			_standard._weekRangeSettings.Style.HeaderBorderRightWidth = 0;
			_standard._weekRangeSettings.Style.HeaderTextAlignment = MindFusion.Drawing.TextAlignment.MiddleCenter;
			// Header background brush, paired with the HighlightText color and bold font above.
			_standard._weekRangeSettings.Style.HeaderBrush = new MindFusion.Drawing.SolidBrush(SystemColors.ActiveCaption);
			_standard._weekRangeSettings.Style.Image = null;
			_standard._weekRangeSettings.Style.ImageIndex = -2;
			_standard._weekRangeSettings.Style.ImageAlignment = ImageAlignment.Center;
			_standard._weekRangeSettings.TimePeriodHeaderHeight = 0;
			// "dd MMM" gives a zero-padded day and an abbreviated month name, so day 3 prints as
			// "03" followed by the month. TitleSeparator is " - ", with a space on each side.
			_standard._weekRangeSettings.TitleFormat = "dd MMM";
			_standard._weekRangeSettings.TitleSeparator = " - ";
			// One week per row, in a single column of five rows.
			_standard._weekRangeSettings.ViewStyle = WeekRangeViewStyle.WeekPerRow;
			_standard._weekRangeSettings.VisibleColumns = 1;
			_standard._weekRangeSettings.VisibleRows = 5;
		}

		#endregion

		#region Standard.Timetable

		/// <summary>
		/// Fills _standard._timetableSettings with the standard timetable look: a vertical day
		/// layout of 60-minute cells in 12-hour format, with work hours from 8 to 17. Most optional
		/// headers and features are off. As in the week-range method, the constructor line must
		/// stay first because every later line writes through the new object.
		/// </summary>
		private static void InitializeTheme_Standard_TimetableSettings()
		{
			// Replaces any earlier timetable settings object on _standard; CellStyle, Style,
			// TimelineStyle and WorkTimeCellStyle must be non-null after construction for the
			// chained writes below.
			_standard._timetableSettings = new TimetableSettings(null);
			// Columns can be resized by the user, and MinColumnSize below is set to 20.
			_standard._timetableSettings.AllowResizeColumns = State.Enabled;
			_standard._timetableSettings.CellSize = 20;;
			// CellStyle leaves Font and HeaderFont null, whereas Style gets explicit 8-point
			// regular and bold fonts.
			_standard._timetableSettings.CellStyle.Font = null;				
			_standard._timetableSettings.CellStyle.TextColor = SystemColors.ControlText;
			_standard._timetableSettings.CellStyle.TextShadowStyle = ShadowStyle.None;
			_standard._timetableSettings.CellStyle.TextShadowColor = Color.Black;
			_standard._timetableSettings.CellStyle.TextShadowOffset = 1;
			_standard._timetableSettings.CellStyle.TextAlignment = MindFusion.Drawing.TextAlignment.TopLeft;
			_standard._timetableSettings.CellStyle.TextLeftMargin = 0;
			_standard._timetableSettings.CellStyle.TextTopMargin = 0;
			_standard._timetableSettings.CellStyle.TextRightMargin = 0;
			_standard._timetableSettings.CellStyle.TextBottomMargin = 0;				
			// Unlike Style and TimelineStyle, plain cells use WindowFrame on all four sides at
			// width 1.
			_standard._timetableSettings.CellStyle.BorderTopColor = SystemColors.WindowFrame;
			_standard._timetableSettings.CellStyle.BorderTopWidth = 1;
			_standard._timetableSettings.CellStyle.BorderLeftColor = SystemColors.WindowFrame;
			_standard._timetableSettings.CellStyle.BorderLeftWidth = 1;
			_standard._timetableSettings.CellStyle.BorderBottomColor = SystemColors.WindowFrame;
			_standard._timetableSettings.CellStyle.BorderBottomWidth = 1;
			_standard._timetableSettings.CellStyle.BorderRightColor = SystemColors.WindowFrame;
			_standard._timetableSettings.CellStyle.BorderRightWidth = 1;
			_standard._timetableSettings.CellStyle.LineColor = SystemColors.WindowFrame;
			_standard._timetableSettings.CellStyle.FillColor = SystemColors.Window;
			_standard._timetableSettings.CellStyle.Brush = null;
			_standard._timetableSettings.CellStyle.HeaderFont = null;
			_standard._timetableSettings.CellStyle.HeaderTextColor = SystemColors.ControlText;
			_standard._timetableSettings.CellStyle.HeaderTextShadowStyle = ShadowStyle.None;
			_standard._timetableSettings.CellStyle.HeaderTextShadowColor = Color.Black;
			_standard._timetableSettings.CellStyle.HeaderTextShadowOffset = 1;
			_standard._timetableSettings.CellStyle.HeaderTextLeftMargin = 0;
			_standard._timetableSettings.CellStyle.HeaderTextTopMargin = 0;
			_standard._timetableSettings.CellStyle.HeaderTextRightMargin = 0;
			_standard._timetableSettings.CellStyle.HeaderTextBottomMargin = 0;
			// Cell header borders go back to the light and dark pattern at width 0.
			_standard._timetableSettings.CellStyle.HeaderBorderTopColor = SystemColors.ControlLight;
			_standard._timetableSettings.CellStyle.HeaderBorderTopWidth = 0;
			_standard._timetableSettings.CellStyle.HeaderBorderLeftColor = SystemColors.ControlLight;
			_standard._timetableSettings.CellStyle.HeaderBorderLeftWidth = 0;
			_standard._timetableSettings.CellStyle.HeaderBorderBottomColor = SystemColors.ControlDark;
			_standard._timetableSettings.CellStyle.HeaderBorderBottomWidth = 0;
			_standard._timetableSettings.CellStyle.HeaderBorderRightColor = SystemColors.ControlDark;
			_standard._timetableSettings.CellStyle.HeaderBorderRightWidth = 0;
			_standard._timetableSettings.CellStyle.HeaderTextAlignment = MindFusion.Drawing.TextAlignment.MiddleCenter;
			_standard._timetableSettings.CellStyle.HeaderBrush = null;
			_standard._timetableSettings.CellStyle.Image = null;
			_standard._timetableSettings.CellStyle.ImageIndex = -2;
			_standard._timetableSettings.CellStyle.ImageAlignment = ImageAlignment.Center;
			// CellTime is built through the TimeSpans.FromMinutes helper with 60, the same value
			// later given to SnapInterval.
			_standard._timetableSettings.CellTime = TimeSpans.FromMinutes(60);
			// ColumnBandSize is 3, and VisibleColumns is set to 1 further down.
			_standard._timetableSettings.ColumnBandSize = 3;
			// A day header brush is set although ShowDayHeader is disabled below.
			_standard._timetableSettings.DayHeaderBrush = new MindFusion.Drawing.SolidBrush(SystemColors.Window);
			_standard._timetableSettings.DayHeaderMinSize = 5;
			// Automatic day change and snapping are off, while collisions and day items are on.
			_standard._timetableSettings.EnableAutoDayChange = State.Disabled;
			_standard._timetableSettings.EnableCollisions = State.Enabled;
			_standard._timetableSettings.EnableDayItems = State.Enabled;
			_standard._timetableSettings.EnableSnapping = State.Disabled;
			// EndTime is a plain integer, unlike CellTime and SnapInterval, which go through
			// TimeSpans.FromMinutes.
			_standard._timetableSettings.EndTime = 1440;
			_standard._timetableSettings.ExpandActiveItemOn = ItemAction.None;
			// In .NET format terms, "h:mm tt" gives the hour without padding, two-digit minutes
			// and the AM/PM designator, so 13:05 prints as "1:05 PM" under an English culture. The
			// "tt" part is empty in cultures without a designator. This lines up with
			// TwelveHourFormat, ShowAM and the leading-zero MinuteFormat set here.
			_standard._timetableSettings.GeneralFormat = "h:mm tt";
			_standard._timetableSettings.GroupHours = State.Enabled;
			// "MMM dd, yyyy" gives the abbreviated month name, a zero-padded day, a comma and a
			// four-digit year.
			_standard._timetableSettings.HeaderDateFormat = "MMM dd, yyyy";
			// The info header gets a window-colored brush and a size of 20 even though
			// ShowInfoHeader is disabled, so enabling it needs no other change.
			_standard._timetableSettings.InfoHeaderBrush = new MindFusion.Drawing.SolidBrush(SystemColors.Window);
			_standard._timetableSettings.InfoHeaderSize = 20;
			_standard._timetableSettings.ItemOffset = 0;
			// MainHeaderSize is 24, while SubHeaderSize further down is 0.
			_standard._timetableSettings.MainHeaderSize = 24;
			// At most two all-day items, which goes with EnableDayItems being on.
			_standard._timetableSettings.MaxAllDayItems = 2;
			// MaxItemSize is 0 and MinItemSize is 15, with ItemOffset 0 above.
			_standard._timetableSettings.MaxItemSize = 0;
			_standard._timetableSettings.MinColumnSize = 20;
			_standard._timetableSettings.MinItemSize = 15;
			_standard._timetableSettings.MinuteFormat = MinuteFormat.LeadingZero;
			// The current-time color is orange, but ShowCurrentTime is disabled.
			_standard._timetableSettings.NowColor = Color.Orange;
			_standard._timetableSettings.Orientation = Orientation.Vertical;
			_standard._timetableSettings.ReverseGrouping = State.Disabled;
			// ScrollStep is 1.
			_standard._timetableSettings.ScrollStep = 1;
			// Whole-day selection on a header click is on, and navigation buttons are off.
			_standard._timetableSettings.SelectWholeDayOnHeaderClick = State.Enabled;
			_standard._timetableSettings.ShowAM = State.Enabled;
			_standard._timetableSettings.ShowCurrentTime = State.Disabled;
			_standard._timetableSettings.ShowDayHeader = State.Disabled;
			_standard._timetableSettings.ShowInfoHeader = State.Disabled;
			_standard._timetableSettings.ShowItemSpans = State.Enabled;
			_standard._timetableSettings.ShowMinutesInHourHeaders = State.Enabled;
			_standard._timetableSettings.ShowMoreItemsCue = State.Enabled;
			_standard._timetableSettings.ShowNavigationButtons = State.Disabled;
			_standard._timetableSettings.ShowPadding = State.Enabled;
			_standard._timetableSettings.ShowWorkTime = State.Enabled;
			// The snap interval matches CellTime at 60 minutes but has no effect on setting values
			// while EnableSnapping stays disabled.
			_standard._timetableSettings.SnapInterval = TimeSpans.FromMinutes(60);			
			// The control-level Style mirrors the week-range Style except for the text alignment
			// and the width-1 borders below.
			_standard._timetableSettings.Style.Font = new Font(_defaultFontName, 8.0f, FontStyle.Regular);
			_standard._timetableSettings.Style.TextColor = SystemColors.ControlText;
			_standard._timetableSettings.Style.TextShadowStyle = ShadowStyle.None;
			_standard._timetableSettings.Style.TextShadowColor = Color.Black;
			_standard._timetableSettings.Style.TextShadowOffset = 1;
			_standard._timetableSettings.Style.TextAlignment = MindFusion.Drawing.TextAlignment.TopLeft;
			_standard._timetableSettings.Style.TextLeftMargin = 0;
			_standard._timetableSettings.Style.TextTopMargin = 0;
			_standard._timetableSettings.Style.TextRightMargin = 0;
			_standard._timetableSettings.Style.TextBottomMargin = 0;					
			// Borders use light top and left and dark bottom and right at width 1; the week-range
			// Style uses the same colors at width 0.
			_standard._timetableSettings.Style.BorderTopColor = SystemColors.ControlLight;
			_standard._timetableSettings.Style.BorderTopWidth = 1;
			_standard._timetableSettings.Style.BorderLeftColor = SystemColors.ControlLight;
			_standard._timetableSettings.Style.BorderLeftWidth = 1;
			_standard._timetableSettings.Style.BorderBottomColor = SystemColors.ControlDark;
			_standard._timetableSettings.Style.BorderBottomWidth = 1;
			_standard._timetableSettings.Style.BorderRightColor = SystemColors.ControlDark;
			_standard._timetableSettings.Style.BorderRightWidth = 1;
			_standard._timetableSettings.Style.LineColor = SystemColors.WindowFrame;
			_standard._timetableSettings.Style.FillColor = SystemColors.Window;
			_standard._timetableSettings.Style.Brush = new MindFusion.Drawing.SolidBrush(SystemColors.Window);
			_standard._timetableSettings.Style.HeaderFont = new Font(_defaultFontName, 8.0f, FontStyle.Bold);
			_standard._timetableSettings.Style.HeaderTextColor = SystemColors.HighlightText;
			_standard._timetableSettings.Style.HeaderTextShadowStyle = ShadowStyle.None;
			_standard._timetableSettings.Style.HeaderTextShadowColor = Color.Black;
			_standard._timetableSettings.Style.HeaderTextShadowOffset = 1;
			_standard._timetableSettings.Style.HeaderTextLeftMargin = 0;
			_standard._timetableSettings.Style.HeaderTextTopMargin = 0;
			_standard._timetableSettings.Style.HeaderTextRightMargin = 0;
			_standard._timetableSettings.Style.HeaderTextBottomMargin = 0;
			_standard._timetableSettings.Style.HeaderBorderTopColor = SystemColors.ControlLight;
			_standard._timetableSettings.Style.HeaderBorderTopWidth = 0;
			_standard._timetableSettings.Style.HeaderBorderLeftColor = SystemColors.ControlLight;
			_standard._timetableSettings.Style.HeaderBorderLeftWidth = 0;
			_standard._timetableSettings.Style.HeaderBorderBottomColor = SystemColors.ControlDark;
			_standard._timetableSettings.Style.HeaderBorderBottomWidth = 0;
			_standard._timetableSettings.Style.HeaderBorderRightColor = SystemColors.ControlDark;
			_standard._timetableSettings.Style.HeaderBorderRightWidth = 0;
			_standard._timetableSettings.Style.HeaderTextAlignment = MindFusion.Drawing.TextAlignment.MiddleCenter;
			_standard._timetableSettings.Style.HeaderBrush = new MindFusion.Drawing.SolidBrush(SystemColors.ActiveCaption);
			_standard._timetableSettings.Style.Image = null;
			_standard._timetableSettings.Style.ImageIndex = -2;
			// ImageAlignment is written fully qualified here and unqualified elsewhere; both forms
			// name the same MindFusion.Drawing type.
			_standard._timetableSettings.Style.ImageAlignment = MindFusion.Drawing.ImageAlignment.Center;
			// TimelineSize is 35, and SubHeaderSize is 0.
			_standard._timetableSettings.SubHeaderSize = 0;
			_standard._timetableSettings.TimelineSize = 35;
			// The timeline draws ActiveCaptionText text and lines over an ActiveCaption brush for
			// both body and header, while FillColor stays the window color.
			_standard._timetableSettings.TimelineStyle.Font = null;
			_standard._timetableSettings.TimelineStyle.TextColor = SystemColors.ActiveCaptionText;
			_standard._timetableSettings.TimelineStyle.TextShadowStyle = ShadowStyle.None;
			_standard._timetableSettings.TimelineStyle.TextShadowColor = Color.Black;
			_standard._timetableSettings.TimelineStyle.TextShadowOffset = 1;
			_standard._timetableSettings.TimelineStyle.TextAlignment = MindFusion.Drawing.TextAlignment.TopLeft;
			_standard._timetableSettings.TimelineStyle.TextLeftMargin = 0;
			_standard._timetableSettings.TimelineStyle.TextTopMargin = 0;
			_standard._timetableSettings.TimelineStyle.TextRightMargin = 0;
			_standard._timetableSettings.TimelineStyle.TextBottomMargin = 0;					
			_standard._timetableSettings.TimelineStyle.BorderTopColor = SystemColors.ControlLight;
			_standard._timetableSettings.TimelineStyle.BorderTopWidth = 1;
			_standard._timetableSettings.TimelineStyle.BorderLeftColor = SystemColors.ControlLight;
			_standard._timetableSettings.TimelineStyle.BorderLeftWidth = 1;
			_standard._timetableSettings.TimelineStyle.BorderBottomColor = SystemColors.ControlDark;
			_standard._timetableSettings.TimelineStyle.BorderBottomWidth = 1;
			_standard._timetableSettings.TimelineStyle.BorderRightColor = SystemColors.ControlDark;
			_standard._timetableSettings.TimelineStyle.BorderRightWidth = 1;
			_standard._timetableSettings.TimelineStyle.LineColor = SystemColors.ActiveCaptionText;
			_standard._timetableSettings.TimelineStyle.FillColor = SystemColors.Window;
			_standard._timetableSettings.TimelineStyle.Brush = new MindFusion.Drawing.SolidBrush(SystemColors.ActiveCaption);
			_standard._timetableSettings.TimelineStyle.HeaderFont = null;
			_standard._timetableSettings.TimelineStyle.HeaderTextColor = SystemColors.ActiveCaptionText;
			_standard._timetableSettings.TimelineStyle.HeaderTextShadowStyle = ShadowStyle.None;
			_standard._timetableSettings.TimelineStyle.HeaderTextShadowColor = Color.Black;
			_standard._timetableSettings.TimelineStyle.HeaderTextShadowOffset = 1;
			_standard._timetableSettings.TimelineStyle.HeaderTextLeftMargin = 0;
			_standard._timetableSettings.TimelineStyle.HeaderTextTopMargin = 0;
			_standard._timetableSettings.TimelineStyle.HeaderTextRightMargin = 0;
			_standard._timetableSettings.TimelineStyle.HeaderTextBottomMargin = 0;
			_standard._timetableSettings.TimelineStyle.HeaderBorderTopColor = SystemColors.ControlLight;
			_standard._timetableSettings.TimelineStyle.HeaderBorderTopWidth = 0;
			_standard._timetableSettings.TimelineStyle.HeaderBorderLeftColor = SystemColors.ControlLight;
			_standard._timetableSettings.TimelineStyle.HeaderBorderLeftWidth = 0;
			_standard._timetableSettings.TimelineStyle.HeaderBorderBottomColor = SystemColors.ControlDark;
			_standard._timetableSettings.TimelineStyle.HeaderBorderBottomWidth = 0;
			_standard._timetableSettings.TimelineStyle.HeaderBorderRightColor = SystemColors.ControlDark;
			_standard._timetableSettings.TimelineStyle.HeaderBorderRightWidth = 0;
			_standard._timetableSettings.TimelineStyle.HeaderTextAlignment = MindFusion.Drawing.TextAlignment.MiddleCenter;
			_standard._timetableSettings.TimelineStyle.HeaderBrush = new MindFusion.Drawing.SolidBrush(SystemColors.ActiveCaption);
			_standard._timetableSettings.TimelineStyle.Image = null;
			_standard._timetableSettings.TimelineStyle.ImageIndex = -2;
			_standard._timetableSettings.TimelineStyle.ImageAlignment = ImageAlignment.Center;
			// The 12-hour format is on, and so is ShowAM above, in line with the "tt" in
			// GeneralFormat.
			_standard._timetableSettings.TwelveHourFormat = State.Enabled;
			// Zoom is off, and ZoomFactor is still set to 100 at the end.
			_standard._timetableSettings.UseZoom = State.Disabled;
			_standard._timetableSettings.VisibleColumns = 1;
			// WorkTimeCellStyle copies CellStyle value for value, except that its header border
			// colors are all WindowFrame instead of the light and dark pair. Change both together
			// to keep work and non-work cells alike.
			_standard._timetableSettings.WorkTimeCellStyle.Font = null;
			_standard._timetableSettings.WorkTimeCellStyle.TextColor = SystemColors.ControlText;
			_standard._timetableSettings.WorkTimeCellStyle.TextShadowStyle = ShadowStyle.None;
			_standard._timetableSettings.WorkTimeCellStyle.TextShadowColor = Color.Black;
			_standard._timetableSettings.WorkTimeCellStyle.TextShadowOffset = 1;
			_standard._timetableSettings.WorkTimeCellStyle.TextAlignment = MindFusion.Drawing.TextAlignment.TopLeft;
			_standard._timetableSettings.WorkTimeCellStyle.TextLeftMargin = 0;
			_standard._timetableSettings.WorkTimeCellStyle.TextTopMargin = 0;
			_standard._timetableSettings.WorkTimeCellStyle.TextRightMargin = 0;
			_standard._timetableSettings.WorkTimeCellStyle.TextBottomMargin = 0;
			_standard._timetableSettings.WorkTimeCellStyle.BorderTopColor = SystemColors.WindowFrame;
			_standard._timetableSettings.WorkTimeCellStyle.BorderTopWidth = 1;
			_standard._timetableSettings.WorkTimeCellStyle.BorderLeftColor = SystemColors.WindowFrame;
			_standard._timetableSettings.WorkTimeCellStyle.BorderLeftWidth = 1;
			_standard._timetableSettings.WorkTimeCellStyle.BorderBottomColor = SystemColors.WindowFrame;
			_standard._timetableSettings.WorkTimeCellStyle.BorderBottomWidth = 1;
			_standard._timetableSettings.WorkTimeCellStyle.BorderRightColor = SystemColors.WindowFrame;
			_standard._timetableSettings.WorkTimeCellStyle.BorderRightWidth = 1;
			_standard._timetableSettings.WorkTimeCellStyle.LineColor = SystemColors.WindowFrame;
			_standard._timetableSettings.WorkTimeCellStyle.FillColor = SystemColors.Window;
			_standard._timetableSettings.WorkTimeCellStyle.Brush = null;
			_standard._timetableSettings.WorkTimeCellStyle.HeaderFont = null;
			_standard._timetableSettings.WorkTimeCellStyle.HeaderTextColor = SystemColors.ControlText;
			_standard._timetableSettings.WorkTimeCellStyle.HeaderTextShadowStyle = ShadowStyle.None;
			_standard._timetableSettings.WorkTimeCellStyle.HeaderTextShadowColor = Color.Black;
			_standard._timetableSettings.WorkTimeCellStyle.HeaderTextShadowOffset = 1;
			_standard._timetableSettings.WorkTimeCellStyle.HeaderTextLeftMargin = 0;
			_standard._timetableSettings.WorkTimeCellStyle.HeaderTextTopMargin = 0;
			_standard._timetableSettings.WorkTimeCellStyle.HeaderTextRightMargin = 0;
			_standard._timetableSettings.WorkTimeCellStyle.HeaderTextBottomMargin = 0;
			_standard._timetableSettings.WorkTimeCellStyle.HeaderBorderTopColor = SystemColors.WindowFrame;
			_standard._timetableSettings.WorkTimeCellStyle.HeaderBorderTopWidth =  0;
			_standard._timetableSettings.WorkTimeCellStyle.HeaderBorderLeftColor = SystemColors.WindowFrame;
			_standard._timetableSettings.WorkTimeCellStyle.HeaderBorderLeftWidth = 0;
			_standard._timetableSettings.WorkTimeCellStyle.HeaderBorderBottomColor = SystemColors.WindowFrame;
			_standard._timetableSettings.WorkTimeCellStyle.HeaderBorderBottomWidth = 0;
			_standard._timetableSettings.WorkTimeCellStyle.HeaderBorderRightColor = SystemColors.WindowFrame;
			_standard._timetableSettings.WorkTimeCellStyle.HeaderBorderRightWidth = 0;
			_standard._timetableSettings.WorkTimeCellStyle.HeaderTextAlignment = MindFusion.Drawing.TextAlignment.MiddleCenter;
			_standard._timetableSettings.WorkTimeCellStyle.HeaderBrush = null;
			_standard._timetableSettings.WorkTimeCellStyle.Image = null;
			_standard._timetableSettings.WorkTimeCellStyle.ImageIndex = -2;
			_standard._timetableSettings.WorkTimeCellStyle.ImageAlignment = ImageAlignment.Center;
			// Work time runs from hour 8 to hour 17, a nine-hour span, which is nine whole
			// 60-minute cells at the CellTime set above.
			_standard._timetableSettings.WorkTimeEndHour = 17;
			_standard._timetableSettings.WorkTimeStartHour = 8;
			// ZoomFactor of 100, left in place while UseZoom is disabled.
			_standard._timetableSettings.ZoomFactor = 100;
		}

		#endregion

		#endregion
	}
}
