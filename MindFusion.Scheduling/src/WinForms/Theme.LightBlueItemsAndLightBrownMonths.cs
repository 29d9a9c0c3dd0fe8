/*
 * Builds two built-in themes by writing fixed values straight into the private settings fields of
 * two static Theme instances, _lightBlue and _lightBrown. InitializeTheme_LightBlue creates the
 * light blue instance and then runs one initializer per area: month, month range, list, week
 * range, timetable, resource view, items and selection. Each of these fills its part of that same
 * shared static object, so the instance must exist before any of them runs. The light brown
 * methods here fill the month and month range settings of _lightBrown in the same way, and they
 * rely on that field already holding an instance. No method takes input or returns a value; the
 * result is the state left in the two static themes.
 */
using System.Drawing;

namespace MindFusion.Scheduling.WinForms
{
	/// <summary>
	/// Stores attributes used to paint various components of the control.
	/// </summary>
	public partial class Theme
	{


		/// <summary>
		/// Gives the light blue theme a fresh ItemSettings object and sets each item property
		/// explicitly, in two parallel blocks: SelectedItemStyle for selected items and Style for
		/// the rest. Because every listed property is written, even at neutral values like zero
		/// margins, those values do not depend on the defaults of the ItemSettings or style
		/// constructors. It dereferences _lightBlue on its first line, so it can only run after
		/// that field is assigned, as InitializeTheme_LightBlue does.
		/// </summary>
		private static void InitializeTheme_LightBlue_ItemSettings()
		{
			// A new object is created on each call, so running this initializer again replaces the
			// previous item settings rather than editing them.
			_lightBlue._itemSettings = new MindFusion.Scheduling.WinForms.ItemSettings(null);
			_lightBlue._itemSettings.CapIncompleteSegments = State.Disabled;
			_lightBlue._itemSettings.EnableDefaultRendering = State.Enabled;
			_lightBlue._itemSettings.HeaderSize = 16;
			_lightBlue._itemSettings.ItemsVisible = State.Enabled;
			_lightBlue._itemSettings.MoveBandSize = 3;
			// The uniform Padding and the four per-side paddings are separate properties. Here the
			// uniform one gets 2 and each side gets -1, and setting one kind does not change the
			// other.
			_lightBlue._itemSettings.Padding = 2;
			_lightBlue._itemSettings.PaddingLeft = -1;
			_lightBlue._itemSettings.PaddingTop = -1;
			_lightBlue._itemSettings.PaddingRight = -1;
			_lightBlue._itemSettings.PaddingBottom = -1;
			_lightBlue._itemSettings.ResizeBandSize = 3;
            // Each style property gets its own Font created with new, so no two properties in this
            // file share a Font instance. All item fonts use _defaultFontName at 8 points,
            // regular.
            _lightBlue._itemSettings.SelectedItemStyle.Font = new Font(_defaultFontName, 8F, FontStyle.Regular);
            _lightBlue._itemSettings.SelectedItemStyle.TextColor = Color.DimGray;
			// Shadow color and offset are stored even though the shadow style is None, so turning
			// on only TextShadowStyle leaves black at offset 1 in place.
			_lightBlue._itemSettings.SelectedItemStyle.TextShadowStyle = ShadowStyle.None;
			_lightBlue._itemSettings.SelectedItemStyle.TextShadowColor = Color.Black;
			_lightBlue._itemSettings.SelectedItemStyle.TextShadowOffset = 1;
			_lightBlue._itemSettings.SelectedItemStyle.TextAlignment = MindFusion.Drawing.TextAlignment.TopLeft;
			_lightBlue._itemSettings.SelectedItemStyle.TextLeftMargin = 0;
			_lightBlue._itemSettings.SelectedItemStyle.TextTopMargin = 0;
			_lightBlue._itemSettings.SelectedItemStyle.TextRightMargin = 0;
			_lightBlue._itemSettings.SelectedItemStyle.TextBottomMargin = 0;
			// Selected items get an orange-brown outline: all four borders at width 1 and the line
			// color share RGB (200, 100, 0). Unselected items further down use blue-grey (120,
			// 125, 170) instead, so edit all five values together to keep the outline uniform.
			_lightBlue._itemSettings.SelectedItemStyle.BorderTopColor = Color.FromArgb(200, 100, 0);
			_lightBlue._itemSettings.SelectedItemStyle.BorderTopWidth = 1;
			_lightBlue._itemSettings.SelectedItemStyle.BorderLeftColor = Color.FromArgb(200, 100, 0);
			_lightBlue._itemSettings.SelectedItemStyle.BorderLeftWidth = 1;
			_lightBlue._itemSettings.SelectedItemStyle.BorderBottomColor = Color.FromArgb(200, 100, 0);
			_lightBlue._itemSettings.SelectedItemStyle.BorderBottomWidth = 1;
			_lightBlue._itemSettings.SelectedItemStyle.BorderRightColor = Color.FromArgb(200, 100, 0);
			_lightBlue._itemSettings.SelectedItemStyle.BorderRightWidth = 1;
			_lightBlue._itemSettings.SelectedItemStyle.LineColor = Color.FromArgb(200, 100, 0);
			// FillColor and Brush hold two different oranges, (255, 160, 85) and (255, 180, 100).
			// The header brush below repeats the Brush color, so the selected header and body
			// match.
			_lightBlue._itemSettings.SelectedItemStyle.FillColor = Color.FromArgb(255, 160, 85);
			_lightBlue._itemSettings.SelectedItemStyle.Brush = new MindFusion.Drawing.SolidBrush(Color.FromArgb(255, 180, 100));
            _lightBlue._itemSettings.SelectedItemStyle.HeaderFont = new Font(_defaultFontName, 8F, FontStyle.Regular);
			_lightBlue._itemSettings.SelectedItemStyle.HeaderTextColor = Color.FromArgb(150, 75, 0);
			_lightBlue._itemSettings.SelectedItemStyle.HeaderTextShadowStyle = ShadowStyle.None;
			_lightBlue._itemSettings.SelectedItemStyle.HeaderTextShadowColor = Color.Black;
			_lightBlue._itemSettings.SelectedItemStyle.HeaderTextShadowOffset = 1;
			_lightBlue._itemSettings.SelectedItemStyle.HeaderTextLeftMargin = 0;
			_lightBlue._itemSettings.SelectedItemStyle.HeaderTextTopMargin = 0;
			_lightBlue._itemSettings.SelectedItemStyle.HeaderTextRightMargin = 0;
			_lightBlue._itemSettings.SelectedItemStyle.HeaderTextBottomMargin = 0;
			// Header borders get a color but zero width on all four sides, and the same pattern
			// repeats in the unselected Style block.
			_lightBlue._itemSettings.SelectedItemStyle.HeaderBorderTopColor = Color.Black;
			_lightBlue._itemSettings.SelectedItemStyle.HeaderBorderTopWidth = 0;
			_lightBlue._itemSettings.SelectedItemStyle.HeaderBorderLeftColor = Color.Black;
			_lightBlue._itemSettings.SelectedItemStyle.HeaderBorderLeftWidth = 0;
			_lightBlue._itemSettings.SelectedItemStyle.HeaderBorderBottomColor = Color.Black;
			_lightBlue._itemSettings.SelectedItemStyle.HeaderBorderBottomWidth = 0;
			_lightBlue._itemSettings.SelectedItemStyle.HeaderBorderRightColor = Color.Black;
			_lightBlue._itemSettings.SelectedItemStyle.HeaderBorderRightWidth = 0;
			_lightBlue._itemSettings.SelectedItemStyle.HeaderTextAlignment = MindFusion.Drawing.TextAlignment.MiddleCenter;
			_lightBlue._itemSettings.SelectedItemStyle.HeaderBrush = new MindFusion.Drawing.SolidBrush(Color.FromArgb(255, 180, 100));
			// No image is attached: Image stays null and ImageIndex gets -2. Each style in this
			// file that sets Image uses this same pair.
			_lightBlue._itemSettings.SelectedItemStyle.Image = null;
			_lightBlue._itemSettings.SelectedItemStyle.ImageIndex = -2;
			_lightBlue._itemSettings.SelectedItemStyle.ImageAlignment = MindFusion.Drawing.ImageAlignment.Center;
			// These shadow settings belong to ItemSettings itself, not to a style. The item shadow
			// is also None, with black and offset 3 stored alongside.
			_lightBlue._itemSettings.ShadowColor = Color.FromArgb(0, 0, 0);
			_lightBlue._itemSettings.ShadowOffset = 3;
			_lightBlue._itemSettings.ShadowStyle = ShadowStyle.None;
			// Continuation arrows, the more-items cue, and the recurrence, recurrence-exception
			// and reminder icons are all switched on.
			_lightBlue._itemSettings.ShowContinuationArrows = State.Enabled;
			_lightBlue._itemSettings.ShowMoreItemsCue = State.Enabled;
			_lightBlue._itemSettings.ShowRecurrenceExceptionIcons = State.Enabled;
			_lightBlue._itemSettings.ShowRecurrenceIcons = State.Enabled;
			_lightBlue._itemSettings.ShowReminderIcons = State.Enabled;
			_lightBlue._itemSettings.Size = 16;
			_lightBlue._itemSettings.Spacing = 2;
            // This unselected block matches the selected block in fonts, margins, alignment and
            // shadow values. It differs in border, line and fill colors, brushes and header text
            // color. A layout change made in one block is not picked up by the other.
            _lightBlue._itemSettings.Style.Font = new Font(_defaultFontName, 8F, FontStyle.Regular);
            _lightBlue._itemSettings.Style.TextColor = Color.DimGray;
			_lightBlue._itemSettings.Style.TextShadowStyle = ShadowStyle.None;
			_lightBlue._itemSettings.Style.TextShadowColor = Color.Black;
			_lightBlue._itemSettings.Style.TextShadowOffset = 1;
			_lightBlue._itemSettings.Style.TextAlignment = MindFusion.Drawing.TextAlignment.TopLeft;
			_lightBlue._itemSettings.Style.TextLeftMargin = 0;
			_lightBlue._itemSettings.Style.TextTopMargin = 0;
			_lightBlue._itemSettings.Style.TextRightMargin = 0;
			_lightBlue._itemSettings.Style.TextBottomMargin = 0;
			_lightBlue._itemSettings.Style.BorderTopColor = Color.FromArgb(120, 125, 170);
			_lightBlue._itemSettings.Style.BorderTopWidth = 1;
			_lightBlue._itemSettings.Style.BorderLeftColor = Color.FromArgb(120, 125, 170);
			_lightBlue._itemSettings.Style.BorderLeftWidth = 1;
			_lightBlue._itemSettings.Style.BorderBottomColor = Color.FromArgb(120, 125, 170);
			_lightBlue._itemSettings.Style.BorderBottomWidth = 1;
			_lightBlue._itemSettings.Style.BorderRightColor = Color.FromArgb(120, 125, 170);
			_lightBlue._itemSettings.Style.BorderRightWidth = 1;
			_lightBlue._itemSettings.Style.LineColor = Color.FromArgb(120, 125, 170);
			// Fill is SteelBlue while the body brush is the lighter LightSteelBlue. The header
			// brush below takes Theme.SystemColors.Window rather than a fixed color, unlike the
			// selected header.
			_lightBlue._itemSettings.Style.FillColor = Color.SteelBlue;
			_lightBlue._itemSettings.Style.Brush = new MindFusion.Drawing.SolidBrush(Color.LightSteelBlue);
            _lightBlue._itemSettings.Style.HeaderFont = new Font(_defaultFontName, 8F, FontStyle.Regular);
			_lightBlue._itemSettings.Style.HeaderTextColor = Color.DarkSlateBlue;
			_lightBlue._itemSettings.Style.HeaderTextShadowStyle = ShadowStyle.None;
			_lightBlue._itemSettings.Style.HeaderTextShadowColor = Color.Black;
			_lightBlue._itemSettings.Style.HeaderTextShadowOffset = 1;
			_lightBlue._itemSettings.Style.HeaderTextLeftMargin = 0;
			_lightBlue._itemSettings.Style.HeaderTextTopMargin = 0;
			_lightBlue._itemSettings.Style.HeaderTextRightMargin = 0;
			_lightBlue._itemSettings.Style.HeaderTextBottomMargin = 0;
			_lightBlue._itemSettings.Style.HeaderBorderTopColor = Color.Black;
			_lightBlue._itemSettings.Style.HeaderBorderTopWidth = 0;
			_lightBlue._itemSettings.Style.HeaderBorderLeftColor = Color.Black;
			_lightBlue._itemSettings.Style.HeaderBorderLeftWidth = 0;
			_lightBlue._itemSettings.Style.HeaderBorderBottomColor = Color.Black;
			_lightBlue._itemSettings.Style.HeaderBorderBottomWidth = 0;
			_lightBlue._itemSettings.Style.HeaderBorderRightColor = Color.Black;
			_lightBlue._itemSettings.Style.HeaderBorderRightWidth = 0;
			_lightBlue._itemSettings.Style.HeaderTextAlignment = MindFusion.Drawing.TextAlignment.MiddleCenter;
			_lightBlue._itemSettings.Style.HeaderBrush = new MindFusion.Drawing.SolidBrush(Theme.SystemColors.Window);
			_lightBlue._itemSettings.Style.Image = null;
			_lightBlue._itemSettings.Style.ImageIndex = -2;
			_lightBlue._itemSettings.Style.ImageAlignment = MindFusion.Drawing.ImageAlignment.Center;
		}

