/*
 * Builds the resource view settings for the static light-blue theme by writing fixed values onto
 * one freshly created settings object. The method first replaces _lightBlue._resourceViewSettings
 * with a new instance. It then sets, in order, the view-wide layout and snapping options, the
 * default cell Style, the WeekendStyle, and the bottom, middle and top timeline groups, which use
 * day, month and year units. Every line reads the static _lightBlue field again, so that field
 * must already hold an object, and the new settings object must be assigned before any property
 * write. All fonts use _defaultFontName, which must be a usable font family name when the method
 * runs. The alias on this line lets the grid style assignments write LineStyle without its
 * namespace.
 */
using LineStyle = MindFusion.Drawing.LineStyle;
using System.Drawing;

namespace MindFusion.Scheduling.WinForms
{
	/// <summary>
	/// Contains styles controlling appearance of a compact resource view.
	/// </summary>
	public partial class Theme
	{
		#region InitializeColorSchemes
		/// <summary>
		/// Takes no arguments and returns nothing; its whole effect is the new settings object left
		/// on _lightBlue. Calling it again builds a second object and drops the first, so any
		/// values changed on the old object after an earlier call are lost. Each Font and
		/// SolidBrush below is a separate new instance, so editing one style's font or brush never
		/// changes another style that happens to use the same values.
		/// </summary>
		private static void InitializeTheme_LightBlue_ResourceViewSettings()
		{
            // Assigning a new instance here means every property below starts from that
            // constructor's own defaults before being overwritten. If _lightBlue were null, this
            // line would throw before any value was set.
            _lightBlue._resourceViewSettings = new ResourceViewSettings(null);
			// The row title switch is disabled, yet RowTitleFormat is still given a value further
			// down; the two are set independently, so turning the switch on later finds "{Name}"
			// already stored.
			_lightBlue._resourceViewSettings.EnableRowTitleFormat = State.Disabled;
			// ExpandableRows is enabled while ExpandActiveItemOn is ItemAction.None, so these two
			// values are set separately rather than derived from each other.
			_lightBlue._resourceViewSettings.ExpandableRows = State.Enabled;
			_lightBlue._resourceViewSettings.ExpandActiveItemOn = ItemAction.None;
			// Outer and inner grid lines both use the solid style taken from the
			// MindFusion.Drawing alias; change both together to keep the grid uniform.
			_lightBlue._resourceViewSettings.GridStyle = LineStyle.Solid;
			_lightBlue._resourceViewSettings.GroupRowHeader = State.Enabled;
			// HeaderSpacing of 0 sits alongside zero margins on every style below, so header and
			// text values here add no extra gaps of their own.
			_lightBlue._resourceViewSettings.HeaderSpacing = 0;
			_lightBlue._resourceViewSettings.InnerGridStyle = LineStyle.Solid;
			// LaneSize pairs with the Lanes view style set later; the minimum sizes that follow
			// are 15 for items, 50 for resource length and 20 for rows, all in the same units the
			// library uses for these sizes.
			_lightBlue._resourceViewSettings.LaneSize = 26;
			_lightBlue._resourceViewSettings.MinItemSize = 15;
			_lightBlue._resourceViewSettings.MinResourceLength = 50;
			_lightBlue._resourceViewSettings.MinRowSize = 20;
			// Exact length and ItemBounds resizing are two separate enum choices; neither value
			// here is computed from the other.
			_lightBlue._resourceViewSettings.ResourceLengthMethod = ResourceLengthMethod.Exact;
			_lightBlue._resourceViewSettings.ResourceResizeMethod = ResourceResizeMethod.ItemBounds;
			// RowHeaderSize of 60 is larger than MinRowSize of 20 and MinResourceLength of 50, so
			// raising the minimums past it makes the header the smaller value.
			_lightBlue._resourceViewSettings.RowHeaderSize = 60;
			_lightBlue._resourceViewSettings.RowTitleFormat = "{Name}";
			// ScrollStep of one day matches SnapUnit Day with SnapUnitCount 1 and the bottom
			// timeline's Unit Day with UnitCount 1; changing the bottom timeline unit leaves
			// scrolling and snapping at one day unless these are edited too.
			_lightBlue._resourceViewSettings.ScrollStep = TimeSpans.Day;
			_lightBlue._resourceViewSettings.ShowPaddingDates = State.Enabled;
			_lightBlue._resourceViewSettings.ShowResourceDuration = State.Enabled;
			_lightBlue._resourceViewSettings.ShowSubTicks = State.Disabled;
			_lightBlue._resourceViewSettings.SnapUnit = TimeUnit.Day;
			// A count of 1 with TimeUnit.Day gives a snap step of exactly one day; a count of 2
			// would give two days.
			_lightBlue._resourceViewSettings.SnapUnitCount = 1;
			// The default cell style begins here; its text is regular weight at size 8, while its
			// header font further down is bold.
			_lightBlue._resourceViewSettings.Style.Font = new System.Drawing.Font(_defaultFontName, 8, System.Drawing.FontStyle.Regular);
			// Text and border colors come from SystemColors, so they take the Windows theme's
			// control colors instead of fixed values.
			_lightBlue._resourceViewSettings.Style.TextColor = SystemColors.ControlText;
			_lightBlue._resourceViewSettings.Style.TextShadowStyle = ShadowStyle.None;
			// The shadow color and offset are filled in even though the shadow style is None, so
			// switching the style on later uses black with an offset of 1.
			_lightBlue._resourceViewSettings.Style.TextShadowColor = System.Drawing.Color.Black;
			_lightBlue._resourceViewSettings.Style.TextShadowOffset = 1;
			_lightBlue._resourceViewSettings.Style.TextAlignment = MindFusion.Drawing.TextAlignment.TopLeft;
			_lightBlue._resourceViewSettings.Style.TextLeftMargin = 0;
			_lightBlue._resourceViewSettings.Style.TextTopMargin = 0;
			_lightBlue._resourceViewSettings.Style.TextRightMargin = 0;
			_lightBlue._resourceViewSettings.Style.TextBottomMargin = 0;
			// Borders are lighter on top and left (ControlLight) and darker on bottom and right
			// (ControlDark), each 1 wide; the three timeline styles repeat this exact pattern.
			_lightBlue._resourceViewSettings.Style.BorderTopColor  = SystemColors.ControlLight;
			_lightBlue._resourceViewSettings.Style.BorderTopWidth  = 1;
			_lightBlue._resourceViewSettings.Style.BorderLeftColor  = SystemColors.ControlLight;
			_lightBlue._resourceViewSettings.Style.BorderLeftWidth  = 1;
			_lightBlue._resourceViewSettings.Style.BorderBottomColor  = SystemColors.ControlDark;
			_lightBlue._resourceViewSettings.Style.BorderBottomWidth  = 1;
			_lightBlue._resourceViewSettings.Style.BorderRightColor  = SystemColors.ControlDark;
			_lightBlue._resourceViewSettings.Style.BorderRightWidth  = 1;
			// LineColor is a blue-grey set by RGB, separate from the border colors above.
			_lightBlue._resourceViewSettings.Style.LineColor = System.Drawing.Color.FromArgb(160, 170, 210);
			// FillColor and Brush carry the same RGB value (225, 225, 255); if one is changed,
			// change the other so the two stay in agreement.
			_lightBlue._resourceViewSettings.Style.FillColor = System.Drawing.Color.FromArgb(225, 225, 255);
			_lightBlue._resourceViewSettings.Style.Brush = new MindFusion.Drawing.SolidBrush(System.Drawing.Color.FromArgb(225, 225, 255));
			// A bold size-8 header font with DarkSlateBlue text, centered by the header alignment
			// below.
			_lightBlue._resourceViewSettings.Style.HeaderFont = new System.Drawing.Font(_defaultFontName, 8, System.Drawing.FontStyle.Bold);
			_lightBlue._resourceViewSettings.Style.HeaderTextColor = System.Drawing.Color.DarkSlateBlue;
			_lightBlue._resourceViewSettings.Style.HeaderTextShadowStyle  = ShadowStyle.None;
			_lightBlue._resourceViewSettings.Style.HeaderTextShadowColor  = System.Drawing.Color.Black;
			_lightBlue._resourceViewSettings.Style.HeaderTextShadowOffset  = 1;
			_lightBlue._resourceViewSettings.Style.HeaderTextLeftMargin = 0;
			_lightBlue._resourceViewSettings.Style.HeaderTextTopMargin = 0;
			_lightBlue._resourceViewSettings.Style.HeaderTextRightMargin = 0;
			_lightBlue._resourceViewSettings.Style.HeaderTextBottomMargin = 0;
			// Header borders are WhiteSmoke on top and left and SlateBlue on bottom and right,
			// each 1 wide.
			_lightBlue._resourceViewSettings.Style.HeaderBorderTopColor  = System.Drawing.Color.WhiteSmoke;
			_lightBlue._resourceViewSettings.Style.HeaderBorderTopWidth  = 1;
			_lightBlue._resourceViewSettings.Style.HeaderBorderLeftColor  = System.Drawing.Color.WhiteSmoke;
			_lightBlue._resourceViewSettings.Style.HeaderBorderLeftWidth  = 1;
			_lightBlue._resourceViewSettings.Style.HeaderBorderBottomColor  = System.Drawing.Color.SlateBlue;
			_lightBlue._resourceViewSettings.Style.HeaderBorderBottomWidth  = 1;
			_lightBlue._resourceViewSettings.Style.HeaderBorderRightColor  = System.Drawing.Color.SlateBlue;
			_lightBlue._resourceViewSettings.Style.HeaderBorderRightWidth  = 1;
			_lightBlue._resourceViewSettings.Style.HeaderTextAlignment = MindFusion.Drawing.TextAlignment.MiddleCenter;
			// The header brush (200, 200, 255) is 25 lower in red and green than the cell fill
			// (225, 225, 255) and has the same blue, so headers come out a slightly stronger blue
			// than the cells.
			_lightBlue._resourceViewSettings.Style.HeaderBrush = new MindFusion.Drawing.SolidBrush(System.Drawing.Color.FromArgb(200, 200, 255));
			// Image is null and ImageIndex is -2, the same pair given to every style in this
			// method.
			_lightBlue._resourceViewSettings.Style.Image = null;
			_lightBlue._resourceViewSettings.Style.ImageIndex = -2;
			_lightBlue._resourceViewSettings.Style.ImageAlignment = MindFusion.Drawing.ImageAlignment.Center;
			// SubTickSize is set to 4 although ShowSubTicks is disabled, so the size is already in
			// place if sub ticks are turned on.
			_lightBlue._resourceViewSettings.SubTickSize = 4;
			// Timelines is 2, while all three timeline groups below still receive a full set of
			// values.
			_lightBlue._resourceViewSettings.Timelines = 2;
			_lightBlue._resourceViewSettings.TimelineScale = 100;
			// The Lanes view style goes with the LaneSize of 26 set earlier; VisibleRows of 1
			// follows.
			_lightBlue._resourceViewSettings.ViewStyle = ResourceViewStyle.Lanes;
			_lightBlue._resourceViewSettings.VisibleRows = 1;
			// The weekend style starts here and differs from the default style in several values:
			// black text, a white FillColor, and a Brush of (200, 200, 255) rather than white.
			_lightBlue._resourceViewSettings.WeekendStyle.Font = new System.Drawing.Font(_defaultFontName, 8, System.Drawing.FontStyle.Regular);
			_lightBlue._resourceViewSettings.WeekendStyle.TextColor = System.Drawing.Color.Black;
			_lightBlue._resourceViewSettings.WeekendStyle.TextShadowStyle = ShadowStyle.None;
			_lightBlue._resourceViewSettings.WeekendStyle.TextShadowColor = System.Drawing.Color.Black;
			_lightBlue._resourceViewSettings.WeekendStyle.TextShadowOffset = 1;
			_lightBlue._resourceViewSettings.WeekendStyle.TextAlignment = MindFusion.Drawing.TextAlignment.TopLeft;
			_lightBlue._resourceViewSettings.WeekendStyle.TextLeftMargin = 0;
			_lightBlue._resourceViewSettings.WeekendStyle.TextTopMargin = 0;
			_lightBlue._resourceViewSettings.WeekendStyle.TextRightMargin = 0;
			_lightBlue._resourceViewSettings.WeekendStyle.TextBottomMargin = 0;
			// Weekend cell borders use the header palette: WhiteSmoke on top and left, SlateBlue
			// on bottom and right, each 1 wide.
			_lightBlue._resourceViewSettings.WeekendStyle.BorderTopColor  = System.Drawing.Color.WhiteSmoke;
			_lightBlue._resourceViewSettings.WeekendStyle.BorderTopWidth  = 1;
			_lightBlue._resourceViewSettings.WeekendStyle.BorderLeftColor  = System.Drawing.Color.WhiteSmoke;
			_lightBlue._resourceViewSettings.WeekendStyle.BorderLeftWidth  = 1;
			_lightBlue._resourceViewSettings.WeekendStyle.BorderBottomColor  = System.Drawing.Color.SlateBlue;
			_lightBlue._resourceViewSettings.WeekendStyle.BorderBottomWidth  = 1;
			_lightBlue._resourceViewSettings.WeekendStyle.BorderRightColor  = System.Drawing.Color.SlateBlue;
			_lightBlue._resourceViewSettings.WeekendStyle.BorderRightWidth  = 1;
			_lightBlue._resourceViewSettings.WeekendStyle.LineColor = System.Drawing.Color.Black;
			// Here FillColor (White) and Brush (200, 200, 255) hold different colors, unlike the
			// default style where they match.
			_lightBlue._resourceViewSettings.WeekendStyle.FillColor = System.Drawing.Color.White;
			_lightBlue._resourceViewSettings.WeekendStyle.Brush = new MindFusion.Drawing.SolidBrush(System.Drawing.Color.FromArgb(200, 200, 255));
			_lightBlue._resourceViewSettings.WeekendStyle.HeaderFont = new System.Drawing.Font(_defaultFontName, 8, System.Drawing.FontStyle.Bold);
			// Weekend header text is White on a LightSteelBlue header brush, unlike the
			// DarkSlateBlue header text of the default style.
			_lightBlue._resourceViewSettings.WeekendStyle.HeaderTextColor = System.Drawing.Color.White;
			_lightBlue._resourceViewSettings.WeekendStyle.HeaderTextShadowStyle  = ShadowStyle.None;
			_lightBlue._resourceViewSettings.WeekendStyle.HeaderTextShadowColor  = System.Drawing.Color.Black;
			_lightBlue._resourceViewSettings.WeekendStyle.HeaderTextShadowOffset  = 1;
			_lightBlue._resourceViewSettings.WeekendStyle.HeaderTextLeftMargin = 0;
			_lightBlue._resourceViewSettings.WeekendStyle.HeaderTextTopMargin = 0;
			_lightBlue._resourceViewSettings.WeekendStyle.HeaderTextRightMargin = 0;
			_lightBlue._resourceViewSettings.WeekendStyle.HeaderTextBottomMargin = 0;
			_lightBlue._resourceViewSettings.WeekendStyle.HeaderBorderTopColor  = System.Drawing.Color.WhiteSmoke;
			// All four weekend header border widths are 0, while their colors are still set;
			// giving a width above 0 later brings back WhiteSmoke and SlateBlue edges.
			_lightBlue._resourceViewSettings.WeekendStyle.HeaderBorderTopWidth  = 0;
			_lightBlue._resourceViewSettings.WeekendStyle.HeaderBorderLeftColor  = System.Drawing.Color.WhiteSmoke;
			_lightBlue._resourceViewSettings.WeekendStyle.HeaderBorderLeftWidth  = 0;
			_lightBlue._resourceViewSettings.WeekendStyle.HeaderBorderBottomColor  = System.Drawing.Color.SlateBlue;
			_lightBlue._resourceViewSettings.WeekendStyle.HeaderBorderBottomWidth  = 0;
			_lightBlue._resourceViewSettings.WeekendStyle.HeaderBorderRightColor  = System.Drawing.Color.SlateBlue;
			_lightBlue._resourceViewSettings.WeekendStyle.HeaderBorderRightWidth  = 0;
			_lightBlue._resourceViewSettings.WeekendStyle.HeaderTextAlignment = MindFusion.Drawing.TextAlignment.MiddleCenter;
			_lightBlue._resourceViewSettings.WeekendStyle.HeaderBrush = new MindFusion.Drawing.SolidBrush(System.Drawing.Color.LightSteelBlue);
			_lightBlue._resourceViewSettings.WeekendStyle.Image = null;
			_lightBlue._resourceViewSettings.WeekendStyle.ImageIndex = -2;
			_lightBlue._resourceViewSettings.WeekendStyle.ImageAlignment = MindFusion.Drawing.ImageAlignment.Center;
			// Read as a .NET custom date format, "d ddd" gives the day of the month without a
			// leading zero and the short day name, for example "5 Mon" for the fifth of a month
			// that falls on a Monday under an English culture.
			_lightBlue._resourceViewSettings.BottomTimelineSettings.Format = "d ddd";
			// NowColor is Orange although ShowCurrentTime is disabled; the same pairing is used
			// for the middle and top timelines.
			_lightBlue._resourceViewSettings.BottomTimelineSettings.NowColor = System.Drawing.Color.Orange;
			_lightBlue._resourceViewSettings.BottomTimelineSettings.ShowCurrentTime = State.Disabled;
			_lightBlue._resourceViewSettings.BottomTimelineSettings.ShowTicks = State.Enabled;
			// The bottom and middle timelines are each 24 high and the top is 30, so the three
			// Size values add up to 78.
			_lightBlue._resourceViewSettings.BottomTimelineSettings.Size = 24;
			// SpanCellCount 0 and SpanTexts disabled are shared by all three timelines.
			_lightBlue._resourceViewSettings.BottomTimelineSettings.SpanCellCount = 0;
			_lightBlue._resourceViewSettings.BottomTimelineSettings.SpanTexts = State.Disabled;
			// The bottom timeline style copies the default style's border pattern, but its fill
			// and brush are SystemColors.Window and its line color is SlateBlue.
			_lightBlue._resourceViewSettings.BottomTimelineSettings.Style.Font = new System.Drawing.Font(_defaultFontName, 8, System.Drawing.FontStyle.Regular);
			_lightBlue._resourceViewSettings.BottomTimelineSettings.Style.TextColor = SystemColors.ControlText;
			_lightBlue._resourceViewSettings.BottomTimelineSettings.Style.TextShadowStyle = ShadowStyle.None;
			_lightBlue._resourceViewSettings.BottomTimelineSettings.Style.TextShadowColor = System.Drawing.Color.Black;
			_lightBlue._resourceViewSettings.BottomTimelineSettings.Style.TextShadowOffset = 1;
			_lightBlue._resourceViewSettings.BottomTimelineSettings.Style.TextAlignment = MindFusion.Drawing.TextAlignment.TopLeft;
			_lightBlue._resourceViewSettings.BottomTimelineSettings.Style.TextLeftMargin = 0;
			_lightBlue._resourceViewSettings.BottomTimelineSettings.Style.TextTopMargin = 0;
			_lightBlue._resourceViewSettings.BottomTimelineSettings.Style.TextRightMargin = 0;
			_lightBlue._resourceViewSettings.BottomTimelineSettings.Style.TextBottomMargin = 0;
			_lightBlue._resourceViewSettings.BottomTimelineSettings.Style.BorderTopColor  = SystemColors.ControlLight;
			_lightBlue._resourceViewSettings.BottomTimelineSettings.Style.BorderTopWidth  = 1;
			_lightBlue._resourceViewSettings.BottomTimelineSettings.Style.BorderLeftColor  = SystemColors.ControlLight;
			_lightBlue._resourceViewSettings.BottomTimelineSettings.Style.BorderLeftWidth  = 1;
			_lightBlue._resourceViewSettings.BottomTimelineSettings.Style.BorderBottomColor  = SystemColors.ControlDark;
			_lightBlue._resourceViewSettings.BottomTimelineSettings.Style.BorderBottomWidth  = 1;
			_lightBlue._resourceViewSettings.BottomTimelineSettings.Style.BorderRightColor  = SystemColors.ControlDark;
			_lightBlue._resourceViewSettings.BottomTimelineSettings.Style.BorderRightWidth  = 1;
			_lightBlue._resourceViewSettings.BottomTimelineSettings.Style.LineColor = System.Drawing.Color.SlateBlue;
			_lightBlue._resourceViewSettings.BottomTimelineSettings.Style.FillColor = SystemColors.Window;
			// The Window color appears as both FillColor and Brush, so the two agree, as in the
			// default style.
			_lightBlue._resourceViewSettings.BottomTimelineSettings.Style.Brush = new MindFusion.Drawing.SolidBrush(SystemColors.Window);
			// Unlike the middle and top timelines, whose header fonts are bold, the bottom
			// timeline's header font is regular.
			_lightBlue._resourceViewSettings.BottomTimelineSettings.Style.HeaderFont = new System.Drawing.Font(_defaultFontName, 8, System.Drawing.FontStyle.Regular);
			_lightBlue._resourceViewSettings.BottomTimelineSettings.Style.HeaderTextColor = System.Drawing.Color.DarkSlateBlue;
			_lightBlue._resourceViewSettings.BottomTimelineSettings.Style.HeaderTextShadowStyle  = ShadowStyle.None;
			_lightBlue._resourceViewSettings.BottomTimelineSettings.Style.HeaderTextShadowColor  = System.Drawing.Color.Black;
			_lightBlue._resourceViewSettings.BottomTimelineSettings.Style.HeaderTextShadowOffset  = 1;
			_lightBlue._resourceViewSettings.BottomTimelineSettings.Style.HeaderTextLeftMargin = 0;
			_lightBlue._resourceViewSettings.BottomTimelineSettings.Style.HeaderTextTopMargin = 0;
			_lightBlue._resourceViewSettings.BottomTimelineSettings.Style.HeaderTextRightMargin = 0;
			_lightBlue._resourceViewSettings.BottomTimelineSettings.Style.HeaderTextBottomMargin = 0;
			_lightBlue._resourceViewSettings.BottomTimelineSettings.Style.HeaderBorderTopColor  = System.Drawing.Color.WhiteSmoke;
			_lightBlue._resourceViewSettings.BottomTimelineSettings.Style.HeaderBorderTopWidth  = 1;
			_lightBlue._resourceViewSettings.BottomTimelineSettings.Style.HeaderBorderLeftColor  = System.Drawing.Color.WhiteSmoke;
			_lightBlue._resourceViewSettings.BottomTimelineSettings.Style.HeaderBorderLeftWidth  = 1;
			_lightBlue._resourceViewSettings.BottomTimelineSettings.Style.HeaderBorderBottomColor  = System.Drawing.Color.SlateBlue;
			_lightBlue._resourceViewSettings.BottomTimelineSettings.Style.HeaderBorderBottomWidth  = 1;
			_lightBlue._resourceViewSettings.BottomTimelineSettings.Style.HeaderBorderRightColor  = System.Drawing.Color.SlateBlue;
			_lightBlue._resourceViewSettings.BottomTimelineSettings.Style.HeaderBorderRightWidth  = 1;
			// Timeline headers are aligned TopLeft, unlike the MiddleCenter alignment of the
			// default and weekend header text.
			_lightBlue._resourceViewSettings.BottomTimelineSettings.Style.HeaderTextAlignment = MindFusion.Drawing.TextAlignment.TopLeft;
			_lightBlue._resourceViewSettings.BottomTimelineSettings.Style.HeaderBrush = new MindFusion.Drawing.SolidBrush(System.Drawing.Color.FromArgb(200, 200, 255));
			_lightBlue._resourceViewSettings.BottomTimelineSettings.Style.Image = null;
			_lightBlue._resourceViewSettings.BottomTimelineSettings.Style.ImageIndex = -2;
			_lightBlue._resourceViewSettings.BottomTimelineSettings.Style.ImageAlignment = MindFusion.Drawing.ImageAlignment.Center;
			// TickSize 7 is the same for all three timelines.
			_lightBlue._resourceViewSettings.BottomTimelineSettings.TickSize = 7;
			// One cell per day here, one per month in the middle timeline and one per year in the
			// top, each with UnitCount 1; raising a count to 2 would make each cell span two of
			// that unit.
			_lightBlue._resourceViewSettings.BottomTimelineSettings.Unit = TimeUnit.Day;
			_lightBlue._resourceViewSettings.BottomTimelineSettings.UnitCount = 1;
			// "MMMM" is the .NET custom format for the full month name in the current culture,
			// which matches the Month unit set for this timeline.
			_lightBlue._resourceViewSettings.MiddleTimelineSettings.Format = "MMMM";
			_lightBlue._resourceViewSettings.MiddleTimelineSettings.NowColor = System.Drawing.Color.Orange;
			_lightBlue._resourceViewSettings.MiddleTimelineSettings.ShowCurrentTime = State.Disabled;
			_lightBlue._resourceViewSettings.MiddleTimelineSettings.ShowTicks = State.Enabled;
			_lightBlue._resourceViewSettings.MiddleTimelineSettings.Size = 24;
			_lightBlue._resourceViewSettings.MiddleTimelineSettings.SpanCellCount = 0;
			_lightBlue._resourceViewSettings.MiddleTimelineSettings.SpanTexts = State.Disabled;
			// The middle timeline style repeats the bottom timeline style except for the bold
			// header font; edit the three timeline blocks together to keep them matching.
			_lightBlue._resourceViewSettings.MiddleTimelineSettings.Style.Font = new System.Drawing.Font(_defaultFontName, 8, System.Drawing.FontStyle.Regular);
			_lightBlue._resourceViewSettings.MiddleTimelineSettings.Style.TextColor = SystemColors.ControlText;
			_lightBlue._resourceViewSettings.MiddleTimelineSettings.Style.TextShadowStyle = ShadowStyle.None;
			_lightBlue._resourceViewSettings.MiddleTimelineSettings.Style.TextShadowColor = System.Drawing.Color.Black;
			_lightBlue._resourceViewSettings.MiddleTimelineSettings.Style.TextShadowOffset = 1;
			_lightBlue._resourceViewSettings.MiddleTimelineSettings.Style.TextAlignment = MindFusion.Drawing.TextAlignment.TopLeft;
			_lightBlue._resourceViewSettings.MiddleTimelineSettings.Style.TextLeftMargin = 0;
			_lightBlue._resourceViewSettings.MiddleTimelineSettings.Style.TextTopMargin = 0;
			_lightBlue._resourceViewSettings.MiddleTimelineSettings.Style.TextRightMargin = 0;
			_lightBlue._resourceViewSettings.MiddleTimelineSettings.Style.TextBottomMargin = 0;
			_lightBlue._resourceViewSettings.MiddleTimelineSettings.Style.BorderTopColor  = SystemColors.ControlLight;
			_lightBlue._resourceViewSettings.MiddleTimelineSettings.Style.BorderTopWidth  = 1;
			_lightBlue._resourceViewSettings.MiddleTimelineSettings.Style.BorderLeftColor  = SystemColors.ControlLight;
			_lightBlue._resourceViewSettings.MiddleTimelineSettings.Style.BorderLeftWidth  = 1;
			_lightBlue._resourceViewSettings.MiddleTimelineSettings.Style.BorderBottomColor  = SystemColors.ControlDark;
			_lightBlue._resourceViewSettings.MiddleTimelineSettings.Style.BorderBottomWidth  = 1;
			_lightBlue._resourceViewSettings.MiddleTimelineSettings.Style.BorderRightColor  = SystemColors.ControlDark;
			_lightBlue._resourceViewSettings.MiddleTimelineSettings.Style.BorderRightWidth  = 1;
			_lightBlue._resourceViewSettings.MiddleTimelineSettings.Style.LineColor = System.Drawing.Color.SlateBlue;
			_lightBlue._resourceViewSettings.MiddleTimelineSettings.Style.FillColor = SystemColors.Window;
			_lightBlue._resourceViewSettings.MiddleTimelineSettings.Style.Brush = new MindFusion.Drawing.SolidBrush(SystemColors.Window);
			// Bold header font, which the bottom timeline does not use.
			_lightBlue._resourceViewSettings.MiddleTimelineSettings.Style.HeaderFont = new System.Drawing.Font(_defaultFontName, 8, System.Drawing.FontStyle.Bold);
			_lightBlue._resourceViewSettings.MiddleTimelineSettings.Style.HeaderTextColor = System.Drawing.Color.DarkSlateBlue;
			_lightBlue._resourceViewSettings.MiddleTimelineSettings.Style.HeaderTextShadowStyle  = ShadowStyle.None;
			_lightBlue._resourceViewSettings.MiddleTimelineSettings.Style.HeaderTextShadowColor  = System.Drawing.Color.Black;
			_lightBlue._resourceViewSettings.MiddleTimelineSettings.Style.HeaderTextShadowOffset  = 1;
			_lightBlue._resourceViewSettings.MiddleTimelineSettings.Style.HeaderTextLeftMargin = 0;
			_lightBlue._resourceViewSettings.MiddleTimelineSettings.Style.HeaderTextTopMargin = 0;
			_lightBlue._resourceViewSettings.MiddleTimelineSettings.Style.HeaderTextRightMargin = 0;
			_lightBlue._resourceViewSettings.MiddleTimelineSettings.Style.HeaderTextBottomMargin = 0;
			_lightBlue._resourceViewSettings.MiddleTimelineSettings.Style.HeaderBorderTopColor  = System.Drawing.Color.WhiteSmoke;
			_lightBlue._resourceViewSettings.MiddleTimelineSettings.Style.HeaderBorderTopWidth  = 1;
			_lightBlue._resourceViewSettings.MiddleTimelineSettings.Style.HeaderBorderLeftColor  = System.Drawing.Color.WhiteSmoke;
			_lightBlue._resourceViewSettings.MiddleTimelineSettings.Style.HeaderBorderLeftWidth  = 1;
			_lightBlue._resourceViewSettings.MiddleTimelineSettings.Style.HeaderBorderBottomColor  = System.Drawing.Color.SlateBlue;
			_lightBlue._resourceViewSettings.MiddleTimelineSettings.Style.HeaderBorderBottomWidth  = 1;
			_lightBlue._resourceViewSettings.MiddleTimelineSettings.Style.HeaderBorderRightColor  = System.Drawing.Color.SlateBlue;
			_lightBlue._resourceViewSettings.MiddleTimelineSettings.Style.HeaderBorderRightWidth  = 1;
			_lightBlue._resourceViewSettings.MiddleTimelineSettings.Style.HeaderTextAlignment = MindFusion.Drawing.TextAlignment.TopLeft;
			_lightBlue._resourceViewSettings.MiddleTimelineSettings.Style.HeaderBrush = new MindFusion.Drawing.SolidBrush(System.Drawing.Color.FromArgb(200, 200, 255));
			_lightBlue._resourceViewSettings.MiddleTimelineSettings.Style.Image = null;
			_lightBlue._resourceViewSettings.MiddleTimelineSettings.Style.ImageIndex = -2;
			_lightBlue._resourceViewSettings.MiddleTimelineSettings.Style.ImageAlignment = MindFusion.Drawing.ImageAlignment.Center;
			_lightBlue._resourceViewSettings.MiddleTimelineSettings.TickSize = 7;
			// Month unit with a count of 1, so each middle-timeline cell covers one calendar
			// month.
			_lightBlue._resourceViewSettings.MiddleTimelineSettings.Unit = TimeUnit.Month;
			_lightBlue._resourceViewSettings.MiddleTimelineSettings.UnitCount = 1;
			// "yyyy" is the .NET custom format for a four-digit year, which fits the Year unit set
			// at the end of this block.
			_lightBlue._resourceViewSettings.TopTimelineSettings.Format = "yyyy";
			_lightBlue._resourceViewSettings.TopTimelineSettings.NowColor = System.Drawing.Color.Orange;
			_lightBlue._resourceViewSettings.TopTimelineSettings.ShowCurrentTime = State.Disabled;
			_lightBlue._resourceViewSettings.TopTimelineSettings.ShowTicks = State.Enabled;
			// At 30 this is the tallest timeline band, 6 more than the bottom and middle bands.
			_lightBlue._resourceViewSettings.TopTimelineSettings.Size = 30;
			_lightBlue._resourceViewSettings.TopTimelineSettings.SpanCellCount = 0;
			_lightBlue._resourceViewSettings.TopTimelineSettings.SpanTexts = State.Disabled;
			// The top timeline style matches the middle timeline style value for value, including
			// its bold header font.
			_lightBlue._resourceViewSettings.TopTimelineSettings.Style.Font = new System.Drawing.Font(_defaultFontName, 8, System.Drawing.FontStyle.Regular);
			_lightBlue._resourceViewSettings.TopTimelineSettings.Style.TextColor = SystemColors.ControlText;
			_lightBlue._resourceViewSettings.TopTimelineSettings.Style.TextShadowStyle = ShadowStyle.None;
			_lightBlue._resourceViewSettings.TopTimelineSettings.Style.TextShadowColor = System.Drawing.Color.Black;
			_lightBlue._resourceViewSettings.TopTimelineSettings.Style.TextShadowOffset = 1;
			_lightBlue._resourceViewSettings.TopTimelineSettings.Style.TextAlignment = MindFusion.Drawing.TextAlignment.TopLeft;
			_lightBlue._resourceViewSettings.TopTimelineSettings.Style.TextLeftMargin = 0;
			_lightBlue._resourceViewSettings.TopTimelineSettings.Style.TextTopMargin = 0;
			_lightBlue._resourceViewSettings.TopTimelineSettings.Style.TextRightMargin = 0;
			_lightBlue._resourceViewSettings.TopTimelineSettings.Style.TextBottomMargin = 0;
			_lightBlue._resourceViewSettings.TopTimelineSettings.Style.BorderTopColor  = SystemColors.ControlLight;
			_lightBlue._resourceViewSettings.TopTimelineSettings.Style.BorderTopWidth  = 1;
			_lightBlue._resourceViewSettings.TopTimelineSettings.Style.BorderLeftColor  = SystemColors.ControlLight;
			_lightBlue._resourceViewSettings.TopTimelineSettings.Style.BorderLeftWidth  = 1;
			_lightBlue._resourceViewSettings.TopTimelineSettings.Style.BorderBottomColor  = SystemColors.ControlDark;
			_lightBlue._resourceViewSettings.TopTimelineSettings.Style.BorderBottomWidth  = 1;
			_lightBlue._resourceViewSettings.TopTimelineSettings.Style.BorderRightColor  = SystemColors.ControlDark;
			_lightBlue._resourceViewSettings.TopTimelineSettings.Style.BorderRightWidth  = 1;
			_lightBlue._resourceViewSettings.TopTimelineSettings.Style.LineColor = System.Drawing.Color.SlateBlue;
			_lightBlue._resourceViewSettings.TopTimelineSettings.Style.FillColor = SystemColors.Window;
			_lightBlue._resourceViewSettings.TopTimelineSettings.Style.Brush = new MindFusion.Drawing.SolidBrush(SystemColors.Window);
			_lightBlue._resourceViewSettings.TopTimelineSettings.Style.HeaderFont = new System.Drawing.Font(_defaultFontName, 8, System.Drawing.FontStyle.Bold);
			_lightBlue._resourceViewSettings.TopTimelineSettings.Style.HeaderTextColor = System.Drawing.Color.DarkSlateBlue;
			_lightBlue._resourceViewSettings.TopTimelineSettings.Style.HeaderTextShadowStyle  = ShadowStyle.None;
			_lightBlue._resourceViewSettings.TopTimelineSettings.Style.HeaderTextShadowColor  = System.Drawing.Color.Black;
			_lightBlue._resourceViewSettings.TopTimelineSettings.Style.HeaderTextShadowOffset  = 1;
			_lightBlue._resourceViewSettings.TopTimelineSettings.Style.HeaderTextLeftMargin = 0;
			_lightBlue._resourceViewSettings.TopTimelineSettings.Style.HeaderTextTopMargin = 0;
			_lightBlue._resourceViewSettings.TopTimelineSettings.Style.HeaderTextRightMargin = 0;
			_lightBlue._resourceViewSettings.TopTimelineSettings.Style.HeaderTextBottomMargin = 0;
			_lightBlue._resourceViewSettings.TopTimelineSettings.Style.HeaderBorderTopColor  = System.Drawing.Color.WhiteSmoke;
			_lightBlue._resourceViewSettings.TopTimelineSettings.Style.HeaderBorderTopWidth  = 1;
			_lightBlue._resourceViewSettings.TopTimelineSettings.Style.HeaderBorderLeftColor  = System.Drawing.Color.WhiteSmoke;
			_lightBlue._resourceViewSettings.TopTimelineSettings.Style.HeaderBorderLeftWidth  = 1;
			_lightBlue._resourceViewSettings.TopTimelineSettings.Style.HeaderBorderBottomColor  = System.Drawing.Color.SlateBlue;
			_lightBlue._resourceViewSettings.TopTimelineSettings.Style.HeaderBorderBottomWidth  = 1;
			_lightBlue._resourceViewSettings.TopTimelineSettings.Style.HeaderBorderRightColor  = System.Drawing.Color.SlateBlue;
			_lightBlue._resourceViewSettings.TopTimelineSettings.Style.HeaderBorderRightWidth  = 1;
			_lightBlue._resourceViewSettings.TopTimelineSettings.Style.HeaderTextAlignment = MindFusion.Drawing.TextAlignment.TopLeft;
			_lightBlue._resourceViewSettings.TopTimelineSettings.Style.HeaderBrush = new MindFusion.Drawing.SolidBrush(System.Drawing.Color.FromArgb(200, 200, 255));
			_lightBlue._resourceViewSettings.TopTimelineSettings.Style.Image = null;
			_lightBlue._resourceViewSettings.TopTimelineSettings.Style.ImageIndex = -2;
			_lightBlue._resourceViewSettings.TopTimelineSettings.Style.ImageAlignment = MindFusion.Drawing.ImageAlignment.Center;
			_lightBlue._resourceViewSettings.TopTimelineSettings.TickSize = 7;
			// Year unit with a count of 1 completes the day, month and year nesting of the three
			// timelines.
			_lightBlue._resourceViewSettings.TopTimelineSettings.Unit = TimeUnit.Year;
			_lightBlue._resourceViewSettings.TopTimelineSettings.UnitCount = 1;

		}
		#endregion

	}
}
