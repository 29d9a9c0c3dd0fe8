/*
 * Builds two parts of the static _lightBrown theme: the list view settings and the week range
 * settings. Each initializer creates a fresh settings object, passing null to its constructor, and
 * then assigns every visual and layout property from fixed values. Fonts are built from
 * _defaultFontName, and each font and brush assignment constructs its own new instance. Colors are
 * either fixed RGB triples or entries read from Theme.SystemColors. Neither method reads the
 * other's results, so they can run in either order. Both dereference _lightBrown, so that instance
 * must exist before either one is called.
 */
using MindFusion.Drawing;
using DrawingColor = System.Drawing.Color;
using DrawingFont = System.Drawing.Font;
namespace MindFusion.Scheduling.WinForms
{
    /// <summary>
    /// Encapsulates an entire theme for the MindFusion.Scheduling.Compact package.
    /// </summary>
    /// <remarks>
    /// The Theme class provides you access to a set of properties responsible for the visual style of MindFusion.Scheduling.Compact widgets. These properties can be modified in order to produce the visual style you desire for the entire package.
    /// </remarks>
    public partial class Theme
    {
#region themes initializers

        /// <summary>
        /// Replaces _lightBrown._listViewSettings with a new ListViewSettings configured for this
        /// theme. It first sets the per-cell formats and styles, then the group header style, then
        /// the view-level header, layout, brush and style values, and finally the visible counts.
        /// Any settings object previously held in that field is dropped rather than modified.
        /// </summary>
        private static void InitializeTheme_LightBrown_ListViewSettings()
        {
            // A new object is created on every call, so anything that kept a reference to the
            // previous _listViewSettings will not see these values.
            _lightBrown._listViewSettings = new ListViewSettings(null);
            _lightBrown._listViewSettings.ContentsMargin = 0;
            // A custom .NET date pattern: an abbreviated month name, a comma and space, then the
            // day as two digits. For the ninth of a month this gives the month abbreviation
            // followed by ", 09".
            _lightBrown._listViewSettings.CellSettings.FirstDayOfMonthFormat = "MMM, dd";
            // The trailing space is needed. In .NET a lone "d" is the standard short-date format,
            // but "d " is two characters long and so is parsed as a custom pattern: the day number
            // without a leading zero, followed by a space. Removing the space would switch the
            // output to a full short date.
            _lightBrown._listViewSettings.CellSettings.FirstDayOfYearFormat = "d ";
            _lightBrown._listViewSettings.CellSettings.GeneralFormat = "d ";
            // With HeaderPosition Top, HeaderSize 14 sets the size of the day header strip at the
            // top of each cell, and Margin 0 leaves no gap around the cell.
            _lightBrown._listViewSettings.CellSettings.HeaderPosition = Position.Top;
            _lightBrown._listViewSettings.CellSettings.HeaderSize = 14;
            _lightBrown._listViewSettings.CellSettings.Margin = 0;
            // Today highlighting is disabled here, but TodayColor is still assigned further down,
            // so only that colour is kept ready.
            _lightBrown._listViewSettings.CellSettings.ShowToday = State.Disabled;
            // Each font property receives its own new Font object built from _defaultFontName at 8
            // points. The instances are not shared between properties.
            _lightBrown._listViewSettings.CellSettings.Style.Font = new DrawingFont(_defaultFontName, 8F, System.Drawing.FontStyle.Regular);
            _lightBrown._listViewSettings.CellSettings.Style.TextColor = Theme.SystemColors.ControlText;
            // No text shadow is drawn, yet the shadow colour and a one-unit offset are still
            // assigned. This keeps every style property at a defined value instead of leaving it
            // at the constructor default.
            _lightBrown._listViewSettings.CellSettings.Style.TextShadowStyle = ShadowStyle.None;
            _lightBrown._listViewSettings.CellSettings.Style.TextShadowColor = DrawingColor.Black;
            _lightBrown._listViewSettings.CellSettings.Style.TextShadowOffset = 1;
            // Body text is anchored to the top-left with all four text margins at zero, so it
            // starts at the cell's own edge.
            _lightBrown._listViewSettings.CellSettings.Style.TextAlignment = MindFusion.Drawing.TextAlignment.TopLeft;
            _lightBrown._listViewSettings.CellSettings.Style.TextLeftMargin = 0;
            _lightBrown._listViewSettings.CellSettings.Style.TextTopMargin = 0;
            _lightBrown._listViewSettings.CellSettings.Style.TextRightMargin = 0;
            _lightBrown._listViewSettings.CellSettings.Style.TextBottomMargin = 0;
            // All four cell borders use the same RGB triple and a width of 1. The same border
            // block is repeated for the group header style and the view style below, so changing
            // the border colour consistently means editing all three places.
            _lightBrown._listViewSettings.CellSettings.Style.BorderTopColor = DrawingColor.FromArgb(233, 209, 136);
            _lightBrown._listViewSettings.CellSettings.Style.BorderTopWidth = 1;
            _lightBrown._listViewSettings.CellSettings.Style.BorderLeftColor = DrawingColor.FromArgb(233, 209, 136);
            _lightBrown._listViewSettings.CellSettings.Style.BorderLeftWidth = 1;
            _lightBrown._listViewSettings.CellSettings.Style.BorderBottomColor = DrawingColor.FromArgb(233, 209, 136);
            _lightBrown._listViewSettings.CellSettings.Style.BorderBottomWidth = 1;
            _lightBrown._listViewSettings.CellSettings.Style.BorderRightColor = DrawingColor.FromArgb(233, 209, 136);
            _lightBrown._listViewSettings.CellSettings.Style.BorderRightWidth = 1;
            // LineColor and FillColor are read from Theme.SystemColors rather than fixed RGB
            // values, so they follow whatever that member supplies. Brush is left null in this
            // cell style.
            _lightBrown._listViewSettings.CellSettings.Style.LineColor = Theme.SystemColors.WindowFrame;
            _lightBrown._listViewSettings.CellSettings.Style.FillColor = Theme.SystemColors.Window;
            _lightBrown._listViewSettings.CellSettings.Style.Brush = null;
            // The cell header uses a regular weight font and the ControlText colour, while the
            // group header and view header styles below use bold and a fixed RGB colour.
            _lightBrown._listViewSettings.CellSettings.Style.HeaderFont = new DrawingFont(_defaultFontName, 8F, System.Drawing.FontStyle.Regular);
            _lightBrown._listViewSettings.CellSettings.Style.HeaderTextColor = Theme.SystemColors.ControlText;
            _lightBrown._listViewSettings.CellSettings.Style.HeaderTextShadowStyle = ShadowStyle.None;
            _lightBrown._listViewSettings.CellSettings.Style.HeaderTextShadowColor = DrawingColor.Black;
            _lightBrown._listViewSettings.CellSettings.Style.HeaderTextShadowOffset = 1;
            _lightBrown._listViewSettings.CellSettings.Style.HeaderTextLeftMargin = 0;
            _lightBrown._listViewSettings.CellSettings.Style.HeaderTextTopMargin = 0;
            _lightBrown._listViewSettings.CellSettings.Style.HeaderTextRightMargin = 0;
            _lightBrown._listViewSettings.CellSettings.Style.HeaderTextBottomMargin = 0;
            // The header border colours are assigned from Theme.SystemColors with ControlLight on
            // the top and left and ControlDark on the bottom and right. Every header border width
            // in this block is set to 0.
            _lightBrown._listViewSettings.CellSettings.Style.HeaderBorderTopColor = Theme.SystemColors.ControlLight;
            _lightBrown._listViewSettings.CellSettings.Style.HeaderBorderTopWidth = 0;
            _lightBrown._listViewSettings.CellSettings.Style.HeaderBorderLeftColor = Theme.SystemColors.ControlLight;
            _lightBrown._listViewSettings.CellSettings.Style.HeaderBorderLeftWidth = 0;
            _lightBrown._listViewSettings.CellSettings.Style.HeaderBorderBottomColor = Theme.SystemColors.ControlDark;
            _lightBrown._listViewSettings.CellSettings.Style.HeaderBorderBottomWidth = 0;
            _lightBrown._listViewSettings.CellSettings.Style.HeaderBorderRightColor = Theme.SystemColors.ControlDark;
            _lightBrown._listViewSettings.CellSettings.Style.HeaderBorderRightWidth = 0;
            _lightBrown._listViewSettings.CellSettings.Style.HeaderTextAlignment = MindFusion.Drawing.TextAlignment.MiddleCenter;
            _lightBrown._listViewSettings.CellSettings.Style.HeaderBrush = null;
            // Image is null. ImageIndex is given the same value in all three style blocks of this
            // method and in both style blocks of the week range method.
            _lightBrown._listViewSettings.CellSettings.Style.Image = null;
            _lightBrown._listViewSettings.CellSettings.Style.ImageIndex = -2;
            _lightBrown._listViewSettings.CellSettings.Style.ImageAlignment = MindFusion.Drawing.ImageAlignment.Center;
            // Orange is stored as the today colour even though ShowToday above is Disabled.
            _lightBrown._listViewSettings.CellSettings.TodayColor = DrawingColor.Orange;
            _lightBrown._listViewSettings.CellSpacing = 0;
            // Each cell stands for one day. This unit is what gives NumberOfCells and VisibleCells
            // below their day counts.
            _lightBrown._listViewSettings.CellUnits = TimeUnit.Day;
            // Milestone mode, snapping, virtual item space and free dragging are all switched off
            // for this theme.
            _lightBrown._listViewSettings.EnableMilestoneMode = State.Disabled;
            _lightBrown._listViewSettings.EnableSnapping = State.Disabled;
            _lightBrown._listViewSettings.EnableVirtualItemSpace = State.Disabled;
            // Only odd weeks receive a fill. OddWeeksBrush is assigned further down and
            // EvenWeeksBrush is left null.
            _lightBrown._listViewSettings.EvenWeeksBrush = null;
            _lightBrown._listViewSettings.FreeDrag = State.Disabled;
            // GroupHeaderSize is 0 and ShowGroupHeader is disabled further down, yet
            // GroupHeaderStyle is still filled in completely. Its values are the same as the
            // view-level Style block except for the border block placement.
            _lightBrown._listViewSettings.GroupHeaderSize = 0;
            _lightBrown._listViewSettings.GroupHeaderStyle.Font = new DrawingFont(_defaultFontName, 8F, System.Drawing.FontStyle.Regular);
            _lightBrown._listViewSettings.GroupHeaderStyle.TextColor = Theme.SystemColors.ControlText;
            _lightBrown._listViewSettings.GroupHeaderStyle.TextShadowStyle = ShadowStyle.None;
            _lightBrown._listViewSettings.GroupHeaderStyle.TextShadowColor = DrawingColor.Black;
            _lightBrown._listViewSettings.GroupHeaderStyle.TextShadowOffset = 1;
            _lightBrown._listViewSettings.GroupHeaderStyle.TextAlignment = MindFusion.Drawing.TextAlignment.TopLeft;
            _lightBrown._listViewSettings.GroupHeaderStyle.TextLeftMargin = 0;
            _lightBrown._listViewSettings.GroupHeaderStyle.TextTopMargin = 0;
            _lightBrown._listViewSettings.GroupHeaderStyle.TextRightMargin = 0;
            _lightBrown._listViewSettings.GroupHeaderStyle.TextBottomMargin = 0;
            _lightBrown._listViewSettings.GroupHeaderStyle.BorderTopColor = DrawingColor.FromArgb(233, 209, 136);
            _lightBrown._listViewSettings.GroupHeaderStyle.BorderTopWidth = 1;
            _lightBrown._listViewSettings.GroupHeaderStyle.BorderLeftColor = DrawingColor.FromArgb(233, 209, 136);
            _lightBrown._listViewSettings.GroupHeaderStyle.BorderLeftWidth = 1;
            _lightBrown._listViewSettings.GroupHeaderStyle.BorderBottomColor = DrawingColor.FromArgb(233, 209, 136);
            _lightBrown._listViewSettings.GroupHeaderStyle.BorderBottomWidth = 1;
            _lightBrown._listViewSettings.GroupHeaderStyle.BorderRightColor = DrawingColor.FromArgb(233, 209, 136);
            _lightBrown._listViewSettings.GroupHeaderStyle.BorderRightWidth = 1;
            _lightBrown._listViewSettings.GroupHeaderStyle.LineColor = Theme.SystemColors.WindowFrame;
            _lightBrown._listViewSettings.GroupHeaderStyle.FillColor = Theme.SystemColors.Window;
            // The group header body and header bar each get a separate SolidBrush instance, built
            // from different RGB triples. The same two triples are reused for the view Style
            // brushes.
            _lightBrown._listViewSettings.GroupHeaderStyle.Brush = new SolidBrush(DrawingColor.FromArgb(255, 253, 200));
            // The group header title text is bold and coloured with a fixed RGB value, unlike the
            // regular, system-coloured cell header above.
            _lightBrown._listViewSettings.GroupHeaderStyle.HeaderFont = new DrawingFont(_defaultFontName, 8F, System.Drawing.FontStyle.Bold);
            _lightBrown._listViewSettings.GroupHeaderStyle.HeaderTextColor = DrawingColor.FromArgb(167, 139, 53);
            _lightBrown._listViewSettings.GroupHeaderStyle.HeaderTextShadowStyle = ShadowStyle.None;
            _lightBrown._listViewSettings.GroupHeaderStyle.HeaderTextShadowColor = DrawingColor.Black;
            _lightBrown._listViewSettings.GroupHeaderStyle.HeaderTextShadowOffset = 1;
            _lightBrown._listViewSettings.GroupHeaderStyle.HeaderTextLeftMargin = 0;
            _lightBrown._listViewSettings.GroupHeaderStyle.HeaderTextTopMargin = 0;
            _lightBrown._listViewSettings.GroupHeaderStyle.HeaderTextRightMargin = 0;
            _lightBrown._listViewSettings.GroupHeaderStyle.HeaderTextBottomMargin = 0;
            // The header borders here, unlike the cell header borders, have width 1 and use a
            // second RGB triple that differs from the body border colour.
            _lightBrown._listViewSettings.GroupHeaderStyle.HeaderBorderTopColor = DrawingColor.FromArgb(211, 185, 105);
            _lightBrown._listViewSettings.GroupHeaderStyle.HeaderBorderTopWidth = 1;
            _lightBrown._listViewSettings.GroupHeaderStyle.HeaderBorderLeftColor = DrawingColor.FromArgb(211, 185, 105);
            _lightBrown._listViewSettings.GroupHeaderStyle.HeaderBorderLeftWidth = 1;
            _lightBrown._listViewSettings.GroupHeaderStyle.HeaderBorderBottomColor = DrawingColor.FromArgb(211, 185, 105);
            _lightBrown._listViewSettings.GroupHeaderStyle.HeaderBorderBottomWidth = 1;
            _lightBrown._listViewSettings.GroupHeaderStyle.HeaderBorderRightColor = DrawingColor.FromArgb(211, 185, 105);
            _lightBrown._listViewSettings.GroupHeaderStyle.HeaderBorderRightWidth = 1;
            _lightBrown._listViewSettings.GroupHeaderStyle.HeaderTextAlignment = MindFusion.Drawing.TextAlignment.MiddleCenter;
            _lightBrown._listViewSettings.GroupHeaderStyle.HeaderBrush = new SolidBrush(DrawingColor.FromArgb(244, 222, 153));
            _lightBrown._listViewSettings.GroupHeaderStyle.Image = null;
            _lightBrown._listViewSettings.GroupHeaderStyle.ImageIndex = -2;
            _lightBrown._listViewSettings.GroupHeaderStyle.ImageAlignment = MindFusion.Drawing.ImageAlignment.Center;
            // The title header strip is 30 units and the subheader strip is 16, sized to fit the
            // two-line TitleFormat and the one-line SubTitleFormat set further down.
            _lightBrown._listViewSettings.HeaderSize = 30;
            _lightBrown._listViewSettings.SubHeaderSize = 16;
            // The subheader is split into 7 divisions, which matches VisibleCells.
            _lightBrown._listViewSettings.SubHeaderDivisions = 7;
            // The flags are combined with a bitwise OR, so both a title row and a subheader for
            // each cell are shown.
            _lightBrown._listViewSettings.HeaderStyle = ListViewHeaderStyles.Title | ListViewHeaderStyles.SubheaderPerCell;
            // Worked example: with CellUnits set to Day, 14 cells cover two weeks of days while
            // VisibleCells 7 shows one week at a time. ScrollStep 1 moves the view by one step per
            // scroll.
            _lightBrown._listViewSettings.NumberOfCells = 14;
            _lightBrown._listViewSettings.OddWeeksBrush = new SolidBrush(DrawingColor.FromArgb(253, 246, 167));
            _lightBrown._listViewSettings.Orientation = Orientation.Horizontal;
            // SnapUnit is set to Second, but EnableSnapping above is Disabled.
            _lightBrown._listViewSettings.SnapUnit = TimeUnit.Second;
            _lightBrown._listViewSettings.ScrollStep = 1;
            _lightBrown._listViewSettings.ShowGroupHeader = State.Disabled;
            // Navigation buttons and the group header are both turned off for this theme.
            _lightBrown._listViewSettings.ShowNavigationButtons = State.Disabled;
            // The view-level Style repeats the group header style's fonts, colours, borders and
            // brushes, except that its body brush and header brush are separate SolidBrush
            // instances.
            _lightBrown._listViewSettings.Style.Font = new DrawingFont(_defaultFontName, 8F, System.Drawing.FontStyle.Regular);
            _lightBrown._listViewSettings.Style.TextColor = Theme.SystemColors.ControlText;
            _lightBrown._listViewSettings.Style.TextShadowStyle = ShadowStyle.None;
            _lightBrown._listViewSettings.Style.TextShadowColor = DrawingColor.Black;
            _lightBrown._listViewSettings.Style.TextShadowOffset = 1;
            _lightBrown._listViewSettings.Style.TextAlignment = MindFusion.Drawing.TextAlignment.TopLeft;
            _lightBrown._listViewSettings.Style.TextLeftMargin = 0;
            _lightBrown._listViewSettings.Style.TextTopMargin = 0;
            _lightBrown._listViewSettings.Style.TextRightMargin = 0;
            _lightBrown._listViewSettings.Style.TextBottomMargin = 0;
            _lightBrown._listViewSettings.Style.BorderTopColor = DrawingColor.FromArgb(233, 209, 136);
            _lightBrown._listViewSettings.Style.BorderTopWidth = 1;
            _lightBrown._listViewSettings.Style.BorderLeftColor = DrawingColor.FromArgb(233, 209, 136);
            _lightBrown._listViewSettings.Style.BorderLeftWidth = 1;
            _lightBrown._listViewSettings.Style.BorderBottomColor = DrawingColor.FromArgb(233, 209, 136);
            _lightBrown._listViewSettings.Style.BorderBottomWidth = 1;
            _lightBrown._listViewSettings.Style.BorderRightColor = DrawingColor.FromArgb(233, 209, 136);
            _lightBrown._listViewSettings.Style.BorderRightWidth = 1;
            _lightBrown._listViewSettings.Style.LineColor = Theme.SystemColors.WindowFrame;
            _lightBrown._listViewSettings.Style.FillColor = Theme.SystemColors.Window;
            _lightBrown._listViewSettings.Style.Brush = new SolidBrush(DrawingColor.FromArgb(255, 253, 200));
            _lightBrown._listViewSettings.Style.HeaderFont = new DrawingFont(_defaultFontName, 8F, System.Drawing.FontStyle.Bold);
            _lightBrown._listViewSettings.Style.HeaderTextColor = DrawingColor.FromArgb(167, 139, 53);
            _lightBrown._listViewSettings.Style.HeaderTextShadowStyle = ShadowStyle.None;
            _lightBrown._listViewSettings.Style.HeaderTextShadowColor = DrawingColor.Black;
            _lightBrown._listViewSettings.Style.HeaderTextShadowOffset = 1;
            _lightBrown._listViewSettings.Style.HeaderTextLeftMargin = 0;
            _lightBrown._listViewSettings.Style.HeaderTextTopMargin = 0;
            _lightBrown._listViewSettings.Style.HeaderTextRightMargin = 0;
            _lightBrown._listViewSettings.Style.HeaderTextBottomMargin = 0;
            _lightBrown._listViewSettings.Style.HeaderBorderTopColor = DrawingColor.FromArgb(211, 185, 105);
            _lightBrown._listViewSettings.Style.HeaderBorderTopWidth = 1;
            _lightBrown._listViewSettings.Style.HeaderBorderLeftColor = DrawingColor.FromArgb(211, 185, 105);
            _lightBrown._listViewSettings.Style.HeaderBorderLeftWidth = 1;
            _lightBrown._listViewSettings.Style.HeaderBorderBottomColor = DrawingColor.FromArgb(211, 185, 105);
            _lightBrown._listViewSettings.Style.HeaderBorderBottomWidth = 1;
            _lightBrown._listViewSettings.Style.HeaderBorderRightColor = DrawingColor.FromArgb(211, 185, 105);
            _lightBrown._listViewSettings.Style.HeaderBorderRightWidth = 1;
            _lightBrown._listViewSettings.Style.HeaderTextAlignment = MindFusion.Drawing.TextAlignment.MiddleCenter;
            _lightBrown._listViewSettings.Style.HeaderBrush = new SolidBrush(DrawingColor.FromArgb(244, 222, 153));
            _lightBrown._listViewSettings.Style.Image = null;
            _lightBrown._listViewSettings.Style.ImageIndex = -2;
            _lightBrown._listViewSettings.Style.ImageAlignment = MindFusion.Drawing.ImageAlignment.Center;
            // TotalLaneCount is set to 0.
            _lightBrown._listViewSettings.TotalLaneCount = 0;
            // The embedded \n breaks the title onto two lines. The first line is the abbreviated
            // day name followed by a comma, and the second is the two-digit day followed by the
            // abbreviated month name. SubTitleFormat "ddd" is three characters long, so it is read
            // as a custom pattern giving the abbreviated day name alone.
            _lightBrown._listViewSettings.TitleFormat = "ddd,\ndd MMM";
            _lightBrown._listViewSettings.SubTitleFormat = "ddd";
            // One column of 7 visible cells is shown, with the horizontal Orientation set above.
            _lightBrown._listViewSettings.VisibleColumns = 1;
            _lightBrown._listViewSettings.VisibleCells = 7;
        }