		/// <summary>
		/// Sets the light blue theme's selection behaviour: SelectionStyle.None, with selection
		/// enabled, multiple selection allowed and continuous selection off, plus a separate style
		/// for selected elements. Like the item initializer, it writes into _lightBlue and needs
		/// that field assigned first.
		/// </summary>
		private static void InitializeTheme_LightBlue_Selection()
		{
			_lightBlue._selectionStyle = MindFusion.Scheduling.WinForms.SelectionStyle.None;
			_lightBlue._selectionEnabled = State.Enabled;
			// create a new style object for storing the default selection effect settings.
			_lightBlue._selectionSelectedElementsStyle = new MindFusion.Scheduling.Style();
			// Only border colors, fill, brush and header brush are set on this style. Every other
			// property, border widths included, keeps whatever the Style constructor gives it.
			_lightBlue._selectionSelectedElementsStyle.BorderTopColor = Color.FromArgb(120, 125, 180);
			_lightBlue._selectionSelectedElementsStyle.BorderLeftColor = Color.FromArgb(120, 125, 180);
			_lightBlue._selectionSelectedElementsStyle.BorderBottomColor = Color.FromArgb(120, 125, 180);
			_lightBlue._selectionSelectedElementsStyle.BorderRightColor = Color.FromArgb(120, 125, 180);
			// Selected elements use LightSteelBlue for both fill and brush and SteelBlue for the
			// header, the same blues the item Style block uses for unselected items. The border
			// color differs slightly: (120, 125, 180) here against (120, 125, 170) there.
			_lightBlue._selectionSelectedElementsStyle.FillColor = Color.LightSteelBlue;
			_lightBlue._selectionSelectedElementsStyle.Brush = new MindFusion.Drawing.SolidBrush(Color.LightSteelBlue);
			_lightBlue._selectionSelectedElementsStyle.HeaderBrush = new MindFusion.Drawing.SolidBrush(Color.SteelBlue);
			_lightBlue._selectionAllowMultiple = State.Enabled;
			_lightBlue._selectionContinuous = State.Disabled;
		}

