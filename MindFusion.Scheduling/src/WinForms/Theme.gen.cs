/*
 * Fills the static light-brown theme with one complete, fixed set of timetable settings, covering
 * both appearance and behaviour. The single method replaces the TimetableSettings object held by
 * the _lightBrown instance and then assigns a literal to each property it covers, including four
 * nested style objects. The shared state is the static _lightBrown field, so _lightBrown must
 * already be constructed before the method runs. Anything that reads the theme's timetable
 * settings afterwards sees only the object built here. No input is read, so every call yields the
 * same values but in new objects.
 */
#region Using directives...

using System.Drawing;
using MindFusion.Drawing;
#endregion

namespace MindFusion.Scheduling.WinForms
{
    /// <summary>
    /// Represents the appearance of a <see cref="Timetable"/>.
    /// </summary>
    public partial class Theme
    {
        /// <summary>
        /// Builds the light-brown timetable settings from scratch on each call. It keeps no guard
        /// against running twice, and a second call swaps in another new settings object. Callers
        /// that already hold a reference to the earlier object keep it unchanged. If _lightBrown is
        /// still null when this runs, the first assignment throws a NullReferenceException.
        /// </summary>
        private static void InitializeTheme_LightBrown_TimetableSettings()
        {
            // A new object is created instead of editing the existing one, so values left by an
            // earlier theme setup cannot leak into this theme. The null constructor argument means
            // the settings start with no owner passed in, and every value the theme needs is then
            // set explicitly below.
            _lightBrown._timetableSettings = new TimetableSettings(null);
            // Behaviour switches use the State enum, Enabled or Disabled, rather than bool
            // throughout. Keep that type when adding new switches so they match the rest of the
            // block.
            _lightBrown._timetableSettings.AllowResizeColumns = State.Enabled;
            _lightBrown._timetableSettings.CellSize = 20;
            // The four style blocks (CellStyle, Style, TimelineStyle, WorkTimeCellStyle) each
            // assign the same property sequence in the same order: text, text margins, borders,
            // line, fill and brush, header text, header margins, header borders, header alignment
            // and brush, then image. Keeping that order makes the blocks easy to compare side by
            // side. Font is null here, while Style below gets a concrete Tahoma font.
            _lightBrown._timetableSettings.CellStyle.Font = null;
            _lightBrown._timetableSettings.CellStyle.TextColor = SystemColors.ControlText;
            _lightBrown._timetableSettings.CellStyle.TextShadowStyle = ShadowStyle.None;
            _lightBrown._timetableSettings.CellStyle.TextShadowColor = Color.Black;
            _lightBrown._timetableSettings.CellStyle.TextShadowOffset = 1;
            _lightBrown._timetableSettings.CellStyle.TextAlignment = TextAlignment.TopLeft;
            _lightBrown._timetableSettings.CellStyle.TextLeftMargin = 0;
            _lightBrown._timetableSettings.CellStyle.TextTopMargin = 0;
            _lightBrown._timetableSettings.CellStyle.TextRightMargin = 0;
            _lightBrown._timetableSettings.CellStyle.TextBottomMargin = 0;
            // The light-brown border colour (233, 209, 136) is repeated for all four cell borders
            // and the line colour here, and again for the work-time cell borders. Recolouring the
            // theme means changing every copy, because no shared constant links them.
            _lightBrown._timetableSettings.CellStyle.BorderTopColor = Color.FromArgb(233, 209, 136);
            _lightBrown._timetableSettings.CellStyle.BorderTopWidth = 1;
            _lightBrown._timetableSettings.CellStyle.BorderLeftColor = Color.FromArgb(233, 209, 136);
            _lightBrown._timetableSettings.CellStyle.BorderLeftWidth = 1;
            _lightBrown._timetableSettings.CellStyle.BorderBottomColor = Color.FromArgb(233, 209, 136);
            _lightBrown._timetableSettings.CellStyle.BorderBottomWidth = 1;
            _lightBrown._timetableSettings.CellStyle.BorderRightColor = Color.FromArgb(233, 209, 136);
            _lightBrown._timetableSettings.CellStyle.BorderRightWidth = 1;
            _lightBrown._timetableSettings.CellStyle.LineColor = Color.FromArgb(233, 209, 136);
            // FillColor and Brush carry the same colour (253, 246, 167) but are set separately. A
            // colour change has to be applied to both lines, and also to InfoHeaderBrush further
            // down, which reuses this value.
            _lightBrown._timetableSettings.CellStyle.FillColor = Color.FromArgb(253, 246, 167);
            _lightBrown._timetableSettings.CellStyle.Brush = new MindFusion.Drawing.SolidBrush(Color.FromArgb(253, 246, 167));
            // Each header property follows its plain counterpart, so the header section of every
            // block mirrors the text section above it.
            _lightBrown._timetableSettings.CellStyle.HeaderFont = null;
            _lightBrown._timetableSettings.CellStyle.HeaderTextColor = SystemColors.ControlText;
            _lightBrown._timetableSettings.CellStyle.HeaderTextShadowStyle = ShadowStyle.None;
            _lightBrown._timetableSettings.CellStyle.HeaderTextShadowColor = Color.Black;
            _lightBrown._timetableSettings.CellStyle.HeaderTextShadowOffset = 1;
            _lightBrown._timetableSettings.CellStyle.HeaderTextLeftMargin = 0;
            _lightBrown._timetableSettings.CellStyle.HeaderTextTopMargin = 0;
            _lightBrown._timetableSettings.CellStyle.HeaderTextRightMargin = 0;
            _lightBrown._timetableSettings.CellStyle.HeaderTextBottomMargin = 0;
            // In this block the header border colours are set, but each width is 0. The colours
            // therefore stay assigned even though the widths are zero, and both would need
            // changing to show a visible header border for cells.
            _lightBrown._timetableSettings.CellStyle.HeaderBorderTopColor = SystemColors.ControlLight;
            _lightBrown._timetableSettings.CellStyle.HeaderBorderTopWidth = 0;
            _lightBrown._timetableSettings.CellStyle.HeaderBorderLeftColor = SystemColors.ControlLight;
            _lightBrown._timetableSettings.CellStyle.HeaderBorderLeftWidth = 0;
            _lightBrown._timetableSettings.CellStyle.HeaderBorderBottomColor = SystemColors.ControlDark;
            _lightBrown._timetableSettings.CellStyle.HeaderBorderBottomWidth = 0;
            _lightBrown._timetableSettings.CellStyle.HeaderBorderRightColor = SystemColors.ControlDark;
            _lightBrown._timetableSettings.CellStyle.HeaderBorderRightWidth = 0;
            _lightBrown._timetableSettings.CellStyle.HeaderTextAlignment = TextAlignment.MiddleCenter;
            // HeaderBrush is null here, unlike Style and TimelineStyle, which each get a solid
            // (244, 222, 153) header brush.
            _lightBrown._timetableSettings.CellStyle.HeaderBrush = null;
            _lightBrown._timetableSettings.CellStyle.Image = null;
            // ImageIndex receives the same -2 in all four style blocks, together with a null Image
            // and centred alignment, so no block differs in its image settings.
            _lightBrown._timetableSettings.CellStyle.ImageIndex = -2;
            _lightBrown._timetableSettings.CellStyle.ImageAlignment = MindFusion.Drawing.ImageAlignment.Center;
            // CellTime and SnapInterval further down both pass 60 to TimeSpans.FromMinutes, so the
            // cell length and the snap step match. EnableSnapping is Disabled, however.
            _lightBrown._timetableSettings.CellTime = TimeSpans.FromMinutes(60);
            _lightBrown._timetableSettings.ColumnBandSize = 3;
            // Each brush and font in this method is a new instance. Two themes never share one
            // object even when the colours are the same, and each call creates fresh ones.
            _lightBrown._timetableSettings.DayHeaderBrush = new MindFusion.Drawing.SolidBrush(SystemColors.Window);
            _lightBrown._timetableSettings.DayHeaderMinSize = 5;
            // This group of switches sets behaviour: collisions and day items are enabled, while
            // automatic day change and snapping are disabled.
            _lightBrown._timetableSettings.EnableAutoDayChange = State.Disabled;
            _lightBrown._timetableSettings.EnableCollisions = State.Enabled;
            _lightBrown._timetableSettings.EnableDayItems = State.Enabled;
            _lightBrown._timetableSettings.EnableSnapping = State.Disabled;
            // EndTime is assigned a raw integer, 1440, unlike CellTime and SnapInterval, which go
            // through TimeSpans.FromMinutes. Keep that distinction in mind when editing either
            // one.
            _lightBrown._timetableSettings.EndTime = 1440;
            _lightBrown._timetableSettings.ExpandActiveItemOn = MindFusion.Scheduling.WinForms.ItemAction.None;
            // The format string uses standard .NET custom time specifiers: h gives a 12-hour value
            // without a leading zero, mm gives two-digit minutes and tt gives the AM/PM
            // designator. For example, 14:05 renders as "2:05 PM". This matches TwelveHourFormat
            // and ShowAM, which are both set to Enabled.
            _lightBrown._timetableSettings.GeneralFormat = "h:mm tt";
            _lightBrown._timetableSettings.GroupHours = State.Enabled;
            // The date format gives an abbreviated month name, a two-digit day, a comma and a
            // four-digit year.
            _lightBrown._timetableSettings.HeaderDateFormat = "MMM dd, yyyy";
            // The info header brush reuses the cell fill colour (253, 246, 167), but
            // ShowInfoHeader is set to Disabled below. The size of 20 is still assigned so that
            // the value is already in place.
            _lightBrown._timetableSettings.InfoHeaderBrush = new MindFusion.Drawing.SolidBrush(Color.FromArgb(253, 246, 167));
            _lightBrown._timetableSettings.InfoHeaderSize = 20;
            _lightBrown._timetableSettings.ItemOffset = 0;
            // The layout sizes in this method are plain integers: MainHeaderSize 24,
            // InfoHeaderSize 20, CellSize 20, MinColumnSize 20, TimelineSize 35 and SubHeaderSize
            // 0. Their units are whatever TimetableSettings defines.
            _lightBrown._timetableSettings.MainHeaderSize = 24;
            _lightBrown._timetableSettings.MaxAllDayItems = 2;
            // MaxItemSize is 0 while MinItemSize is 15, so these two values are not a min-max pair
            // of the same magnitude. Read the TimetableSettings code before treating 0 as a real
            // limit.
            _lightBrown._timetableSettings.MaxItemSize = 0;
            _lightBrown._timetableSettings.MinColumnSize = 20;
            _lightBrown._timetableSettings.MinItemSize = 15;
            _lightBrown._timetableSettings.MinuteFormat = MinuteFormat.LeadingZero;
            // NowColor is set to orange, but ShowCurrentTime is Disabled below, so the colour is
            // assigned whether or not the marker is on.
            _lightBrown._timetableSettings.NowColor = Color.Orange;
            _lightBrown._timetableSettings.Orientation = MindFusion.Scheduling.WinForms.Orientation.Vertical;
            _lightBrown._timetableSettings.ReverseGrouping = State.Disabled;
            _lightBrown._timetableSettings.ScrollStep = 1;
            _lightBrown._timetableSettings.SelectWholeDayOnHeaderClick = State.Enabled;
            _lightBrown._timetableSettings.ShowAM = State.Enabled;
            _lightBrown._timetableSettings.ShowCurrentTime = State.Disabled;
            _lightBrown._timetableSettings.ShowDayHeader = State.Enabled;
            _lightBrown._timetableSettings.ShowInfoHeader = State.Disabled;
            _lightBrown._timetableSettings.ShowItemSpans = State.Enabled;
            _lightBrown._timetableSettings.ShowMinutesInHourHeaders = State.Enabled;
            _lightBrown._timetableSettings.ShowMoreItemsCue = State.Enabled;
            _lightBrown._timetableSettings.ShowNavigationButtons = State.Disabled;
            _lightBrown._timetableSettings.ShowPadding = State.Enabled;
            _lightBrown._timetableSettings.ShowWorkTime = State.Enabled;
            _lightBrown._timetableSettings.SnapInterval = TimeSpans.FromMinutes(60);
            // The outer Style is the only block with a concrete body font, Tahoma 8 regular. Its
            // header font is Tahoma 8 bold, and the timeline header further down is Tahoma 10
            // bold.
            _lightBrown._timetableSettings.Style.Font = new Font("Tahoma", 8, FontStyle.Regular);
            _lightBrown._timetableSettings.Style.TextColor = SystemColors.ControlText;
            _lightBrown._timetableSettings.Style.TextShadowStyle = ShadowStyle.None;
            _lightBrown._timetableSettings.Style.TextShadowColor = Color.Black;
            _lightBrown._timetableSettings.Style.TextShadowOffset = 1;
            _lightBrown._timetableSettings.Style.TextAlignment = TextAlignment.TopLeft;
            _lightBrown._timetableSettings.Style.TextLeftMargin = 0;
            _lightBrown._timetableSettings.Style.TextTopMargin = 0;
            _lightBrown._timetableSettings.Style.TextRightMargin = 0;
            _lightBrown._timetableSettings.Style.TextBottomMargin = 0;
            // Style borders use system colours, light on the top and left and dark on the bottom
            // and right. Those follow the current system palette, not the fixed brown values used
            // elsewhere.
            _lightBrown._timetableSettings.Style.BorderTopColor = SystemColors.ControlLight;
            _lightBrown._timetableSettings.Style.BorderTopWidth = 1;
            _lightBrown._timetableSettings.Style.BorderLeftColor = SystemColors.ControlLight;
            _lightBrown._timetableSettings.Style.BorderLeftWidth = 1;
            _lightBrown._timetableSettings.Style.BorderBottomColor = SystemColors.ControlDark;
            _lightBrown._timetableSettings.Style.BorderBottomWidth = 1;
            _lightBrown._timetableSettings.Style.BorderRightColor = SystemColors.ControlDark;
            _lightBrown._timetableSettings.Style.BorderRightWidth = 1;
            _lightBrown._timetableSettings.Style.LineColor = SystemColors.WindowFrame;
            _lightBrown._timetableSettings.Style.FillColor = SystemColors.Window;
            _lightBrown._timetableSettings.Style.Brush = new MindFusion.Drawing.SolidBrush(SystemColors.Window);
            _lightBrown._timetableSettings.Style.HeaderFont = new Font("Tahoma", 8, FontStyle.Bold);
            // The header text colour (167, 139, 53) is shared with the timeline text and timeline
            // header text. The header border colour (211, 185, 105) below is shared with the
            // timeline line and timeline header borders.
            _lightBrown._timetableSettings.Style.HeaderTextColor = Color.FromArgb(167, 139, 53);
            _lightBrown._timetableSettings.Style.HeaderTextShadowStyle = ShadowStyle.None;
            _lightBrown._timetableSettings.Style.HeaderTextShadowColor = Color.Black;
            _lightBrown._timetableSettings.Style.HeaderTextShadowOffset = 1;
            _lightBrown._timetableSettings.Style.HeaderTextLeftMargin = 0;
            _lightBrown._timetableSettings.Style.HeaderTextTopMargin = 0;
            _lightBrown._timetableSettings.Style.HeaderTextRightMargin = 0;
            _lightBrown._timetableSettings.Style.HeaderTextBottomMargin = 0;
            _lightBrown._timetableSettings.Style.HeaderBorderTopColor = Color.FromArgb(211, 185, 105);
            _lightBrown._timetableSettings.Style.HeaderBorderTopWidth = 1;
            _lightBrown._timetableSettings.Style.HeaderBorderLeftColor = Color.FromArgb(211, 185, 105);
            _lightBrown._timetableSettings.Style.HeaderBorderLeftWidth = 1;
            _lightBrown._timetableSettings.Style.HeaderBorderBottomColor = Color.FromArgb(211, 185, 105);
            _lightBrown._timetableSettings.Style.HeaderBorderBottomWidth = 1;
            _lightBrown._timetableSettings.Style.HeaderBorderRightColor = Color.FromArgb(211, 185, 105);
            _lightBrown._timetableSettings.Style.HeaderBorderRightWidth = 1;
            _lightBrown._timetableSettings.Style.HeaderTextAlignment = TextAlignment.TopCenter;
            // The header brush (244, 222, 153) is the same colour as the timeline header brush.
            // Both are separate SolidBrush instances, so a change has to be made on both lines.
            _lightBrown._timetableSettings.Style.HeaderBrush = new MindFusion.Drawing.SolidBrush(Color.FromArgb(244, 222, 153));
            _lightBrown._timetableSettings.Style.Image = null;
            _lightBrown._timetableSettings.Style.ImageIndex = -2;
            _lightBrown._timetableSettings.Style.ImageAlignment = MindFusion.Drawing.ImageAlignment.Center;
            // SubHeaderSize is 0, while TimelineSize gives the timeline 35.
            _lightBrown._timetableSettings.SubHeaderSize = 0;
            _lightBrown._timetableSettings.TimelineSize = 35;
            // TimelineStyle takes its colours from the brown palette but has a null body font. Its
            // text colour matches the header text colour of Style.
            _lightBrown._timetableSettings.TimelineStyle.Font = null;
            _lightBrown._timetableSettings.TimelineStyle.TextColor = Color.FromArgb(167, 139, 53);
            _lightBrown._timetableSettings.TimelineStyle.TextShadowStyle = ShadowStyle.None;
            _lightBrown._timetableSettings.TimelineStyle.TextShadowColor = Color.Black;
            _lightBrown._timetableSettings.TimelineStyle.TextShadowOffset = 1;
            _lightBrown._timetableSettings.TimelineStyle.TextAlignment = TextAlignment.TopLeft;
            _lightBrown._timetableSettings.TimelineStyle.TextLeftMargin = 0;
            _lightBrown._timetableSettings.TimelineStyle.TextTopMargin = 0;
            _lightBrown._timetableSettings.TimelineStyle.TextRightMargin = 0;
            _lightBrown._timetableSettings.TimelineStyle.TextBottomMargin = 0;
            _lightBrown._timetableSettings.TimelineStyle.BorderTopColor = SystemColors.ControlLight;
            _lightBrown._timetableSettings.TimelineStyle.BorderTopWidth = 1;
            _lightBrown._timetableSettings.TimelineStyle.BorderLeftColor = SystemColors.ControlLight;
            _lightBrown._timetableSettings.TimelineStyle.BorderLeftWidth = 1;
            _lightBrown._timetableSettings.TimelineStyle.BorderBottomColor = SystemColors.ControlDark;
            _lightBrown._timetableSettings.TimelineStyle.BorderBottomWidth = 1;
            _lightBrown._timetableSettings.TimelineStyle.BorderRightColor = SystemColors.ControlDark;
            _lightBrown._timetableSettings.TimelineStyle.BorderRightWidth = 1;
            // The timeline line colour is the same (211, 185, 105) used for the Style and
            // TimelineStyle header borders.
            _lightBrown._timetableSettings.TimelineStyle.LineColor = Color.FromArgb(211, 185, 105);
            // In this block FillColor is SystemColors.Window and Brush is
            // SystemColors.ActiveCaption, so fill colour and brush differ. In the cell and
            // work-time blocks they are equal, so changing one here does not carry over to the
            // other.
            _lightBrown._timetableSettings.TimelineStyle.FillColor = SystemColors.Window;
            _lightBrown._timetableSettings.TimelineStyle.Brush = new MindFusion.Drawing.SolidBrush(SystemColors.ActiveCaption);
            // The timeline header font is Tahoma 10 bold, larger than the size-8 fonts in Style.
            _lightBrown._timetableSettings.TimelineStyle.HeaderFont = new Font("Tahoma", 10, FontStyle.Bold);
            _lightBrown._timetableSettings.TimelineStyle.HeaderTextColor = Color.FromArgb(167, 139, 53);
            _lightBrown._timetableSettings.TimelineStyle.HeaderTextShadowStyle = ShadowStyle.None;
            _lightBrown._timetableSettings.TimelineStyle.HeaderTextShadowColor = Color.Black;
            _lightBrown._timetableSettings.TimelineStyle.HeaderTextShadowOffset = 1;
            _lightBrown._timetableSettings.TimelineStyle.HeaderTextLeftMargin = 0;
            _lightBrown._timetableSettings.TimelineStyle.HeaderTextTopMargin = 0;
            _lightBrown._timetableSettings.TimelineStyle.HeaderTextRightMargin = 0;
            _lightBrown._timetableSettings.TimelineStyle.HeaderTextBottomMargin = 0;
            _lightBrown._timetableSettings.TimelineStyle.HeaderBorderTopColor = Color.FromArgb(211, 185, 105);
            _lightBrown._timetableSettings.TimelineStyle.HeaderBorderTopWidth = 1;
            _lightBrown._timetableSettings.TimelineStyle.HeaderBorderLeftColor = Color.FromArgb(211, 185, 105);
            _lightBrown._timetableSettings.TimelineStyle.HeaderBorderLeftWidth = 1;
            _lightBrown._timetableSettings.TimelineStyle.HeaderBorderBottomColor = Color.FromArgb(211, 185, 105);
            _lightBrown._timetableSettings.TimelineStyle.HeaderBorderBottomWidth = 1;
            _lightBrown._timetableSettings.TimelineStyle.HeaderBorderRightColor = Color.FromArgb(211, 185, 105);
            _lightBrown._timetableSettings.TimelineStyle.HeaderBorderRightWidth = 1;
            _lightBrown._timetableSettings.TimelineStyle.HeaderTextAlignment = TextAlignment.MiddleCenter;
            _lightBrown._timetableSettings.TimelineStyle.HeaderBrush = new MindFusion.Drawing.SolidBrush(Color.FromArgb(244, 222, 153));
            _lightBrown._timetableSettings.TimelineStyle.Image = null;
            _lightBrown._timetableSettings.TimelineStyle.ImageIndex = -2;
            _lightBrown._timetableSettings.TimelineStyle.ImageAlignment = MindFusion.Drawing.ImageAlignment.Center;
            // TwelveHourFormat is Enabled, consistent with the "h:mm tt" GeneralFormat and ShowAM
            // above.
            _lightBrown._timetableSettings.TwelveHourFormat = State.Enabled;
            // ZoomFactor is still assigned 100 at the end of the method, even though UseZoom is
            // Disabled here.
            _lightBrown._timetableSettings.UseZoom = State.Disabled;
            // VisibleColumns is 1, and ColumnBandSize above is 3.
            _lightBrown._timetableSettings.VisibleColumns = 1;
            // WorkTimeCellStyle repeats the CellStyle layout, but uses a paler fill (255, 253,
            // 200) and SystemColors.WindowFrame as the line colour. Since ShowWorkTime is Enabled,
            // this block sets the look of cells in the work-hour range given at the end of the
            // method.
            _lightBrown._timetableSettings.WorkTimeCellStyle.Font = null;
            _lightBrown._timetableSettings.WorkTimeCellStyle.TextColor = SystemColors.ControlText;
            _lightBrown._timetableSettings.WorkTimeCellStyle.TextShadowStyle = ShadowStyle.None;
            _lightBrown._timetableSettings.WorkTimeCellStyle.TextShadowColor = Color.Black;
            _lightBrown._timetableSettings.WorkTimeCellStyle.TextShadowOffset = 1;
            _lightBrown._timetableSettings.WorkTimeCellStyle.TextAlignment = TextAlignment.TopLeft;
            _lightBrown._timetableSettings.WorkTimeCellStyle.TextLeftMargin = 0;
            _lightBrown._timetableSettings.WorkTimeCellStyle.TextTopMargin = 0;
            _lightBrown._timetableSettings.WorkTimeCellStyle.TextRightMargin = 0;
            _lightBrown._timetableSettings.WorkTimeCellStyle.TextBottomMargin = 0;
            // The work-time borders reuse the cell border colour (233, 209, 136), so the borders
            // look the same inside and outside work hours.
            _lightBrown._timetableSettings.WorkTimeCellStyle.BorderTopColor = Color.FromArgb(233, 209, 136);
            _lightBrown._timetableSettings.WorkTimeCellStyle.BorderTopWidth = 1;
            _lightBrown._timetableSettings.WorkTimeCellStyle.BorderLeftColor = Color.FromArgb(233, 209, 136);
            _lightBrown._timetableSettings.WorkTimeCellStyle.BorderLeftWidth = 1;
            _lightBrown._timetableSettings.WorkTimeCellStyle.BorderBottomColor = Color.FromArgb(233, 209, 136);
            _lightBrown._timetableSettings.WorkTimeCellStyle.BorderBottomWidth = 1;
            _lightBrown._timetableSettings.WorkTimeCellStyle.BorderRightColor = Color.FromArgb(233, 209, 136);
            _lightBrown._timetableSettings.WorkTimeCellStyle.BorderRightWidth = 1;
            _lightBrown._timetableSettings.WorkTimeCellStyle.LineColor = SystemColors.WindowFrame;
            // Fill and brush carry the same colour here, as in CellStyle, and must be changed
            // together.
            _lightBrown._timetableSettings.WorkTimeCellStyle.FillColor = Color.FromArgb(255, 253, 200);
            _lightBrown._timetableSettings.WorkTimeCellStyle.Brush = new MindFusion.Drawing.SolidBrush(Color.FromArgb(255, 253, 200));
            _lightBrown._timetableSettings.WorkTimeCellStyle.HeaderFont = null;
            _lightBrown._timetableSettings.WorkTimeCellStyle.HeaderTextColor = SystemColors.ControlText;
            _lightBrown._timetableSettings.WorkTimeCellStyle.HeaderTextShadowStyle = ShadowStyle.None;
            _lightBrown._timetableSettings.WorkTimeCellStyle.HeaderTextShadowColor = Color.Black;
            _lightBrown._timetableSettings.WorkTimeCellStyle.HeaderTextShadowOffset = 1;
            _lightBrown._timetableSettings.WorkTimeCellStyle.HeaderTextLeftMargin = 0;
            _lightBrown._timetableSettings.WorkTimeCellStyle.HeaderTextTopMargin = 0;
            _lightBrown._timetableSettings.WorkTimeCellStyle.HeaderTextRightMargin = 0;
            _lightBrown._timetableSettings.WorkTimeCellStyle.HeaderTextBottomMargin = 0;
            // As in CellStyle, the header border colours are set but every header border width is
            // 0.
            _lightBrown._timetableSettings.WorkTimeCellStyle.HeaderBorderTopColor = SystemColors.WindowFrame;
            _lightBrown._timetableSettings.WorkTimeCellStyle.HeaderBorderTopWidth = 0;
            _lightBrown._timetableSettings.WorkTimeCellStyle.HeaderBorderLeftColor = SystemColors.WindowFrame;
            _lightBrown._timetableSettings.WorkTimeCellStyle.HeaderBorderLeftWidth = 0;
            _lightBrown._timetableSettings.WorkTimeCellStyle.HeaderBorderBottomColor = SystemColors.WindowFrame;
            _lightBrown._timetableSettings.WorkTimeCellStyle.HeaderBorderBottomWidth = 0;
            _lightBrown._timetableSettings.WorkTimeCellStyle.HeaderBorderRightColor = SystemColors.WindowFrame;
            _lightBrown._timetableSettings.WorkTimeCellStyle.HeaderBorderRightWidth = 0;
            _lightBrown._timetableSettings.WorkTimeCellStyle.HeaderTextAlignment = TextAlignment.MiddleCenter;
            _lightBrown._timetableSettings.WorkTimeCellStyle.HeaderBrush = null;
            _lightBrown._timetableSettings.WorkTimeCellStyle.Image = null;
            _lightBrown._timetableSettings.WorkTimeCellStyle.ImageIndex = -2;
            _lightBrown._timetableSettings.WorkTimeCellStyle.ImageAlignment = MindFusion.Drawing.ImageAlignment.Center;
            // The end hour is assigned before the start hour. The values 8 and 17 give a nine-hour
            // work span, and the start stays below the end, so neither order of assignment
            // produces an inverted range.
            _lightBrown._timetableSettings.WorkTimeEndHour = 17;
            _lightBrown._timetableSettings.WorkTimeStartHour = 8;
            _lightBrown._timetableSettings.ZoomFactor = 100;
        }

    }
}
