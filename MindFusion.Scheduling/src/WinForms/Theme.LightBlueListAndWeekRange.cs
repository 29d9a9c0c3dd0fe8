/*
 * Builds the list view and week range settings for the light blue theme. Two static methods each
 * replace a settings object on the shared _lightBlue instance with a new one, then write a long
 * run of layout, behavior and style properties onto it. Both methods read _defaultFontName for
 * every Font they create, so that field and _lightBlue must be set before either one runs. The
 * methods write separate fields and neither reads the other's output, so they can run in either
 * order; inside each method, only the first line, which creates the object, has to come first.
 */
using System.Drawing;

using MindFusion.Drawing;

using SolidBrush = MindFusion.Drawing.SolidBrush;


namespace MindFusion.Scheduling.WinForms
{
	public partial class Theme
	{
		/// <summary>
		/// Creates _lightBlue._listViewSettings and fills it. A second call throws away the earlier
		/// object together with any changes made to it after the first call. The method fails with
		/// a NullReferenceException if _lightBlue is still null when it runs.
		/// </summary>
		private static void InitializeTheme_LightBlue_ListViewSettings()
		{
			// This must come before every other line here, because each later line writes through
			// this new object. The null constructor argument is passed as is, and its meaning is
			// not defined in this method.
			_lightBlue._listViewSettings = new ListViewSettings(null);
			_lightBlue._listViewSettings.ContentsMargin = 0;
			// If these strings go through .NET date formatting, "MMM, dd" gives an abbreviated
			// month, a comma and a two-digit day, so March 5 becomes "Mar, 05".
			_lightBlue._listViewSettings.CellSettings.FirstDayOfMonthFormat = "MMM, dd";
			// In .NET date formatting the trailing space matters. A lone "d" is the standard
			// short-date pattern, while "d " is a custom pattern that gives the day number with no
			// leading zero followed by a space, so the 5th becomes "5 ". Removing the space would
			// switch this and the next line to full short dates.
			_lightBlue._listViewSettings.CellSettings.FirstDayOfYearFormat = "d ";
			_lightBlue._listViewSettings.CellSettings.GeneralFormat = "d ";
			_lightBlue._listViewSettings.CellSettings.HeaderPosition = Position.Top;
			// This header size of 14 for cells is the same as DaySettings.HeaderSize in the week
			// range method below. The two cell blocks match value for value, so a change meant for
			// both views has to be made in both places.
			_lightBlue._listViewSettings.CellSettings.HeaderSize = 14;
			_lightBlue._listViewSettings.CellSettings.Margin = 0;
			_lightBlue._listViewSettings.CellSettings.ShowToday = State.Disabled;
			// Each style block creates its own Font. No Font instance is shared between settings
			// objects, so changing one of them leaves the others alone.
			_lightBlue._listViewSettings.CellSettings.Style.Font = new Font(_defaultFontName, 8.000000F, System.Drawing.FontStyle.Regular);
			_lightBlue._listViewSettings.CellSettings.Style.TextColor = SystemColors.ControlText;
			_lightBlue._listViewSettings.CellSettings.Style.TextShadowStyle = ShadowStyle.None;
			_lightBlue._listViewSettings.CellSettings.Style.TextShadowColor = System.Drawing.Color.Black;
			_lightBlue._listViewSettings.CellSettings.Style.TextShadowOffset = 1;
			_lightBlue._listViewSettings.CellSettings.Style.TextAlignment = TextAlignment.TopLeft;
			_lightBlue._listViewSettings.CellSettings.Style.TextLeftMargin = 0;
			_lightBlue._listViewSettings.CellSettings.Style.TextTopMargin = 0;
			_lightBlue._listViewSettings.CellSettings.Style.TextRightMargin = 0;
			_lightBlue._listViewSettings.CellSettings.Style.TextBottomMargin = 0;
			// The three-argument Color.FromArgb builds a fully opaque color, with alpha 255. The
			// same border color (160, 170, 210) is used on all four sides of every style block in
			// this file.
			_lightBlue._listViewSettings.CellSettings.Style.BorderTopColor = System.Drawing.Color.FromArgb(160, 170, 210);
			_lightBlue._listViewSettings.CellSettings.Style.BorderTopWidth = 1;
			_lightBlue._listViewSettings.CellSettings.Style.BorderLeftColor = System.Drawing.Color.FromArgb(160, 170, 210);
			_lightBlue._listViewSettings.CellSettings.Style.BorderLeftWidth = 1;
			_lightBlue._listViewSettings.CellSettings.Style.BorderBottomColor = System.Drawing.Color.FromArgb(160, 170, 210);
			_lightBlue._listViewSettings.CellSettings.Style.BorderBottomWidth = 1;
			_lightBlue._listViewSettings.CellSettings.Style.BorderRightColor = System.Drawing.Color.FromArgb(160, 170, 210);
			_lightBlue._listViewSettings.CellSettings.Style.BorderRightWidth = 1;
			_lightBlue._listViewSettings.CellSettings.Style.LineColor = SystemColors.WindowFrame;
			_lightBlue._listViewSettings.CellSettings.Style.FillColor = SystemColors.Window;
			// The cell body brush is null here, while the list-wide Style further down uses a
			// (200, 200, 255) SolidBrush. Cell bodies therefore keep only the Window FillColor set
			// on the line above.
			_lightBlue._listViewSettings.CellSettings.Style.Brush = null;
			_lightBlue._listViewSettings.CellSettings.Style.HeaderFont = new Font(_defaultFontName, 8.000000F, System.Drawing.FontStyle.Regular);
			_lightBlue._listViewSettings.CellSettings.Style.HeaderTextColor = SystemColors.ControlText;
			_lightBlue._listViewSettings.CellSettings.Style.HeaderTextShadowStyle = ShadowStyle.None;
			_lightBlue._listViewSettings.CellSettings.Style.HeaderTextShadowColor = System.Drawing.Color.Black;
			_lightBlue._listViewSettings.CellSettings.Style.HeaderTextShadowOffset = 1;
			_lightBlue._listViewSettings.CellSettings.Style.HeaderTextLeftMargin = 0;
			_lightBlue._listViewSettings.CellSettings.Style.HeaderTextTopMargin = 0;
			_lightBlue._listViewSettings.CellSettings.Style.HeaderTextRightMargin = 0;
			_lightBlue._listViewSettings.CellSettings.Style.HeaderTextBottomMargin = 0;
			_lightBlue._listViewSettings.CellSettings.Style.HeaderBorderTopColor = SystemColors.ControlLight;
			// All four cell header border widths are 0 here, but their colors are still assigned.
			// The outer Style and GroupHeaderStyle blocks use width 1 with WhiteSmoke and
			// SlateBlue colors instead.
			_lightBlue._listViewSettings.CellSettings.Style.HeaderBorderTopWidth = 0;
			_lightBlue._listViewSettings.CellSettings.Style.HeaderBorderLeftColor = SystemColors.ControlLight;
			_lightBlue._listViewSettings.CellSettings.Style.HeaderBorderLeftWidth = 0;
			_lightBlue._listViewSettings.CellSettings.Style.HeaderBorderBottomColor = SystemColors.ControlDark;
			_lightBlue._listViewSettings.CellSettings.Style.HeaderBorderBottomWidth = 0;
			_lightBlue._listViewSettings.CellSettings.Style.HeaderBorderRightColor = SystemColors.ControlDark;
			_lightBlue._listViewSettings.CellSettings.Style.HeaderBorderRightWidth = 0;
			_lightBlue._listViewSettings.CellSettings.Style.HeaderTextAlignment = TextAlignment.MiddleCenter;
			_lightBlue._listViewSettings.CellSettings.Style.HeaderBrush = null;
            _lightBlue._listViewSettings.CellSettings.Style.Image = null;
			// Every style block in this file sets ImageIndex to -2 and Image to null. Keep this
			// value the same across blocks unless the meaning of -2 has been checked where
			// ImageIndex is read.
			_lightBlue._listViewSettings.CellSettings.Style.ImageIndex = -2;
			_lightBlue._listViewSettings.CellSettings.Style.ImageAlignment = ImageAlignment.Center;
			// TodayColor is set to Orange even though ShowToday was disabled a few lines above.
			// Both values come from this method, so the highlight color only matters if some other
			// code turns ShowToday on.
			_lightBlue._listViewSettings.CellSettings.TodayColor = System.Drawing.Color.Orange;
			_lightBlue._listViewSettings.CellSpacing = 0;
			// Each cell is one day long, with no spacing between cells. Combined with
			// NumberOfCells = 14 below, the list spans 14 days.
			_lightBlue._listViewSettings.CellUnits = TimeUnit.Day;
			_lightBlue._listViewSettings.EnableMilestoneMode = State.Disabled;
			// Snapping is disabled, yet SnapUnit is still set to Second further down. That unit is
			// stored in any case and only comes into play if snapping is enabled.
			_lightBlue._listViewSettings.EnableSnapping = State.Disabled;
			_lightBlue._listViewSettings.EnableVirtualItemSpace = State.Disabled;
			// Both week brushes, this one and OddWeeksBrush below, are null. The list view applies
			// no alternating week shading, unlike the week range view, which sets OddMonthsBrush.
			_lightBlue._listViewSettings.EvenWeeksBrush = null;
			_lightBlue._listViewSettings.FreeDrag = State.Disabled;
			// The group header size is 0 and ShowGroupHeader is disabled below, yet the
			// GroupHeaderStyle that follows is filled in completely. That style is a copy of the
			// list-wide Style block, with the same brushes, bold header font and header borders.
			_lightBlue._listViewSettings.GroupHeaderSize = 0;
			_lightBlue._listViewSettings.GroupHeaderStyle.Font = new Font(_defaultFontName, 8.000000F, System.Drawing.FontStyle.Regular);
			_lightBlue._listViewSettings.GroupHeaderStyle.TextColor = SystemColors.ControlText;
			_lightBlue._listViewSettings.GroupHeaderStyle.TextShadowStyle = ShadowStyle.None;
			_lightBlue._listViewSettings.GroupHeaderStyle.TextShadowColor = System.Drawing.Color.Black;
			_lightBlue._listViewSettings.GroupHeaderStyle.TextShadowOffset = 1;
			_lightBlue._listViewSettings.GroupHeaderStyle.TextAlignment = TextAlignment.TopLeft;
			_lightBlue._listViewSettings.GroupHeaderStyle.TextLeftMargin = 0;
			_lightBlue._listViewSettings.GroupHeaderStyle.TextTopMargin = 0;
			_lightBlue._listViewSettings.GroupHeaderStyle.TextRightMargin = 0;
			_lightBlue._listViewSettings.GroupHeaderStyle.TextBottomMargin = 0;
			_lightBlue._listViewSettings.GroupHeaderStyle.BorderTopColor = System.Drawing.Color.FromArgb(160, 170, 210);
			_lightBlue._listViewSettings.GroupHeaderStyle.BorderTopWidth = 1;
			_lightBlue._listViewSettings.GroupHeaderStyle.BorderLeftColor = System.Drawing.Color.FromArgb(160, 170, 210);
			_lightBlue._listViewSettings.GroupHeaderStyle.BorderLeftWidth = 1;
			_lightBlue._listViewSettings.GroupHeaderStyle.BorderBottomColor = System.Drawing.Color.FromArgb(160, 170, 210);
			_lightBlue._listViewSettings.GroupHeaderStyle.BorderBottomWidth = 1;
			_lightBlue._listViewSettings.GroupHeaderStyle.BorderRightColor = System.Drawing.Color.FromArgb(160, 170, 210);
			_lightBlue._listViewSettings.GroupHeaderStyle.BorderRightWidth = 1;
			_lightBlue._listViewSettings.GroupHeaderStyle.LineColor = SystemColors.WindowFrame;
			_lightBlue._listViewSettings.GroupHeaderStyle.FillColor = SystemColors.Window;
			// Each brush is a new SolidBrush from the MindFusion.Drawing alias at the top of the
			// file, not System.Drawing's own SolidBrush. Each one is separate from the matching
			// brush in Style, even though both hold the same color.
			_lightBlue._listViewSettings.GroupHeaderStyle.Brush = new SolidBrush(System.Drawing.Color.FromArgb(200, 200, 255));
			_lightBlue._listViewSettings.GroupHeaderStyle.HeaderFont = new Font(_defaultFontName, 8.000000F, System.Drawing.FontStyle.Bold);
			_lightBlue._listViewSettings.GroupHeaderStyle.HeaderTextColor = System.Drawing.Color.DarkSlateBlue;
			_lightBlue._listViewSettings.GroupHeaderStyle.HeaderTextShadowStyle = ShadowStyle.None;
			_lightBlue._listViewSettings.GroupHeaderStyle.HeaderTextShadowColor = System.Drawing.Color.Black;
			_lightBlue._listViewSettings.GroupHeaderStyle.HeaderTextShadowOffset = 1;
			_lightBlue._listViewSettings.GroupHeaderStyle.HeaderTextLeftMargin = 0;
			_lightBlue._listViewSettings.GroupHeaderStyle.HeaderTextTopMargin = 0;
			_lightBlue._listViewSettings.GroupHeaderStyle.HeaderTextRightMargin = 0;
			_lightBlue._listViewSettings.GroupHeaderStyle.HeaderTextBottomMargin = 0;
			_lightBlue._listViewSettings.GroupHeaderStyle.HeaderBorderTopColor = System.Drawing.Color.WhiteSmoke;
			_lightBlue._listViewSettings.GroupHeaderStyle.HeaderBorderTopWidth = 1;
			_lightBlue._listViewSettings.GroupHeaderStyle.HeaderBorderLeftColor = System.Drawing.Color.WhiteSmoke;
			_lightBlue._listViewSettings.GroupHeaderStyle.HeaderBorderLeftWidth = 1;
			_lightBlue._listViewSettings.GroupHeaderStyle.HeaderBorderBottomColor = System.Drawing.Color.SlateBlue;
			_lightBlue._listViewSettings.GroupHeaderStyle.HeaderBorderBottomWidth = 1;
			_lightBlue._listViewSettings.GroupHeaderStyle.HeaderBorderRightColor = System.Drawing.Color.SlateBlue;
			_lightBlue._listViewSettings.GroupHeaderStyle.HeaderBorderRightWidth = 1;
			_lightBlue._listViewSettings.GroupHeaderStyle.HeaderTextAlignment = TextAlignment.MiddleCenter;
			_lightBlue._listViewSettings.GroupHeaderStyle.HeaderBrush = new SolidBrush(System.Drawing.Color.LightSteelBlue);
            _lightBlue._listViewSettings.GroupHeaderStyle.Image = null;
			_lightBlue._listViewSettings.GroupHeaderStyle.ImageIndex = -2;
			_lightBlue._listViewSettings.GroupHeaderStyle.ImageAlignment = ImageAlignment.Center;
			// The header is 30 high and the subheader 16, and the subheader is split into 7
			// divisions. The 7 matches VisibleCells at the end of this method, so each visible day
			// cell lines up with one subheader division.
			_lightBlue._listViewSettings.HeaderSize = 30;
			_lightBlue._listViewSettings.SubHeaderSize = 16;
			_lightBlue._listViewSettings.SubHeaderDivisions = 7;
			// HeaderStyle is a flags value. The bitwise OR turns on both Title and
			// SubheaderPerCell, and dropping either operand turns that part off.
			_lightBlue._listViewSettings.HeaderStyle = (ListViewHeaderStyles.Title | ListViewHeaderStyles.SubheaderPerCell);
			// With 14 cells in total and VisibleCells = 7 further down, the list holds twice as
			// many cells as are shown. The 7-cell difference is moved through with ScrollStep = 1,
			// set four lines below.
			_lightBlue._listViewSettings.NumberOfCells = 14;
			_lightBlue._listViewSettings.OddWeeksBrush = null;
			// The horizontal orientation goes with VisibleColumns = 1 at the end of this method.
			_lightBlue._listViewSettings.Orientation = Orientation.Horizontal;
			_lightBlue._listViewSettings.SnapUnit = TimeUnit.Second;
			_lightBlue._listViewSettings.ScrollStep = 1;
			_lightBlue._listViewSettings.ShowGroupHeader = State.Disabled;
			// Navigation buttons and group headers are both disabled. Together with the zero
			// ContentsMargin and CellSpacing, the list draws only its header and cells.
			_lightBlue._listViewSettings.ShowNavigationButtons = State.Disabled;
			_lightBlue._listViewSettings.Style.Font = new Font(_defaultFontName, 8.000000F, System.Drawing.FontStyle.Regular);
			_lightBlue._listViewSettings.Style.TextColor = SystemColors.ControlText;
			_lightBlue._listViewSettings.Style.TextShadowStyle = ShadowStyle.None;
			_lightBlue._listViewSettings.Style.TextShadowColor = System.Drawing.Color.Black;
			_lightBlue._listViewSettings.Style.TextShadowOffset = 1;
			_lightBlue._listViewSettings.Style.TextAlignment = TextAlignment.TopLeft;
			_lightBlue._listViewSettings.Style.TextLeftMargin = 0;
			_lightBlue._listViewSettings.Style.TextTopMargin = 0;
			_lightBlue._listViewSettings.Style.TextRightMargin = 0;
			_lightBlue._listViewSettings.Style.TextBottomMargin = 0;
			_lightBlue._listViewSettings.Style.BorderTopColor = System.Drawing.Color.FromArgb(160, 170, 210);
			_lightBlue._listViewSettings.Style.BorderTopWidth = 1;
			_lightBlue._listViewSettings.Style.BorderLeftColor = System.Drawing.Color.FromArgb(160, 170, 210);
			_lightBlue._listViewSettings.Style.BorderLeftWidth = 1;
			_lightBlue._listViewSettings.Style.BorderBottomColor = System.Drawing.Color.FromArgb(160, 170, 210);
			_lightBlue._listViewSettings.Style.BorderBottomWidth = 1;
			_lightBlue._listViewSettings.Style.BorderRightColor = System.Drawing.Color.FromArgb(160, 170, 210);
			_lightBlue._listViewSettings.Style.BorderRightWidth = 1;
			_lightBlue._listViewSettings.Style.LineColor = SystemColors.WindowFrame;
			// For the outer list style, Window is set as FillColor, and a (200, 200, 255) Brush is
			// set on the next line as well. Both values are stored; which one is painted is
			// decided by the drawing code, not here.
			_lightBlue._listViewSettings.Style.FillColor = SystemColors.Window;
			_lightBlue._listViewSettings.Style.Brush = new SolidBrush(System.Drawing.Color.FromArgb(200, 200, 255));
			// Outer and group header fonts are bold DarkSlateBlue, while cell header fonts are
			// regular ControlText. This is the main visual difference between the header levels.
			_lightBlue._listViewSettings.Style.HeaderFont = new Font(_defaultFontName, 8.000000F, System.Drawing.FontStyle.Bold);
			_lightBlue._listViewSettings.Style.HeaderTextColor = System.Drawing.Color.DarkSlateBlue;
			_lightBlue._listViewSettings.Style.HeaderTextShadowStyle = ShadowStyle.None;
			_lightBlue._listViewSettings.Style.HeaderTextShadowColor = System.Drawing.Color.Black;
			_lightBlue._listViewSettings.Style.HeaderTextShadowOffset = 1;
			_lightBlue._listViewSettings.Style.HeaderTextLeftMargin = 0;
			_lightBlue._listViewSettings.Style.HeaderTextTopMargin = 0;
			_lightBlue._listViewSettings.Style.HeaderTextRightMargin = 0;
			_lightBlue._listViewSettings.Style.HeaderTextBottomMargin = 0;
			_lightBlue._listViewSettings.Style.HeaderBorderTopColor = System.Drawing.Color.WhiteSmoke;
			_lightBlue._listViewSettings.Style.HeaderBorderTopWidth = 1;
			_lightBlue._listViewSettings.Style.HeaderBorderLeftColor = System.Drawing.Color.WhiteSmoke;
			_lightBlue._listViewSettings.Style.HeaderBorderLeftWidth = 1;
			_lightBlue._listViewSettings.Style.HeaderBorderBottomColor = System.Drawing.Color.SlateBlue;
			_lightBlue._listViewSettings.Style.HeaderBorderBottomWidth = 1;
			_lightBlue._listViewSettings.Style.HeaderBorderRightColor = System.Drawing.Color.SlateBlue;
			_lightBlue._listViewSettings.Style.HeaderBorderRightWidth = 1;
			_lightBlue._listViewSettings.Style.HeaderTextAlignment = TextAlignment.MiddleCenter;
			_lightBlue._listViewSettings.Style.HeaderBrush = new SolidBrush(System.Drawing.Color.LightSteelBlue);
			_lightBlue._listViewSettings.Style.Image = null;
			_lightBlue._listViewSettings.Style.ImageIndex = -2;
			_lightBlue._listViewSettings.Style.ImageAlignment = ImageAlignment.Center;
			// The lane count is 0.
			_lightBlue._listViewSettings.TotalLaneCount = 0;
			// The title format contains an escaped newline, \n, so it spans two lines. As a .NET
			// date pattern, Monday March 3 would come out as "Mon," on the first line and "03 Mar"
			// on the second. SubTitleFormat "ddd" gives just "Mon".
			_lightBlue._listViewSettings.TitleFormat = "ddd,\ndd MMM";
			_lightBlue._listViewSettings.SubTitleFormat = "ddd";
			_lightBlue._listViewSettings.VisibleColumns = 1;
			// The 7 visible cells must stay in step with SubHeaderDivisions and NumberOfCells
			// above if the week layout is changed.
			_lightBlue._listViewSettings.VisibleCells = 7;
		}
		