		/// <summary>
		/// Creates the light blue Theme and then fills it area by area. The assignment has to come
		/// first because every helper called after it writes into _lightBlue. Moving it below any
		/// call would leave that call working on a null or previous instance.
		/// </summary>
		private static void InitializeTheme_LightBlue()
		{
			_lightBlue = new Theme();
			InitializeTheme_LightBlue_MonthSettings();
			InitializeTheme_LightBlue_MonthRangeSettings();
			InitializeTheme_LightBlue_ListViewSettings();
			InitializeTheme_LightBlue_WeekRangeSettings();
			InitializeTheme_LightBlue_TimetableSettings();
			InitializeTheme_LightBlue_ResourceViewSettings();
			InitializeTheme_LightBlue_ItemSettings();
			InitializeTheme_LightBlue_Selection();
		}

		/// <summary>
		/// Fills the light brown theme's month view from scratch: a new MonthSettings, its per-day
		/// style, a padding-day style and the month-wide style. It dereferences _lightBrown at
		/// once, so that field must already hold a Theme, or the first assignment throws
		/// NullReferenceException.
		/// </summary>
		private static void InitializeTheme_LightBrown_MonthSettings()
		{
			_lightBrown._monthSettings = new MindFusion.Scheduling.WinForms.MonthSettings(null);
			_lightBrown._monthSettings.CellLayout = MonthCellLayout.Grid;
			_lightBrown._monthSettings.ContentsMargin = 0;
			_lightBrown._monthSettings.DayOfWeekFormat = DayOfWeekFormat.SingleLetter;
			// All three day label formats get the same string, so the first day of a month and the
			// first day of a year are formatted like any other day in this theme.
			_lightBrown._monthSettings.DaySettings.FirstDayOfMonthFormat = "d ";
			_lightBrown._monthSettings.DaySettings.FirstDayOfYearFormat = "d ";
			_lightBrown._monthSettings.DaySettings.GeneralFormat = "d ";
			_lightBrown._monthSettings.DaySettings.HeaderPosition = Position.Top;
			// Day headers get zero size, although their position, font, colors and alignment are
			// still set below.
			_lightBrown._monthSettings.DaySettings.HeaderSize = 0;
			_lightBrown._monthSettings.DaySettings.Margin = 0;
			// ShowToday is Disabled, while TodayColor further down is Orange; the color is stored
			// either way.
			_lightBrown._monthSettings.DaySettings.ShowToday = State.Disabled;
            _lightBrown._monthSettings.DaySettings.Style.Font = new Font(_defaultFontName, 8F, FontStyle.Regular);
			_lightBrown._monthSettings.DaySettings.Style.TextColor = Theme.SystemColors.ControlText;
			_lightBrown._monthSettings.DaySettings.Style.TextShadowStyle = ShadowStyle.None;
			_lightBrown._monthSettings.DaySettings.Style.TextShadowColor = Color.Black;
			_lightBrown._monthSettings.DaySettings.Style.TextShadowOffset = 1;
			_lightBrown._monthSettings.DaySettings.Style.TextAlignment = MindFusion.Drawing.TextAlignment.TopLeft;
			_lightBrown._monthSettings.DaySettings.Style.TextLeftMargin = 0;
			_lightBrown._monthSettings.DaySettings.Style.TextTopMargin = 0;
			_lightBrown._monthSettings.DaySettings.Style.TextRightMargin = 0;
			_lightBrown._monthSettings.DaySettings.Style.TextBottomMargin = 0;
			// Day cell borders get a tan color but zero width on every side. The day header
			// borders below are the same: a color, but zero width.
			_lightBrown._monthSettings.DaySettings.Style.BorderTopColor = Color.FromArgb(233, 209, 136);
			_lightBrown._monthSettings.DaySettings.Style.BorderTopWidth = 0;
			_lightBrown._monthSettings.DaySettings.Style.BorderLeftColor = Color.FromArgb(233, 209, 136);
			_lightBrown._monthSettings.DaySettings.Style.BorderLeftWidth = 0;
			_lightBrown._monthSettings.DaySettings.Style.BorderBottomColor = Color.FromArgb(233, 209, 136);
			_lightBrown._monthSettings.DaySettings.Style.BorderBottomWidth = 0;
			_lightBrown._monthSettings.DaySettings.Style.BorderRightColor = Color.FromArgb(233, 209, 136);
			_lightBrown._monthSettings.DaySettings.Style.BorderRightWidth = 0;
			_lightBrown._monthSettings.DaySettings.Style.LineColor = Theme.SystemColors.WindowFrame;
			_lightBrown._monthSettings.DaySettings.Style.FillColor = Theme.SystemColors.Window;
			// Day cells have null Brush and null HeaderBrush, while FillColor takes the system
			// Window color.
			_lightBrown._monthSettings.DaySettings.Style.Brush = null;
            _lightBrown._monthSettings.DaySettings.Style.HeaderFont = new Font(_defaultFontName, 8F, FontStyle.Regular);
			_lightBrown._monthSettings.DaySettings.Style.HeaderTextColor = Theme.SystemColors.ControlText;
			_lightBrown._monthSettings.DaySettings.Style.HeaderTextShadowStyle = ShadowStyle.None;
			_lightBrown._monthSettings.DaySettings.Style.HeaderTextShadowColor = Color.Black;
			_lightBrown._monthSettings.DaySettings.Style.HeaderTextShadowOffset = 1;
			_lightBrown._monthSettings.DaySettings.Style.HeaderTextLeftMargin = 0;
			_lightBrown._monthSettings.DaySettings.Style.HeaderTextTopMargin = 0;
			_lightBrown._monthSettings.DaySettings.Style.HeaderTextRightMargin = 0;
			_lightBrown._monthSettings.DaySettings.Style.HeaderTextBottomMargin = 0;
			_lightBrown._monthSettings.DaySettings.Style.HeaderBorderTopColor = Color.FromArgb(160, 170, 210);
			_lightBrown._monthSettings.DaySettings.Style.HeaderBorderTopWidth = 0;
			_lightBrown._monthSettings.DaySettings.Style.HeaderBorderLeftColor = Color.FromArgb(160, 170, 210);
			_lightBrown._monthSettings.DaySettings.Style.HeaderBorderLeftWidth = 0;
			_lightBrown._monthSettings.DaySettings.Style.HeaderBorderBottomColor = Color.FromArgb(160, 170, 210);
			_lightBrown._monthSettings.DaySettings.Style.HeaderBorderBottomWidth = 0;
			_lightBrown._monthSettings.DaySettings.Style.HeaderBorderRightColor = Color.FromArgb(160, 170, 210);
			_lightBrown._monthSettings.DaySettings.Style.HeaderBorderRightWidth = 0;
			_lightBrown._monthSettings.DaySettings.Style.HeaderTextAlignment = MindFusion.Drawing.TextAlignment.MiddleCenter;
			_lightBrown._monthSettings.DaySettings.Style.HeaderBrush = null;
			_lightBrown._monthSettings.DaySettings.Style.Image = null;
			_lightBrown._monthSettings.DaySettings.Style.ImageIndex = -2;
			_lightBrown._monthSettings.DaySettings.Style.ImageAlignment = MindFusion.Drawing.ImageAlignment.Center;
			_lightBrown._monthSettings.DaySettings.TodayColor = Color.Orange;
			_lightBrown._monthSettings.DaySpacing = 0;
			_lightBrown._monthSettings.HeaderSpacing = 0;
			// HeaderStyle is a flag combination built with bitwise OR, here title, month buttons
			// and a per-day subheader.
			_lightBrown._monthSettings.HeaderStyle = MonthHeaderStyles.Title | MonthHeaderStyles.MonthButtons | MonthHeaderStyles.SubheaderPerDay;
			_lightBrown._monthSettings.HideTrailingWeeks = State.Disabled;
			_lightBrown._monthSettings.LeadingWeekCount = 0;
			_lightBrown._monthSettings.MainHeaderHeight = 18;
			_lightBrown._monthSettings.Margin = 1;
			// PaddingDaysStyle overrides only text color, header text color and ImageIndex, and
			// both colors come from Theme.SystemColors.GrayText. ShowPaddingDays is on and
			// ShowPaddingItems is off.
			_lightBrown._monthSettings.PaddingDaysStyle.TextColor = Theme.SystemColors.GrayText;
			_lightBrown._monthSettings.PaddingDaysStyle.HeaderTextColor = Theme.SystemColors.GrayText;
			_lightBrown._monthSettings.PaddingDaysStyle.ImageIndex = -1;
			// ShowDayOfWeek is Disabled, while DayOfWeekFormat above is still set to SingleLetter.
			_lightBrown._monthSettings.ShowDayOfWeek = State.Disabled;
			_lightBrown._monthSettings.ShowPaddingDays = State.Enabled;
			_lightBrown._monthSettings.ShowPaddingItems = State.Disabled;
            // The month-wide style uses a bold 8-point font with text aligned top-center. Its
            // header font further down is larger, at 10-point bold.
            _lightBrown._monthSettings.Style.Font = new Font(_defaultFontName, 8F, FontStyle.Bold);
			// Several colors are shared and must be changed together to keep the palette
			// consistent. (167, 139, 53) is used here, for this header text and for the
			// month-range header text. (244, 222, 153) is both FillColor and HeaderBrush here and
			// also the month-range HeaderBrush. (255, 253, 200) is the body brush in both settings
			// objects.
			_lightBrown._monthSettings.Style.TextColor = Color.FromArgb(167, 139, 53);
			_lightBrown._monthSettings.Style.TextShadowStyle = ShadowStyle.None;
			_lightBrown._monthSettings.Style.TextShadowColor = Color.Black;
			_lightBrown._monthSettings.Style.TextShadowOffset = 1;
			_lightBrown._monthSettings.Style.TextAlignment = MindFusion.Drawing.TextAlignment.TopCenter;
			_lightBrown._monthSettings.Style.TextLeftMargin = 0;
			_lightBrown._monthSettings.Style.TextTopMargin = 0;
			_lightBrown._monthSettings.Style.TextRightMargin = 0;
			_lightBrown._monthSettings.Style.TextBottomMargin = 0;
			_lightBrown._monthSettings.Style.BorderTopColor = Color.FromArgb(233, 209, 136);
			_lightBrown._monthSettings.Style.BorderTopWidth = 1;
			_lightBrown._monthSettings.Style.BorderLeftColor = Color.FromArgb(233, 209, 136);
			_lightBrown._monthSettings.Style.BorderLeftWidth = 1;
			_lightBrown._monthSettings.Style.BorderBottomColor = Color.FromArgb(233, 209, 136);
			_lightBrown._monthSettings.Style.BorderBottomWidth = 1;
			_lightBrown._monthSettings.Style.BorderRightColor = Color.FromArgb(233, 209, 136);
			_lightBrown._monthSettings.Style.BorderRightWidth = 1;
			_lightBrown._monthSettings.Style.LineColor = Theme.SystemColors.WindowFrame;
			_lightBrown._monthSettings.Style.FillColor = Color.FromArgb(244, 222, 153);
			_lightBrown._monthSettings.Style.Brush = new MindFusion.Drawing.SolidBrush(Color.FromArgb(255, 253, 200));
            _lightBrown._monthSettings.Style.HeaderFont = new Font(_defaultFontName, 10F, FontStyle.Bold);
			_lightBrown._monthSettings.Style.HeaderTextColor = Color.FromArgb(167, 139, 53);
			_lightBrown._monthSettings.Style.HeaderTextShadowStyle = ShadowStyle.None;
			_lightBrown._monthSettings.Style.HeaderTextShadowColor = Color.Black;
			_lightBrown._monthSettings.Style.HeaderTextShadowOffset = 1;
			_lightBrown._monthSettings.Style.HeaderTextLeftMargin = 0;
			_lightBrown._monthSettings.Style.HeaderTextTopMargin = 0;
			_lightBrown._monthSettings.Style.HeaderTextRightMargin = 0;
			_lightBrown._monthSettings.Style.HeaderTextBottomMargin = 0;
			// Month header borders are width 1 in (211, 185, 105), darker than the (233, 209, 136)
			// cell borders. The month-range style uses (211, 185, 105) for both its borders and
			// its header borders.
			_lightBrown._monthSettings.Style.HeaderBorderTopColor = Color.FromArgb(211, 185, 105);
			_lightBrown._monthSettings.Style.HeaderBorderTopWidth = 1;
			_lightBrown._monthSettings.Style.HeaderBorderLeftColor = Color.FromArgb(211, 185, 105);
			_lightBrown._monthSettings.Style.HeaderBorderLeftWidth = 1;
			_lightBrown._monthSettings.Style.HeaderBorderBottomColor = Color.FromArgb(211, 185, 105);
			_lightBrown._monthSettings.Style.HeaderBorderBottomWidth = 1;
			_lightBrown._monthSettings.Style.HeaderBorderRightColor = Color.FromArgb(211, 185, 105);
			_lightBrown._monthSettings.Style.HeaderBorderRightWidth = 1;
			_lightBrown._monthSettings.Style.HeaderTextAlignment = MindFusion.Drawing.TextAlignment.MiddleCenter;
			_lightBrown._monthSettings.Style.HeaderBrush = new MindFusion.Drawing.SolidBrush(Color.FromArgb(244, 222, 153));
			_lightBrown._monthSettings.Style.Image = null;
			_lightBrown._monthSettings.Style.ImageIndex = -2;
			_lightBrown._monthSettings.Style.ImageAlignment = MindFusion.Drawing.ImageAlignment.Center;
			_lightBrown._monthSettings.SubHeaderHeight = 16;
			// In .NET custom date format syntax, MMMM is the full month name and yyyy the
			// four-digit year, joined here by a comma and a space.
			_lightBrown._monthSettings.TitleFormat = "MMMM, yyyy";
			_lightBrown._monthSettings.TrailingWeekCount = 0;
			// WeekHeaderFormat is set, although WeekHeaderStyle is None and WeekNumbersHeaderWidth
			// is 0.
			_lightBrown._monthSettings.WeekHeaderFormat = "%w";
			_lightBrown._monthSettings.WeekHeaderStyle = MonthWeekHeaderStyle.None;
			_lightBrown._monthSettings.WeekNumbersHeaderWidth = 0;
		}