        /// <summary>
        /// Replaces _lightBrown._weekRangeSettings with a new WeekRangeSettings object. It sets the
        /// per-day cell settings first, then the view-level options and style, and finally the
        /// title formats and the row and column layout.
        /// </summary>
        private static void InitializeTheme_LightBrown_WeekRangeSettings()
        {
            // Created fresh on each call, exactly like the list view settings, so earlier
            // references to this field are not updated.
            _lightBrown._weekRangeSettings = new WeekRangeSettings(null);
            // The spacing between days, the day-name header height, the reference header height
            // and TimePeriodHeaderHeight further down are all set to 0.
            _lightBrown._weekRangeSettings.DayDistance = 0;
            _lightBrown._weekRangeSettings.DayNamesHeaderHeight = 0;
            // Day names are shown as single letters, and ShowDayOfWeek further down is Enabled.
            _lightBrown._weekRangeSettings.DayOfWeekFormat = DayOfWeekFormat.SingleLetter;
            // The DaySettings formats, header position and size, and the whole DaySettings.Style
            // block use the same values as the list view CellSettings. Changing one of them does
            // not change the other.
            _lightBrown._weekRangeSettings.DaySettings.FirstDayOfMonthFormat = "MMM, dd";
            _lightBrown._weekRangeSettings.DaySettings.FirstDayOfYearFormat = "d ";
            _lightBrown._weekRangeSettings.DaySettings.GeneralFormat = "d ";
            _lightBrown._weekRangeSettings.DaySettings.HeaderPosition = Position.Top;
            _lightBrown._weekRangeSettings.DaySettings.HeaderSize = 14;
            _lightBrown._weekRangeSettings.DaySettings.Margin = 0;
            _lightBrown._weekRangeSettings.DaySettings.ShowToday = State.Disabled;
            _lightBrown._weekRangeSettings.DaySettings.Style.Font = new DrawingFont(_defaultFontName, 8F, System.Drawing.FontStyle.Regular);
            _lightBrown._weekRangeSettings.DaySettings.Style.TextColor = Theme.SystemColors.ControlText;
            _lightBrown._weekRangeSettings.DaySettings.Style.TextShadowStyle = ShadowStyle.None;
            _lightBrown._weekRangeSettings.DaySettings.Style.TextShadowColor = DrawingColor.Black;
            _lightBrown._weekRangeSettings.DaySettings.Style.TextShadowOffset = 1;
            _lightBrown._weekRangeSettings.DaySettings.Style.TextAlignment = MindFusion.Drawing.TextAlignment.TopLeft;
            _lightBrown._weekRangeSettings.DaySettings.Style.TextLeftMargin = 0;
            _lightBrown._weekRangeSettings.DaySettings.Style.TextTopMargin = 0;
            _lightBrown._weekRangeSettings.DaySettings.Style.TextRightMargin = 0;
            _lightBrown._weekRangeSettings.DaySettings.Style.TextBottomMargin = 0;
            _lightBrown._weekRangeSettings.DaySettings.Style.BorderTopColor = DrawingColor.FromArgb(233, 209, 136);
            _lightBrown._weekRangeSettings.DaySettings.Style.BorderTopWidth = 1;
            _lightBrown._weekRangeSettings.DaySettings.Style.BorderLeftColor = DrawingColor.FromArgb(233, 209, 136);
            _lightBrown._weekRangeSettings.DaySettings.Style.BorderLeftWidth = 1;
            _lightBrown._weekRangeSettings.DaySettings.Style.BorderBottomColor = DrawingColor.FromArgb(233, 209, 136);
            _lightBrown._weekRangeSettings.DaySettings.Style.BorderBottomWidth = 1;
            _lightBrown._weekRangeSettings.DaySettings.Style.BorderRightColor = DrawingColor.FromArgb(233, 209, 136);
            _lightBrown._weekRangeSettings.DaySettings.Style.BorderRightWidth = 1;
            _lightBrown._weekRangeSettings.DaySettings.Style.LineColor = Theme.SystemColors.WindowFrame;
            _lightBrown._weekRangeSettings.DaySettings.Style.FillColor = Theme.SystemColors.Window;
            // As in the list view cells, the day body Brush and HeaderBrush are null and the
            // header border widths are 0.
            _lightBrown._weekRangeSettings.DaySettings.Style.Brush = null;
            _lightBrown._weekRangeSettings.DaySettings.Style.HeaderFont = new DrawingFont(_defaultFontName, 8F, System.Drawing.FontStyle.Regular);
            _lightBrown._weekRangeSettings.DaySettings.Style.HeaderTextColor = Theme.SystemColors.ControlText;
            _lightBrown._weekRangeSettings.DaySettings.Style.HeaderTextShadowStyle = ShadowStyle.None;
            _lightBrown._weekRangeSettings.DaySettings.Style.HeaderTextShadowColor = DrawingColor.Black;
            _lightBrown._weekRangeSettings.DaySettings.Style.HeaderTextShadowOffset = 1;
            _lightBrown._weekRangeSettings.DaySettings.Style.HeaderTextLeftMargin = 0;
            _lightBrown._weekRangeSettings.DaySettings.Style.HeaderTextTopMargin = 0;
            _lightBrown._weekRangeSettings.DaySettings.Style.HeaderTextRightMargin = 0;
            _lightBrown._weekRangeSettings.DaySettings.Style.HeaderTextBottomMargin = 0;
            _lightBrown._weekRangeSettings.DaySettings.Style.HeaderBorderTopColor = Theme.SystemColors.ControlLight;
            _lightBrown._weekRangeSettings.DaySettings.Style.HeaderBorderTopWidth = 0;
            _lightBrown._weekRangeSettings.DaySettings.Style.HeaderBorderLeftColor = Theme.SystemColors.ControlLight;
            _lightBrown._weekRangeSettings.DaySettings.Style.HeaderBorderLeftWidth = 0;
            _lightBrown._weekRangeSettings.DaySettings.Style.HeaderBorderBottomColor = Theme.SystemColors.ControlDark;
            _lightBrown._weekRangeSettings.DaySettings.Style.HeaderBorderBottomWidth = 0;
            _lightBrown._weekRangeSettings.DaySettings.Style.HeaderBorderRightColor = Theme.SystemColors.ControlDark;
            _lightBrown._weekRangeSettings.DaySettings.Style.HeaderBorderRightWidth = 0;
            _lightBrown._weekRangeSettings.DaySettings.Style.HeaderTextAlignment = MindFusion.Drawing.TextAlignment.MiddleCenter;
            _lightBrown._weekRangeSettings.DaySettings.Style.HeaderBrush = null;
            _lightBrown._weekRangeSettings.DaySettings.Style.Image = null;
            _lightBrown._weekRangeSettings.DaySettings.Style.ImageIndex = -2;
            _lightBrown._weekRangeSettings.DaySettings.Style.ImageAlignment = MindFusion.Drawing.ImageAlignment.Center;
            // Orange is kept as the today colour while ShowToday above stays Disabled.
            _lightBrown._weekRangeSettings.DaySettings.TodayColor = DrawingColor.Orange;
            // Month banding: OddMonthsBrush gets a SolidBrush built from the same RGB triple as
            // the list view's OddWeeksBrush, while EvenMonthsBrush is left null.
            _lightBrown._weekRangeSettings.EvenMonthsBrush = null;
            // Weekend days are grouped, and their titles are joined with "/", for example the two
            // weekend day titles separated by a slash.
            _lightBrown._weekRangeSettings.GroupWeekends = State.Enabled;
            _lightBrown._weekRangeSettings.GroupWeekendsTitleSeparator = "/";
            // Only the Title header style is used, unlike the list view, which combines two header
            // flags.
            _lightBrown._weekRangeSettings.HeaderStyle = WeekRangeHeaderStyle.Title;
            _lightBrown._weekRangeSettings.Margin = 0;
            _lightBrown._weekRangeSettings.OddMonthsBrush = new SolidBrush(DrawingColor.FromArgb(253, 246, 167));
            _lightBrown._weekRangeSettings.ReferenceHeaderHeight = 0;
            _lightBrown._weekRangeSettings.ShowDayOfWeek = State.Enabled;
            // This view-level style differs from the list view Style in three ways. TextColor uses
            // the fixed header RGB instead of ControlText, FillColor is a fixed RGB triple instead
            // of Theme.SystemColors.Window, and both text alignments are TopCenter instead of
            // TopLeft and MiddleCenter.
            _lightBrown._weekRangeSettings.Style.Font = new DrawingFont(_defaultFontName, 8F, System.Drawing.FontStyle.Regular);
            _lightBrown._weekRangeSettings.Style.TextColor = DrawingColor.FromArgb(167, 139, 53);
            _lightBrown._weekRangeSettings.Style.TextShadowStyle = ShadowStyle.None;
            _lightBrown._weekRangeSettings.Style.TextShadowColor = DrawingColor.Black;
            _lightBrown._weekRangeSettings.Style.TextShadowOffset = 1;
            _lightBrown._weekRangeSettings.Style.TextAlignment = MindFusion.Drawing.TextAlignment.TopCenter;
            _lightBrown._weekRangeSettings.Style.TextLeftMargin = 0;
            _lightBrown._weekRangeSettings.Style.TextTopMargin = 0;
            _lightBrown._weekRangeSettings.Style.TextRightMargin = 0;
            _lightBrown._weekRangeSettings.Style.TextBottomMargin = 0;
            _lightBrown._weekRangeSettings.Style.BorderTopColor = DrawingColor.FromArgb(233, 209, 136);
            _lightBrown._weekRangeSettings.Style.BorderTopWidth = 1;
            _lightBrown._weekRangeSettings.Style.BorderLeftColor = DrawingColor.FromArgb(233, 209, 136);
            _lightBrown._weekRangeSettings.Style.BorderLeftWidth = 1;
            _lightBrown._weekRangeSettings.Style.BorderBottomColor = DrawingColor.FromArgb(233, 209, 136);
            _lightBrown._weekRangeSettings.Style.BorderBottomWidth = 1;
            _lightBrown._weekRangeSettings.Style.BorderRightColor = DrawingColor.FromArgb(233, 209, 136);
            _lightBrown._weekRangeSettings.Style.BorderRightWidth = 1;
            _lightBrown._weekRangeSettings.Style.LineColor = Theme.SystemColors.WindowFrame;
            // FillColor uses the same triple as HeaderBrush below, and Brush is also assigned a
            // separate SolidBrush, so both a fill colour and a brush are defined for this style.
            _lightBrown._weekRangeSettings.Style.FillColor = DrawingColor.FromArgb(244, 222, 153);
            _lightBrown._weekRangeSettings.Style.Brush = new SolidBrush(DrawingColor.FromArgb(255, 253, 200));
            _lightBrown._weekRangeSettings.Style.HeaderFont = new DrawingFont(_defaultFontName, 8F, System.Drawing.FontStyle.Bold);
            _lightBrown._weekRangeSettings.Style.HeaderTextColor = DrawingColor.FromArgb(167, 139, 53);
            _lightBrown._weekRangeSettings.Style.HeaderTextShadowStyle = ShadowStyle.None;
            _lightBrown._weekRangeSettings.Style.HeaderTextShadowColor = DrawingColor.Black;
            _lightBrown._weekRangeSettings.Style.HeaderTextShadowOffset = 1;
            _lightBrown._weekRangeSettings.Style.HeaderTextLeftMargin = 0;
            _lightBrown._weekRangeSettings.Style.HeaderTextTopMargin = 0;
            _lightBrown._weekRangeSettings.Style.HeaderTextRightMargin = 0;
            _lightBrown._weekRangeSettings.Style.HeaderTextBottomMargin = 0;
            _lightBrown._weekRangeSettings.Style.HeaderBorderTopColor = DrawingColor.FromArgb(211, 185, 105);
            _lightBrown._weekRangeSettings.Style.HeaderBorderTopWidth = 1;
            _lightBrown._weekRangeSettings.Style.HeaderBorderLeftColor = DrawingColor.FromArgb(211, 185, 105);
            _lightBrown._weekRangeSettings.Style.HeaderBorderLeftWidth = 1;
            _lightBrown._weekRangeSettings.Style.HeaderBorderBottomColor = DrawingColor.FromArgb(211, 185, 105);
            _lightBrown._weekRangeSettings.Style.HeaderBorderBottomWidth = 1;
            _lightBrown._weekRangeSettings.Style.HeaderBorderRightColor = DrawingColor.FromArgb(211, 185, 105);
            _lightBrown._weekRangeSettings.Style.HeaderBorderRightWidth = 1;
            _lightBrown._weekRangeSettings.Style.HeaderTextAlignment = MindFusion.Drawing.TextAlignment.TopCenter;
            _lightBrown._weekRangeSettings.Style.HeaderBrush = new SolidBrush(DrawingColor.FromArgb(244, 222, 153));
            _lightBrown._weekRangeSettings.Style.Image = null;
            _lightBrown._weekRangeSettings.Style.ImageIndex = -2;
            _lightBrown._weekRangeSettings.Style.ImageAlignment = MindFusion.Drawing.ImageAlignment.Center;
            _lightBrown._weekRangeSettings.TimePeriodHeaderHeight = 0;
            // Week titles are rendered with the custom pattern "dd MMM", which gives a two-digit
            // day and the abbreviated month name. The start and end titles are then joined with
            // TitleSeparator, producing a form such as "02 Mar - 08 Mar".
            _lightBrown._weekRangeSettings.TitleFormat = "dd MMM";
            _lightBrown._weekRangeSettings.TitleSeparator = " - ";
            // In the WeekPerRow layout, VisibleColumns 1 and VisibleRows 5 show five weeks stacked
            // in a single column.
            _lightBrown._weekRangeSettings.ViewStyle = WeekRangeViewStyle.WeekPerRow;
            _lightBrown._weekRangeSettings.VisibleColumns = 1;
            _lightBrown._weekRangeSettings.VisibleRows = 5;
        }

#endregion
    }
}
