/*
 * Builds the light-brown theme's resource view settings by creating one ResourceViewSettings
 * object and then assigning its properties in a fixed sequence. The static method writes into the
 * _lightBrown instance's _resourceViewSettings field, so _lightBrown must already hold an object
 * when it runs, and _defaultFontName is read for every Font it creates. Values go in four groups:
 * the view's own layout and behavior flags with its main Style, then WeekendStyle, then the
 * bottom, middle and top timeline settings, each with its own nested Style. The SolidBrush alias
 * picks the MindFusion.Drawing brush, because System.Drawing and MindFusion.Drawing are both
 * imported and an unqualified SolidBrush would be ambiguous.
 */
using System.Drawing;
using MindFusion.Drawing;
using SolidBrush = MindFusion.Drawing.SolidBrush;

namespace MindFusion.Scheduling.WinForms
{
    /// <summary>
    /// Defines graphical settings for controls of type <see cref="Compact.ResourceView"/>.
    /// </summary>
    public partial class Theme
    {
        #region Settings creation

        /// <summary>
        /// A static method with no parameters and no return value; its only effect is replacing the
        /// object in _lightBrown._resourceViewSettings. Each property path is assigned exactly
        /// once, so no later line overwrites an earlier one, but the construction on the next line
        /// must stay first. Calling the method again puts a fresh settings object in the field, and
        /// any values set on the previous object are no longer reached through it.
        /// </summary>
        static void InitializeTheme_LightBrown_ResourceViewSettings()
        {
            // The constructor receives null. Every following line goes through
            // _lightBrown._resourceViewSettings, so moving any assignment above this one would
            // write into whatever object the field held before, not into the new one.
            _lightBrown._resourceViewSettings = new ResourceViewSettings(null);
            // Row-title formatting is switched off here, yet RowTitleFormat still receives
            // "{Name}" further down; the string is stored whatever this flag's value is.
            _lightBrown._resourceViewSettings.EnableRowTitleFormat = State.Disabled;
            _lightBrown._resourceViewSettings.ExpandableRows = State.Enabled;
            _lightBrown._resourceViewSettings.ExpandActiveItemOn = ItemAction.None;
            _lightBrown._resourceViewSettings.GridStyle = LineStyle.Solid;
            _lightBrown._resourceViewSettings.GroupRowHeader = State.Enabled;
            _lightBrown._resourceViewSettings.HeaderSpacing = -1;
            _lightBrown._resourceViewSettings.InnerGridStyle = LineStyle.Solid;
            _lightBrown._resourceViewSettings.LaneSize = 26;
            _lightBrown._resourceViewSettings.MinItemSize = 15;
            _lightBrown._resourceViewSettings.MinResourceLength = 50;
            _lightBrown._resourceViewSettings.MinRowSize = 20;
            _lightBrown._resourceViewSettings.ResourceLengthMethod = ResourceLengthMethod.Exact;
            _lightBrown._resourceViewSettings.ResourceResizeMethod = ResourceResizeMethod.ItemBounds;
            _lightBrown._resourceViewSettings.RowHeaderSize = 60;
            _lightBrown._resourceViewSettings.RowTitleFormat = "{Name}";
            // Scrolling moves by TimeSpans.Day, and snapping uses TimeUnit.Day with a count of 1.
            // The bottom timeline's Day unit with UnitCount 1 matches these, so all three work in
            // one-day steps; changing only one of them leaves them at different granularities.
            _lightBrown._resourceViewSettings.ScrollStep = TimeSpans.Day;
            _lightBrown._resourceViewSettings.ShowPaddingDates = State.Enabled;
            _lightBrown._resourceViewSettings.ShowResourceDuration = State.Enabled;
            _lightBrown._resourceViewSettings.ShowSubTicks = State.Disabled;
            _lightBrown._resourceViewSettings.SnapUnit = TimeUnit.Day;
            _lightBrown._resourceViewSettings.SnapUnitCount = 1;
            // Each Font here is a new System.Drawing.Font, which is IDisposable and wraps a GDI+
            // font. The method creates ten separate instances, one per style field, even where
            // family, size 8 and weight are the same. All of them use _defaultFontName, so
            // changing that value changes every font this method creates.
            _lightBrown._resourceViewSettings.Style.Font = new Font(_defaultFontName, 8, FontStyle.Regular);
            // SystemColors.ControlText is a system color whose actual value follows the current
            // Windows color scheme. The main fill and border colors below are fixed RGB values
            // from Color.FromArgb, so main-cell text can change with the operating system while
            // those colors stay constant.
            _lightBrown._resourceViewSettings.Style.TextColor = SystemColors.ControlText;
            // Shadow color Black and offset 1 are assigned next to ShadowStyle.None. The same
            // three values appear for both text and header text in all five styles of this method.
            _lightBrown._resourceViewSettings.Style.TextShadowStyle = ShadowStyle.None;
            _lightBrown._resourceViewSettings.Style.TextShadowColor = Color.Black;
            _lightBrown._resourceViewSettings.Style.TextShadowOffset = 1;
            _lightBrown._resourceViewSettings.Style.TextAlignment = TextAlignment.TopLeft;
            // All four text margins here, and all four header text margins below, are 0 in every
            // style of this method.
            _lightBrown._resourceViewSettings.Style.TextLeftMargin = 0;
            _lightBrown._resourceViewSettings.Style.TextTopMargin = 0;
            _lightBrown._resourceViewSettings.Style.TextRightMargin = 0;
            _lightBrown._resourceViewSettings.Style.TextBottomMargin = 0;
            // With three arguments, Color.FromArgb gives a fully opaque color (alpha 255), so
            // FromArgb(233, 209, 136) equals FromArgb(255, 233, 209, 136). All four borders and
            // LineColor of the main style use this value, and the weekend style repeats it, so
            // keeping cell borders uniform means editing ten lines.
            _lightBrown._resourceViewSettings.Style.BorderTopColor = Color.FromArgb(233, 209, 136);
            _lightBrown._resourceViewSettings.Style.BorderTopWidth = 1;
            _lightBrown._resourceViewSettings.Style.BorderLeftColor = Color.FromArgb(233, 209, 136);
            _lightBrown._resourceViewSettings.Style.BorderLeftWidth = 1;
            _lightBrown._resourceViewSettings.Style.BorderBottomColor = Color.FromArgb(233, 209, 136);
            _lightBrown._resourceViewSettings.Style.BorderBottomWidth = 1;
            _lightBrown._resourceViewSettings.Style.BorderRightColor = Color.FromArgb(233, 209, 136);
            _lightBrown._resourceViewSettings.Style.BorderRightWidth = 1;
            _lightBrown._resourceViewSettings.Style.LineColor = Color.FromArgb(233, 209, 136);
            // FillColor and Brush hold the same color here and in every other style of this
            // method. Brush is a MindFusion.Drawing.SolidBrush through the alias, not
            // System.Drawing.SolidBrush, so changing the fill color means updating both lines.
            _lightBrown._resourceViewSettings.Style.FillColor = Color.FromArgb(255, 253, 200);
            _lightBrown._resourceViewSettings.Style.Brush = new SolidBrush(Color.FromArgb(255, 253, 200));
            _lightBrown._resourceViewSettings.Style.HeaderFont = new Font(_defaultFontName, 8, FontStyle.Bold);
            // Header text color (167, 139, 53) is shared by the header text of all three timelines
            // below; only the weekend header uses a different color.
            _lightBrown._resourceViewSettings.Style.HeaderTextColor = Color.FromArgb(167, 139, 53);
            _lightBrown._resourceViewSettings.Style.HeaderTextShadowStyle = ShadowStyle.None;
            _lightBrown._resourceViewSettings.Style.HeaderTextShadowColor = Color.Black;
            _lightBrown._resourceViewSettings.Style.HeaderTextShadowOffset = 1;
            _lightBrown._resourceViewSettings.Style.HeaderTextLeftMargin = 0;
            _lightBrown._resourceViewSettings.Style.HeaderTextTopMargin = 0;
            _lightBrown._resourceViewSettings.Style.HeaderTextRightMargin = 0;
            _lightBrown._resourceViewSettings.Style.HeaderTextBottomMargin = 0;
            // Header borders use (211, 185, 105), which differs from the cell borders' (233, 209,
            // 136). The same header border color is reused on every side of all three timeline
            // headers and as the bottom timeline's LineColor.
            _lightBrown._resourceViewSettings.Style.HeaderBorderTopColor = Color.FromArgb(211, 185, 105);
            _lightBrown._resourceViewSettings.Style.HeaderBorderTopWidth = 1;
            _lightBrown._resourceViewSettings.Style.HeaderBorderLeftColor = Color.FromArgb(211, 185, 105);
            _lightBrown._resourceViewSettings.Style.HeaderBorderLeftWidth = 1;
            _lightBrown._resourceViewSettings.Style.HeaderBorderBottomColor = Color.FromArgb(211, 185, 105);
            _lightBrown._resourceViewSettings.Style.HeaderBorderBottomWidth = 1;
            _lightBrown._resourceViewSettings.Style.HeaderBorderRightColor = Color.FromArgb(211, 185, 105);
            _lightBrown._resourceViewSettings.Style.HeaderBorderRightWidth = 1;
            // The main header centers its text with MiddleCenter, and so does the weekend header;
            // all three timeline styles use TopLeft for header text instead.
            _lightBrown._resourceViewSettings.Style.HeaderTextAlignment = TextAlignment.MiddleCenter;
            // Header fill (244, 222, 153) is reused by the three timeline header brushes. The
            // weekend header brush is the one header brush in this method with a different color.
            _lightBrown._resourceViewSettings.Style.HeaderBrush = new SolidBrush(Color.FromArgb(244, 222, 153));
            _lightBrown._resourceViewSettings.Style.Image = null;
            // Image null, ImageIndex -2 and Center alignment form a triple that is repeated in all
            // five styles, so editing it in one style leaves the other four unchanged.
            _lightBrown._resourceViewSettings.Style.ImageIndex = -2;
            _lightBrown._resourceViewSettings.Style.ImageAlignment = ImageAlignment.Center;
            // SubTickSize is set to 4 while ShowSubTicks above is Disabled; the size is stored
            // either way.
            _lightBrown._resourceViewSettings.SubTickSize = 4;
            _lightBrown._resourceViewSettings.Timelines = 2;
            _lightBrown._resourceViewSettings.TimelineScale = 100;
            _lightBrown._resourceViewSettings.ViewStyle = ResourceViewStyle.Lanes;
            _lightBrown._resourceViewSettings.VisibleRows = 1;
            // WeekendStyle repeats the main Style field for field. It differs in a black text
            // color instead of the system ControlText, a fill and brush of (253, 246, 167) instead
            // of (255, 253, 200), white header text, zero-width black header borders and a header
            // brush of (10, 36, 106). Fonts, margins, cell borders, alignments and image settings
            // match the main style.
            _lightBrown._resourceViewSettings.WeekendStyle.Font = new Font(_defaultFontName, 8, FontStyle.Regular);
            _lightBrown._resourceViewSettings.WeekendStyle.TextColor = Color.Black;
            _lightBrown._resourceViewSettings.WeekendStyle.TextShadowStyle = ShadowStyle.None;
            _lightBrown._resourceViewSettings.WeekendStyle.TextShadowColor = Color.Black;
            _lightBrown._resourceViewSettings.WeekendStyle.TextShadowOffset = 1;
            _lightBrown._resourceViewSettings.WeekendStyle.TextAlignment = TextAlignment.TopLeft;
            _lightBrown._resourceViewSettings.WeekendStyle.TextLeftMargin = 0;
            _lightBrown._resourceViewSettings.WeekendStyle.TextTopMargin = 0;
            _lightBrown._resourceViewSettings.WeekendStyle.TextRightMargin = 0;
            _lightBrown._resourceViewSettings.WeekendStyle.TextBottomMargin = 0;
            _lightBrown._resourceViewSettings.WeekendStyle.BorderTopColor = Color.FromArgb(233, 209, 136);
            _lightBrown._resourceViewSettings.WeekendStyle.BorderTopWidth = 1;
            _lightBrown._resourceViewSettings.WeekendStyle.BorderLeftColor = Color.FromArgb(233, 209, 136);
            _lightBrown._resourceViewSettings.WeekendStyle.BorderLeftWidth = 1;
            _lightBrown._resourceViewSettings.WeekendStyle.BorderBottomColor = Color.FromArgb(233, 209, 136);
            _lightBrown._resourceViewSettings.WeekendStyle.BorderBottomWidth = 1;
            _lightBrown._resourceViewSettings.WeekendStyle.BorderRightColor = Color.FromArgb(233, 209, 136);
            _lightBrown._resourceViewSettings.WeekendStyle.BorderRightWidth = 1;
            _lightBrown._resourceViewSettings.WeekendStyle.LineColor = Color.FromArgb(233, 209, 136);
            _lightBrown._resourceViewSettings.WeekendStyle.FillColor = Color.FromArgb(253, 246, 167);
            _lightBrown._resourceViewSettings.WeekendStyle.Brush = new SolidBrush(Color.FromArgb(253, 246, 167));
            _lightBrown._resourceViewSettings.WeekendStyle.HeaderFont = new Font(_defaultFontName, 8, FontStyle.Bold);
            // White header text is the only use of Color.White in this method and goes with the
            // weekend header brush at the end of this block.
            _lightBrown._resourceViewSettings.WeekendStyle.HeaderTextColor = Color.White;
            _lightBrown._resourceViewSettings.WeekendStyle.HeaderTextShadowStyle = ShadowStyle.None;
            _lightBrown._resourceViewSettings.WeekendStyle.HeaderTextShadowColor = Color.Black;
            _lightBrown._resourceViewSettings.WeekendStyle.HeaderTextShadowOffset = 1;
            _lightBrown._resourceViewSettings.WeekendStyle.HeaderTextLeftMargin = 0;
            _lightBrown._resourceViewSettings.WeekendStyle.HeaderTextTopMargin = 0;
            _lightBrown._resourceViewSettings.WeekendStyle.HeaderTextRightMargin = 0;
            _lightBrown._resourceViewSettings.WeekendStyle.HeaderTextBottomMargin = 0;
            _lightBrown._resourceViewSettings.WeekendStyle.HeaderBorderTopColor = Color.Black;
            // All four weekend header border widths are 0, while their colors are still set to
            // Black; the main style's header borders are 1 wide.
            _lightBrown._resourceViewSettings.WeekendStyle.HeaderBorderTopWidth = 0;
            _lightBrown._resourceViewSettings.WeekendStyle.HeaderBorderLeftColor = Color.Black;
            _lightBrown._resourceViewSettings.WeekendStyle.HeaderBorderLeftWidth = 0;
            _lightBrown._resourceViewSettings.WeekendStyle.HeaderBorderBottomColor = Color.Black;
            _lightBrown._resourceViewSettings.WeekendStyle.HeaderBorderBottomWidth = 0;
            _lightBrown._resourceViewSettings.WeekendStyle.HeaderBorderRightColor = Color.Black;
            _lightBrown._resourceViewSettings.WeekendStyle.HeaderBorderRightWidth = 0;
            _lightBrown._resourceViewSettings.WeekendStyle.HeaderTextAlignment = TextAlignment.MiddleCenter;
            _lightBrown._resourceViewSettings.WeekendStyle.HeaderBrush = new SolidBrush(Color.FromArgb(10, 36, 106));
            _lightBrown._resourceViewSettings.WeekendStyle.Image = null;
            _lightBrown._resourceViewSettings.WeekendStyle.ImageIndex = -2;
            _lightBrown._resourceViewSettings.WeekendStyle.ImageAlignment = ImageAlignment.Center;
            // The bottom timeline uses a Day unit with count 1 and the format "d ddd". Because the
            // string is longer than one character, .NET treats it as a custom format: the day of
            // month without a leading zero, a space, then the abbreviated day name. The fifth of a
            // month falling on a Monday therefore renders as "5 Mon" under an English culture. A
            // lone "d" would be read as the standard short-date pattern instead.
            _lightBrown._resourceViewSettings.BottomTimelineSettings.Format = "d ddd";
            // NowColor is Orange in all three timelines while ShowCurrentTime is Disabled in each;
            // the color is stored regardless.
            _lightBrown._resourceViewSettings.BottomTimelineSettings.NowColor = Color.Orange;
            _lightBrown._resourceViewSettings.BottomTimelineSettings.ShowCurrentTime = State.Disabled;
            _lightBrown._resourceViewSettings.BottomTimelineSettings.ShowTicks = State.Enabled;
            // Bottom and middle timelines get Size 24 and the top timeline gets 30; each level's
            // size is set on its own.
            _lightBrown._resourceViewSettings.BottomTimelineSettings.Size = 24;
            _lightBrown._resourceViewSettings.BottomTimelineSettings.SpanCellCount = 0;
            _lightBrown._resourceViewSettings.BottomTimelineSettings.SpanTexts = State.Disabled;
            // The three timeline styles share most values: TopLeft text and header alignment, zero
            // margins, ControlLight top and left borders with ControlDark bottom and right
            // borders, a Window fill and brush, (211, 185, 105) header borders and a (244, 222,
            // 153) header brush. They differ only in LineColor and header font weight, and at the
            // timeline level in Format, Size and Unit.
            _lightBrown._resourceViewSettings.BottomTimelineSettings.Style.Font = new Font(_defaultFontName, 8, FontStyle.Regular);
            _lightBrown._resourceViewSettings.BottomTimelineSettings.Style.TextColor = SystemColors.ControlText;
            _lightBrown._resourceViewSettings.BottomTimelineSettings.Style.TextShadowStyle = ShadowStyle.None;
            _lightBrown._resourceViewSettings.BottomTimelineSettings.Style.TextShadowColor = Color.Black;
            _lightBrown._resourceViewSettings.BottomTimelineSettings.Style.TextShadowOffset = 1;
            _lightBrown._resourceViewSettings.BottomTimelineSettings.Style.TextAlignment = TextAlignment.TopLeft;
            _lightBrown._resourceViewSettings.BottomTimelineSettings.Style.TextLeftMargin = 0;
            _lightBrown._resourceViewSettings.BottomTimelineSettings.Style.TextTopMargin = 0;
            _lightBrown._resourceViewSettings.BottomTimelineSettings.Style.TextRightMargin = 0;
            _lightBrown._resourceViewSettings.BottomTimelineSettings.Style.TextBottomMargin = 0;
            // Borders are split by side, with ControlLight on top and left and ControlDark on
            // bottom and right. Both are system colors, so their actual values follow the Windows
            // color scheme rather than the theme's fixed RGB values.
            _lightBrown._resourceViewSettings.BottomTimelineSettings.Style.BorderTopColor = SystemColors.ControlLight;
            _lightBrown._resourceViewSettings.BottomTimelineSettings.Style.BorderTopWidth = 1;
            _lightBrown._resourceViewSettings.BottomTimelineSettings.Style.BorderLeftColor = SystemColors.ControlLight;
            _lightBrown._resourceViewSettings.BottomTimelineSettings.Style.BorderLeftWidth = 1;
            _lightBrown._resourceViewSettings.BottomTimelineSettings.Style.BorderBottomColor = SystemColors.ControlDark;
            _lightBrown._resourceViewSettings.BottomTimelineSettings.Style.BorderBottomWidth = 1;
            _lightBrown._resourceViewSettings.BottomTimelineSettings.Style.BorderRightColor = SystemColors.ControlDark;
            _lightBrown._resourceViewSettings.BottomTimelineSettings.Style.BorderRightWidth = 1;
            // The bottom timeline uses the theme's header border color (211, 185, 105) for
            // LineColor, whereas the middle and top timelines use SystemColors.WindowFrame.
            _lightBrown._resourceViewSettings.BottomTimelineSettings.Style.LineColor = Color.FromArgb(211, 185, 105);
            // Window is a system color, so timeline backgrounds follow the operating system's
            // window color rather than a fixed fill. FillColor and Brush are kept equal here, as
            // in the other styles.
            _lightBrown._resourceViewSettings.BottomTimelineSettings.Style.FillColor = SystemColors.Window;
            _lightBrown._resourceViewSettings.BottomTimelineSettings.Style.Brush = new SolidBrush(SystemColors.Window);
            // This is the only header font in the method that is not bold; the middle and top
            // timelines use Bold header fonts.
            _lightBrown._resourceViewSettings.BottomTimelineSettings.Style.HeaderFont = new Font(_defaultFontName, 8, FontStyle.Regular);
            _lightBrown._resourceViewSettings.BottomTimelineSettings.Style.HeaderTextColor = Color.FromArgb(167, 139, 53);
            _lightBrown._resourceViewSettings.BottomTimelineSettings.Style.HeaderTextShadowStyle = ShadowStyle.None;
            _lightBrown._resourceViewSettings.BottomTimelineSettings.Style.HeaderTextShadowColor = Color.Black;
            _lightBrown._resourceViewSettings.BottomTimelineSettings.Style.HeaderTextShadowOffset = 1;
            _lightBrown._resourceViewSettings.BottomTimelineSettings.Style.HeaderTextLeftMargin = 0;
            _lightBrown._resourceViewSettings.BottomTimelineSettings.Style.HeaderTextTopMargin = 0;
            _lightBrown._resourceViewSettings.BottomTimelineSettings.Style.HeaderTextRightMargin = 0;
            _lightBrown._resourceViewSettings.BottomTimelineSettings.Style.HeaderTextBottomMargin = 0;
            _lightBrown._resourceViewSettings.BottomTimelineSettings.Style.HeaderBorderTopColor = Color.FromArgb(211, 185, 105);
            _lightBrown._resourceViewSettings.BottomTimelineSettings.Style.HeaderBorderTopWidth = 1;
            _lightBrown._resourceViewSettings.BottomTimelineSettings.Style.HeaderBorderLeftColor = Color.FromArgb(211, 185, 105);
            _lightBrown._resourceViewSettings.BottomTimelineSettings.Style.HeaderBorderLeftWidth = 1;
            _lightBrown._resourceViewSettings.BottomTimelineSettings.Style.HeaderBorderBottomColor = Color.FromArgb(211, 185, 105);
            _lightBrown._resourceViewSettings.BottomTimelineSettings.Style.HeaderBorderBottomWidth = 1;
            _lightBrown._resourceViewSettings.BottomTimelineSettings.Style.HeaderBorderRightColor = Color.FromArgb(211, 185, 105);
            _lightBrown._resourceViewSettings.BottomTimelineSettings.Style.HeaderBorderRightWidth = 1;
            _lightBrown._resourceViewSettings.BottomTimelineSettings.Style.HeaderTextAlignment = TextAlignment.TopLeft;
            _lightBrown._resourceViewSettings.BottomTimelineSettings.Style.HeaderBrush = new SolidBrush(Color.FromArgb(244, 222, 153));
            _lightBrown._resourceViewSettings.BottomTimelineSettings.Style.Image = null;
            _lightBrown._resourceViewSettings.BottomTimelineSettings.Style.ImageIndex = -2;
            _lightBrown._resourceViewSettings.BottomTimelineSettings.Style.ImageAlignment = ImageAlignment.Center;
            // TickSize is 7 on every timeline. Unit Day with UnitCount 1 matches the ScrollStep
            // and SnapUnit set earlier.
            _lightBrown._resourceViewSettings.BottomTimelineSettings.TickSize = 7;
            _lightBrown._resourceViewSettings.BottomTimelineSettings.Unit = TimeUnit.Day;
            _lightBrown._resourceViewSettings.BottomTimelineSettings.UnitCount = 1;
            // The middle timeline uses "MMMM", the full month name, which renders as "March" under
            // an English culture. It pairs with Unit Month and UnitCount 1 at the end of this
            // block.
            _lightBrown._resourceViewSettings.MiddleTimelineSettings.Format = "MMMM";
            _lightBrown._resourceViewSettings.MiddleTimelineSettings.NowColor = Color.Orange;
            _lightBrown._resourceViewSettings.MiddleTimelineSettings.ShowCurrentTime = State.Disabled;
            _lightBrown._resourceViewSettings.MiddleTimelineSettings.ShowTicks = State.Enabled;
            _lightBrown._resourceViewSettings.MiddleTimelineSettings.Size = 24;
            _lightBrown._resourceViewSettings.MiddleTimelineSettings.SpanCellCount = 0;
            _lightBrown._resourceViewSettings.MiddleTimelineSettings.SpanTexts = State.Disabled;
            _lightBrown._resourceViewSettings.MiddleTimelineSettings.Style.Font = new Font(_defaultFontName, 8, FontStyle.Regular);
            _lightBrown._resourceViewSettings.MiddleTimelineSettings.Style.TextColor = SystemColors.ControlText;
            _lightBrown._resourceViewSettings.MiddleTimelineSettings.Style.TextShadowStyle = ShadowStyle.None;
            _lightBrown._resourceViewSettings.MiddleTimelineSettings.Style.TextShadowColor = Color.Black;
            _lightBrown._resourceViewSettings.MiddleTimelineSettings.Style.TextShadowOffset = 1;
            _lightBrown._resourceViewSettings.MiddleTimelineSettings.Style.TextAlignment = TextAlignment.TopLeft;
            _lightBrown._resourceViewSettings.MiddleTimelineSettings.Style.TextLeftMargin = 0;
            _lightBrown._resourceViewSettings.MiddleTimelineSettings.Style.TextTopMargin = 0;
            _lightBrown._resourceViewSettings.MiddleTimelineSettings.Style.TextRightMargin = 0;
            _lightBrown._resourceViewSettings.MiddleTimelineSettings.Style.TextBottomMargin = 0;
            _lightBrown._resourceViewSettings.MiddleTimelineSettings.Style.BorderTopColor = SystemColors.ControlLight;
            _lightBrown._resourceViewSettings.MiddleTimelineSettings.Style.BorderTopWidth = 1;
            _lightBrown._resourceViewSettings.MiddleTimelineSettings.Style.BorderLeftColor = SystemColors.ControlLight;
            _lightBrown._resourceViewSettings.MiddleTimelineSettings.Style.BorderLeftWidth = 1;
            _lightBrown._resourceViewSettings.MiddleTimelineSettings.Style.BorderBottomColor = SystemColors.ControlDark;
            _lightBrown._resourceViewSettings.MiddleTimelineSettings.Style.BorderBottomWidth = 1;
            _lightBrown._resourceViewSettings.MiddleTimelineSettings.Style.BorderRightColor = SystemColors.ControlDark;
            _lightBrown._resourceViewSettings.MiddleTimelineSettings.Style.BorderRightWidth = 1;
            _lightBrown._resourceViewSettings.MiddleTimelineSettings.Style.LineColor = SystemColors.WindowFrame;
            _lightBrown._resourceViewSettings.MiddleTimelineSettings.Style.FillColor = SystemColors.Window;
            _lightBrown._resourceViewSettings.MiddleTimelineSettings.Style.Brush = new SolidBrush(SystemColors.Window);
            _lightBrown._resourceViewSettings.MiddleTimelineSettings.Style.HeaderFont = new Font(_defaultFontName, 8, FontStyle.Bold);
            _lightBrown._resourceViewSettings.MiddleTimelineSettings.Style.HeaderTextColor = Color.FromArgb(167, 139, 53);
            _lightBrown._resourceViewSettings.MiddleTimelineSettings.Style.HeaderTextShadowStyle = ShadowStyle.None;
            _lightBrown._resourceViewSettings.MiddleTimelineSettings.Style.HeaderTextShadowColor = Color.Black;
            _lightBrown._resourceViewSettings.MiddleTimelineSettings.Style.HeaderTextShadowOffset = 1;
            _lightBrown._resourceViewSettings.MiddleTimelineSettings.Style.HeaderTextLeftMargin = 0;
            _lightBrown._resourceViewSettings.MiddleTimelineSettings.Style.HeaderTextTopMargin = 0;
            _lightBrown._resourceViewSettings.MiddleTimelineSettings.Style.HeaderTextRightMargin = 0;
            _lightBrown._resourceViewSettings.MiddleTimelineSettings.Style.HeaderTextBottomMargin = 0;
            _lightBrown._resourceViewSettings.MiddleTimelineSettings.Style.HeaderBorderTopColor = Color.FromArgb(211, 185, 105);
            _lightBrown._resourceViewSettings.MiddleTimelineSettings.Style.HeaderBorderTopWidth = 1;
            _lightBrown._resourceViewSettings.MiddleTimelineSettings.Style.HeaderBorderLeftColor = Color.FromArgb(211, 185, 105);
            _lightBrown._resourceViewSettings.MiddleTimelineSettings.Style.HeaderBorderLeftWidth = 1;
            _lightBrown._resourceViewSettings.MiddleTimelineSettings.Style.HeaderBorderBottomColor = Color.FromArgb(211, 185, 105);
            _lightBrown._resourceViewSettings.MiddleTimelineSettings.Style.HeaderBorderBottomWidth = 1;
            _lightBrown._resourceViewSettings.MiddleTimelineSettings.Style.HeaderBorderRightColor = Color.FromArgb(211, 185, 105);
            _lightBrown._resourceViewSettings.MiddleTimelineSettings.Style.HeaderBorderRightWidth = 1;
            _lightBrown._resourceViewSettings.MiddleTimelineSettings.Style.HeaderTextAlignment = TextAlignment.TopLeft;
            _lightBrown._resourceViewSettings.MiddleTimelineSettings.Style.HeaderBrush = new SolidBrush(Color.FromArgb(244, 222, 153));
            _lightBrown._resourceViewSettings.MiddleTimelineSettings.Style.Image = null;
            _lightBrown._resourceViewSettings.MiddleTimelineSettings.Style.ImageIndex = -2;
            _lightBrown._resourceViewSettings.MiddleTimelineSettings.Style.ImageAlignment = ImageAlignment.Center;
            _lightBrown._resourceViewSettings.MiddleTimelineSettings.TickSize = 7;
            // A Month unit with count 1 matches the month-name format at the start of this block.
            _lightBrown._resourceViewSettings.MiddleTimelineSettings.Unit = TimeUnit.Month;
            _lightBrown._resourceViewSettings.MiddleTimelineSettings.UnitCount = 1;
            // The top timeline formats the year with "yyyy", which .NET renders with at least four
            // digits, padded with zeros, so year 987 appears as "0987".
            _lightBrown._resourceViewSettings.TopTimelineSettings.Format = "yyyy";
            _lightBrown._resourceViewSettings.TopTimelineSettings.NowColor = Color.Orange;
            _lightBrown._resourceViewSettings.TopTimelineSettings.ShowCurrentTime = State.Disabled;
            _lightBrown._resourceViewSettings.TopTimelineSettings.ShowTicks = State.Enabled;
            // Apart from Format and Unit, Size 30 is the only value in which the top timeline
            // differs from the middle one; every style field of the two is identical.
            _lightBrown._resourceViewSettings.TopTimelineSettings.Size = 30;
            _lightBrown._resourceViewSettings.TopTimelineSettings.SpanCellCount = 0;
            _lightBrown._resourceViewSettings.TopTimelineSettings.SpanTexts = State.Disabled;
            _lightBrown._resourceViewSettings.TopTimelineSettings.Style.Font = new Font(_defaultFontName, 8, FontStyle.Regular);
            _lightBrown._resourceViewSettings.TopTimelineSettings.Style.TextColor = SystemColors.ControlText;
            _lightBrown._resourceViewSettings.TopTimelineSettings.Style.TextShadowStyle = ShadowStyle.None;
            _lightBrown._resourceViewSettings.TopTimelineSettings.Style.TextShadowColor = Color.Black;
            _lightBrown._resourceViewSettings.TopTimelineSettings.Style.TextShadowOffset = 1;
            _lightBrown._resourceViewSettings.TopTimelineSettings.Style.TextAlignment = TextAlignment.TopLeft;
            _lightBrown._resourceViewSettings.TopTimelineSettings.Style.TextLeftMargin = 0;
            _lightBrown._resourceViewSettings.TopTimelineSettings.Style.TextTopMargin = 0;
            _lightBrown._resourceViewSettings.TopTimelineSettings.Style.TextRightMargin = 0;
            _lightBrown._resourceViewSettings.TopTimelineSettings.Style.TextBottomMargin = 0;
            _lightBrown._resourceViewSettings.TopTimelineSettings.Style.BorderTopColor = SystemColors.ControlLight;
            _lightBrown._resourceViewSettings.TopTimelineSettings.Style.BorderTopWidth = 1;
            _lightBrown._resourceViewSettings.TopTimelineSettings.Style.BorderLeftColor = SystemColors.ControlLight;
            _lightBrown._resourceViewSettings.TopTimelineSettings.Style.BorderLeftWidth = 1;
            _lightBrown._resourceViewSettings.TopTimelineSettings.Style.BorderBottomColor = SystemColors.ControlDark;
            _lightBrown._resourceViewSettings.TopTimelineSettings.Style.BorderBottomWidth = 1;
            _lightBrown._resourceViewSettings.TopTimelineSettings.Style.BorderRightColor = SystemColors.ControlDark;
            _lightBrown._resourceViewSettings.TopTimelineSettings.Style.BorderRightWidth = 1;
            _lightBrown._resourceViewSettings.TopTimelineSettings.Style.LineColor = SystemColors.WindowFrame;
            _lightBrown._resourceViewSettings.TopTimelineSettings.Style.FillColor = SystemColors.Window;
            _lightBrown._resourceViewSettings.TopTimelineSettings.Style.Brush = new SolidBrush(SystemColors.Window);
            _lightBrown._resourceViewSettings.TopTimelineSettings.Style.HeaderFont = new Font(_defaultFontName, 8, FontStyle.Bold);
            _lightBrown._resourceViewSettings.TopTimelineSettings.Style.HeaderTextColor = Color.FromArgb(167, 139, 53);
            _lightBrown._resourceViewSettings.TopTimelineSettings.Style.HeaderTextShadowStyle = ShadowStyle.None;
            _lightBrown._resourceViewSettings.TopTimelineSettings.Style.HeaderTextShadowColor = Color.Black;
            _lightBrown._resourceViewSettings.TopTimelineSettings.Style.HeaderTextShadowOffset = 1;
            _lightBrown._resourceViewSettings.TopTimelineSettings.Style.HeaderTextLeftMargin = 0;
            _lightBrown._resourceViewSettings.TopTimelineSettings.Style.HeaderTextTopMargin = 0;
            _lightBrown._resourceViewSettings.TopTimelineSettings.Style.HeaderTextRightMargin = 0;
            _lightBrown._resourceViewSettings.TopTimelineSettings.Style.HeaderTextBottomMargin = 0;
            _lightBrown._resourceViewSettings.TopTimelineSettings.Style.HeaderBorderTopColor = Color.FromArgb(211, 185, 105);
            _lightBrown._resourceViewSettings.TopTimelineSettings.Style.HeaderBorderTopWidth = 1;
            _lightBrown._resourceViewSettings.TopTimelineSettings.Style.HeaderBorderLeftColor = Color.FromArgb(211, 185, 105);
            _lightBrown._resourceViewSettings.TopTimelineSettings.Style.HeaderBorderLeftWidth = 1;
            _lightBrown._resourceViewSettings.TopTimelineSettings.Style.HeaderBorderBottomColor = Color.FromArgb(211, 185, 105);
            _lightBrown._resourceViewSettings.TopTimelineSettings.Style.HeaderBorderBottomWidth = 1;
            _lightBrown._resourceViewSettings.TopTimelineSettings.Style.HeaderBorderRightColor = Color.FromArgb(211, 185, 105);
            _lightBrown._resourceViewSettings.TopTimelineSettings.Style.HeaderBorderRightWidth = 1;
            _lightBrown._resourceViewSettings.TopTimelineSettings.Style.HeaderTextAlignment = TextAlignment.TopLeft;
            _lightBrown._resourceViewSettings.TopTimelineSettings.Style.HeaderBrush = new SolidBrush(Color.FromArgb(244, 222, 153));
            _lightBrown._resourceViewSettings.TopTimelineSettings.Style.Image = null;
            _lightBrown._resourceViewSettings.TopTimelineSettings.Style.ImageIndex = -2;
            _lightBrown._resourceViewSettings.TopTimelineSettings.Style.ImageAlignment = ImageAlignment.Center;
            _lightBrown._resourceViewSettings.TopTimelineSettings.TickSize = 7;
            // A Year unit with count 1 completes the coarsest level. After the next line the
            // settings object is fully populated, and the method ends with its result held only in
            // _lightBrown._resourceViewSettings.
            _lightBrown._resourceViewSettings.TopTimelineSettings.Unit = TimeUnit.Year;
            _lightBrown._resourceViewSettings.TopTimelineSettings.UnitCount = 1;
        }
        #endregion
    }
}
