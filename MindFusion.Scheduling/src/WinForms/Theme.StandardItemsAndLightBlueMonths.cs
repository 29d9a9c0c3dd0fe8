/*
 * Builds two static Theme presets, _standard and _lightBlue, by assigning literal values to the
 * properties of their settings objects. InitializeTheme_Standard creates the _standard Theme and
 * then runs its section initializers in a fixed order. The last two of those, item settings and
 * selection, are the ones defined here. The LightBlue methods here fill the month and month-range
 * sections of _lightBlue, but they dereference _lightBlue without creating it, so a Theme must
 * already be stored there. Every method returns nothing and works only by writing to shared static
 * fields, and every Font reads _defaultFontName at call time.
 */
using System.Drawing;

namespace MindFusion.Scheduling.WinForms
{
    /// <summary>
    ///	An aggregate class that holds all compact appearance settings in one place.
    /// </summary>
    public partial class Theme
    {
        #region Theme_Standard

        /// <summary>
        /// Fills _standard's item section. It creates a fresh ItemSettings, then sets band sizes
        /// and padding, the SelectedItemStyle block, the shadow and icon switches, and finally the
        /// normal Style block. It dereferences _standard at its first statement, so it throws a
        /// NullReferenceException unless _standard already holds a Theme. InitializeTheme_Standard
        /// guarantees this by assigning new Theme() before calling it.
        /// </summary>
        private static void InitializeTheme_Standard_ItemSettings()
        {
            // The settings object is replaced rather than patched, so every later write here lands
            // on this new instance. Calling the method again resets all item values instead of
            // layering them over earlier ones.
            _standard._itemSettings = new ItemSettings(null);
            _standard._itemSettings.CapIncompleteSegments = State.Disabled;
            _standard._itemSettings.EnableDefaultRendering = State.Enabled;
            // HeaderSize and Size are both 16, so the item header and the item size use the same
            // figure under this theme.
            _standard._itemSettings.HeaderSize = 16;
            _standard._itemSettings.ItemsVisible = State.Enabled;
            _standard._itemSettings.MoveBandSize = 3;
            // The overall Padding is 2, while each of the four side paddings is set to -1 just
            // below. Keep the five values together when editing, because this code assigns them as
            // one group.
            _standard._itemSettings.Padding = 2;
            _standard._itemSettings.PaddingLeft = -1;
            _standard._itemSettings.PaddingTop = -1;
            _standard._itemSettings.PaddingRight = -1;
            _standard._itemSettings.PaddingBottom = -1;
            _standard._itemSettings.ResizeBandSize = 3;
            // The SelectedItemStyle block matches the Style block further down value for value:
            // the same fonts, black one-pixel borders, Highlight fill, Window brushes, zero header
            // borders and image settings. As written, selected and normal items get identical
            // styles, and editing only one block breaks that match.
            _standard._itemSettings.SelectedItemStyle.Font = new Font(_defaultFontName, 8, FontStyle.Regular);
            _standard._itemSettings.SelectedItemStyle.TextColor = Color.Black;
            _standard._itemSettings.SelectedItemStyle.TextShadowStyle = ShadowStyle.None;
            _standard._itemSettings.SelectedItemStyle.TextShadowColor = Color.Black;
            _standard._itemSettings.SelectedItemStyle.TextShadowOffset = 1;
            _standard._itemSettings.SelectedItemStyle.TextAlignment = MindFusion.Drawing.TextAlignment.TopLeft;
            _standard._itemSettings.SelectedItemStyle.TextLeftMargin = 0;
            _standard._itemSettings.SelectedItemStyle.TextTopMargin = 0;
            _standard._itemSettings.SelectedItemStyle.TextRightMargin = 0;
            _standard._itemSettings.SelectedItemStyle.TextBottomMargin = 0;
            _standard._itemSettings.SelectedItemStyle.BorderTopColor = Color.Black;
            _standard._itemSettings.SelectedItemStyle.BorderTopWidth = 1;
            _standard._itemSettings.SelectedItemStyle.BorderLeftColor = Color.Black;
            _standard._itemSettings.SelectedItemStyle.BorderLeftWidth = 1;
            _standard._itemSettings.SelectedItemStyle.BorderBottomColor = Color.Black;
            _standard._itemSettings.SelectedItemStyle.BorderBottomWidth = 1;
            _standard._itemSettings.SelectedItemStyle.BorderRightColor = Color.Black;
            _standard._itemSettings.SelectedItemStyle.BorderRightWidth = 1;
            _standard._itemSettings.SelectedItemStyle.LineColor = Color.Black;
            _standard._itemSettings.SelectedItemStyle.FillColor = SystemColors.Highlight;
            _standard._itemSettings.SelectedItemStyle.Brush = new MindFusion.Drawing.SolidBrush( SystemColors.Window);
            _standard._itemSettings.SelectedItemStyle.HeaderFont = new Font(_defaultFontName, 8, FontStyle.Bold);
            _standard._itemSettings.SelectedItemStyle.HeaderTextColor = Color.Black;
            _standard._itemSettings.SelectedItemStyle.HeaderTextShadowStyle = ShadowStyle.None;
            _standard._itemSettings.SelectedItemStyle.HeaderTextShadowColor = Color.Black;
            _standard._itemSettings.SelectedItemStyle.HeaderTextShadowOffset = 1;
            _standard._itemSettings.SelectedItemStyle.HeaderTextLeftMargin = 0;
            _standard._itemSettings.SelectedItemStyle.HeaderTextTopMargin = 0;
            _standard._itemSettings.SelectedItemStyle.HeaderTextRightMargin = 0;
            _standard._itemSettings.SelectedItemStyle.HeaderTextBottomMargin = 0;
            // The header border colors are assigned, but all four header border widths in this
            // block are 0. By contrast, the body borders above are width 1.
            _standard._itemSettings.SelectedItemStyle.HeaderBorderTopColor = Color.Black;
            _standard._itemSettings.SelectedItemStyle.HeaderBorderTopWidth = 0;
            _standard._itemSettings.SelectedItemStyle.HeaderBorderLeftColor = Color.Black;
            _standard._itemSettings.SelectedItemStyle.HeaderBorderLeftWidth = 0;
            _standard._itemSettings.SelectedItemStyle.HeaderBorderBottomColor = Color.Black;
            _standard._itemSettings.SelectedItemStyle.HeaderBorderBottomWidth = 0;
            _standard._itemSettings.SelectedItemStyle.HeaderBorderRightColor = Color.Black;
            _standard._itemSettings.SelectedItemStyle.HeaderBorderRightWidth = 0;
            _standard._itemSettings.SelectedItemStyle.HeaderTextAlignment = MindFusion.Drawing.TextAlignment.MiddleCenter;
            _standard._itemSettings.SelectedItemStyle.HeaderBrush = new MindFusion.Drawing.SolidBrush( SystemColors.Window);
            _standard._itemSettings.SelectedItemStyle.Image = null;
            // ImageIndex -2 together with Image null is the pair that every full style in this
            // file uses. Copy both when adding a new style so it matches the others.
            _standard._itemSettings.SelectedItemStyle.ImageIndex = -2;
            _standard._itemSettings.SelectedItemStyle.ImageAlignment = MindFusion.Drawing.ImageAlignment.Center;
            // The three-argument Color.FromArgb gives an opaque color (alpha 255), so this is
            // solid black. ShadowStyle is None just below, and the shadow color and offset are
            // only recorded here.
            _standard._itemSettings.ShadowColor = Color.FromArgb(0, 0, 0);
            _standard._itemSettings.ShadowOffset = 3;
            _standard._itemSettings.ShadowStyle = ShadowStyle.None;
            // These five switches are all Enabled for the standard theme. Each one is independent,
            // so turning one off leaves the other icons and cues unaffected.
            _standard._itemSettings.ShowContinuationArrows = State.Enabled;
            _standard._itemSettings.ShowMoreItemsCue = State.Enabled;
            _standard._itemSettings.ShowRecurrenceExceptionIcons = State.Enabled;
            _standard._itemSettings.ShowRecurrenceIcons = State.Enabled;
            _standard._itemSettings.ShowReminderIcons = State.Enabled;
            _standard._itemSettings.Size = 16;
            _standard._itemSettings.Spacing = 2;
            // The normal item style is set last. Its values mirror SelectedItemStyle above, so
            // update both blocks together if the standard look is meant to stay the same for
            // selected and unselected items.
            _standard._itemSettings.Style.Font = new Font(_defaultFontName, 8, FontStyle.Regular);
            _standard._itemSettings.Style.TextColor = Color.Black;
            _standard._itemSettings.Style.TextShadowStyle = ShadowStyle.None;
            _standard._itemSettings.Style.TextShadowColor = Color.Black;
            _standard._itemSettings.Style.TextShadowOffset = 1;
            _standard._itemSettings.Style.TextAlignment = MindFusion.Drawing.TextAlignment.TopLeft;
            _standard._itemSettings.Style.TextLeftMargin = 0;
            _standard._itemSettings.Style.TextTopMargin = 0;
            _standard._itemSettings.Style.TextRightMargin = 0;
            _standard._itemSettings.Style.TextBottomMargin = 0;
            _standard._itemSettings.Style.BorderTopColor = Color.Black;
            _standard._itemSettings.Style.BorderTopWidth = 1;
            _standard._itemSettings.Style.BorderLeftColor = Color.Black;
            _standard._itemSettings.Style.BorderLeftWidth = 1;
            _standard._itemSettings.Style.BorderBottomColor = Color.Black;
            _standard._itemSettings.Style.BorderBottomWidth = 1;
            _standard._itemSettings.Style.BorderRightColor = Color.Black;
            _standard._itemSettings.Style.BorderRightWidth = 1;
            _standard._itemSettings.Style.LineColor = Color.Black;
            _standard._itemSettings.Style.FillColor = SystemColors.Highlight;
            _standard._itemSettings.Style.Brush = new MindFusion.Drawing.SolidBrush( SystemColors.Window);
            _standard._itemSettings.Style.HeaderFont = new Font(_defaultFontName, 8, FontStyle.Bold);
            _standard._itemSettings.Style.HeaderTextColor = Color.Black;
            _standard._itemSettings.Style.HeaderTextShadowStyle = ShadowStyle.None;
            _standard._itemSettings.Style.HeaderTextShadowColor = Color.Black;
            _standard._itemSettings.Style.HeaderTextShadowOffset = 1;
            _standard._itemSettings.Style.HeaderTextLeftMargin = 0;
            _standard._itemSettings.Style.HeaderTextTopMargin = 0;
            _standard._itemSettings.Style.HeaderTextRightMargin = 0;
            _standard._itemSettings.Style.HeaderTextBottomMargin = 0;
            _standard._itemSettings.Style.HeaderBorderTopColor = Color.Black;
            _standard._itemSettings.Style.HeaderBorderTopWidth = 0;
            _standard._itemSettings.Style.HeaderBorderLeftColor = Color.Black;
            _standard._itemSettings.Style.HeaderBorderLeftWidth = 0;
            _standard._itemSettings.Style.HeaderBorderBottomColor = Color.Black;
            _standard._itemSettings.Style.HeaderBorderBottomWidth = 0;
            _standard._itemSettings.Style.HeaderBorderRightColor = Color.Black;
            _standard._itemSettings.Style.HeaderBorderRightWidth = 0;
            _standard._itemSettings.Style.HeaderTextAlignment = MindFusion.Drawing.TextAlignment.MiddleCenter;
            _standard._itemSettings.Style.HeaderBrush = new MindFusion.Drawing.SolidBrush( SystemColors.Window);
            _standard._itemSettings.Style.Image = null;
            _standard._itemSettings.Style.ImageIndex = -2;
            _standard._itemSettings.Style.ImageAlignment = MindFusion.Drawing.ImageAlignment.Center;
        }

