/*
 * Builds the Standard theme's default resource-view settings. One static method creates a
 * ResourceViewSettings object and stores it on the class-wide _standard theme. It then assigns
 * every value in a fixed sequence: general layout and snapping first, then the main Style, the
 * WeekendStyle, and the bottom, middle and top timeline settings. Every value is a literal, null,
 * a named member such as State.Enabled or TimeSpans.Day, a color from SystemColors or
 * SysDraw.Color, or a newly built font or brush. The font size is the only value taken from
 * outside the method, through _defaultFontName. The nested style and timeline objects are reached
 * through the new settings object, so the constructor call must run before everything else.
 */
using LineStyle = MindFusion.Drawing.LineStyle;
using SysDraw = System.Drawing;

namespace MindFusion.Scheduling.WinForms
{
	public partial class Theme
	{
#region Standard

		/// <summary>
		/// Being static, it writes to the shared _standard theme rather than to an instance. Each
		/// call puts a brand-new settings object in _standard._resourceViewSettings. Any object
		/// obtained from that field before the call is not modified here and stops being the
		/// theme's object. _standard must already be assigned, or the first assignment throws
		/// NullReferenceException.
		/// </summary>
		private static void InitializeTheme_Standard_ResourceViewSettings()
		{
			// The constructor receives null. Every later line dereferences this object, so it must
			// come first. Style, WeekendStyle and the three timeline settings properties must
			// return non-null objects, or their nested assignments throw.
			_standard._resourceViewSettings = new ResourceViewSettings(null);

			// RowTitleFormat is still given "{Name}" further down while this flag is Disabled, so
			// the pattern is already stored if the flag is later switched to Enabled.
			_standard._resourceViewSettings.EnableRowTitleFormat = State.Disabled;
			_standard._resourceViewSettings.ExpandableRows = State.Enabled;
			// ItemAction.None is used here, so no item action is tied to expanding the active item
			// in this theme.
			_standard._resourceViewSettings.ExpandActiveItemOn = ItemAction.None;
			// Both the outer GridStyle and the InnerGridStyle are Solid. They use the LineStyle
			// alias for MindFusion.Drawing.LineStyle declared at the top of the file.
			_standard._resourceViewSettings.GridStyle = LineStyle.Solid;
			_standard._resourceViewSettings.GroupRowHeader = State.Enabled;
			// HeaderSpacing is the only negative layout number in this block. It is stored exactly
			// as written, so check how ResourceViewSettings reads it before replacing it with a
			// positive size.
			_standard._resourceViewSettings.HeaderSpacing = -1;
			_standard._resourceViewSettings.InnerGridStyle = LineStyle.Solid;
			// The size values rise in this order: MinItemSize 15, MinRowSize 20, LaneSize 26,
			// MinResourceLength 50, RowHeaderSize 60. Keep that ordering in mind when tuning one
			// of them in isolation.
			_standard._resourceViewSettings.LaneSize = 26;
			_standard._resourceViewSettings.MinItemSize = 15;
			_standard._resourceViewSettings.MinResourceLength = 50;
			_standard._resourceViewSettings.MinRowSize = 20;
			// The length method is Exact and the resize method is ItemBounds. Both are plain enum
			// members with no dependency on the other values set here.
			_standard._resourceViewSettings.ResourceLengthMethod = ResourceLengthMethod.Exact;
			_standard._resourceViewSettings.ResourceResizeMethod = ResourceResizeMethod.ItemBounds;
			_standard._resourceViewSettings.RowHeaderSize = 60;
			_standard._resourceViewSettings.RowTitleFormat = "{Name}";
			// Scrolling moves by TimeSpans.Day, and snapping below uses TimeUnit.Day with a count
			// of 1. The bottom timeline also uses Day with a UnitCount of 1, so all three agree on
			// a one-day step.
			_standard._resourceViewSettings.ScrollStep = TimeSpans.Day;
			_standard._resourceViewSettings.ShowPaddingDates = State.Enabled;
			_standard._resourceViewSettings.ShowResourceDuration = State.Enabled;
			// Sub-ticks are Disabled here, yet SubTickSize is still set to 4 further down. The
			// size is stored whichever way this flag is set.
			_standard._resourceViewSettings.ShowSubTicks = State.Disabled;
			_standard._resourceViewSettings.SnapUnit = TimeUnit.Day;
			_standard._resourceViewSettings.SnapUnitCount = 1;
			// The main Style block starts here. Each font is created with the Font(string, float,
			// FontStyle) constructor, which measures 8.0 in points. Every style in this method
			// gets its own Font instance, so no two styles share a font object. Font is
			// IDisposable, and each call of this method allocates new ones.
			_standard._resourceViewSettings.Style.Font = new SysDraw.Font(_defaultFontName, 8.0f, SysDraw.FontStyle.Regular);
			_standard._resourceViewSettings.Style.TextColor = SystemColors.ControlText;
			// The shadow style is None, but the shadow color and offset are still filled in. All
			// five styles in this method use the same None, Black, 1 triple.
			_standard._resourceViewSettings.Style.TextShadowStyle = ShadowStyle.None;
			_standard._resourceViewSettings.Style.TextShadowColor = SysDraw.Color.Black;
			_standard._resourceViewSettings.Style.TextShadowOffset = 1;
			_standard._resourceViewSettings.Style.TextAlignment = MindFusion.Drawing.TextAlignment.TopLeft;
			_standard._resourceViewSettings.Style.TextLeftMargin = 0;
			_standard._resourceViewSettings.Style.TextTopMargin = 0;
			_standard._resourceViewSettings.Style.TextRightMargin = 0;
			_standard._resourceViewSettings.Style.TextBottomMargin = 0;
			// The body borders follow one pattern: top and left use ControlLight, bottom and right
			// use ControlDark, and each has width 1. The three timeline styles repeat this pattern
			// exactly, while WeekendStyle uses Black on all four sides.
			_standard._resourceViewSettings.Style.BorderTopColor = SystemColors.ControlLight;
			_standard._resourceViewSettings.Style.BorderTopWidth = 1;
			_standard._resourceViewSettings.Style.BorderLeftColor = SystemColors.ControlLight;
			_standard._resourceViewSettings.Style.BorderLeftWidth = 1;
			_standard._resourceViewSettings.Style.BorderBottomColor = SystemColors.ControlDark;
			_standard._resourceViewSettings.Style.BorderBottomWidth = 1;
			_standard._resourceViewSettings.Style.BorderRightColor = SystemColors.ControlDark;
			_standard._resourceViewSettings.Style.BorderRightWidth = 1;
			// Grid lines use WindowFrame, which differs from both border colors above.
			_standard._resourceViewSettings.Style.LineColor = SystemColors.WindowFrame;
			// FillColor and Brush carry the same Window color but are separate settings. The brush
			// is its own MindFusion.Drawing.SolidBrush instance, so changing one of them does not
			// update the other here; change both to keep them matching.
			_standard._resourceViewSettings.Style.FillColor = SystemColors.Window;
			_standard._resourceViewSettings.Style.Brush = new MindFusion.Drawing.SolidBrush(SystemColors.Window);
			// The header font has the same family and 8-point size as the body font, and differs
			// only in Bold.
			_standard._resourceViewSettings.Style.HeaderFont = new SysDraw.Font(_defaultFontName, 8.0f, SysDraw.FontStyle.Bold);
			// HighlightText header text is paired with the ActiveCaption HeaderBrush assigned
			// further down, so changing one of the two colors may affect how readable the header
			// is.
			_standard._resourceViewSettings.Style.HeaderTextColor = SystemColors.HighlightText;
			_standard._resourceViewSettings.Style.HeaderTextShadowStyle = ShadowStyle.None;
			_standard._resourceViewSettings.Style.HeaderTextShadowColor = SysDraw.Color.Black;
			_standard._resourceViewSettings.Style.HeaderTextShadowOffset = 1;
			// All four header text margins are zero, the same as the body text margins above.
			_standard._resourceViewSettings.Style.HeaderTextLeftMargin = 0;
			_standard._resourceViewSettings.Style.HeaderTextTopMargin = 0;
			_standard._resourceViewSettings.Style.HeaderTextRightMargin = 0;
			_standard._resourceViewSettings.Style.HeaderTextBottomMargin = 0;
			// Header border colors mirror the body pattern, ControlLight on top and left and
			// ControlDark on bottom and right. Every header border width is 0 here, so these
			// colors are stored but set alongside zero widths.
			_standard._resourceViewSettings.Style.HeaderBorderTopColor = SystemColors.ControlLight;
			_standard._resourceViewSettings.Style.HeaderBorderTopWidth = 0;
			_standard._resourceViewSettings.Style.HeaderBorderLeftColor = SystemColors.ControlLight;
			_standard._resourceViewSettings.Style.HeaderBorderLeftWidth = 0;
			_standard._resourceViewSettings.Style.HeaderBorderBottomColor = SystemColors.ControlDark;
			_standard._resourceViewSettings.Style.HeaderBorderBottomWidth = 0;
			_standard._resourceViewSettings.Style.HeaderBorderRightColor = SystemColors.ControlDark;
			_standard._resourceViewSettings.Style.HeaderBorderRightWidth = 0;
			// Header text is centered (MiddleCenter) while body text is TopLeft. Among the five
			// styles, only the main Style and the WeekendStyle center their headers; the three
			// timeline styles use TopLeft.
			_standard._resourceViewSettings.Style.HeaderTextAlignment = MindFusion.Drawing.TextAlignment.MiddleCenter;
			_standard._resourceViewSettings.Style.HeaderBrush = new MindFusion.Drawing.SolidBrush(SystemColors.ActiveCaption);
			// No image is set. ImageIndex is -2 in all five styles in this method, so keep them in
			// step if this value changes.
			_standard._resourceViewSettings.Style.Image = null;
			_standard._resourceViewSettings.Style.ImageIndex = -2;
			_standard._resourceViewSettings.Style.ImageAlignment = MindFusion.Drawing.ImageAlignment.Center;
			// SubTickSize 4 is stored even though ShowSubTicks is Disabled above.
			_standard._resourceViewSettings.SubTickSize = 4;
			// Timelines is 2. The bottom, middle and top timeline settings below are all
			// configured in full, independently of this count.
			_standard._resourceViewSettings.Timelines = 2;
			// TimelineScale is 100, a plain integer stored as written.
			_standard._resourceViewSettings.TimelineScale = 100;
			// Lanes is the view style, and VisibleRows 1 follows it.
			_standard._resourceViewSettings.ViewStyle = ResourceViewStyle.Lanes;
			_standard._resourceViewSettings.VisibleRows = 1;
			// The WeekendStyle block uses fixed SysDraw.Color values throughout, unlike the main
			// Style, which takes most of its colors from SystemColors. Its fonts are new 8-point
			// Regular and Bold instances.
			_standard._resourceViewSettings.WeekendStyle.Font = new SysDraw.Font(_defaultFontName, 8.0f, SysDraw.FontStyle.Regular);
			_standard._resourceViewSettings.WeekendStyle.TextColor = SysDraw.Color.Black;
			// As in the main Style, the shadow color and offset are stored while the shadow style
			// is None.
			_standard._resourceViewSettings.WeekendStyle.TextShadowStyle = ShadowStyle.None;
			_standard._resourceViewSettings.WeekendStyle.TextShadowColor = SysDraw.Color.Black;
			_standard._resourceViewSettings.WeekendStyle.TextShadowOffset = 1;
			// Text alignment and all four text margins match the main Style: TopLeft with zero
			// margins.
			_standard._resourceViewSettings.WeekendStyle.TextAlignment = MindFusion.Drawing.TextAlignment.TopLeft;
			_standard._resourceViewSettings.WeekendStyle.TextLeftMargin = 0;
			_standard._resourceViewSettings.WeekendStyle.TextTopMargin = 0;
			_standard._resourceViewSettings.WeekendStyle.TextRightMargin = 0;
			_standard._resourceViewSettings.WeekendStyle.TextBottomMargin = 0;
			// All four weekend borders are Black with width 1, and the grid LineColor below is
			// Black too, so this style has no light/dark edge split.
			_standard._resourceViewSettings.WeekendStyle.BorderTopColor = SysDraw.Color.Black;
			_standard._resourceViewSettings.WeekendStyle.BorderTopWidth = 1;
			_standard._resourceViewSettings.WeekendStyle.BorderLeftColor = SysDraw.Color.Black;
			_standard._resourceViewSettings.WeekendStyle.BorderLeftWidth = 1;
			_standard._resourceViewSettings.WeekendStyle.BorderBottomColor = SysDraw.Color.Black;
			_standard._resourceViewSettings.WeekendStyle.BorderBottomWidth = 1;
			_standard._resourceViewSettings.WeekendStyle.BorderRightColor = SysDraw.Color.Black;
			_standard._resourceViewSettings.WeekendStyle.BorderRightWidth = 1;
			_standard._resourceViewSettings.WeekendStyle.LineColor = SysDraw.Color.Black;
			// FillColor and Brush are both White. They are separate settings, as in the main
			// Style.
			_standard._resourceViewSettings.WeekendStyle.FillColor = SysDraw.Color.White;
			_standard._resourceViewSettings.WeekendStyle.Brush = new MindFusion.Drawing.SolidBrush(SysDraw.Color.White);
			// Header text is White on the fixed HeaderBrush color set a few lines below.
			_standard._resourceViewSettings.WeekendStyle.HeaderFont = new SysDraw.Font(_defaultFontName, 8.0f, SysDraw.FontStyle.Bold);
			_standard._resourceViewSettings.WeekendStyle.HeaderTextColor = SysDraw.Color.White;
			_standard._resourceViewSettings.WeekendStyle.HeaderTextShadowStyle = ShadowStyle.None;
			_standard._resourceViewSettings.WeekendStyle.HeaderTextShadowColor = SysDraw.Color.Black;
			_standard._resourceViewSettings.WeekendStyle.HeaderTextShadowOffset = 1;
			// Header text margins are zero and the header border widths that follow are 0, the
			// same as in the main Style, even though their colors are set to Black.
			_standard._resourceViewSettings.WeekendStyle.HeaderTextLeftMargin = 0;
			_standard._resourceViewSettings.WeekendStyle.HeaderTextTopMargin = 0;
			_standard._resourceViewSettings.WeekendStyle.HeaderTextRightMargin = 0;
			_standard._resourceViewSettings.WeekendStyle.HeaderTextBottomMargin = 0;
			_standard._resourceViewSettings.WeekendStyle.HeaderBorderTopColor = SysDraw.Color.Black;
			_standard._resourceViewSettings.WeekendStyle.HeaderBorderTopWidth = 0;
			_standard._resourceViewSettings.WeekendStyle.HeaderBorderLeftColor = SysDraw.Color.Black;
			_standard._resourceViewSettings.WeekendStyle.HeaderBorderLeftWidth = 0;
			_standard._resourceViewSettings.WeekendStyle.HeaderBorderBottomColor = SysDraw.Color.Black;
			_standard._resourceViewSettings.WeekendStyle.HeaderBorderBottomWidth = 0;
			_standard._resourceViewSettings.WeekendStyle.HeaderBorderRightColor = SysDraw.Color.Black;
			_standard._resourceViewSettings.WeekendStyle.HeaderBorderRightWidth = 0;
			// The weekend header is centered, matching the main Style rather than the timeline
			// styles.
			_standard._resourceViewSettings.WeekendStyle.HeaderTextAlignment = MindFusion.Drawing.TextAlignment.MiddleCenter;
			// With three arguments, Color.FromArgb builds a fully opaque color (alpha 255) from
			// red 10, green 36 and blue 106. It is the only color in this method built from
			// numbers rather than named colors.
			_standard._resourceViewSettings.WeekendStyle.HeaderBrush = new MindFusion.Drawing.SolidBrush(SysDraw.Color.FromArgb(10, 36, 106));
			// As in every style here, there is no image and ImageIndex is -2.
			_standard._resourceViewSettings.WeekendStyle.Image = null;
			_standard._resourceViewSettings.WeekendStyle.ImageIndex = -2;
			_standard._resourceViewSettings.WeekendStyle.ImageAlignment = MindFusion.Drawing.ImageAlignment.Center;
			// Bottom timeline settings start here. If the format is read as a .NET custom date
			// pattern, "d ddd" gives the day of the month without a leading zero, then the
			// abbreviated day name, for example "5 Mon" in an English culture.
			_standard._resourceViewSettings.BottomTimelineSettings.Format = "d ddd";
			// NowColor is Orange while ShowCurrentTime is Disabled. The color is stored either
			// way, and all three timelines use this same pair.
			_standard._resourceViewSettings.BottomTimelineSettings.NowColor = SysDraw.Color.Orange;
			_standard._resourceViewSettings.BottomTimelineSettings.ShowCurrentTime = State.Disabled;
			// Ticks are Enabled with a TickSize of 7 and a Size of 24, set further down.
			_standard._resourceViewSettings.BottomTimelineSettings.ShowTicks = State.Enabled;
			_standard._resourceViewSettings.BottomTimelineSettings.Size = 24;
			// SpanCellCount is 0 and SpanTexts is Disabled. All three timelines use these same two
			// values.
			_standard._resourceViewSettings.BottomTimelineSettings.SpanCellCount = 0;
			_standard._resourceViewSettings.BottomTimelineSettings.SpanTexts = State.Disabled;
			// This style block matches the main Style value for value, except that
			// HeaderTextAlignment is TopLeft instead of MiddleCenter. Fonts and brushes are again
			// new instances rather than shared ones.
			_standard._resourceViewSettings.BottomTimelineSettings.Style.Font = new SysDraw.Font(_defaultFontName, 8.0f, SysDraw.FontStyle.Regular);
			_standard._resourceViewSettings.BottomTimelineSettings.Style.TextColor = SystemColors.ControlText;
			_standard._resourceViewSettings.BottomTimelineSettings.Style.TextShadowStyle = ShadowStyle.None;
			_standard._resourceViewSettings.BottomTimelineSettings.Style.TextShadowColor = SysDraw.Color.Black;
			_standard._resourceViewSettings.BottomTimelineSettings.Style.TextShadowOffset = 1;
			_standard._resourceViewSettings.BottomTimelineSettings.Style.TextAlignment = MindFusion.Drawing.TextAlignment.TopLeft;
			_standard._resourceViewSettings.BottomTimelineSettings.Style.TextLeftMargin = 0;
			_standard._resourceViewSettings.BottomTimelineSettings.Style.TextTopMargin = 0;
			_standard._resourceViewSettings.BottomTimelineSettings.Style.TextRightMargin = 0;
			_standard._resourceViewSettings.BottomTimelineSettings.Style.TextBottomMargin = 0;
			// The border pattern matches the main Style: ControlLight on top and left, ControlDark
			// on bottom and right, each width 1.
			_standard._resourceViewSettings.BottomTimelineSettings.Style.BorderTopColor = SystemColors.ControlLight;
			_standard._resourceViewSettings.BottomTimelineSettings.Style.BorderTopWidth = 1;
			_standard._resourceViewSettings.BottomTimelineSettings.Style.BorderLeftColor = SystemColors.ControlLight;
			_standard._resourceViewSettings.BottomTimelineSettings.Style.BorderLeftWidth = 1;
			_standard._resourceViewSettings.BottomTimelineSettings.Style.BorderBottomColor = SystemColors.ControlDark;
			_standard._resourceViewSettings.BottomTimelineSettings.Style.BorderBottomWidth = 1;
			_standard._resourceViewSettings.BottomTimelineSettings.Style.BorderRightColor = SystemColors.ControlDark;
			_standard._resourceViewSettings.BottomTimelineSettings.Style.BorderRightWidth = 1;
			_standard._resourceViewSettings.BottomTimelineSettings.Style.LineColor = SystemColors.WindowFrame;
			// Fill and Brush are both Window, as in the main Style.
			_standard._resourceViewSettings.BottomTimelineSettings.Style.FillColor = SystemColors.Window;
			_standard._resourceViewSettings.BottomTimelineSettings.Style.Brush = new MindFusion.Drawing.SolidBrush(SystemColors.Window);
			// The header font is Bold, with HighlightText text on an ActiveCaption brush, the same
			// as the main Style.
			_standard._resourceViewSettings.BottomTimelineSettings.Style.HeaderFont = new SysDraw.Font(_defaultFontName, 8.0f, SysDraw.FontStyle.Bold);
			_standard._resourceViewSettings.BottomTimelineSettings.Style.HeaderTextColor = SystemColors.HighlightText;
			_standard._resourceViewSettings.BottomTimelineSettings.Style.HeaderTextShadowStyle = ShadowStyle.None;
			_standard._resourceViewSettings.BottomTimelineSettings.Style.HeaderTextShadowColor = SysDraw.Color.Black;
			_standard._resourceViewSettings.BottomTimelineSettings.Style.HeaderTextShadowOffset = 1;
			_standard._resourceViewSettings.BottomTimelineSettings.Style.HeaderTextLeftMargin = 0;
			_standard._resourceViewSettings.BottomTimelineSettings.Style.HeaderTextTopMargin = 0;
			_standard._resourceViewSettings.BottomTimelineSettings.Style.HeaderTextRightMargin = 0;
			_standard._resourceViewSettings.BottomTimelineSettings.Style.HeaderTextBottomMargin = 0;
			// As in the main Style, header border colors are set while every header border width
			// is 0.
			_standard._resourceViewSettings.BottomTimelineSettings.Style.HeaderBorderTopColor = SystemColors.ControlLight;
			_standard._resourceViewSettings.BottomTimelineSettings.Style.HeaderBorderTopWidth = 0;
			_standard._resourceViewSettings.BottomTimelineSettings.Style.HeaderBorderLeftColor = SystemColors.ControlLight;
			_standard._resourceViewSettings.BottomTimelineSettings.Style.HeaderBorderLeftWidth = 0;
			_standard._resourceViewSettings.BottomTimelineSettings.Style.HeaderBorderBottomColor = SystemColors.ControlDark;
			_standard._resourceViewSettings.BottomTimelineSettings.Style.HeaderBorderBottomWidth = 0;
			_standard._resourceViewSettings.BottomTimelineSettings.Style.HeaderBorderRightColor = SystemColors.ControlDark;
			_standard._resourceViewSettings.BottomTimelineSettings.Style.HeaderBorderRightWidth = 0;
			// Here the timeline header differs from the main Style: it is left-aligned rather than
			// centered.
			_standard._resourceViewSettings.BottomTimelineSettings.Style.HeaderTextAlignment = MindFusion.Drawing.TextAlignment.TopLeft;
			_standard._resourceViewSettings.BottomTimelineSettings.Style.HeaderBrush = new MindFusion.Drawing.SolidBrush(SystemColors.ActiveCaption);
			// No image is set, and ImageIndex is -2 as in every style here.
			_standard._resourceViewSettings.BottomTimelineSettings.Style.Image = null;
			_standard._resourceViewSettings.BottomTimelineSettings.Style.ImageIndex = -2;
			_standard._resourceViewSettings.BottomTimelineSettings.Style.ImageAlignment = MindFusion.Drawing.ImageAlignment.Center;
			// TickSize 7 sits inside a timeline Size of 24.
			_standard._resourceViewSettings.BottomTimelineSettings.TickSize = 7;
			// One bottom cell per day matches the day-based SnapUnit and ScrollStep set earlier.
			// Changing this unit without those values makes snapping and the bottom cells
			// disagree.
			_standard._resourceViewSettings.BottomTimelineSettings.Unit = TimeUnit.Day;
			_standard._resourceViewSettings.BottomTimelineSettings.UnitCount = 1;
			// Middle timeline settings start here. They are identical to the bottom timeline
			// except for the format and Unit. If "MMMM" is read as a .NET custom date pattern, it
			// gives the full month name, for example "January" in an English culture.
			_standard._resourceViewSettings.MiddleTimelineSettings.Format = "MMMM";
			_standard._resourceViewSettings.MiddleTimelineSettings.NowColor = SysDraw.Color.Orange;
			_standard._resourceViewSettings.MiddleTimelineSettings.ShowCurrentTime = State.Disabled;
			_standard._resourceViewSettings.MiddleTimelineSettings.ShowTicks = State.Enabled;
			// The middle timeline has the same Size of 24 as the bottom one.
			_standard._resourceViewSettings.MiddleTimelineSettings.Size = 24;
			_standard._resourceViewSettings.MiddleTimelineSettings.SpanCellCount = 0;
			_standard._resourceViewSettings.MiddleTimelineSettings.SpanTexts = State.Disabled;
			// The middle timeline style is identical to the bottom timeline style, including the
			// TopLeft header alignment and zero-width header borders. It is built from fresh Font
			// and SolidBrush instances.
			_standard._resourceViewSettings.MiddleTimelineSettings.Style.Font = new SysDraw.Font(_defaultFontName, 8.0f, SysDraw.FontStyle.Regular);
			_standard._resourceViewSettings.MiddleTimelineSettings.Style.TextColor = SystemColors.ControlText;
			_standard._resourceViewSettings.MiddleTimelineSettings.Style.TextShadowStyle = ShadowStyle.None;
			_standard._resourceViewSettings.MiddleTimelineSettings.Style.TextShadowColor = SysDraw.Color.Black;
			_standard._resourceViewSettings.MiddleTimelineSettings.Style.TextShadowOffset = 1;
			_standard._resourceViewSettings.MiddleTimelineSettings.Style.TextAlignment = MindFusion.Drawing.TextAlignment.TopLeft;
			_standard._resourceViewSettings.MiddleTimelineSettings.Style.TextLeftMargin = 0;
			_standard._resourceViewSettings.MiddleTimelineSettings.Style.TextTopMargin = 0;
			_standard._resourceViewSettings.MiddleTimelineSettings.Style.TextRightMargin = 0;
			_standard._resourceViewSettings.MiddleTimelineSettings.Style.TextBottomMargin = 0;
			// The border pattern again uses ControlLight on top and left and ControlDark on bottom
			// and right, each width 1.
			_standard._resourceViewSettings.MiddleTimelineSettings.Style.BorderTopColor = SystemColors.ControlLight;
			_standard._resourceViewSettings.MiddleTimelineSettings.Style.BorderTopWidth = 1;
			_standard._resourceViewSettings.MiddleTimelineSettings.Style.BorderLeftColor = SystemColors.ControlLight;
			_standard._resourceViewSettings.MiddleTimelineSettings.Style.BorderLeftWidth = 1;
			_standard._resourceViewSettings.MiddleTimelineSettings.Style.BorderBottomColor = SystemColors.ControlDark;
			_standard._resourceViewSettings.MiddleTimelineSettings.Style.BorderBottomWidth = 1;
			_standard._resourceViewSettings.MiddleTimelineSettings.Style.BorderRightColor = SystemColors.ControlDark;
			_standard._resourceViewSettings.MiddleTimelineSettings.Style.BorderRightWidth = 1;
			_standard._resourceViewSettings.MiddleTimelineSettings.Style.LineColor = SystemColors.WindowFrame;
			_standard._resourceViewSettings.MiddleTimelineSettings.Style.FillColor = SystemColors.Window;
			_standard._resourceViewSettings.MiddleTimelineSettings.Style.Brush = new MindFusion.Drawing.SolidBrush(SystemColors.Window);
			// The header uses a Bold font, HighlightText text and an ActiveCaption brush, the same
			// as the bottom timeline.
			_standard._resourceViewSettings.MiddleTimelineSettings.Style.HeaderFont = new SysDraw.Font(_defaultFontName, 8.0f, SysDraw.FontStyle.Bold);
			_standard._resourceViewSettings.MiddleTimelineSettings.Style.HeaderTextColor = SystemColors.HighlightText;
			_standard._resourceViewSettings.MiddleTimelineSettings.Style.HeaderTextShadowStyle = ShadowStyle.None;
			_standard._resourceViewSettings.MiddleTimelineSettings.Style.HeaderTextShadowColor = SysDraw.Color.Black;
			_standard._resourceViewSettings.MiddleTimelineSettings.Style.HeaderTextShadowOffset = 1;
			_standard._resourceViewSettings.MiddleTimelineSettings.Style.HeaderTextLeftMargin = 0;
			_standard._resourceViewSettings.MiddleTimelineSettings.Style.HeaderTextTopMargin = 0;
			_standard._resourceViewSettings.MiddleTimelineSettings.Style.HeaderTextRightMargin = 0;
			_standard._resourceViewSettings.MiddleTimelineSettings.Style.HeaderTextBottomMargin = 0;
			// Header borders have colors set but widths of 0.
			_standard._resourceViewSettings.MiddleTimelineSettings.Style.HeaderBorderTopColor = SystemColors.ControlLight;
			_standard._resourceViewSettings.MiddleTimelineSettings.Style.HeaderBorderTopWidth = 0;
			_standard._resourceViewSettings.MiddleTimelineSettings.Style.HeaderBorderLeftColor = SystemColors.ControlLight;
			_standard._resourceViewSettings.MiddleTimelineSettings.Style.HeaderBorderLeftWidth = 0;
			_standard._resourceViewSettings.MiddleTimelineSettings.Style.HeaderBorderBottomColor = SystemColors.ControlDark;
			_standard._resourceViewSettings.MiddleTimelineSettings.Style.HeaderBorderBottomWidth = 0;
			_standard._resourceViewSettings.MiddleTimelineSettings.Style.HeaderBorderRightColor = SystemColors.ControlDark;
			_standard._resourceViewSettings.MiddleTimelineSettings.Style.HeaderBorderRightWidth = 0;
			// The header text is TopLeft, matching the bottom timeline.
			_standard._resourceViewSettings.MiddleTimelineSettings.Style.HeaderTextAlignment = MindFusion.Drawing.TextAlignment.TopLeft;
			_standard._resourceViewSettings.MiddleTimelineSettings.Style.HeaderBrush = new MindFusion.Drawing.SolidBrush(SystemColors.ActiveCaption);
			_standard._resourceViewSettings.MiddleTimelineSettings.Style.Image = null;
			_standard._resourceViewSettings.MiddleTimelineSettings.Style.ImageIndex = -2;
			_standard._resourceViewSettings.MiddleTimelineSettings.Style.ImageAlignment = MindFusion.Drawing.ImageAlignment.Center;
			// TickSize 7, the same as the bottom timeline.
			_standard._resourceViewSettings.MiddleTimelineSettings.TickSize = 7;
			// The middle row counts months, one per cell, sitting between the daily bottom row and
			// the yearly top row.
			_standard._resourceViewSettings.MiddleTimelineSettings.Unit = TimeUnit.Month;
			_standard._resourceViewSettings.MiddleTimelineSettings.UnitCount = 1;
			// Top timeline settings start here. If "yyyy" is read as a .NET custom date pattern,
			// it gives the year as at least four digits.
			_standard._resourceViewSettings.TopTimelineSettings.Format = "yyyy";
			_standard._resourceViewSettings.TopTimelineSettings.NowColor = SysDraw.Color.Orange;
			_standard._resourceViewSettings.TopTimelineSettings.ShowCurrentTime = State.Disabled;
			_standard._resourceViewSettings.TopTimelineSettings.ShowTicks = State.Enabled;
			// At 30, the top timeline is the tallest of the three; the middle and bottom timelines
			// use 24.
			_standard._resourceViewSettings.TopTimelineSettings.Size = 30;
			_standard._resourceViewSettings.TopTimelineSettings.SpanCellCount = 0;
			_standard._resourceViewSettings.TopTimelineSettings.SpanTexts = State.Disabled;
			// The top timeline style repeats the bottom and middle timeline styles value for
			// value, with new Font and SolidBrush instances.
			_standard._resourceViewSettings.TopTimelineSettings.Style.Font = new SysDraw.Font(_defaultFontName, 8.0f, SysDraw.FontStyle.Regular);
			_standard._resourceViewSettings.TopTimelineSettings.Style.TextColor = SystemColors.ControlText;
			_standard._resourceViewSettings.TopTimelineSettings.Style.TextShadowStyle = ShadowStyle.None;
			_standard._resourceViewSettings.TopTimelineSettings.Style.TextShadowColor = SysDraw.Color.Black;
			_standard._resourceViewSettings.TopTimelineSettings.Style.TextShadowOffset = 1;
			_standard._resourceViewSettings.TopTimelineSettings.Style.TextAlignment = MindFusion.Drawing.TextAlignment.TopLeft;
			_standard._resourceViewSettings.TopTimelineSettings.Style.TextLeftMargin = 0;
			_standard._resourceViewSettings.TopTimelineSettings.Style.TextTopMargin = 0;
			_standard._resourceViewSettings.TopTimelineSettings.Style.TextRightMargin = 0;
			_standard._resourceViewSettings.TopTimelineSettings.Style.TextBottomMargin = 0;
			// The same light/dark border pattern is used, width 1 on each side.
			_standard._resourceViewSettings.TopTimelineSettings.Style.BorderTopColor = SystemColors.ControlLight;
			_standard._resourceViewSettings.TopTimelineSettings.Style.BorderTopWidth = 1;
			_standard._resourceViewSettings.TopTimelineSettings.Style.BorderLeftColor = SystemColors.ControlLight;
			_standard._resourceViewSettings.TopTimelineSettings.Style.BorderLeftWidth = 1;
			_standard._resourceViewSettings.TopTimelineSettings.Style.BorderBottomColor = SystemColors.ControlDark;
			_standard._resourceViewSettings.TopTimelineSettings.Style.BorderBottomWidth = 1;
			_standard._resourceViewSettings.TopTimelineSettings.Style.BorderRightColor = SystemColors.ControlDark;
			_standard._resourceViewSettings.TopTimelineSettings.Style.BorderRightWidth = 1;
			_standard._resourceViewSettings.TopTimelineSettings.Style.LineColor = SystemColors.WindowFrame;
			_standard._resourceViewSettings.TopTimelineSettings.Style.FillColor = SystemColors.Window;
			_standard._resourceViewSettings.TopTimelineSettings.Style.Brush = new MindFusion.Drawing.SolidBrush(SystemColors.Window);
			// The header uses a Bold font, HighlightText text and an ActiveCaption brush.
			_standard._resourceViewSettings.TopTimelineSettings.Style.HeaderFont = new SysDraw.Font(_defaultFontName, 8.0f, SysDraw.FontStyle.Bold);
			_standard._resourceViewSettings.TopTimelineSettings.Style.HeaderTextColor = SystemColors.HighlightText;
			_standard._resourceViewSettings.TopTimelineSettings.Style.HeaderTextShadowStyle = ShadowStyle.None;
			_standard._resourceViewSettings.TopTimelineSettings.Style.HeaderTextShadowColor = SysDraw.Color.Black;
			_standard._resourceViewSettings.TopTimelineSettings.Style.HeaderTextShadowOffset = 1;
			_standard._resourceViewSettings.TopTimelineSettings.Style.HeaderTextLeftMargin = 0;
			_standard._resourceViewSettings.TopTimelineSettings.Style.HeaderTextTopMargin = 0;
			_standard._resourceViewSettings.TopTimelineSettings.Style.HeaderTextRightMargin = 0;
			_standard._resourceViewSettings.TopTimelineSettings.Style.HeaderTextBottomMargin = 0;
			// Header border colors are set while the widths are 0, as in the other timelines.
			_standard._resourceViewSettings.TopTimelineSettings.Style.HeaderBorderTopColor = SystemColors.ControlLight;
			_standard._resourceViewSettings.TopTimelineSettings.Style.HeaderBorderTopWidth = 0;
			_standard._resourceViewSettings.TopTimelineSettings.Style.HeaderBorderLeftColor = SystemColors.ControlLight;
			_standard._resourceViewSettings.TopTimelineSettings.Style.HeaderBorderLeftWidth = 0;
			_standard._resourceViewSettings.TopTimelineSettings.Style.HeaderBorderBottomColor = SystemColors.ControlDark;
			_standard._resourceViewSettings.TopTimelineSettings.Style.HeaderBorderBottomWidth = 0;
			_standard._resourceViewSettings.TopTimelineSettings.Style.HeaderBorderRightColor = SystemColors.ControlDark;
			_standard._resourceViewSettings.TopTimelineSettings.Style.HeaderBorderRightWidth = 0;
			// The header text is TopLeft, the same as the other two timeline styles.
			_standard._resourceViewSettings.TopTimelineSettings.Style.HeaderTextAlignment = MindFusion.Drawing.TextAlignment.TopLeft;
			_standard._resourceViewSettings.TopTimelineSettings.Style.HeaderBrush = new MindFusion.Drawing.SolidBrush(SystemColors.ActiveCaption);
			_standard._resourceViewSettings.TopTimelineSettings.Style.Image = null;
			_standard._resourceViewSettings.TopTimelineSettings.Style.ImageIndex = -2;
			_standard._resourceViewSettings.TopTimelineSettings.Style.ImageAlignment = MindFusion.Drawing.ImageAlignment.Center;
			// TickSize 7, shared by all three timelines.
			_standard._resourceViewSettings.TopTimelineSettings.TickSize = 7;
			// The units grow from the bottom row to the top row: Day, Month, then Year, each with
			// a UnitCount of 1. Nothing in this method enforces that ordering, so keep it in mind
			// when changing one row.
			_standard._resourceViewSettings.TopTimelineSettings.Unit = TimeUnit.Year;
			// This is the last assignment. The settings object is complete only after it runs, and
			// the method returns nothing, since its result is the field it filled.
			_standard._resourceViewSettings.TopTimelineSettings.UnitCount = 1;
		}

#endregion
	}
}