		/// <summary>
		/// Fills the light brown theme's month range settings, which place several months together,
		/// using a fresh MonthRangeSettings. Like the month initializer, it writes straight into
		/// _lightBrown and needs that field assigned.
		/// </summary>
		private static void InitializeTheme_LightBrown_MonthRangeSettings()
		{
			_lightBrown._monthRangeSettings = new MindFusion.Scheduling.WinForms.MonthRangeSettings(null);
			_lightBrown._monthRangeSettings.ContentsMargin = 0;
			_lightBrown._monthRangeSettings.HeaderHeight = 18;
			_lightBrown._monthRangeSettings.HeaderSpacing = 0;
			// Only the Title flag is set here, unlike the three-flag month header.
			_lightBrown._monthRangeSettings.HeaderStyle = MonthRangeHeaderStyles.Title;
			_lightBrown._monthRangeSettings.Margin = 1;
			_lightBrown._monthRangeSettings.MonthSpacing = 0;
			// These layout values fit together: 2 months per row times 2 visible rows gives the 4
			// of NumberOfMonths, and ScrollInterval is also 4. Changing one of these without the
			// others breaks that match.
			_lightBrown._monthRangeSettings.MonthsPerRow = 2;
			_lightBrown._monthRangeSettings.NumberOfMonths = 4;
			_lightBrown._monthRangeSettings.ScrollInterval = 4;
            _lightBrown._monthRangeSettings.Style.Font = new Font(_defaultFontName, 8F, FontStyle.Regular);
			_lightBrown._monthRangeSettings.Style.TextColor = Theme.SystemColors.ControlText;
			_lightBrown._monthRangeSettings.Style.TextShadowStyle = ShadowStyle.None;
			_lightBrown._monthRangeSettings.Style.TextShadowColor = Color.Black;
			_lightBrown._monthRangeSettings.Style.TextShadowOffset = 1;
			_lightBrown._monthRangeSettings.Style.TextAlignment = MindFusion.Drawing.TextAlignment.TopLeft;
			_lightBrown._monthRangeSettings.Style.TextLeftMargin = 0;
			_lightBrown._monthRangeSettings.Style.TextTopMargin = 0;
			_lightBrown._monthRangeSettings.Style.TextRightMargin = 0;
			_lightBrown._monthRangeSettings.Style.TextBottomMargin = 0;
			_lightBrown._monthRangeSettings.Style.BorderTopColor = Color.FromArgb(211, 185, 105);
			_lightBrown._monthRangeSettings.Style.BorderTopWidth = 1;
			_lightBrown._monthRangeSettings.Style.BorderLeftColor = Color.FromArgb(211, 185, 105);
			_lightBrown._monthRangeSettings.Style.BorderLeftWidth = 1;
			_lightBrown._monthRangeSettings.Style.BorderBottomColor = Color.FromArgb(211, 185, 105);
			_lightBrown._monthRangeSettings.Style.BorderBottomWidth = 1;
			_lightBrown._monthRangeSettings.Style.BorderRightColor = Color.FromArgb(211, 185, 105);
			_lightBrown._monthRangeSettings.Style.BorderRightWidth = 1;
			_lightBrown._monthRangeSettings.Style.LineColor = Theme.SystemColors.WindowFrame;
			// FillColor is the system Window color, while Brush holds the pale yellow (255, 253,
			// 200) also used by the month style.
			_lightBrown._monthRangeSettings.Style.FillColor = Theme.SystemColors.Window;
			_lightBrown._monthRangeSettings.Style.Brush = new MindFusion.Drawing.SolidBrush(Color.FromArgb(255, 253, 200));
            _lightBrown._monthRangeSettings.Style.HeaderFont = new Font(_defaultFontName, 10F, FontStyle.Bold);
			_lightBrown._monthRangeSettings.Style.HeaderTextColor = Color.FromArgb(167, 139, 53);
			_lightBrown._monthRangeSettings.Style.HeaderTextShadowStyle = ShadowStyle.None;
			_lightBrown._monthRangeSettings.Style.HeaderTextShadowColor = Color.Black;
			_lightBrown._monthRangeSettings.Style.HeaderTextShadowOffset = 1;
			_lightBrown._monthRangeSettings.Style.HeaderTextLeftMargin = 0;
			_lightBrown._monthRangeSettings.Style.HeaderTextTopMargin = 0;
			_lightBrown._monthRangeSettings.Style.HeaderTextRightMargin = 0;
			_lightBrown._monthRangeSettings.Style.HeaderTextBottomMargin = 0;
			_lightBrown._monthRangeSettings.Style.HeaderBorderTopColor = Color.FromArgb(211, 185, 105);
			_lightBrown._monthRangeSettings.Style.HeaderBorderTopWidth = 1;
			_lightBrown._monthRangeSettings.Style.HeaderBorderLeftColor = Color.FromArgb(211, 185, 105);
			_lightBrown._monthRangeSettings.Style.HeaderBorderLeftWidth = 1;
			_lightBrown._monthRangeSettings.Style.HeaderBorderBottomColor = Color.FromArgb(211, 185, 105);
			_lightBrown._monthRangeSettings.Style.HeaderBorderBottomWidth = 1;
			_lightBrown._monthRangeSettings.Style.HeaderBorderRightColor = Color.FromArgb(211, 185, 105);
			_lightBrown._monthRangeSettings.Style.HeaderBorderRightWidth = 1;
			_lightBrown._monthRangeSettings.Style.HeaderTextAlignment = MindFusion.Drawing.TextAlignment.MiddleCenter;
			_lightBrown._monthRangeSettings.Style.HeaderBrush = new MindFusion.Drawing.SolidBrush(Color.FromArgb(244, 222, 153));
			_lightBrown._monthRangeSettings.Style.Image = null;
			_lightBrown._monthRangeSettings.Style.ImageIndex = -2;
			_lightBrown._monthRangeSettings.Style.ImageAlignment = MindFusion.Drawing.ImageAlignment.Center;
			// Uses the same title pattern as the month view, with " - " stored as TitleSeparator.
			_lightBrown._monthRangeSettings.TitleFormat = "MMMM, yyyy";
			_lightBrown._monthRangeSettings.TitleSeparator = " - ";
			_lightBrown._monthRangeSettings.VisibleRows = 2;
		}
	}
}