        /// <summary>
        /// Sets the selection fields of _standard: the FocusFrame selection style, selection
        /// enabled, multiple selection allowed and continuous selection disabled. Like the item
        /// initializer, it requires _standard to be non-null before it runs.
        /// </summary>
        private static void InitializeTheme_Standard_Selection()
        {
            _standard._selectionStyle = MindFusion.Scheduling.WinForms.SelectionStyle.FocusFrame;
            _standard._selectionEnabled = State.Enabled;
            // A new Style is created and only seven of its properties are set below: the text,
            // line and fill colors plus the two brushes. Fonts, borders, margins and image
            // settings keep whatever new Style() starts with.
            _standard._selectionSelectedElementsStyle = new Style();
            _standard._selectionSelectedElementsStyle.TextColor = SystemColors.HighlightText;
            _standard._selectionSelectedElementsStyle.LineColor = SystemColors.Highlight;
            _standard._selectionSelectedElementsStyle.FillColor = SystemColors.Highlight;
            // Brush and HeaderBrush get two separate SolidBrush objects of the same
            // SystemColors.Highlight value, so replacing one later does not change the other.
            _standard._selectionSelectedElementsStyle.Brush = new MindFusion.Drawing.SolidBrush( SystemColors.Highlight);
            _standard._selectionSelectedElementsStyle.HeaderTextColor = SystemColors.HighlightText;
            _standard._selectionSelectedElementsStyle.HeaderBrush = new MindFusion.Drawing.SolidBrush( SystemColors.Highlight);
            // AllowMultiple is Enabled while Continuous is Disabled. These are two separate
            // fields, so changing one does not change the other.
            _standard._selectionAllowMultiple = State.Enabled;
            _standard._selectionContinuous = State.Disabled;
        }