		/// <summary>
		/// Creates _lightBlue._weekRangeSettings and fills it. Like the list view method, it needs
		/// _lightBlue and _defaultFontName to be set before it runs. Calling it again replaces the
		/// object and discards any later changes.
		/// </summary>
		private static void InitializeTheme_LightBlue_WeekRangeSettings()
		{
			// Everything below writes through this new object, so this line has to come first.
			_lightBlue._weekRangeSettings = new WeekRangeSettings(null);
			_lightBlue._weekRangeSettings.DayDistance = 0;
			// The day names header height is 0 while ShowDayOfWeek is enabled below, and
			// DayOfWeekFormat is set to SingleLetter.
			_lightBlue._weekRangeSettings.DayNamesHeaderHeight = 0;
			_lightBlue._weekRangeSettings.DayOfWeekFormat = DayOfWeekFormat.SingleLetter;
			// The DaySettings block, down to TodayColor, copies the list view's CellSettings block
			// value for value. That includes the "d " formats with their trailing space, header
			// size 14, zero header border widths and a null body brush.
			_lightBlue._weekRangeSettings.DaySettings.FirstDayOfMonthFormat = "MMM, dd";
			_lightBlue._weekRangeSettings.DaySettings.FirstDayOfYearFormat = "d ";
			_lightBlue._weekRangeSettings.DaySettings.GeneralFormat = "d ";
			_lightBlue._weekRangeSettings.DaySettings.HeaderPosition = Position.Top;
			_lightBlue._weekRangeSettings.DaySettings.HeaderSize = 14;
			_lightBlue._weekRangeSettings.DaySettings.Margin = 0;
			_lightBlue._weekRangeSettings.DaySettings.ShowToday = State.Disabled;
			_lightBlue._weekRangeSettings.DaySettings.Style.Font = new Font(_defaultFontName, 8.000000F, System.Drawing.FontStyle.Regular);
			_lightBlue._weekRangeSettings.DaySettings.Style.TextColor = SystemColors.ControlText;
			_lightBlue._weekRangeSettings.DaySettings.Style.TextShadowStyle = ShadowStyle.None;
			_lightBlue._weekRangeSettings.DaySettings.Style.TextShadowColor = System.Drawing.Color.Black;
			_lightBlue._weekRangeSettings.DaySettings.Style.TextShadowOffset = 1;
			_lightBlue._weekRangeSettings.DaySettings.Style.TextAlignment = TextAlignment.TopLeft;
			_lightBlue._weekRangeSettings.DaySettings.Style.TextLeftMargin = 0;
			_lightBlue._weekRangeSettings.DaySettings.Style.TextTopMargin = 0;
			_lightBlue._weekRangeSettings.DaySettings.Style.TextRightMargin = 0;
			_lightBlue._weekRangeSettings.DaySettings.Style.TextBottomMargin = 0;
			_lightBlue._weekRangeSettings.DaySettings.Style.BorderTopColor = System.Drawing.Color.FromArgb(160, 170, 210);
			_lightBlue._weekRangeSettings.DaySettings.Style.BorderTopWidth = 1;
			_lightBlue._weekRangeSettings.DaySettings.Style.BorderLeftColor = System.Drawing.Color.FromArgb(160, 170, 210);
			_lightBlue._weekRangeSettings.DaySettings.Style.BorderLeftWidth = 1;
			_lightBlue._weekRangeSettings.DaySettings.Style.BorderBottomColor = System.Drawing.Color.FromArgb(160, 170, 210);
			_lightBlue._weekRangeSettings.DaySettings.Style.BorderBottomWidth = 1;
			_lightBlue._weekRangeSettings.DaySettings.Style.BorderRightColor = System.Drawing.Color.FromArgb(160, 170, 210);
			_lightBlue._weekRangeSettings.DaySettings.Style.BorderRightWidth = 1;
			_lightBlue._weekRangeSettings.DaySettings.Style.LineColor = SystemColors.WindowFrame;
			_lightBlue._weekRangeSettings.DaySettings.Style.FillColor = SystemColors.Window;
			_lightBlue._weekRangeSettings.DaySettings.Style.Brush = null;
			_lightBlue._weekRangeSettings.DaySettings.Style.HeaderFont = new Font(_defaultFontName, 8.000000F, System.Drawing.FontStyle.Regular);
			_lightBlue._weekRangeSettings.DaySettings.Style.HeaderTextColor = SystemColors.ControlText;
			_lightBlue._weekRangeSettings.DaySettings.Style.HeaderTextShadowStyle = ShadowStyle.None;
			_lightBlue._weekRangeSettings.DaySettings.Style.HeaderTextShadowColor = System.Drawing.Color.Black;
			_lightBlue._weekRangeSettings.DaySettings.Style.HeaderTextShadowOffset = 1;
			_lightBlue._weekRangeSettings.DaySettings.Style.HeaderTextLeftMargin = 0;
			_lightBlue._weekRangeSettings.DaySettings.Style.HeaderTextTopMargin = 0;
			_lightBlue._weekRangeSettings.DaySettings.Style.HeaderTextRightMargin = 0;
			_lightBlue._weekRangeSettings.DaySettings.Style.HeaderTextBottomMargin = 0;
			_lightBlue._weekRangeSettings.DaySettings.Style.HeaderBorderTopColor = SystemColors.ControlLight;
			_lightBlue._weekRangeSettings.DaySettings.Style.HeaderBorderTopWidth = 0;
			_lightBlue._weekRangeSettings.DaySettings.Style.HeaderBorderLeftColor = SystemColors.ControlLight;
			_lightBlue._weekRangeSettings.DaySettings.Style.HeaderBorderLeftWidth = 0;
			_lightBlue._weekRangeSettings.DaySettings.Style.HeaderBorderBottomColor = SystemColors.ControlDark;
			_lightBlue._weekRangeSettings.DaySettings.Style.HeaderBorderBottomWidth = 0;
			_lightBlue._weekRangeSettings.DaySettings.Style.HeaderBorderRightColor = SystemColors.ControlDark;
			_lightBlue._weekRangeSettings.DaySettings.Style.HeaderBorderRightWidth = 0;
			_lightBlue._weekRangeSettings.DaySettings.Style.HeaderTextAlignment = TextAlignment.MiddleCenter;
			_lightBlue._weekRangeSettings.DaySettings.Style.HeaderBrush = null;
			_lightBlue._weekRangeSettings.DaySettings.Style.Image = null;
			_lightBlue._weekRangeSettings.DaySettings.Style.ImageIndex = -2;
			_lightBlue._weekRangeSettings.DaySettings.Style.ImageAlignment = ImageAlignment.Center;
			// Orange is stored as TodayColor while DaySettings.ShowToday is disabled above, the
			// same pairing used in the list view.
			_lightBlue._weekRangeSettings.DaySettings.TodayColor = System.Drawing.Color.Orange;
			// Only the odd months brush, (225, 225, 255), is set, and EvenMonthsBrush is null. The
			// shading therefore comes from one brush alone, set for odd months.
			_lightBlue._weekRangeSettings.EvenMonthsBrush = null;
			// GroupWeekends is enabled, with "/" as its title separator. This string is separate
			// from TitleSeparator " - " further down, and either one can be edited without
			// affecting the other.
			_lightBlue._weekRangeSettings.GroupWeekends = State.Enabled;
			_lightBlue._weekRangeSettings.GroupWeekendsTitleSeparator = "/";
			// Only the Title header style is set here, not a combination of flags as in the list
			// view.
			_lightBlue._weekRangeSettings.HeaderStyle = WeekRangeHeaderStyle.Title;
			_lightBlue._weekRangeSettings.Margin = 0;
			_lightBlue._weekRangeSettings.OddMonthsBrush = new SolidBrush(System.Drawing.Color.FromArgb(225, 225, 255));
			// ReferenceHeaderHeight and TimePeriodHeaderHeight further down are both 0.
			_lightBlue._weekRangeSettings.ReferenceHeaderHeight = 0;
			_lightBlue._weekRangeSettings.ShowDayOfWeek = State.Enabled;
			_lightBlue._weekRangeSettings.Style.Font = new Font(_defaultFontName, 8.000000F, System.Drawing.FontStyle.Regular);
			// This outer style differs from the list view's outer Style in four values. TextColor
			// is DarkSlateBlue, TextAlignment is TopCenter, LineColor is SlateBlue and FillColor
			// is LightSteelBlue, instead of ControlText, TopLeft, WindowFrame and Window.
			_lightBlue._weekRangeSettings.Style.TextColor = System.Drawing.Color.DarkSlateBlue;
			_lightBlue._weekRangeSettings.Style.TextShadowStyle = ShadowStyle.None;
			_lightBlue._weekRangeSettings.Style.TextShadowColor = System.Drawing.Color.Black;
			_lightBlue._weekRangeSettings.Style.TextShadowOffset = 1;
			_lightBlue._weekRangeSettings.Style.TextAlignment = TextAlignment.TopCenter;
			_lightBlue._weekRangeSettings.Style.TextLeftMargin = 0;
			_lightBlue._weekRangeSettings.Style.TextTopMargin = 0;
			_lightBlue._weekRangeSettings.Style.TextRightMargin = 0;
			_lightBlue._weekRangeSettings.Style.TextBottomMargin = 0;
			_lightBlue._weekRangeSettings.Style.BorderTopColor = System.Drawing.Color.FromArgb(160, 170, 210);
			_lightBlue._weekRangeSettings.Style.BorderTopWidth = 1;
			_lightBlue._weekRangeSettings.Style.BorderLeftColor = System.Drawing.Color.FromArgb(160, 170, 210);
			_lightBlue._weekRangeSettings.Style.BorderLeftWidth = 1;
			_lightBlue._weekRangeSettings.Style.BorderBottomColor = System.Drawing.Color.FromArgb(160, 170, 210);
			_lightBlue._weekRangeSettings.Style.BorderBottomWidth = 1;
			_lightBlue._weekRangeSettings.Style.BorderRightColor = System.Drawing.Color.FromArgb(160, 170, 210);
			_lightBlue._weekRangeSettings.Style.BorderRightWidth = 1;
			_lightBlue._weekRangeSettings.Style.LineColor = System.Drawing.Color.SlateBlue;
			_lightBlue._weekRangeSettings.Style.FillColor = System.Drawing.Color.LightSteelBlue;
			// The body brush matches the list view's outer Style brush, (200, 200, 255), but is a
			// separate SolidBrush instance.
			_lightBlue._weekRangeSettings.Style.Brush = new SolidBrush(System.Drawing.Color.FromArgb(200, 200, 255));
			_lightBlue._weekRangeSettings.Style.HeaderFont = new Font(_defaultFontName, 8.000000F, System.Drawing.FontStyle.Bold);
			_lightBlue._weekRangeSettings.Style.HeaderTextColor = System.Drawing.Color.DarkSlateBlue;
			_lightBlue._weekRangeSettings.Style.HeaderTextShadowStyle = ShadowStyle.None;
			_lightBlue._weekRangeSettings.Style.HeaderTextShadowColor = System.Drawing.Color.Black;
			_lightBlue._weekRangeSettings.Style.HeaderTextShadowOffset = 1;
			_lightBlue._weekRangeSettings.Style.HeaderTextLeftMargin = 0;
			_lightBlue._weekRangeSettings.Style.HeaderTextTopMargin = 0;
			_lightBlue._weekRangeSettings.Style.HeaderTextRightMargin = 0;
			_lightBlue._weekRangeSettings.Style.HeaderTextBottomMargin = 0;
			_lightBlue._weekRangeSettings.Style.HeaderBorderTopColor = System.Drawing.Color.WhiteSmoke;
			_lightBlue._weekRangeSettings.Style.HeaderBorderTopWidth = 1;
			_lightBlue._weekRangeSettings.Style.HeaderBorderLeftColor = System.Drawing.Color.WhiteSmoke;
			_lightBlue._weekRangeSettings.Style.HeaderBorderLeftWidth = 1;
			_lightBlue._weekRangeSettings.Style.HeaderBorderBottomColor = System.Drawing.Color.SlateBlue;
			_lightBlue._weekRangeSettings.Style.HeaderBorderBottomWidth = 1;
			_lightBlue._weekRangeSettings.Style.HeaderBorderRightColor = System.Drawing.Color.SlateBlue;
			_lightBlue._weekRangeSettings.Style.HeaderBorderRightWidth = 1;
			_lightBlue._weekRangeSettings.Style.HeaderTextAlignment = TextAlignment.MiddleCenter;
			// The LightSteelBlue header brush also matches the list view's header brush. Header
			// borders follow the same pattern: WhiteSmoke on the top and left, SlateBlue on the
			// bottom and right, all 1 wide.
			_lightBlue._weekRangeSettings.Style.HeaderBrush = new SolidBrush(System.Drawing.Color.LightSteelBlue);
			_lightBlue._weekRangeSettings.Style.Image = null;
			_lightBlue._weekRangeSettings.Style.ImageIndex = -2;
			_lightBlue._weekRangeSettings.Style.ImageAlignment = ImageAlignment.Center;
			_lightBlue._weekRangeSettings.TimePeriodHeaderHeight = 0;
			// If "dd MMM" and " - " are joined as a .NET date range, March 3 through March 9 would
			// give "03 Mar - 09 Mar".
			_lightBlue._weekRangeSettings.TitleFormat = "dd MMM";
			_lightBlue._weekRangeSettings.TitleSeparator = " - ";
			// WeekPerRow is set with 1 column and 5 rows. If each row holds one week, the view
			// shows 5 × 7 = 35 days.
			_lightBlue._weekRangeSettings.ViewStyle = WeekRangeViewStyle.WeekPerRow;
			_lightBlue._weekRangeSettings.VisibleColumns = 1;
			_lightBlue._weekRangeSettings.VisibleRows = 5;
		}
	}
}
