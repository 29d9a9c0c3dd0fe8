/*
 * Builds the light blue theme's timetable view settings. It replaces the TimetableSettings object
 * held on the shared static _lightBlue theme, then assigns every option on it in one fixed
 * sequence. The assignments follow the alphabetical order of the property names. Scalar options
 * for layout, time scale, headers and behaviour sit between four nested styles that are reached
 * through the new object: CellStyle, Style, TimelineStyle and WorkTimeCellStyle. The new object
 * has to exist before any assignment, because each style is read from it. The three fonts built
 * here take their family from _defaultFontName, so that field's value at call time decides the
 * font face.
 */
namespace MindFusion.Scheduling.WinForms
{
	public partial class Theme
	{
		/// <summary>
		/// Fills in the timetable settings of the light blue theme. CellStyle, Style, TimelineStyle
		/// and WorkTimeCellStyle each get the same full set of properties, with zeros, nulls and
		/// None included.
		/// </summary>
		private static void InitializeTheme_LightBlue_TimetableSettings()
		{
			// The settings object is created with a null argument, and its properties are then set
			// one by one below.
			_lightBlue._timetableSettings = new TimetableSettings(null);

			// All on/off options in this method use State.Enabled or State.Disabled rather than
			// bool, so each assignment picks one of those two values.
			_lightBlue._timetableSettings.AllowResizeColumns = State.Enabled;
			// EndTime and CellTime give 24 cells per day. If each cell takes this size, a full day
			// spans 24 × 20 = 480 units.
			_lightBlue._timetableSettings.CellSize = 20;
			// Fonts are left null in CellStyle. Explicit Font objects are created only for Style's
			// text and header and for TimelineStyle's header.
			_lightBlue._timetableSettings.CellStyle.Font = null;
			// SystemColors entries follow the user's Windows colour scheme, while the FromArgb and
			// named colours stay fixed, so this theme mixes both kinds.
			_lightBlue._timetableSettings.CellStyle.TextColor = SystemColors.ControlText;
			// TextShadowStyle is None, yet the shadow colour and offset are still filled in. Each
			// style here is fully specified, so a later change to the shadow style alone starts
			// from black and an offset of 1.
			_lightBlue._timetableSettings.CellStyle.TextShadowStyle = ShadowStyle.None;
			_lightBlue._timetableSettings.CellStyle.TextShadowColor = System.Drawing.Color.Black;
			_lightBlue._timetableSettings.CellStyle.TextShadowOffset = 1;
			// TopLeft anchors cell text to the corner. With the four zero margins that follow, no
			// inset is added on any side.
			_lightBlue._timetableSettings.CellStyle.TextAlignment = global::MindFusion.Drawing.TextAlignment.TopLeft;
			// Every text and header text margin in all four styles of this method is 0, so any
			// padding has to come from another setting.
			_lightBlue._timetableSettings.CellStyle.TextLeftMargin = 0;
			_lightBlue._timetableSettings.CellStyle.TextTopMargin = 0;
			_lightBlue._timetableSettings.CellStyle.TextRightMargin = 0;
			_lightBlue._timetableSettings.CellStyle.TextBottomMargin = 0;
			// The three-argument FromArgb yields an opaque colour with alpha 255. This border blue
			// is repeated on all four sides, on LineColor, and on the WorkTimeCellStyle borders,
			// so a palette change has to touch every copy.
			_lightBlue._timetableSettings.CellStyle.BorderTopColor = System.Drawing.Color.FromArgb(160, 170, 210);
			// All four plain border widths are 1 here and in the other three styles. Only the
			// header border widths vary between styles.
			_lightBlue._timetableSettings.CellStyle.BorderTopWidth = 1;
			_lightBlue._timetableSettings.CellStyle.BorderLeftColor = System.Drawing.Color.FromArgb(160, 170, 210);
			_lightBlue._timetableSettings.CellStyle.BorderLeftWidth = 1;
			_lightBlue._timetableSettings.CellStyle.BorderBottomColor = System.Drawing.Color.FromArgb(160, 170, 210);
			_lightBlue._timetableSettings.CellStyle.BorderBottomWidth = 1;
			_lightBlue._timetableSettings.CellStyle.BorderRightColor = System.Drawing.Color.FromArgb(160, 170, 210);
			_lightBlue._timetableSettings.CellStyle.BorderRightWidth = 1;
			// LineColor takes the same blue as the borders here. Style, TimelineStyle and
			// WorkTimeCellStyle instead use WindowFrame or SlateBlue for their lines.
			_lightBlue._timetableSettings.CellStyle.LineColor = System.Drawing.Color.FromArgb(160, 170, 210);
			// The channels are red 200, green 200 and blue 255, a pale blue with full blue and
			// equal red and green.
			_lightBlue._timetableSettings.CellStyle.FillColor = System.Drawing.Color.FromArgb(200, 200, 255);
			// The brush repeats FillColor (200, 200, 255). InfoHeaderBrush uses the same colour,
			// so change all three together.
			_lightBlue._timetableSettings.CellStyle.Brush = new global::MindFusion.Drawing.SolidBrush(System.Drawing.Color.FromArgb(200, 200, 255));
			// HeaderFont is null in this style and in WorkTimeCellStyle. Only Style and
			// TimelineStyle build header fonts.
			_lightBlue._timetableSettings.CellStyle.HeaderFont = null;
			_lightBlue._timetableSettings.CellStyle.HeaderTextColor = SystemColors.ControlText;
			_lightBlue._timetableSettings.CellStyle.HeaderTextShadowStyle = ShadowStyle.None;
			_lightBlue._timetableSettings.CellStyle.HeaderTextShadowColor = System.Drawing.Color.Black;
			_lightBlue._timetableSettings.CellStyle.HeaderTextShadowOffset = 1;
			_lightBlue._timetableSettings.CellStyle.HeaderTextLeftMargin = 0;
			_lightBlue._timetableSettings.CellStyle.HeaderTextTopMargin = 0;
			_lightBlue._timetableSettings.CellStyle.HeaderTextRightMargin = 0;
			_lightBlue._timetableSettings.CellStyle.HeaderTextBottomMargin = 0;
			// The header borders use ControlLight on top and left and ControlDark on bottom and
			// right. Style and TimelineStyle follow the same scheme, lighter top-left and darker
			// bottom-right, for their plain borders, and Style and TimelineStyle headers follow it
			// with WhiteSmoke and SlateBlue.
			_lightBlue._timetableSettings.CellStyle.HeaderBorderTopColor = SystemColors.ControlLight;
			// Every CellStyle header border width is 0, whereas Style and TimelineStyle use 1 for
			// theirs.
			_lightBlue._timetableSettings.CellStyle.HeaderBorderTopWidth = 0;
			_lightBlue._timetableSettings.CellStyle.HeaderBorderLeftColor = SystemColors.ControlLight;
			_lightBlue._timetableSettings.CellStyle.HeaderBorderLeftWidth = 0;
			_lightBlue._timetableSettings.CellStyle.HeaderBorderBottomColor = SystemColors.ControlDark;
			_lightBlue._timetableSettings.CellStyle.HeaderBorderBottomWidth = 0;
			_lightBlue._timetableSettings.CellStyle.HeaderBorderRightColor = SystemColors.ControlDark;
			_lightBlue._timetableSettings.CellStyle.HeaderBorderRightWidth = 0;
			// Cell headers centre text both ways. The Style header below uses TopCenter instead.
			_lightBlue._timetableSettings.CellStyle.HeaderTextAlignment = global::MindFusion.Drawing.TextAlignment.MiddleCenter;
			// HeaderBrush is null here and in WorkTimeCellStyle. Style and TimelineStyle each get
			// a LightSteelBlue brush of their own.
			_lightBlue._timetableSettings.CellStyle.HeaderBrush = null;
			_lightBlue._timetableSettings.CellStyle.Image = null;
			// Image, ImageIndex and ImageAlignment hold the same three values in all four styles,
			// so a change meant for every style has to be made four times.
			_lightBlue._timetableSettings.CellStyle.ImageIndex = -2;
			_lightBlue._timetableSettings.CellStyle.ImageAlignment = global::MindFusion.Drawing.ImageAlignment.Center;
			// The figures given for EndTime and the working hours assume this 60-minute cell;
			// recompute them if it changes.
			_lightBlue._timetableSettings.CellTime = TimeSpans.FromMinutes(60);
			// ColumnBandSize 3 is one of several sizes set as plain integers here. The others are
			// CellSize, DayHeaderMinSize, InfoHeaderSize, MainHeaderSize, SubHeaderSize and
			// TimelineSize.
			_lightBlue._timetableSettings.ColumnBandSize = 3;
			// The day header brush takes the system Window colour. It follows the user's colour
			// scheme, as Style's fill does.
			_lightBlue._timetableSettings.DayHeaderBrush = new global::MindFusion.Drawing.SolidBrush(SystemColors.Window);
			_lightBlue._timetableSettings.DayHeaderMinSize = 5;
			// Automatic day change and snapping are off, while collisions and all-day items are
			// on.
			_lightBlue._timetableSettings.EnableAutoDayChange = State.Disabled;
			_lightBlue._timetableSettings.EnableCollisions = State.Enabled;
			_lightBlue._timetableSettings.EnableDayItems = State.Enabled;
			_lightBlue._timetableSettings.EnableSnapping = State.Disabled;
			// 1440 is 24 × 60, the number of minutes in a day. Divided by the 60-minute CellTime,
			// that gives 24 hourly cells.
			_lightBlue._timetableSettings.EndTime = 1440;
			// ItemAction.None is assigned here, so no item action is chosen for
			// ExpandActiveItemOn.
			_lightBlue._timetableSettings.ExpandActiveItemOn = ItemAction.None;
			// The pattern uses .NET custom format specifiers: h is the 12-hour hour without a
			// leading zero, mm is the two-digit minute and tt is the culture's AM/PM designator.
			// Under an English culture, 13:05 prints as "1:05 PM". Keep it consistent with
			// TwelveHourFormat and ShowAM below.
			_lightBlue._timetableSettings.GeneralFormat = "h:mm tt";
			_lightBlue._timetableSettings.GroupHours = State.Enabled;
			// In .NET custom date formats, MMM is the culture's abbreviated month name, dd is the
			// two-digit day with a leading zero and yyyy is the four-digit year. Day 5 therefore
			// prints as 05.
			_lightBlue._timetableSettings.HeaderDateFormat = "MMM dd, yyyy";
			// The info header brush is built, and InfoHeaderSize set, even though ShowInfoHeader
			// is disabled below. The values are stored ready for when the header is switched on.
			_lightBlue._timetableSettings.InfoHeaderBrush = new global::MindFusion.Drawing.SolidBrush(System.Drawing.Color.FromArgb(200, 200, 255));
			_lightBlue._timetableSettings.InfoHeaderSize = 20;
			_lightBlue._timetableSettings.ItemOffset = 0;
			_lightBlue._timetableSettings.MainHeaderSize = 24;
			// Up to 2 all-day items are allowed. ShowMoreItemsCue is enabled further down.
			_lightBlue._timetableSettings.MaxAllDayItems = 2;
			// MaxItemSize is 0 here, while MinItemSize below is 15.
			_lightBlue._timetableSettings.MaxItemSize = 0;
			_lightBlue._timetableSettings.MinColumnSize = 20;
			_lightBlue._timetableSettings.MinItemSize = 15;
			// LeadingZero matches the mm specifier in GeneralFormat, which also pads minutes to
			// two digits, so 8:05 does not print as 8:5.
			_lightBlue._timetableSettings.MinuteFormat = MinuteFormat.LeadingZero;
			// NowColor is set to orange, but ShowCurrentTime is disabled below, so the colour is
			// stored without being switched on.
			_lightBlue._timetableSettings.NowColor = System.Drawing.Color.Orange;
			// Vertical orientation is fixed here. CellSize, TimelineSize and the header sizes are
			// all given for this orientation.
			_lightBlue._timetableSettings.Orientation = Orientation.Vertical;
			_lightBlue._timetableSettings.ReverseGrouping = State.Disabled;
			_lightBlue._timetableSettings.ScrollStep = 1;
			_lightBlue._timetableSettings.SelectWholeDayOnHeaderClick = State.Enabled;
			// ShowAM belongs with TwelveHourFormat and the tt in GeneralFormat, and all three are
			// enabled.
			_lightBlue._timetableSettings.ShowAM = State.Enabled;
			_lightBlue._timetableSettings.ShowCurrentTime = State.Disabled;
			_lightBlue._timetableSettings.ShowDayHeader = State.Enabled;
			_lightBlue._timetableSettings.ShowInfoHeader = State.Disabled;
			_lightBlue._timetableSettings.ShowItemSpans = State.Enabled;
			_lightBlue._timetableSettings.ShowMinutesInHourHeaders = State.Enabled;
			_lightBlue._timetableSettings.ShowMoreItemsCue = State.Enabled;
			_lightBlue._timetableSettings.ShowNavigationButtons = State.Disabled;
			_lightBlue._timetableSettings.ShowPadding = State.Enabled;
			// ShowWorkTime is enabled, which brings in WorkTimeCellStyle and the 8-to-17 working
			// hours set at the end of the method.
			_lightBlue._timetableSettings.ShowWorkTime = State.Enabled;
			// SnapInterval equals CellTime at 60 minutes. EnableSnapping is disabled above, so
			// keep the two in step if snapping is switched on.
			_lightBlue._timetableSettings.SnapInterval = TimeSpans.FromMinutes(60);
			// This Font constructor measures size in points, so 8f gives an 8-point font. Font is
			// IDisposable, and each call here allocates a new one.
			_lightBlue._timetableSettings.Style.Font = new System.Drawing.Font(_defaultFontName, 8f, System.Drawing.FontStyle.Regular);
			// Style mixes system colours with named fixed colours: ControlText for text,
			// DarkSlateBlue for header text.
			_lightBlue._timetableSettings.Style.TextColor = SystemColors.ControlText;
			_lightBlue._timetableSettings.Style.TextShadowStyle = ShadowStyle.None;
			_lightBlue._timetableSettings.Style.TextShadowColor = System.Drawing.Color.Black;
			_lightBlue._timetableSettings.Style.TextShadowOffset = 1;
			_lightBlue._timetableSettings.Style.TextAlignment = global::MindFusion.Drawing.TextAlignment.TopLeft;
			_lightBlue._timetableSettings.Style.TextLeftMargin = 0;
			_lightBlue._timetableSettings.Style.TextTopMargin = 0;
			_lightBlue._timetableSettings.Style.TextRightMargin = 0;
			_lightBlue._timetableSettings.Style.TextBottomMargin = 0;
			_lightBlue._timetableSettings.Style.BorderTopColor = SystemColors.ControlLight;
			_lightBlue._timetableSettings.Style.BorderTopWidth = 1;
			_lightBlue._timetableSettings.Style.BorderLeftColor = SystemColors.ControlLight;
			_lightBlue._timetableSettings.Style.BorderLeftWidth = 1;
			_lightBlue._timetableSettings.Style.BorderBottomColor = SystemColors.ControlDark;
			_lightBlue._timetableSettings.Style.BorderBottomWidth = 1;
			_lightBlue._timetableSettings.Style.BorderRightColor = SystemColors.ControlDark;
			_lightBlue._timetableSettings.Style.BorderRightWidth = 1;
			// WindowFrame is a system colour, and WorkTimeCellStyle uses it again for its
			// LineColor.
			_lightBlue._timetableSettings.Style.LineColor = SystemColors.WindowFrame;
			_lightBlue._timetableSettings.Style.FillColor = SystemColors.Window;
			// Brush and FillColor both take SystemColors.Window, so both follow the user's scheme
			// together.
			_lightBlue._timetableSettings.Style.Brush = new global::MindFusion.Drawing.SolidBrush(SystemColors.Window);
			// This is the bold 8-point companion of the regular Style.Font above. It is built from
			// the same _defaultFontName.
			_lightBlue._timetableSettings.Style.HeaderFont = new System.Drawing.Font(_defaultFontName, 8f, System.Drawing.FontStyle.Bold);
			// DarkSlateBlue is used for Style header text and again for TimelineStyle text and
			// header text.
			_lightBlue._timetableSettings.Style.HeaderTextColor = System.Drawing.Color.DarkSlateBlue;
			_lightBlue._timetableSettings.Style.HeaderTextShadowStyle = ShadowStyle.None;
			_lightBlue._timetableSettings.Style.HeaderTextShadowColor = System.Drawing.Color.Black;
			_lightBlue._timetableSettings.Style.HeaderTextShadowOffset = 1;
			_lightBlue._timetableSettings.Style.HeaderTextLeftMargin = 0;
			_lightBlue._timetableSettings.Style.HeaderTextTopMargin = 0;
			_lightBlue._timetableSettings.Style.HeaderTextRightMargin = 0;
			_lightBlue._timetableSettings.Style.HeaderTextBottomMargin = 0;
			// Style header borders are width 1 in WhiteSmoke and SlateBlue, while CellStyle's
			// header borders are width 0.
			_lightBlue._timetableSettings.Style.HeaderBorderTopColor = System.Drawing.Color.WhiteSmoke;
			_lightBlue._timetableSettings.Style.HeaderBorderTopWidth = 1;
			_lightBlue._timetableSettings.Style.HeaderBorderLeftColor = System.Drawing.Color.WhiteSmoke;
			_lightBlue._timetableSettings.Style.HeaderBorderLeftWidth = 1;
			_lightBlue._timetableSettings.Style.HeaderBorderBottomColor = System.Drawing.Color.SlateBlue;
			_lightBlue._timetableSettings.Style.HeaderBorderBottomWidth = 1;
			_lightBlue._timetableSettings.Style.HeaderBorderRightColor = System.Drawing.Color.SlateBlue;
			_lightBlue._timetableSettings.Style.HeaderBorderRightWidth = 1;
			// The Style header aligns TopCenter, while the CellStyle, TimelineStyle and
			// WorkTimeCellStyle headers use MiddleCenter.
			_lightBlue._timetableSettings.Style.HeaderTextAlignment = global::MindFusion.Drawing.TextAlignment.TopCenter;
			// A separate LightSteelBlue brush object is created here and another for
			// TimelineStyle, so the two share a colour but not an instance.
			_lightBlue._timetableSettings.Style.HeaderBrush = new global::MindFusion.Drawing.SolidBrush(System.Drawing.Color.LightSteelBlue);
			_lightBlue._timetableSettings.Style.Image = null;
			_lightBlue._timetableSettings.Style.ImageIndex = -2;
			_lightBlue._timetableSettings.Style.ImageAlignment = global::MindFusion.Drawing.ImageAlignment.Center;
			// SubHeaderSize is 0, while MainHeaderSize is 24.
			_lightBlue._timetableSettings.SubHeaderSize = 0;
			// The timeline gets 35 units, against CellSize 20 and MinColumnSize 20.
			_lightBlue._timetableSettings.TimelineSize = 35;
			// TimelineStyle leaves its text font null, but it does build a header font.
			_lightBlue._timetableSettings.TimelineStyle.Font = null;
			// Timeline text uses the fixed DarkSlateBlue rather than ControlText as the cell
			// styles do.
			_lightBlue._timetableSettings.TimelineStyle.TextColor = System.Drawing.Color.DarkSlateBlue;
			_lightBlue._timetableSettings.TimelineStyle.TextShadowStyle = ShadowStyle.None;
			_lightBlue._timetableSettings.TimelineStyle.TextShadowColor = System.Drawing.Color.Black;
			_lightBlue._timetableSettings.TimelineStyle.TextShadowOffset = 1;
			_lightBlue._timetableSettings.TimelineStyle.TextAlignment = global::MindFusion.Drawing.TextAlignment.TopLeft;
			_lightBlue._timetableSettings.TimelineStyle.TextLeftMargin = 0;
			_lightBlue._timetableSettings.TimelineStyle.TextTopMargin = 0;
			_lightBlue._timetableSettings.TimelineStyle.TextRightMargin = 0;
			_lightBlue._timetableSettings.TimelineStyle.TextBottomMargin = 0;
			_lightBlue._timetableSettings.TimelineStyle.BorderTopColor = SystemColors.ControlLight;
			_lightBlue._timetableSettings.TimelineStyle.BorderTopWidth = 1;
			_lightBlue._timetableSettings.TimelineStyle.BorderLeftColor = SystemColors.ControlLight;
			_lightBlue._timetableSettings.TimelineStyle.BorderLeftWidth = 1;
			_lightBlue._timetableSettings.TimelineStyle.BorderBottomColor = SystemColors.ControlDark;
			_lightBlue._timetableSettings.TimelineStyle.BorderBottomWidth = 1;
			_lightBlue._timetableSettings.TimelineStyle.BorderRightColor = SystemColors.ControlDark;
			_lightBlue._timetableSettings.TimelineStyle.BorderRightWidth = 1;
			// The timeline's line colour is SlateBlue, the same as the header bottom and right
			// borders in Style and TimelineStyle.
			_lightBlue._timetableSettings.TimelineStyle.LineColor = System.Drawing.Color.SlateBlue;
			_lightBlue._timetableSettings.TimelineStyle.FillColor = SystemColors.Window;
			// Unlike the other three styles, FillColor and Brush carry different colours here:
			// FillColor is Window while the brush is ActiveCaption. Editing one does not change
			// the other.
			_lightBlue._timetableSettings.TimelineStyle.Brush = new global::MindFusion.Drawing.SolidBrush(SystemColors.ActiveCaption);
			// The timeline header uses 10-point bold, larger than the 8-point fonts set in Style.
			_lightBlue._timetableSettings.TimelineStyle.HeaderFont = new System.Drawing.Font(_defaultFontName, 10f, System.Drawing.FontStyle.Bold);
			_lightBlue._timetableSettings.TimelineStyle.HeaderTextColor = System.Drawing.Color.DarkSlateBlue;
			_lightBlue._timetableSettings.TimelineStyle.HeaderTextShadowStyle = ShadowStyle.None;
			_lightBlue._timetableSettings.TimelineStyle.HeaderTextShadowColor = System.Drawing.Color.Black;
			_lightBlue._timetableSettings.TimelineStyle.HeaderTextShadowOffset = 1;
			_lightBlue._timetableSettings.TimelineStyle.HeaderTextLeftMargin = 0;
			_lightBlue._timetableSettings.TimelineStyle.HeaderTextTopMargin = 0;
			_lightBlue._timetableSettings.TimelineStyle.HeaderTextRightMargin = 0;
			_lightBlue._timetableSettings.TimelineStyle.HeaderTextBottomMargin = 0;
			_lightBlue._timetableSettings.TimelineStyle.HeaderBorderTopColor = System.Drawing.Color.WhiteSmoke;
			_lightBlue._timetableSettings.TimelineStyle.HeaderBorderTopWidth = 1;
			_lightBlue._timetableSettings.TimelineStyle.HeaderBorderLeftColor = System.Drawing.Color.WhiteSmoke;
			_lightBlue._timetableSettings.TimelineStyle.HeaderBorderLeftWidth = 1;
			_lightBlue._timetableSettings.TimelineStyle.HeaderBorderBottomColor = System.Drawing.Color.SlateBlue;
			_lightBlue._timetableSettings.TimelineStyle.HeaderBorderBottomWidth = 1;
			_lightBlue._timetableSettings.TimelineStyle.HeaderBorderRightColor = System.Drawing.Color.SlateBlue;
			_lightBlue._timetableSettings.TimelineStyle.HeaderBorderRightWidth = 1;
			// MiddleCenter centres the timeline header text, as in CellStyle and
			// WorkTimeCellStyle.
			_lightBlue._timetableSettings.TimelineStyle.HeaderTextAlignment = global::MindFusion.Drawing.TextAlignment.MiddleCenter;
			_lightBlue._timetableSettings.TimelineStyle.HeaderBrush = new global::MindFusion.Drawing.SolidBrush(System.Drawing.Color.LightSteelBlue);
			_lightBlue._timetableSettings.TimelineStyle.Image = null;
			_lightBlue._timetableSettings.TimelineStyle.ImageIndex = -2;
			_lightBlue._timetableSettings.TimelineStyle.ImageAlignment = global::MindFusion.Drawing.ImageAlignment.Center;
			// This matches ShowAM and the tt in GeneralFormat; keep the three consistent so hour
			// labels agree.
			_lightBlue._timetableSettings.TwelveHourFormat = State.Enabled;
			// Zoom is disabled, and ZoomFactor at the end of the method is still set to 100.
			_lightBlue._timetableSettings.UseZoom = State.Disabled;
			// Only one column is made visible.
			_lightBlue._timetableSettings.VisibleColumns = 1;
			_lightBlue._timetableSettings.WorkTimeCellStyle.Font = null;
			_lightBlue._timetableSettings.WorkTimeCellStyle.TextColor = SystemColors.ControlText;
			_lightBlue._timetableSettings.WorkTimeCellStyle.TextShadowStyle = ShadowStyle.None;
			_lightBlue._timetableSettings.WorkTimeCellStyle.TextShadowColor = System.Drawing.Color.Black;
			_lightBlue._timetableSettings.WorkTimeCellStyle.TextShadowOffset = 1;
			_lightBlue._timetableSettings.WorkTimeCellStyle.TextAlignment = global::MindFusion.Drawing.TextAlignment.TopLeft;
			_lightBlue._timetableSettings.WorkTimeCellStyle.TextLeftMargin = 0;
			_lightBlue._timetableSettings.WorkTimeCellStyle.TextTopMargin = 0;
			_lightBlue._timetableSettings.WorkTimeCellStyle.TextRightMargin = 0;
			_lightBlue._timetableSettings.WorkTimeCellStyle.TextBottomMargin = 0;
			_lightBlue._timetableSettings.WorkTimeCellStyle.BorderTopColor = System.Drawing.Color.FromArgb(160, 170, 210);
			_lightBlue._timetableSettings.WorkTimeCellStyle.BorderTopWidth = 1;
			_lightBlue._timetableSettings.WorkTimeCellStyle.BorderLeftColor = System.Drawing.Color.FromArgb(160, 170, 210);
			_lightBlue._timetableSettings.WorkTimeCellStyle.BorderLeftWidth = 1;
			_lightBlue._timetableSettings.WorkTimeCellStyle.BorderBottomColor = System.Drawing.Color.FromArgb(160, 170, 210);
			_lightBlue._timetableSettings.WorkTimeCellStyle.BorderBottomWidth = 1;
			_lightBlue._timetableSettings.WorkTimeCellStyle.BorderRightColor = System.Drawing.Color.FromArgb(160, 170, 210);
			_lightBlue._timetableSettings.WorkTimeCellStyle.BorderRightWidth = 1;
			// Working-hour cells keep the blue borders of CellStyle but take WindowFrame as their
			// line colour, where CellStyle uses the blue.
			_lightBlue._timetableSettings.WorkTimeCellStyle.LineColor = SystemColors.WindowFrame;
			// FillColor and Brush are paired here as in CellStyle. Both hold 225, 225, 255, a
			// lighter shade than the 200, 200, 255 of ordinary cells, so working-hour cells differ
			// from the rest while ShowWorkTime is enabled.
			_lightBlue._timetableSettings.WorkTimeCellStyle.FillColor = System.Drawing.Color.FromArgb(225, 225, 255);
			_lightBlue._timetableSettings.WorkTimeCellStyle.Brush = new global::MindFusion.Drawing.SolidBrush(System.Drawing.Color.FromArgb(225, 225, 255));
			_lightBlue._timetableSettings.WorkTimeCellStyle.HeaderFont = null;
			_lightBlue._timetableSettings.WorkTimeCellStyle.HeaderTextColor = SystemColors.ControlText;
			_lightBlue._timetableSettings.WorkTimeCellStyle.HeaderTextShadowStyle = ShadowStyle.None;
			_lightBlue._timetableSettings.WorkTimeCellStyle.HeaderTextShadowColor = System.Drawing.Color.Black;
			_lightBlue._timetableSettings.WorkTimeCellStyle.HeaderTextShadowOffset = 1;
			_lightBlue._timetableSettings.WorkTimeCellStyle.HeaderTextLeftMargin = 0;
			_lightBlue._timetableSettings.WorkTimeCellStyle.HeaderTextTopMargin = 0;
			_lightBlue._timetableSettings.WorkTimeCellStyle.HeaderTextRightMargin = 0;
			_lightBlue._timetableSettings.WorkTimeCellStyle.HeaderTextBottomMargin = 0;
			// Working-hour header borders are all WindowFrame with width 0, the same zero widths
			// as CellStyle's header borders.
			_lightBlue._timetableSettings.WorkTimeCellStyle.HeaderBorderTopColor = SystemColors.WindowFrame;
			_lightBlue._timetableSettings.WorkTimeCellStyle.HeaderBorderTopWidth = 0;
			_lightBlue._timetableSettings.WorkTimeCellStyle.HeaderBorderLeftColor = SystemColors.WindowFrame;
			_lightBlue._timetableSettings.WorkTimeCellStyle.HeaderBorderLeftWidth = 0;
			_lightBlue._timetableSettings.WorkTimeCellStyle.HeaderBorderBottomColor = SystemColors.WindowFrame;
			_lightBlue._timetableSettings.WorkTimeCellStyle.HeaderBorderBottomWidth = 0;
			_lightBlue._timetableSettings.WorkTimeCellStyle.HeaderBorderRightColor = SystemColors.WindowFrame;
			_lightBlue._timetableSettings.WorkTimeCellStyle.HeaderBorderRightWidth = 0;
			_lightBlue._timetableSettings.WorkTimeCellStyle.HeaderTextAlignment = global::MindFusion.Drawing.TextAlignment.MiddleCenter;
			// A null HeaderBrush is set here, as in CellStyle.
			_lightBlue._timetableSettings.WorkTimeCellStyle.HeaderBrush = null;
			_lightBlue._timetableSettings.WorkTimeCellStyle.Image = null;
			_lightBlue._timetableSettings.WorkTimeCellStyle.ImageIndex = -2;
			_lightBlue._timetableSettings.WorkTimeCellStyle.ImageAlignment = global::MindFusion.Drawing.ImageAlignment.Center;
			// Working hours run from hour 8 to hour 17. That is a span of 17 − 8 = 9 hours, or 9
			// cells at one cell per 60 minutes.
			_lightBlue._timetableSettings.WorkTimeEndHour = 17;
			// Hour 8 is labelled 8:00 AM under the same format. It is assigned after the end hour
			// only because of the alphabetical order.
			_lightBlue._timetableSettings.WorkTimeStartHour = 8;
			// 100 is stored as ZoomFactor while UseZoom stays disabled.
			_lightBlue._timetableSettings.ZoomFactor = 100;
		}
	}
}