        /// <summary>
        /// Creates the standard preset. It first stores a fresh Theme in _standard, then calls the
        /// section initializers in order: month, month range, list view, week range, timetable,
        /// resource view, items and selection. Of these, the item and selection initializers write
        /// only _itemSettings and the _selection fields, so their position after the others does
        /// not matter to them.
        /// </summary>
        private static void InitializeTheme_Standard()
        {
            // This assignment has to come first because every following call dereferences
            // _standard. Running the method twice yields a new Theme object rather than modifying
            // the previous one.
            _standard = new Theme();
            InitializeTheme_Standard_MonthSettings();
            InitializeTheme_Standard_MonthRangeSettings();
            InitializeTheme_Standard_ListViewSettings();
            InitializeTheme_Standard_WeekRangeSettings();
            InitializeTheme_Standard_TimetableSettings();
            InitializeTheme_Standard_ResourceViewSettings();
            InitializeTheme_Standard_ItemSettings();
            InitializeTheme_Standard_Selection();
        }
        #endregion

        #region Theme_LightBlue

        /// <summary>
        /// Fills _lightBlue's month section for a compact grid month. Day headers have zero size,
        /// the weekday row and week numbers are hidden, padding days are shown in gray text, and
        /// the main header shows a title with month buttons. It never assigns _lightBlue itself, so
        /// a Theme must already be stored there or the first statement throws.
        /// </summary>
        private static void InitializeTheme_LightBlue_MonthSettings()
        {
            // A new MonthSettings replaces any existing one, so every month value for this theme
            // comes from the assignments below.
            _lightBlue._monthSettings = new MonthSettings(null);
            _lightBlue._monthSettings.CellLayout = MonthCellLayout.Grid;
            _lightBlue._monthSettings.ContentsMargin = 0;
            _lightBlue._monthSettings.DayOfWeekFormat = DayOfWeekFormat.SingleLetter;
            // All three day formats are the same "d ". In .NET date formatting, "d" on its own is
            // the short-date pattern. With the trailing space it becomes a custom pattern: the day
            // number without a leading zero, followed by a space. The first day of the month and
            // of the year are therefore formatted like any other day.
            _lightBlue._monthSettings.DaySettings.FirstDayOfMonthFormat = "d ";
            _lightBlue._monthSettings.DaySettings.FirstDayOfYearFormat = "d ";
            _lightBlue._monthSettings.DaySettings.GeneralFormat = "d ";
            _lightBlue._monthSettings.DaySettings.HeaderPosition = Position.Top;
            // HeaderSize is 0 and Margin is 0, yet the day header font, colors and alignment are
            // still assigned below. Those header style values are kept even though the size figure
            // is zero.
            _lightBlue._monthSettings.DaySettings.HeaderSize = 0;
            _lightBlue._monthSettings.DaySettings.Margin = 0;
            // ShowToday is Disabled, but TodayColor is still set to Orange later in this method.
            // Both values are stored independently.
            _lightBlue._monthSettings.DaySettings.ShowToday = State.Disabled;
            _lightBlue._monthSettings.DaySettings.Style.Font = new Font(_defaultFontName, 8, FontStyle.Regular);
            _lightBlue._monthSettings.DaySettings.Style.TextColor = SystemColors.ControlText;
            _lightBlue._monthSettings.DaySettings.Style.TextShadowStyle = ShadowStyle.None;
            _lightBlue._monthSettings.DaySettings.Style.TextShadowColor = Color.Black;
            _lightBlue._monthSettings.DaySettings.Style.TextShadowOffset = 1;
            _lightBlue._monthSettings.DaySettings.Style.TextAlignment = MindFusion.Drawing.TextAlignment.TopLeft;
            _lightBlue._monthSettings.DaySettings.Style.TextLeftMargin = 0;
            _lightBlue._monthSettings.DaySettings.Style.TextTopMargin = 0;
            _lightBlue._monthSettings.DaySettings.Style.TextRightMargin = 0;
            _lightBlue._monthSettings.DaySettings.Style.TextBottomMargin = 0;
            // The day border colors are a bluish gray, but every day border width and header
            // border width in this style is 0. The visible one-pixel borders in this theme come
            // from the month Style block further down.
            _lightBlue._monthSettings.DaySettings.Style.BorderTopColor = Color.FromArgb(160, 170, 210);
            _lightBlue._monthSettings.DaySettings.Style.BorderTopWidth = 0;
            _lightBlue._monthSettings.DaySettings.Style.BorderLeftColor = Color.FromArgb(160, 170, 210);
            _lightBlue._monthSettings.DaySettings.Style.BorderLeftWidth = 0;
            _lightBlue._monthSettings.DaySettings.Style.BorderBottomColor = Color.FromArgb(160, 170, 210);
            _lightBlue._monthSettings.DaySettings.Style.BorderBottomWidth = 0;
            _lightBlue._monthSettings.DaySettings.Style.BorderRightColor = Color.FromArgb(160, 170, 210);
            _lightBlue._monthSettings.DaySettings.Style.BorderRightWidth = 0;
            _lightBlue._monthSettings.DaySettings.Style.LineColor = SystemColors.WindowFrame;
            _lightBlue._monthSettings.DaySettings.Style.FillColor = SystemColors.Window;
            // The day style's Brush and HeaderBrush are null while FillColor is
            // SystemColors.Window. This differs from the month Style, which sets both a fill color
            // and a SolidBrush.
            _lightBlue._monthSettings.DaySettings.Style.Brush = null;
            _lightBlue._monthSettings.DaySettings.Style.HeaderFont = new Font(_defaultFontName, 8, FontStyle.Regular);
            _lightBlue._monthSettings.DaySettings.Style.HeaderTextColor = SystemColors.ControlText;
            _lightBlue._monthSettings.DaySettings.Style.HeaderTextShadowStyle = ShadowStyle.None;
            _lightBlue._monthSettings.DaySettings.Style.HeaderTextShadowColor = Color.Black;
            _lightBlue._monthSettings.DaySettings.Style.HeaderTextShadowOffset = 1;
            _lightBlue._monthSettings.DaySettings.Style.HeaderTextLeftMargin = 0;
            _lightBlue._monthSettings.DaySettings.Style.HeaderTextTopMargin = 0;
            _lightBlue._monthSettings.DaySettings.Style.HeaderTextRightMargin = 0;
            _lightBlue._monthSettings.DaySettings.Style.HeaderTextBottomMargin = 0;
            _lightBlue._monthSettings.DaySettings.Style.HeaderBorderTopColor = Color.FromArgb(160, 170, 210);
            _lightBlue._monthSettings.DaySettings.Style.HeaderBorderTopWidth = 0;
            _lightBlue._monthSettings.DaySettings.Style.HeaderBorderLeftColor = Color.FromArgb(160, 170, 210);
            _lightBlue._monthSettings.DaySettings.Style.HeaderBorderLeftWidth = 0;
            _lightBlue._monthSettings.DaySettings.Style.HeaderBorderBottomColor = Color.FromArgb(160, 170, 210);
            _lightBlue._monthSettings.DaySettings.Style.HeaderBorderBottomWidth = 0;
            _lightBlue._monthSettings.DaySettings.Style.HeaderBorderRightColor = Color.FromArgb(160, 170, 210);
            _lightBlue._monthSettings.DaySettings.Style.HeaderBorderRightWidth = 0;
            _lightBlue._monthSettings.DaySettings.Style.HeaderTextAlignment = MindFusion.Drawing.TextAlignment.MiddleCenter;
            _lightBlue._monthSettings.DaySettings.Style.HeaderBrush = null;
            _lightBlue._monthSettings.DaySettings.Style.Image = null;
            _lightBlue._monthSettings.DaySettings.Style.ImageIndex = -2;
            _lightBlue._monthSettings.DaySettings.Style.ImageAlignment = MindFusion.Drawing.ImageAlignment.Center;
            _lightBlue._monthSettings.DaySettings.TodayColor = Color.Orange;
            _lightBlue._monthSettings.DaySpacing = 0;
            _lightBlue._monthSettings.HeaderSpacing = 0;
            // MonthHeaderStyles values are combined with a bitwise OR, so the header style holds
            // both the Title and MonthButtons flags at once.
            _lightBlue._monthSettings.HeaderStyle = MonthHeaderStyles.Title | MonthHeaderStyles.MonthButtons;
            // With HideTrailingWeeks disabled and both LeadingWeekCount and TrailingWeekCount at
            // 0, this theme adds no extra weeks before or after the month through these settings.
            _lightBlue._monthSettings.HideTrailingWeeks = State.Disabled;
            _lightBlue._monthSettings.LeadingWeekCount = 0;
            _lightBlue._monthSettings.MainHeaderHeight = 18;
            _lightBlue._monthSettings.Margin = 1;
            // Only three properties of PaddingDaysStyle are set: gray text and header text, plus
            // ImageIndex -1. That differs from the -2 used in the full styles. The rest keep their
            // existing values.
            _lightBlue._monthSettings.PaddingDaysStyle.TextColor = SystemColors.GrayText;
            _lightBlue._monthSettings.PaddingDaysStyle.HeaderTextColor = SystemColors.GrayText;
            _lightBlue._monthSettings.PaddingDaysStyle.ImageIndex = -1;
            _lightBlue._monthSettings.ShowDayOfWeek = State.Disabled;
            _lightBlue._monthSettings.ShowPaddingDays = State.Enabled;
            _lightBlue._monthSettings.ShowPaddingItems = State.Disabled;
            // The month Style uses DarkSlateBlue text centered at the top, and one-pixel borders
            // in the same bluish gray (160, 170, 210) that the day style uses for its zero-width
            // borders.
            _lightBlue._monthSettings.Style.Font = new Font(_defaultFontName, 8, FontStyle.Regular);
            _lightBlue._monthSettings.Style.TextColor = Color.DarkSlateBlue;
            _lightBlue._monthSettings.Style.TextShadowStyle = ShadowStyle.None;
            _lightBlue._monthSettings.Style.TextShadowColor = Color.Black;
            _lightBlue._monthSettings.Style.TextShadowOffset = 1;
            _lightBlue._monthSettings.Style.TextAlignment = MindFusion.Drawing.TextAlignment.TopCenter;
            _lightBlue._monthSettings.Style.TextLeftMargin = 0;
            _lightBlue._monthSettings.Style.TextTopMargin = 0;
            _lightBlue._monthSettings.Style.TextRightMargin = 0;
            _lightBlue._monthSettings.Style.TextBottomMargin = 0;
            _lightBlue._monthSettings.Style.BorderTopColor = Color.FromArgb(160, 170, 210);
            _lightBlue._monthSettings.Style.BorderTopWidth = 1;
            _lightBlue._monthSettings.Style.BorderLeftColor = Color.FromArgb(160, 170, 210);
            _lightBlue._monthSettings.Style.BorderLeftWidth = 1;
            _lightBlue._monthSettings.Style.BorderBottomColor = Color.FromArgb(160, 170, 210);
            _lightBlue._monthSettings.Style.BorderBottomWidth = 1;
            _lightBlue._monthSettings.Style.BorderRightColor = Color.FromArgb(160, 170, 210);
            _lightBlue._monthSettings.Style.BorderRightWidth = 1;
            _lightBlue._monthSettings.Style.LineColor = SystemColors.WindowFrame;
            // FillColor is LightSteelBlue, while the Brush is an opaque pale blue (200, 200, 255
            // with alpha 255). These are two different colors, so changing one does not update the
            // other.
            _lightBlue._monthSettings.Style.FillColor = Color.LightSteelBlue;
            _lightBlue._monthSettings.Style.Brush = new MindFusion.Drawing.SolidBrush( Color.FromArgb(200, 200, 255));
            _lightBlue._monthSettings.Style.HeaderFont = new Font(_defaultFontName, 8, FontStyle.Bold);
            _lightBlue._monthSettings.Style.HeaderTextColor = Color.DarkSlateBlue;
            _lightBlue._monthSettings.Style.HeaderTextShadowStyle = ShadowStyle.None;
            _lightBlue._monthSettings.Style.HeaderTextShadowColor = Color.Black;
            _lightBlue._monthSettings.Style.HeaderTextShadowOffset = 1;
            _lightBlue._monthSettings.Style.HeaderTextLeftMargin = 0;
            _lightBlue._monthSettings.Style.HeaderTextTopMargin = 0;
            _lightBlue._monthSettings.Style.HeaderTextRightMargin = 0;
            _lightBlue._monthSettings.Style.HeaderTextBottomMargin = 0;
            // The header borders are WhiteSmoke on top and left and SlateBlue on bottom and right,
            // each one pixel wide. This gives a light upper-left edge against a darker lower-right
            // edge.
            _lightBlue._monthSettings.Style.HeaderBorderTopColor = Color.WhiteSmoke;
            _lightBlue._monthSettings.Style.HeaderBorderTopWidth = 1;
            _lightBlue._monthSettings.Style.HeaderBorderLeftColor = Color.WhiteSmoke;
            _lightBlue._monthSettings.Style.HeaderBorderLeftWidth = 1;
            _lightBlue._monthSettings.Style.HeaderBorderBottomColor = Color.SlateBlue;
            _lightBlue._monthSettings.Style.HeaderBorderBottomWidth = 1;
            _lightBlue._monthSettings.Style.HeaderBorderRightColor = Color.SlateBlue;
            _lightBlue._monthSettings.Style.HeaderBorderRightWidth = 1;
            _lightBlue._monthSettings.Style.HeaderTextAlignment = MindFusion.Drawing.TextAlignment.MiddleCenter;
            _lightBlue._monthSettings.Style.HeaderBrush = new MindFusion.Drawing.SolidBrush( Color.LightSteelBlue);
            _lightBlue._monthSettings.Style.Image = null;
            _lightBlue._monthSettings.Style.ImageIndex = -2;
            _lightBlue._monthSettings.Style.ImageAlignment = MindFusion.Drawing.ImageAlignment.Center;
            _lightBlue._monthSettings.SubHeaderHeight = 16;
            // "MMMM, yyyy" renders as the full month name, a comma and space, and the four-digit
            // year. The month-range section below uses the same pattern.
            _lightBlue._monthSettings.TitleFormat = "MMMM, yyyy";
            _lightBlue._monthSettings.TrailingWeekCount = 0;
            _lightBlue._monthSettings.WeekHeaderFormat = "%w";
            _lightBlue._monthSettings.WeekHeaderStyle = MonthWeekHeaderStyle.None;
            // WeekHeaderStyle is None and the week-number header width is 0, so both settings
            // leave no room for week numbers in this theme.
            _lightBlue._monthSettings.WeekNumbersHeaderWidth = 0;
        }

        /// <summary>
        /// Fills _lightBlue's month-range section: four months laid out two per row, with a Title
        /// header and a 10-point bold header font. Like the month initializer, it requires
        /// _lightBlue to already hold a Theme.
        /// </summary>
        private static void InitializeTheme_LightBlue_MonthRangeSettings()
        {
            _lightBlue._monthRangeSettings = new MonthRangeSettings(null);
            _lightBlue._monthRangeSettings.ContentsMargin = 0;
            _lightBlue._monthRangeSettings.HeaderHeight = 18;
            _lightBlue._monthRangeSettings.HeaderSpacing = 0;
            _lightBlue._monthRangeSettings.HeaderStyle = MonthRangeHeaderStyles.Title;
            _lightBlue._monthRangeSettings.Margin = 1;
            _lightBlue._monthRangeSettings.MonthSpacing = 0;
            // These counts fit together: 4 months at 2 per row make 2 rows, which matches
            // VisibleRows 2 at the end of this method, and ScrollInterval 4 equals NumberOfMonths.
            // Changing one of them changes this arithmetic, so review the others at the same time.
            _lightBlue._monthRangeSettings.MonthsPerRow = 2;
            _lightBlue._monthRangeSettings.NumberOfMonths = 4;
            _lightBlue._monthRangeSettings.ScrollInterval = 4;
            _lightBlue._monthRangeSettings.Style.Font = new Font(_defaultFontName, 8, FontStyle.Regular);
            _lightBlue._monthRangeSettings.Style.TextColor = SystemColors.ControlText;
            _lightBlue._monthRangeSettings.Style.TextShadowStyle = ShadowStyle.None;
            _lightBlue._monthRangeSettings.Style.TextShadowColor = Color.Black;
            _lightBlue._monthRangeSettings.Style.TextShadowOffset = 1;
            _lightBlue._monthRangeSettings.Style.TextAlignment = MindFusion.Drawing.TextAlignment.TopLeft;
            _lightBlue._monthRangeSettings.Style.TextLeftMargin = 0;
            _lightBlue._monthRangeSettings.Style.TextTopMargin = 0;
            _lightBlue._monthRangeSettings.Style.TextRightMargin = 0;
            _lightBlue._monthRangeSettings.Style.TextBottomMargin = 0;
            // The range borders use the same bluish gray and one-pixel width as the month Style.
            // FillColor here is SystemColors.Window, however, while the brush is the pale blue
            // (200, 200, 255).
            _lightBlue._monthRangeSettings.Style.BorderTopColor = Color.FromArgb(160, 170, 210);
            _lightBlue._monthRangeSettings.Style.BorderTopWidth = 1;
            _lightBlue._monthRangeSettings.Style.BorderLeftColor = Color.FromArgb(160, 170, 210);
            _lightBlue._monthRangeSettings.Style.BorderLeftWidth = 1;
            _lightBlue._monthRangeSettings.Style.BorderBottomColor = Color.FromArgb(160, 170, 210);
            _lightBlue._monthRangeSettings.Style.BorderBottomWidth = 1;
            _lightBlue._monthRangeSettings.Style.BorderRightColor = Color.FromArgb(160, 170, 210);
            _lightBlue._monthRangeSettings.Style.BorderRightWidth = 1;
            _lightBlue._monthRangeSettings.Style.LineColor = SystemColors.WindowFrame;
            _lightBlue._monthRangeSettings.Style.FillColor = SystemColors.Window;
            _lightBlue._monthRangeSettings.Style.Brush = new MindFusion.Drawing.SolidBrush( Color.FromArgb(200, 200, 255));
            // The range header font is 10 point, the only size in this file other than 8. It makes
            // the range title larger than the month headers' 8-point bold.
            _lightBlue._monthRangeSettings.Style.HeaderFont = new Font(_defaultFontName, 10, FontStyle.Bold);
            _lightBlue._monthRangeSettings.Style.HeaderTextColor = Color.DarkSlateBlue;
            _lightBlue._monthRangeSettings.Style.HeaderTextShadowStyle = ShadowStyle.None;
            _lightBlue._monthRangeSettings.Style.HeaderTextShadowColor = Color.Black;
            _lightBlue._monthRangeSettings.Style.HeaderTextShadowOffset = 1;
            _lightBlue._monthRangeSettings.Style.HeaderTextLeftMargin = 0;
            _lightBlue._monthRangeSettings.Style.HeaderTextTopMargin = 0;
            _lightBlue._monthRangeSettings.Style.HeaderTextRightMargin = 0;
            _lightBlue._monthRangeSettings.Style.HeaderTextBottomMargin = 0;
            // The header bevel repeats the month header's scheme: WhiteSmoke top and left,
            // SlateBlue bottom and right, one pixel each, over a LightSteelBlue header brush.
            _lightBlue._monthRangeSettings.Style.HeaderBorderTopColor = Color.WhiteSmoke;
            _lightBlue._monthRangeSettings.Style.HeaderBorderTopWidth = 1;
            _lightBlue._monthRangeSettings.Style.HeaderBorderLeftColor = Color.WhiteSmoke;
            _lightBlue._monthRangeSettings.Style.HeaderBorderLeftWidth = 1;
            _lightBlue._monthRangeSettings.Style.HeaderBorderBottomColor = Color.SlateBlue;
            _lightBlue._monthRangeSettings.Style.HeaderBorderBottomWidth = 1;
            _lightBlue._monthRangeSettings.Style.HeaderBorderRightColor = Color.SlateBlue;
            _lightBlue._monthRangeSettings.Style.HeaderBorderRightWidth = 1;
            _lightBlue._monthRangeSettings.Style.HeaderTextAlignment = MindFusion.Drawing.TextAlignment.MiddleCenter;
            _lightBlue._monthRangeSettings.Style.HeaderBrush = new MindFusion.Drawing.SolidBrush( Color.LightSteelBlue);
            _lightBlue._monthRangeSettings.Style.Image = null;
            _lightBlue._monthRangeSettings.Style.ImageIndex = -2;
            _lightBlue._monthRangeSettings.Style.ImageAlignment = MindFusion.Drawing.ImageAlignment.Center;
            // TitleFormat matches the month title pattern, and TitleSeparator is " - " with a
            // space on each side. Both are stored as plain strings on the range settings.
            _lightBlue._monthRangeSettings.TitleFormat = "MMMM, yyyy";
            _lightBlue._monthRangeSettings.TitleSeparator = " - ";
            _lightBlue._monthRangeSettings.VisibleRows = 2;
        }
        #endregion
    }
}
