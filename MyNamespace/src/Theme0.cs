/*
 * Defines one fixed visual theme for the MindFusion WinForms scheduling control by subclassing its
 * Theme base class. The constructor gets each of the eight settings objects from an inherited
 * Create… factory and builds one Style with new. It then writes fonts, colors, brushes, sizes,
 * date formats and flags into them in one long top-to-bottom pass. The finished objects are stored
 * in fields inherited from Theme. The read-only property overrides at the end return them
 * unchanged and hide them from the designer. The constructor takes no arguments and reads no
 * outside state, so every instance is configured with the same values.
 */
using System;
using MindFusion.Scheduling.WinForms;
using MindFusion.Scheduling;
using MindFusion.Drawing;
using System.Drawing;

namespace MyNamespace
{
/// <summary>
/// Declares nothing but the constructor and the property overrides. The underscored fields it
/// writes are inherited from Theme: the class is not partial, so it can only reach names it
/// declares or inherits. Only the constructor assigns those fields here, so after construction this
/// class does not change them again. Any later change would come from code that works on the
/// returned objects.
/// </summary>
public class theme0 : MindFusion.Scheduling.WinForms.Theme
{
	/// <summary>
	/// Takes no arguments and runs the base constructor first, so whatever Theme's constructor puts
	/// in the inherited fields is overwritten below. The body runs in blocks, one per settings
	/// object: each block first asks a factory for the object and then sets its properties. Every
	/// font and brush line allocates or deserializes a new object rather than reusing a cached one,
	/// so each theme0 instance owns its own copies.
	/// </summary>
	public theme0()
	: base()
	{
	// Stored in the inherited field that the ControlAppearance override returns. Nothing later in
	// the constructor reads it back, so its position in the sequence does not matter.
	_controlAppearance = ControlAppearance.Flat3D;
	// The factory result has to be stored before the following lines run, because each of them
	// writes a property on _controlStyle. Moving one of them above this call would write into
	// whatever the field held before, or throw NullReferenceException if it was null. The same
	// ordering holds for every Create… call further down.
	_controlStyle = CreateControlStyle();
	// GraphicObject.Deserialize returns a general graphic object, which the explicit cast narrows
	// to MindFusion.Drawing.Brush. If a string ever produced another kind of object, the cast
	// would throw InvalidCastException and the theme could not be constructed. The type is written
	// in full because both System.Drawing and MindFusion.Drawing are imported and both have a
	// Brush type, so the short name would be ambiguous.
	_controlStyle.ButtonFillBrush = (MindFusion.Drawing.Brush)(MindFusion.Drawing.GraphicObject.Deserialize("s:#FFE0DFE3"));
	// The hover brush uses a different string from the normal and pressed brushes, which are
	// identical to each other. As far as these values go, a button looks the same at rest and when
	// pressed and changes only under the pointer. Each Deserialize call builds a separate object,
	// so editing one of the identical strings leaves the others as they are.
	_controlStyle.ButtonFillBrushOver = (MindFusion.Drawing.Brush)(MindFusion.Drawing.GraphicObject.Deserialize("l:270;#FFE0DFE3;#FFFFFFFF;0;0;0;0;"));
	_controlStyle.ButtonFillBrushDown = (MindFusion.Drawing.Brush)(MindFusion.Drawing.GraphicObject.Deserialize("s:#FFE0DFE3"));
	// Color.FromArgb takes alpha first: 255 makes the border fully opaque, and equal red, green
	// and blue values of 128 give a mid gray. The horizontal and vertical scroll bar borders
	// further down use the same four numbers.
	_controlStyle.ButtonBorderColor = Color.FromArgb(255, 128, 128, 128);
	// The horizontal scroll bar repeats the button's three fill strings exactly. To restyle
	// buttons and scroll bars together, every copy has to be edited, since nothing ties them to
	// one shared value.
	_controlStyle.HScrollBarFillBrush = (MindFusion.Drawing.Brush)(MindFusion.Drawing.GraphicObject.Deserialize("s:#FFE0DFE3"));
	_controlStyle.HScrollBarFillBrushOver = (MindFusion.Drawing.Brush)(MindFusion.Drawing.GraphicObject.Deserialize("l:270;#FFE0DFE3;#FFFFFFFF;0;0;0;0;"));
	_controlStyle.HScrollBarFillBrushDown = (MindFusion.Drawing.Brush)(MindFusion.Drawing.GraphicObject.Deserialize("s:#FFE0DFE3"));
	// The back brush string differs from the fill strings, and the Dark variant uses yet another
	// string. The vertical bar below repeats both back strings unchanged.
	_controlStyle.HScrollBarBackBrush = (MindFusion.Drawing.Brush)(MindFusion.Drawing.GraphicObject.Deserialize("h:12;#FFFFFFFF;#FFE0DFE3"));
	_controlStyle.HScrollBarBackBrushDark = (MindFusion.Drawing.Brush)(MindFusion.Drawing.GraphicObject.Deserialize("s:#FF000000"));
	_controlStyle.HScrollBarBorderColor = Color.FromArgb(255, 128, 128, 128);
	_controlStyle.VScrollBarFillBrush = (MindFusion.Drawing.Brush)(MindFusion.Drawing.GraphicObject.Deserialize("s:#FFE0DFE3"));
	// The only vertical fill string that differs from its horizontal counterpart: it changes just
	// the number after the prefix, and the rest of the string is the same.
	_controlStyle.VScrollBarFillBrushOver = (MindFusion.Drawing.Brush)(MindFusion.Drawing.GraphicObject.Deserialize("l:180;#FFE0DFE3;#FFFFFFFF;0;0;0;0;"));
	_controlStyle.VScrollBarFillBrushDown = (MindFusion.Drawing.Brush)(MindFusion.Drawing.GraphicObject.Deserialize("s:#FFE0DFE3"));
	_controlStyle.VScrollBarBackBrush = (MindFusion.Drawing.Brush)(MindFusion.Drawing.GraphicObject.Deserialize("h:12;#FFFFFFFF;#FFE0DFE3"));
	_controlStyle.VScrollBarBackBrushDark = (MindFusion.Drawing.Brush)(MindFusion.Drawing.GraphicObject.Deserialize("s:#FF000000"));
	_controlStyle.VScrollBarBorderColor = Color.FromArgb(255, 128, 128, 128);
	// The list view settings hold three separate Style objects: CellSettings.Style, Style and
	// GroupHeaderStyle. Each one receives the full set of text, border, fill, header and image
	// properties. Nothing here copies values between them, so a change meant for all three has to
	// be made in each block.
	_listViewSettings = CreateListViewSettings();
	// Font objects in System.Drawing are immutable, so changing the size or face means building a
	// new Font. This constructor overload measures the 8 in points. Every non-null font in the
	// constructor uses this same face at 8 points, and each line creates its own Font instance.
	_listViewSettings.CellSettings.Style.Font = new Font("Microsoft Sans Serif", 8.000000F);
	_listViewSettings.CellSettings.Style.TextColor = Color.FromArgb(255, 0, 0, 0);
	_listViewSettings.CellSettings.Style.TextShadowStyle = ShadowStyle.None;
	_listViewSettings.CellSettings.Style.TextShadowColor = Color.FromArgb(255, 0, 0, 0);
	// Every text and header-text shadow in the constructor has its style set to None, an offset of
	// 2 and an opaque black color. The view-level header shadows and the item shadow use None with
	// an offset of 3 and alpha 100.
	_listViewSettings.CellSettings.Style.TextShadowOffset = 2;
	_listViewSettings.CellSettings.Style.TextAlignment = MindFusion.Drawing.TextAlignment.Center;
	_listViewSettings.CellSettings.Style.TextLeftMargin = 0;
	_listViewSettings.CellSettings.Style.TextTopMargin = 0;
	_listViewSettings.CellSettings.Style.TextRightMargin = 0;
	_listViewSettings.CellSettings.Style.TextBottomMargin = 0;
	// The border colors pair a light top and left color (212, 208, 200) with a darker bottom and
	// right gray (128, 128, 128), but every width here is 0. The same pairing recurs in most
	// non-item styles below. Where a block sets the widths to 1 instead, the colors keep this
	// pairing.
	_listViewSettings.CellSettings.Style.BorderTopColor = Color.FromArgb(255, 212, 208, 200);
	_listViewSettings.CellSettings.Style.BorderTopWidth = 0;
	_listViewSettings.CellSettings.Style.BorderLeftColor = Color.FromArgb(255, 212, 208, 200);
	_listViewSettings.CellSettings.Style.BorderLeftWidth = 0;
	_listViewSettings.CellSettings.Style.BorderBottomColor = Color.FromArgb(255, 128, 128, 128);
	_listViewSettings.CellSettings.Style.BorderBottomWidth = 0;
	_listViewSettings.CellSettings.Style.BorderRightColor = Color.FromArgb(255, 128, 128, 128);
	_listViewSettings.CellSettings.Style.BorderRightWidth = 0;
	_listViewSettings.CellSettings.Style.LineColor = Color.FromArgb(255, 0, 0, 0);
	_listViewSettings.CellSettings.Style.FillColor = Color.FromArgb(255, 255, 255, 255);
	// The cell style leaves Brush null while FillColor is opaque white. The outer list view Style
	// below sets both a FillColor and a deserialized Brush. Which of the two the renderer prefers
	// is not decided here, so change both when restyling.
	_listViewSettings.CellSettings.Style.Brush = null;
	// The cell header font uses regular weight, while the outer Style and the group header use the
	// bold overload. The day-settings header fonts in the month and week range blocks are also
	// regular.
	_listViewSettings.CellSettings.Style.HeaderFont = new Font("Microsoft Sans Serif", 8.000000F);
	_listViewSettings.CellSettings.Style.HeaderTextColor = Color.FromArgb(255, 0, 0, 0);
	_listViewSettings.CellSettings.Style.HeaderTextShadowStyle = ShadowStyle.None;
	_listViewSettings.CellSettings.Style.HeaderTextShadowColor = Color.FromArgb(255, 0, 0, 0);
	_listViewSettings.CellSettings.Style.HeaderTextShadowOffset = 2;
	_listViewSettings.CellSettings.Style.HeaderTextLeftMargin = 0;
	_listViewSettings.CellSettings.Style.HeaderTextTopMargin = 0;
	_listViewSettings.CellSettings.Style.HeaderTextRightMargin = 0;
	_listViewSettings.CellSettings.Style.HeaderTextBottomMargin = 0;
	_listViewSettings.CellSettings.Style.HeaderBorderTopColor = Color.FromArgb(255, 212, 208, 200);
	_listViewSettings.CellSettings.Style.HeaderBorderTopWidth = 0;
	_listViewSettings.CellSettings.Style.HeaderBorderLeftColor = Color.FromArgb(255, 212, 208, 200);
	_listViewSettings.CellSettings.Style.HeaderBorderLeftWidth = 0;
	_listViewSettings.CellSettings.Style.HeaderBorderBottomColor = Color.FromArgb(255, 128, 128, 128);
	_listViewSettings.CellSettings.Style.HeaderBorderBottomWidth = 0;
	_listViewSettings.CellSettings.Style.HeaderBorderRightColor = Color.FromArgb(255, 128, 128, 128);
	_listViewSettings.CellSettings.Style.HeaderBorderRightWidth = 0;
	// Header text is aligned Bottom while body text is Center, and this pairing repeats across
	// most styles. The resource view timeline styles use Right for header text, and the
	// padding-day and selection styles use Left for both.
	_listViewSettings.CellSettings.Style.HeaderTextAlignment = MindFusion.Drawing.TextAlignment.Bottom;
	_listViewSettings.CellSettings.Style.HeaderBrush = null;
	_listViewSettings.CellSettings.Style.Image = null;
	// Every style in the constructor sets Image to null and ImageIndex to -1 alike, so an image
	// added to one style has to be set through both properties there.
	_listViewSettings.CellSettings.Style.ImageIndex = -1;
	// ImageTransparency is 255 here and in most styles. Only the month padding-days style and the
	// selection style use -1, together with their transparent borders and -1 widths.
	_listViewSettings.CellSettings.Style.ImageTransparency = 255;
	_listViewSettings.CellSettings.Style.ImageAlignment = MindFusion.Drawing.ImageAlignment.Center;
	_listViewSettings.CellSettings.Margin = 0;
	// The cell header sits at the top with a size of 20, and the cell margin is 0. The month day
	// settings below match this block, while the week range day settings put the header at the
	// Bottom instead.
	_listViewSettings.CellSettings.HeaderPosition = Position.Top;
	_listViewSettings.CellSettings.HeaderSize = 20;
	// Today highlighting is off, yet both today colors are still set to (255, 165, 0), the RGB
	// values of the named color Orange. The same opaque value is used for every other today and
	// now color in the constructor.
	_listViewSettings.CellSettings.ShowToday = State.False;
	_listViewSettings.CellSettings.TodayColor = Color.FromArgb(255, 255, 165, 0);
	_listViewSettings.CellSettings.TodayFillColor = Color.FromArgb(255, 255, 165, 0);
	// When passed to .NET date formatting, a lone "d" would be the standard short-date pattern. "d
	// " has two characters, so it is read as a custom pattern: the day of the month without a
	// leading zero, followed by a space. A single-digit day therefore comes out as one digit and a
	// space, and deleting the trailing space would switch the output to the full short date. The
	// same three strings appear in the month and week range day settings.
	_listViewSettings.CellSettings.GeneralFormat = "d ";
	_listViewSettings.CellSettings.FirstDayOfMonthFormat = "d ";
	_listViewSettings.CellSettings.FirstDayOfYearFormat = "d ";
	_listViewSettings.CellSettings.RotateHeader = State.False;
	// The outer list view Style keeps the cell style's text and border values but adds an opaque
	// white FillColor with a deserialized Brush, a bold header font with white header text, and a
	// deserialized header brush.
	_listViewSettings.Style.Font = new Font("Microsoft Sans Serif", 8.000000F);
	_listViewSettings.Style.TextColor = Color.FromArgb(255, 0, 0, 0);
	_listViewSettings.Style.TextShadowStyle = ShadowStyle.None;
	_listViewSettings.Style.TextShadowColor = Color.FromArgb(255, 0, 0, 0);
	_listViewSettings.Style.TextShadowOffset = 2;
	_listViewSettings.Style.TextAlignment = MindFusion.Drawing.TextAlignment.Center;
	_listViewSettings.Style.TextLeftMargin = 0;
	_listViewSettings.Style.TextTopMargin = 0;
	_listViewSettings.Style.TextRightMargin = 0;
	_listViewSettings.Style.TextBottomMargin = 0;
	_listViewSettings.Style.BorderTopColor = Color.FromArgb(255, 212, 208, 200);
	_listViewSettings.Style.BorderTopWidth = 0;
	_listViewSettings.Style.BorderLeftColor = Color.FromArgb(255, 212, 208, 200);
	_listViewSettings.Style.BorderLeftWidth = 0;
	_listViewSettings.Style.BorderBottomColor = Color.FromArgb(255, 128, 128, 128);
	_listViewSettings.Style.BorderBottomWidth = 0;
	_listViewSettings.Style.BorderRightColor = Color.FromArgb(255, 128, 128, 128);
	_listViewSettings.Style.BorderRightWidth = 0;
	_listViewSettings.Style.LineColor = Color.FromArgb(255, 0, 0, 0);
	_listViewSettings.Style.FillColor = Color.FromArgb(255, 255, 255, 255);
	_listViewSettings.Style.Brush = (MindFusion.Drawing.Brush)(MindFusion.Drawing.GraphicObject.Deserialize("s:#FFFFFFFF"));
	_listViewSettings.Style.HeaderFont = new Font("Microsoft Sans Serif", 8.000000F, FontStyle.Bold);
	// White header text here stands against the header brush set a few lines down. Header text in
	// the cell and day styles is black, and those styles leave their header brushes null.
	_listViewSettings.Style.HeaderTextColor = Color.FromArgb(255, 255, 255, 255);
	_listViewSettings.Style.HeaderTextShadowStyle = ShadowStyle.None;
	_listViewSettings.Style.HeaderTextShadowColor = Color.FromArgb(255, 0, 0, 0);
	_listViewSettings.Style.HeaderTextShadowOffset = 2;
	_listViewSettings.Style.HeaderTextLeftMargin = 0;
	_listViewSettings.Style.HeaderTextTopMargin = 0;
	_listViewSettings.Style.HeaderTextRightMargin = 0;
	_listViewSettings.Style.HeaderTextBottomMargin = 0;
	_listViewSettings.Style.HeaderBorderTopColor = Color.FromArgb(255, 212, 208, 200);
	_listViewSettings.Style.HeaderBorderTopWidth = 0;
	_listViewSettings.Style.HeaderBorderLeftColor = Color.FromArgb(255, 212, 208, 200);
	_listViewSettings.Style.HeaderBorderLeftWidth = 0;
	_listViewSettings.Style.HeaderBorderBottomColor = Color.FromArgb(255, 128, 128, 128);
	_listViewSettings.Style.HeaderBorderBottomWidth = 0;
	_listViewSettings.Style.HeaderBorderRightColor = Color.FromArgb(255, 128, 128, 128);
	_listViewSettings.Style.HeaderBorderRightWidth = 0;
	_listViewSettings.Style.HeaderTextAlignment = MindFusion.Drawing.TextAlignment.Bottom;
	_listViewSettings.Style.HeaderBrush = (MindFusion.Drawing.Brush)(MindFusion.Drawing.GraphicObject.Deserialize("s:#FF0A246A"));
	_listViewSettings.Style.Image = null;
	_listViewSettings.Style.ImageIndex = -1;
	_listViewSettings.Style.ImageTransparency = 255;
	_listViewSettings.Style.ImageAlignment = MindFusion.Drawing.ImageAlignment.Center;
	// GroupHeaderStyle repeats the outer Style block value for value, including the bold white
	// header text and the same header brush string. Further down, ShowGroupHeader is False and
	// GroupHeaderSize is 0.
	_listViewSettings.GroupHeaderStyle.Font = new Font("Microsoft Sans Serif", 8.000000F);
	_listViewSettings.GroupHeaderStyle.TextColor = Color.FromArgb(255, 0, 0, 0);
	_listViewSettings.GroupHeaderStyle.TextShadowStyle = ShadowStyle.None;
	_listViewSettings.GroupHeaderStyle.TextShadowColor = Color.FromArgb(255, 0, 0, 0);
	_listViewSettings.GroupHeaderStyle.TextShadowOffset = 2;
	_listViewSettings.GroupHeaderStyle.TextAlignment = MindFusion.Drawing.TextAlignment.Center;
	_listViewSettings.GroupHeaderStyle.TextLeftMargin = 0;
	_listViewSettings.GroupHeaderStyle.TextTopMargin = 0;
	_listViewSettings.GroupHeaderStyle.TextRightMargin = 0;
	_listViewSettings.GroupHeaderStyle.TextBottomMargin = 0;
	_listViewSettings.GroupHeaderStyle.BorderTopColor = Color.FromArgb(255, 212, 208, 200);
	_listViewSettings.GroupHeaderStyle.BorderTopWidth = 0;
	_listViewSettings.GroupHeaderStyle.BorderLeftColor = Color.FromArgb(255, 212, 208, 200);
	_listViewSettings.GroupHeaderStyle.BorderLeftWidth = 0;
	_listViewSettings.GroupHeaderStyle.BorderBottomColor = Color.FromArgb(255, 128, 128, 128);
	_listViewSettings.GroupHeaderStyle.BorderBottomWidth = 0;
	_listViewSettings.GroupHeaderStyle.BorderRightColor = Color.FromArgb(255, 128, 128, 128);
	_listViewSettings.GroupHeaderStyle.BorderRightWidth = 0;
	_listViewSettings.GroupHeaderStyle.LineColor = Color.FromArgb(255, 0, 0, 0);
	_listViewSettings.GroupHeaderStyle.FillColor = Color.FromArgb(255, 255, 255, 255);
	_listViewSettings.GroupHeaderStyle.Brush = (MindFusion.Drawing.Brush)(MindFusion.Drawing.GraphicObject.Deserialize("s:#FFFFFFFF"));
	_listViewSettings.GroupHeaderStyle.HeaderFont = new Font("Microsoft Sans Serif", 8.000000F, FontStyle.Bold);
	_listViewSettings.GroupHeaderStyle.HeaderTextColor = Color.FromArgb(255, 255, 255, 255);
	_listViewSettings.GroupHeaderStyle.HeaderTextShadowStyle = ShadowStyle.None;
	_listViewSettings.GroupHeaderStyle.HeaderTextShadowColor = Color.FromArgb(255, 0, 0, 0);
	_listViewSettings.GroupHeaderStyle.HeaderTextShadowOffset = 2;
	_listViewSettings.GroupHeaderStyle.HeaderTextLeftMargin = 0;
	_listViewSettings.GroupHeaderStyle.HeaderTextTopMargin = 0;
	_listViewSettings.GroupHeaderStyle.HeaderTextRightMargin = 0;
	_listViewSettings.GroupHeaderStyle.HeaderTextBottomMargin = 0;
	_listViewSettings.GroupHeaderStyle.HeaderBorderTopColor = Color.FromArgb(255, 212, 208, 200);
	_listViewSettings.GroupHeaderStyle.HeaderBorderTopWidth = 0;
	_listViewSettings.GroupHeaderStyle.HeaderBorderLeftColor = Color.FromArgb(255, 212, 208, 200);
	_listViewSettings.GroupHeaderStyle.HeaderBorderLeftWidth = 0;
	_listViewSettings.GroupHeaderStyle.HeaderBorderBottomColor = Color.FromArgb(255, 128, 128, 128);
	_listViewSettings.GroupHeaderStyle.HeaderBorderBottomWidth = 0;
	_listViewSettings.GroupHeaderStyle.HeaderBorderRightColor = Color.FromArgb(255, 128, 128, 128);
	_listViewSettings.GroupHeaderStyle.HeaderBorderRightWidth = 0;
	_listViewSettings.GroupHeaderStyle.HeaderTextAlignment = MindFusion.Drawing.TextAlignment.Bottom;
	_listViewSettings.GroupHeaderStyle.HeaderBrush = (MindFusion.Drawing.Brush)(MindFusion.Drawing.GraphicObject.Deserialize("s:#FF0A246A"));
	_listViewSettings.GroupHeaderStyle.Image = null;
	_listViewSettings.GroupHeaderStyle.ImageIndex = -1;
	_listViewSettings.GroupHeaderStyle.ImageTransparency = 255;
	_listViewSettings.GroupHeaderStyle.ImageAlignment = MindFusion.Drawing.ImageAlignment.Center;
	// Cells are counted in days. NumberOfCells 14 is exactly twice VisibleCells 7 (14 = 2 × 7),
	// and SubHeaderDivisions below is also 7. Nothing here recomputes any of these from the
	// others, so changing one leaves the rest as they are.
	_listViewSettings.CellUnits = TimeUnit.Day;
	_listViewSettings.NumberOfCells = 14;
	_listViewSettings.VisibleCells = 7;
	_listViewSettings.HeaderStyle = ListViewHeaderStyles.All;
	// HeaderSize 80 is much larger than SubHeaderSize 24. The two-part TitleFormat and
	// RotateHeaderTexts True are set further down in the same block.
	_listViewSettings.HeaderSize = 80;
	_listViewSettings.SubHeaderSize = 24;
	_listViewSettings.ContentsMargin = 1;
	_listViewSettings.Orientation = Orientation.Horizontal;
	_listViewSettings.ItemOrientation = Orientation.Horizontal;
	_listViewSettings.OddWeeksBrush = null;
	_listViewSettings.EvenWeeksBrush = null;
	_listViewSettings.CellSpacing = 1;
	// The \n is a C# escape that puts a newline inside the title string, so the title has two
	// parts. Read as .NET custom date patterns, "ddd" is the abbreviated day name and "dd MMM" is
	// the zero-padded day followed by the abbreviated month name. SubTitleFormat uses the
	// abbreviated day name alone.
	_listViewSettings.TitleFormat = "ddd,\ndd MMM";
	_listViewSettings.SubTitleFormat = "ddd";
	_listViewSettings.HeaderShadowStyle = ShadowStyle.None;
	_listViewSettings.HeaderShadowColor = Color.FromArgb(100, 0, 0, 0);
	_listViewSettings.HeaderShadowOffset = 3;
	_listViewSettings.RotateHeaderTexts = State.True;
	_listViewSettings.VisibleColumns = 1;
	_listViewSettings.ShowGroupHeader = State.False;
	_listViewSettings.GroupHeaderSize = 0;
	// Snapping, free dragging, virtual item space, navigation buttons and milestone mode are
	// switched off with State.False, and TotalLaneCount is 0. The library's State type is used in
	// place of bool for every flag in this theme.
	_listViewSettings.EnableSnapping = State.False;
	_listViewSettings.FreeDrag = State.False;
	_listViewSettings.EnableVirtualItemSpace = State.False;
	_listViewSettings.TotalLaneCount = 0;
	_listViewSettings.ShowNavigationButtons = State.False;
	_listViewSettings.ScrollStep = 1;
	_listViewSettings.SubHeaderDivisions = 7;
	// SnapUnit is Second here although EnableSnapping is False. The resource view block further
	// down uses Day for its SnapUnit.
	_listViewSettings.SnapUnit = TimeUnit.Second;
	_listViewSettings.EnableMilestoneMode = State.False;
	// Item settings carry four Style objects: Style, SelectedItemStyle, PointedItemStyle and
	// PointedSelectedItemStyle. In this theme all four receive identical values line for line. As
	// far as these styles go, an item looks the same whether it is selected, pointed at or both.
	// Making one of those states look different means editing that state's block, not the normal
	// Style.
	_itemSettings = CreateItemSettings();
	_itemSettings.Style.Font = new Font("Microsoft Sans Serif", 8.000000F);
	_itemSettings.Style.TextColor = Color.FromArgb(255, 0, 0, 0);
	_itemSettings.Style.TextShadowStyle = ShadowStyle.None;
	_itemSettings.Style.TextShadowColor = Color.FromArgb(255, 0, 0, 0);
	_itemSettings.Style.TextShadowOffset = 2;
	_itemSettings.Style.TextAlignment = MindFusion.Drawing.TextAlignment.Center;
	_itemSettings.Style.TextLeftMargin = 0;
	_itemSettings.Style.TextTopMargin = 0;
	_itemSettings.Style.TextRightMargin = 0;
	_itemSettings.Style.TextBottomMargin = 0;
	// Item borders are opaque black and 1 wide on all four sides, unlike the zero-width borders of
	// the list view styles. The item header borders below stay at width 0.
	_itemSettings.Style.BorderTopColor = Color.FromArgb(255, 0, 0, 0);
	_itemSettings.Style.BorderTopWidth = 1;
	_itemSettings.Style.BorderLeftColor = Color.FromArgb(255, 0, 0, 0);
	_itemSettings.Style.BorderLeftWidth = 1;
	_itemSettings.Style.BorderBottomColor = Color.FromArgb(255, 0, 0, 0);
	_itemSettings.Style.BorderBottomWidth = 1;
	_itemSettings.Style.BorderRightColor = Color.FromArgb(255, 0, 0, 0);
	_itemSettings.Style.BorderRightWidth = 1;
	_itemSettings.Style.LineColor = Color.FromArgb(255, 0, 0, 0);
	// FillColor is (10, 36, 106) while Brush is deserialized from a separate string, and both are
	// set. The same FillColor value recurs as the month body text color and as the selection line
	// and fill colors.
	_itemSettings.Style.FillColor = Color.FromArgb(255, 10, 36, 106);
	_itemSettings.Style.Brush = (MindFusion.Drawing.Brush)(MindFusion.Drawing.GraphicObject.Deserialize("s:#FFFFFFFF"));
	// Item headers use the bold font with black text on a deserialized header brush, unlike the
	// list view header, which pairs bold text with white.
	_itemSettings.Style.HeaderFont = new Font("Microsoft Sans Serif", 8.000000F, FontStyle.Bold);
	_itemSettings.Style.HeaderTextColor = Color.FromArgb(255, 0, 0, 0);
	_itemSettings.Style.HeaderTextShadowStyle = ShadowStyle.None;
	_itemSettings.Style.HeaderTextShadowColor = Color.FromArgb(255, 0, 0, 0);
	_itemSettings.Style.HeaderTextShadowOffset = 2;
	_itemSettings.Style.HeaderTextLeftMargin = 0;
	_itemSettings.Style.HeaderTextTopMargin = 0;
	_itemSettings.Style.HeaderTextRightMargin = 0;
	_itemSettings.Style.HeaderTextBottomMargin = 0;
	_itemSettings.Style.HeaderBorderTopColor = Color.FromArgb(255, 0, 0, 0);
	_itemSettings.Style.HeaderBorderTopWidth = 0;
	_itemSettings.Style.HeaderBorderLeftColor = Color.FromArgb(255, 0, 0, 0);
	_itemSettings.Style.HeaderBorderLeftWidth = 0;
	_itemSettings.Style.HeaderBorderBottomColor = Color.FromArgb(255, 0, 0, 0);
	_itemSettings.Style.HeaderBorderBottomWidth = 0;
	_itemSettings.Style.HeaderBorderRightColor = Color.FromArgb(255, 0, 0, 0);
	_itemSettings.Style.HeaderBorderRightWidth = 0;
	_itemSettings.Style.HeaderTextAlignment = MindFusion.Drawing.TextAlignment.Bottom;
	_itemSettings.Style.HeaderBrush = (MindFusion.Drawing.Brush)(MindFusion.Drawing.GraphicObject.Deserialize("s:#FFFFFFFF"));
	_itemSettings.Style.Image = null;
	_itemSettings.Style.ImageIndex = -1;
	_itemSettings.Style.ImageTransparency = 255;
	_itemSettings.Style.ImageAlignment = MindFusion.Drawing.ImageAlignment.Center;
	// SelectedItemStyle repeats the normal item Style exactly. Its FillColor, Brush and border
	// values are the ones to edit if selected items should stand out.
	_itemSettings.SelectedItemStyle.Font = new Font("Microsoft Sans Serif", 8.000000F);
	_itemSettings.SelectedItemStyle.TextColor = Color.FromArgb(255, 0, 0, 0);
	_itemSettings.SelectedItemStyle.TextShadowStyle = ShadowStyle.None;
	_itemSettings.SelectedItemStyle.TextShadowColor = Color.FromArgb(255, 0, 0, 0);
	_itemSettings.SelectedItemStyle.TextShadowOffset = 2;
	_itemSettings.SelectedItemStyle.TextAlignment = MindFusion.Drawing.TextAlignment.Center;
	_itemSettings.SelectedItemStyle.TextLeftMargin = 0;
	_itemSettings.SelectedItemStyle.TextTopMargin = 0;
	_itemSettings.SelectedItemStyle.TextRightMargin = 0;
	_itemSettings.SelectedItemStyle.TextBottomMargin = 0;
	_itemSettings.SelectedItemStyle.BorderTopColor = Color.FromArgb(255, 0, 0, 0);
	_itemSettings.SelectedItemStyle.BorderTopWidth = 1;
	_itemSettings.SelectedItemStyle.BorderLeftColor = Color.FromArgb(255, 0, 0, 0);
	_itemSettings.SelectedItemStyle.BorderLeftWidth = 1;
	_itemSettings.SelectedItemStyle.BorderBottomColor = Color.FromArgb(255, 0, 0, 0);
	_itemSettings.SelectedItemStyle.BorderBottomWidth = 1;
	_itemSettings.SelectedItemStyle.BorderRightColor = Color.FromArgb(255, 0, 0, 0);
	_itemSettings.SelectedItemStyle.BorderRightWidth = 1;
	_itemSettings.SelectedItemStyle.LineColor = Color.FromArgb(255, 0, 0, 0);
	_itemSettings.SelectedItemStyle.FillColor = Color.FromArgb(255, 10, 36, 106);
	_itemSettings.SelectedItemStyle.Brush = (MindFusion.Drawing.Brush)(MindFusion.Drawing.GraphicObject.Deserialize("s:#FFFFFFFF"));
	_itemSettings.SelectedItemStyle.HeaderFont = new Font("Microsoft Sans Serif", 8.000000F, FontStyle.Bold);
	_itemSettings.SelectedItemStyle.HeaderTextColor = Color.FromArgb(255, 0, 0, 0);
	_itemSettings.SelectedItemStyle.HeaderTextShadowStyle = ShadowStyle.None;
	_itemSettings.SelectedItemStyle.HeaderTextShadowColor = Color.FromArgb(255, 0, 0, 0);
	_itemSettings.SelectedItemStyle.HeaderTextShadowOffset = 2;
	_itemSettings.SelectedItemStyle.HeaderTextLeftMargin = 0;
	_itemSettings.SelectedItemStyle.HeaderTextTopMargin = 0;
	_itemSettings.SelectedItemStyle.HeaderTextRightMargin = 0;
	_itemSettings.SelectedItemStyle.HeaderTextBottomMargin = 0;
	_itemSettings.SelectedItemStyle.HeaderBorderTopColor = Color.FromArgb(255, 0, 0, 0);
	_itemSettings.SelectedItemStyle.HeaderBorderTopWidth = 0;
	_itemSettings.SelectedItemStyle.HeaderBorderLeftColor = Color.FromArgb(255, 0, 0, 0);
	_itemSettings.SelectedItemStyle.HeaderBorderLeftWidth = 0;
	_itemSettings.SelectedItemStyle.HeaderBorderBottomColor = Color.FromArgb(255, 0, 0, 0);
	_itemSettings.SelectedItemStyle.HeaderBorderBottomWidth = 0;
	_itemSettings.SelectedItemStyle.HeaderBorderRightColor = Color.FromArgb(255, 0, 0, 0);
	_itemSettings.SelectedItemStyle.HeaderBorderRightWidth = 0;
	_itemSettings.SelectedItemStyle.HeaderTextAlignment = MindFusion.Drawing.TextAlignment.Bottom;
	_itemSettings.SelectedItemStyle.HeaderBrush = (MindFusion.Drawing.Brush)(MindFusion.Drawing.GraphicObject.Deserialize("s:#FFFFFFFF"));
	_itemSettings.SelectedItemStyle.Image = null;
	_itemSettings.SelectedItemStyle.ImageIndex = -1;
	_itemSettings.SelectedItemStyle.ImageTransparency = 255;
	_itemSettings.SelectedItemStyle.ImageAlignment = MindFusion.Drawing.ImageAlignment.Center;
	// PointedItemStyle is again a copy of the normal item Style. The same edits apply if hovered
	// items should look different.
	_itemSettings.PointedItemStyle.Font = new Font("Microsoft Sans Serif", 8.000000F);
	_itemSettings.PointedItemStyle.TextColor = Color.FromArgb(255, 0, 0, 0);
	_itemSettings.PointedItemStyle.TextShadowStyle = ShadowStyle.None;
	_itemSettings.PointedItemStyle.TextShadowColor = Color.FromArgb(255, 0, 0, 0);
	_itemSettings.PointedItemStyle.TextShadowOffset = 2;
	_itemSettings.PointedItemStyle.TextAlignment = MindFusion.Drawing.TextAlignment.Center;
	_itemSettings.PointedItemStyle.TextLeftMargin = 0;
	_itemSettings.PointedItemStyle.TextTopMargin = 0;
	_itemSettings.PointedItemStyle.TextRightMargin = 0;
	_itemSettings.PointedItemStyle.TextBottomMargin = 0;
	_itemSettings.PointedItemStyle.BorderTopColor = Color.FromArgb(255, 0, 0, 0);
	_itemSettings.PointedItemStyle.BorderTopWidth = 1;
	_itemSettings.PointedItemStyle.BorderLeftColor = Color.FromArgb(255, 0, 0, 0);
	_itemSettings.PointedItemStyle.BorderLeftWidth = 1;
	_itemSettings.PointedItemStyle.BorderBottomColor = Color.FromArgb(255, 0, 0, 0);
	_itemSettings.PointedItemStyle.BorderBottomWidth = 1;
	_itemSettings.PointedItemStyle.BorderRightColor = Color.FromArgb(255, 0, 0, 0);
	_itemSettings.PointedItemStyle.BorderRightWidth = 1;
	_itemSettings.PointedItemStyle.LineColor = Color.FromArgb(255, 0, 0, 0);
	_itemSettings.PointedItemStyle.FillColor = Color.FromArgb(255, 10, 36, 106);
	_itemSettings.PointedItemStyle.Brush = (MindFusion.Drawing.Brush)(MindFusion.Drawing.GraphicObject.Deserialize("s:#FFFFFFFF"));
	_itemSettings.PointedItemStyle.HeaderFont = new Font("Microsoft Sans Serif", 8.000000F, FontStyle.Bold);
	_itemSettings.PointedItemStyle.HeaderTextColor = Color.FromArgb(255, 0, 0, 0);
	_itemSettings.PointedItemStyle.HeaderTextShadowStyle = ShadowStyle.None;
	_itemSettings.PointedItemStyle.HeaderTextShadowColor = Color.FromArgb(255, 0, 0, 0);
	_itemSettings.PointedItemStyle.HeaderTextShadowOffset = 2;
	_itemSettings.PointedItemStyle.HeaderTextLeftMargin = 0;
	_itemSettings.PointedItemStyle.HeaderTextTopMargin = 0;
	_itemSettings.PointedItemStyle.HeaderTextRightMargin = 0;
	_itemSettings.PointedItemStyle.HeaderTextBottomMargin = 0;
	_itemSettings.PointedItemStyle.HeaderBorderTopColor = Color.FromArgb(255, 0, 0, 0);
	_itemSettings.PointedItemStyle.HeaderBorderTopWidth = 0;
	_itemSettings.PointedItemStyle.HeaderBorderLeftColor = Color.FromArgb(255, 0, 0, 0);
	_itemSettings.PointedItemStyle.HeaderBorderLeftWidth = 0;
	_itemSettings.PointedItemStyle.HeaderBorderBottomColor = Color.FromArgb(255, 0, 0, 0);
	_itemSettings.PointedItemStyle.HeaderBorderBottomWidth = 0;
	_itemSettings.PointedItemStyle.HeaderBorderRightColor = Color.FromArgb(255, 0, 0, 0);
	_itemSettings.PointedItemStyle.HeaderBorderRightWidth = 0;
	_itemSettings.PointedItemStyle.HeaderTextAlignment = MindFusion.Drawing.TextAlignment.Bottom;
	_itemSettings.PointedItemStyle.HeaderBrush = (MindFusion.Drawing.Brush)(MindFusion.Drawing.GraphicObject.Deserialize("s:#FFFFFFFF"));
	_itemSettings.PointedItemStyle.Image = null;
	_itemSettings.PointedItemStyle.ImageIndex = -1;
	_itemSettings.PointedItemStyle.ImageTransparency = 255;
	_itemSettings.PointedItemStyle.ImageAlignment = MindFusion.Drawing.ImageAlignment.Center;
	// PointedSelectedItemStyle's values equal the three blocks before it. If the selected or
	// pointed look is changed, this block keeps the old values until it is edited too.
	_itemSettings.PointedSelectedItemStyle.Font = new Font("Microsoft Sans Serif", 8.000000F);
	_itemSettings.PointedSelectedItemStyle.TextColor = Color.FromArgb(255, 0, 0, 0);
	_itemSettings.PointedSelectedItemStyle.TextShadowStyle = ShadowStyle.None;
	_itemSettings.PointedSelectedItemStyle.TextShadowColor = Color.FromArgb(255, 0, 0, 0);
	_itemSettings.PointedSelectedItemStyle.TextShadowOffset = 2;
	_itemSettings.PointedSelectedItemStyle.TextAlignment = MindFusion.Drawing.TextAlignment.Center;
	_itemSettings.PointedSelectedItemStyle.TextLeftMargin = 0;
	_itemSettings.PointedSelectedItemStyle.TextTopMargin = 0;
	_itemSettings.PointedSelectedItemStyle.TextRightMargin = 0;
	_itemSettings.PointedSelectedItemStyle.TextBottomMargin = 0;
	_itemSettings.PointedSelectedItemStyle.BorderTopColor = Color.FromArgb(255, 0, 0, 0);
	_itemSettings.PointedSelectedItemStyle.BorderTopWidth = 1;
	_itemSettings.PointedSelectedItemStyle.BorderLeftColor = Color.FromArgb(255, 0, 0, 0);
	_itemSettings.PointedSelectedItemStyle.BorderLeftWidth = 1;
	_itemSettings.PointedSelectedItemStyle.BorderBottomColor = Color.FromArgb(255, 0, 0, 0);
	_itemSettings.PointedSelectedItemStyle.BorderBottomWidth = 1;
	_itemSettings.PointedSelectedItemStyle.BorderRightColor = Color.FromArgb(255, 0, 0, 0);
	_itemSettings.PointedSelectedItemStyle.BorderRightWidth = 1;
	_itemSettings.PointedSelectedItemStyle.LineColor = Color.FromArgb(255, 0, 0, 0);
	_itemSettings.PointedSelectedItemStyle.FillColor = Color.FromArgb(255, 10, 36, 106);
	_itemSettings.PointedSelectedItemStyle.Brush = (MindFusion.Drawing.Brush)(MindFusion.Drawing.GraphicObject.Deserialize("s:#FFFFFFFF"));
	_itemSettings.PointedSelectedItemStyle.HeaderFont = new Font("Microsoft Sans Serif", 8.000000F, FontStyle.Bold);
	_itemSettings.PointedSelectedItemStyle.HeaderTextColor = Color.FromArgb(255, 0, 0, 0);
	_itemSettings.PointedSelectedItemStyle.HeaderTextShadowStyle = ShadowStyle.None;
	_itemSettings.PointedSelectedItemStyle.HeaderTextShadowColor = Color.FromArgb(255, 0, 0, 0);
	_itemSettings.PointedSelectedItemStyle.HeaderTextShadowOffset = 2;
	_itemSettings.PointedSelectedItemStyle.HeaderTextLeftMargin = 0;
	_itemSettings.PointedSelectedItemStyle.HeaderTextTopMargin = 0;
	_itemSettings.PointedSelectedItemStyle.HeaderTextRightMargin = 0;
	_itemSettings.PointedSelectedItemStyle.HeaderTextBottomMargin = 0;
	_itemSettings.PointedSelectedItemStyle.HeaderBorderTopColor = Color.FromArgb(255, 0, 0, 0);
	_itemSettings.PointedSelectedItemStyle.HeaderBorderTopWidth = 0;
	_itemSettings.PointedSelectedItemStyle.HeaderBorderLeftColor = Color.FromArgb(255, 0, 0, 0);
	_itemSettings.PointedSelectedItemStyle.HeaderBorderLeftWidth = 0;
	_itemSettings.PointedSelectedItemStyle.HeaderBorderBottomColor = Color.FromArgb(255, 0, 0, 0);
	_itemSettings.PointedSelectedItemStyle.HeaderBorderBottomWidth = 0;
	_itemSettings.PointedSelectedItemStyle.HeaderBorderRightColor = Color.FromArgb(255, 0, 0, 0);
	_itemSettings.PointedSelectedItemStyle.HeaderBorderRightWidth = 0;
	_itemSettings.PointedSelectedItemStyle.HeaderTextAlignment = MindFusion.Drawing.TextAlignment.Bottom;
	_itemSettings.PointedSelectedItemStyle.HeaderBrush = (MindFusion.Drawing.Brush)(MindFusion.Drawing.GraphicObject.Deserialize("s:#FFFFFFFF"));
	_itemSettings.PointedSelectedItemStyle.Image = null;
	_itemSettings.PointedSelectedItemStyle.ImageIndex = -1;
	_itemSettings.PointedSelectedItemStyle.ImageTransparency = 255;
	_itemSettings.PointedSelectedItemStyle.ImageAlignment = MindFusion.Drawing.ImageAlignment.Center;
	// Item Size 16 comes with Spacing 2 and Padding 2. The four per-side paddings are -1, a value
	// that differs from Padding, and the item HeaderSize of 20 set below is larger than Size.
	_itemSettings.Size = 16;
	_itemSettings.Spacing = 2;
	_itemSettings.Padding = 2;
	_itemSettings.PaddingLeft = -1;
	_itemSettings.PaddingTop = -1;
	_itemSettings.PaddingRight = -1;
	_itemSettings.PaddingBottom = -1;
	// The more-items cue and the continuation arrows are on, incomplete segments are not capped,
	// and items are visible. The recurrence, recurrence-exception and reminder icons set a few
	// lines down are also on.
	_itemSettings.ShowMoreItemsCue = State.True;
	_itemSettings.ShowContinuationArrows = State.True;
	_itemSettings.CapIncompleteSegments = State.False;
	_itemSettings.ItemsVisible = State.True;
	_itemSettings.ShadowStyle = ShadowStyle.None;
	_itemSettings.ShadowColor = Color.FromArgb(100, 0, 0, 0);
	_itemSettings.ShadowOffset = 3;
	// Move and resize bands are both 5 wide. The timetable's ColumnBandSize further down uses the
	// same 5.
	_itemSettings.MoveBandSize = 5;
	_itemSettings.ResizeBandSize = 5;
	_itemSettings.HeaderSize = 20;
	_itemSettings.UseStyledText = State.False;
	// Clocks are shown with ShowClocks.Always but not scaled, styled text and extended styles are
	// off, and default rendering stays enabled.
	_itemSettings.ShowClocks = ShowClocks.Always;
	_itemSettings.UseExtendedStyles = State.False;
	_itemSettings.ShowRecurrenceIcons = State.True;
	_itemSettings.ShowRecurrenceExceptionIcons = State.True;
	_itemSettings.ShowReminderIcons = State.True;
	_itemSettings.ScaleClocks = State.False;
	_itemSettings.EnableDefaultRendering = State.True;
	// Month range settings carry a single Style. It gets the same values as the outer list view
	// Style: white body brush, bold white header text and the same header brush string.
	_monthRangeSettings = CreateMonthRangeSettings();
	_monthRangeSettings.Style.Font = new Font("Microsoft Sans Serif", 8.000000F);
	_monthRangeSettings.Style.TextColor = Color.FromArgb(255, 0, 0, 0);
	_monthRangeSettings.Style.TextShadowStyle = ShadowStyle.None;
	_monthRangeSettings.Style.TextShadowColor = Color.FromArgb(255, 0, 0, 0);
	_monthRangeSettings.Style.TextShadowOffset = 2;
	_monthRangeSettings.Style.TextAlignment = MindFusion.Drawing.TextAlignment.Center;
	_monthRangeSettings.Style.TextLeftMargin = 0;
	_monthRangeSettings.Style.TextTopMargin = 0;
	_monthRangeSettings.Style.TextRightMargin = 0;
	_monthRangeSettings.Style.TextBottomMargin = 0;
	_monthRangeSettings.Style.BorderTopColor = Color.FromArgb(255, 212, 208, 200);
	_monthRangeSettings.Style.BorderTopWidth = 0;
	_monthRangeSettings.Style.BorderLeftColor = Color.FromArgb(255, 212, 208, 200);
	_monthRangeSettings.Style.BorderLeftWidth = 0;
	_monthRangeSettings.Style.BorderBottomColor = Color.FromArgb(255, 128, 128, 128);
	_monthRangeSettings.Style.BorderBottomWidth = 0;
	_monthRangeSettings.Style.BorderRightColor = Color.FromArgb(255, 128, 128, 128);
	_monthRangeSettings.Style.BorderRightWidth = 0;
	_monthRangeSettings.Style.LineColor = Color.FromArgb(255, 0, 0, 0);
	_monthRangeSettings.Style.FillColor = Color.FromArgb(255, 255, 255, 255);
	_monthRangeSettings.Style.Brush = (MindFusion.Drawing.Brush)(MindFusion.Drawing.GraphicObject.Deserialize("s:#FFFFFFFF"));
	_monthRangeSettings.Style.HeaderFont = new Font("Microsoft Sans Serif", 8.000000F, FontStyle.Bold);
	_monthRangeSettings.Style.HeaderTextColor = Color.FromArgb(255, 255, 255, 255);
	_monthRangeSettings.Style.HeaderTextShadowStyle = ShadowStyle.None;
	_monthRangeSettings.Style.HeaderTextShadowColor = Color.FromArgb(255, 0, 0, 0);
	_monthRangeSettings.Style.HeaderTextShadowOffset = 2;
	_monthRangeSettings.Style.HeaderTextLeftMargin = 0;
	_monthRangeSettings.Style.HeaderTextTopMargin = 0;
	_monthRangeSettings.Style.HeaderTextRightMargin = 0;
	_monthRangeSettings.Style.HeaderTextBottomMargin = 0;
	_monthRangeSettings.Style.HeaderBorderTopColor = Color.FromArgb(255, 212, 208, 200);
	_monthRangeSettings.Style.HeaderBorderTopWidth = 0;
	_monthRangeSettings.Style.HeaderBorderLeftColor = Color.FromArgb(255, 212, 208, 200);
	_monthRangeSettings.Style.HeaderBorderLeftWidth = 0;
	_monthRangeSettings.Style.HeaderBorderBottomColor = Color.FromArgb(255, 128, 128, 128);
	_monthRangeSettings.Style.HeaderBorderBottomWidth = 0;
	_monthRangeSettings.Style.HeaderBorderRightColor = Color.FromArgb(255, 128, 128, 128);
	_monthRangeSettings.Style.HeaderBorderRightWidth = 0;
	_monthRangeSettings.Style.HeaderTextAlignment = MindFusion.Drawing.TextAlignment.Bottom;
	_monthRangeSettings.Style.HeaderBrush = (MindFusion.Drawing.Brush)(MindFusion.Drawing.GraphicObject.Deserialize("s:#FF0A246A"));
	_monthRangeSettings.Style.Image = null;
	_monthRangeSettings.Style.ImageIndex = -1;
	_monthRangeSettings.Style.ImageTransparency = 255;
	_monthRangeSettings.Style.ImageAlignment = MindFusion.Drawing.ImageAlignment.Center;
	// MonthsPerRow 2 times VisibleRows 2 gives 4, which equals NumberOfMonths below and the
	// ScrollInterval further down. Nothing recomputes those two counts from the grid shape, so
	// they keep matching its product only while they are edited along with it.
	_monthRangeSettings.MonthsPerRow = 2;
	_monthRangeSettings.VisibleRows = 2;
	_monthRangeSettings.NumberOfMonths = 4;
	_monthRangeSettings.ContentsMargin = 0;
	_monthRangeSettings.Margin = 1;
	_monthRangeSettings.MonthSpacing = 0;
	_monthRangeSettings.HeaderStyle = MonthRangeHeaderStyles.All;
	// The header is 24 high with HeaderSpacing 0, MonthSpacing 0, ContentsMargin 0 and Margin 1.
	// MonthRangeHeaderStyles.All is a single member here, not an OR of parts.
	_monthRangeSettings.HeaderHeight = 24;
	_monthRangeSettings.HeaderSpacing = 0;
	// Read as .NET custom date patterns, "MMMM, yyyy" gives the full month name, a comma and the
	// four-digit year. TitleSeparator is a spaced hyphen, and the month settings below reuse the
	// same TitleFormat.
	_monthRangeSettings.TitleFormat = "MMMM, yyyy";
	_monthRangeSettings.TitleSeparator = " - ";
	_monthRangeSettings.HeaderShadowStyle = ShadowStyle.None;
	_monthRangeSettings.HeaderShadowColor = Color.FromArgb(100, 0, 0, 0);
	_monthRangeSettings.HeaderShadowOffset = 3;
	_monthRangeSettings.ScrollInterval = 4;
	// Month settings hold DaySettings.Style for the individual days, an outer Style and a
	// PaddingDaysStyle. Each gets its own full list of assignments.
	_monthSettings = CreateMonthSettings();
	// The day style and the DaySettings values after it repeat the list view cell style and cell
	// settings value for value, including the null Brush and HeaderBrush and the regular-weight
	// header font.
	_monthSettings.DaySettings.Style.Font = new Font("Microsoft Sans Serif", 8.000000F);
	_monthSettings.DaySettings.Style.TextColor = Color.FromArgb(255, 0, 0, 0);
	_monthSettings.DaySettings.Style.TextShadowStyle = ShadowStyle.None;
	_monthSettings.DaySettings.Style.TextShadowColor = Color.FromArgb(255, 0, 0, 0);
	_monthSettings.DaySettings.Style.TextShadowOffset = 2;
	_monthSettings.DaySettings.Style.TextAlignment = MindFusion.Drawing.TextAlignment.Center;
	_monthSettings.DaySettings.Style.TextLeftMargin = 0;
	_monthSettings.DaySettings.Style.TextTopMargin = 0;
	_monthSettings.DaySettings.Style.TextRightMargin = 0;
	_monthSettings.DaySettings.Style.TextBottomMargin = 0;
	_monthSettings.DaySettings.Style.BorderTopColor = Color.FromArgb(255, 212, 208, 200);
	_monthSettings.DaySettings.Style.BorderTopWidth = 0;
	_monthSettings.DaySettings.Style.BorderLeftColor = Color.FromArgb(255, 212, 208, 200);
	_monthSettings.DaySettings.Style.BorderLeftWidth = 0;
	_monthSettings.DaySettings.Style.BorderBottomColor = Color.FromArgb(255, 128, 128, 128);
	_monthSettings.DaySettings.Style.BorderBottomWidth = 0;
	_monthSettings.DaySettings.Style.BorderRightColor = Color.FromArgb(255, 128, 128, 128);
	_monthSettings.DaySettings.Style.BorderRightWidth = 0;
	_monthSettings.DaySettings.Style.LineColor = Color.FromArgb(255, 0, 0, 0);
	_monthSettings.DaySettings.Style.FillColor = Color.FromArgb(255, 255, 255, 255);
	_monthSettings.DaySettings.Style.Brush = null;
	_monthSettings.DaySettings.Style.HeaderFont = new Font("Microsoft Sans Serif", 8.000000F);
	_monthSettings.DaySettings.Style.HeaderTextColor = Color.FromArgb(255, 0, 0, 0);
	_monthSettings.DaySettings.Style.HeaderTextShadowStyle = ShadowStyle.None;
	_monthSettings.DaySettings.Style.HeaderTextShadowColor = Color.FromArgb(255, 0, 0, 0);
	_monthSettings.DaySettings.Style.HeaderTextShadowOffset = 2;
	_monthSettings.DaySettings.Style.HeaderTextLeftMargin = 0;
	_monthSettings.DaySettings.Style.HeaderTextTopMargin = 0;
	_monthSettings.DaySettings.Style.HeaderTextRightMargin = 0;
	_monthSettings.DaySettings.Style.HeaderTextBottomMargin = 0;
	_monthSettings.DaySettings.Style.HeaderBorderTopColor = Color.FromArgb(255, 212, 208, 200);
	_monthSettings.DaySettings.Style.HeaderBorderTopWidth = 0;
	_monthSettings.DaySettings.Style.HeaderBorderLeftColor = Color.FromArgb(255, 212, 208, 200);
	_monthSettings.DaySettings.Style.HeaderBorderLeftWidth = 0;
	_monthSettings.DaySettings.Style.HeaderBorderBottomColor = Color.FromArgb(255, 128, 128, 128);
	_monthSettings.DaySettings.Style.HeaderBorderBottomWidth = 0;
	_monthSettings.DaySettings.Style.HeaderBorderRightColor = Color.FromArgb(255, 128, 128, 128);
	_monthSettings.DaySettings.Style.HeaderBorderRightWidth = 0;
	_monthSettings.DaySettings.Style.HeaderTextAlignment = MindFusion.Drawing.TextAlignment.Bottom;
	_monthSettings.DaySettings.Style.HeaderBrush = null;
	_monthSettings.DaySettings.Style.Image = null;
	_monthSettings.DaySettings.Style.ImageIndex = -1;
	_monthSettings.DaySettings.Style.ImageTransparency = 255;
	_monthSettings.DaySettings.Style.ImageAlignment = MindFusion.Drawing.ImageAlignment.Center;
	_monthSettings.DaySettings.Margin = 0;
	_monthSettings.DaySettings.HeaderPosition = Position.Top;
	_monthSettings.DaySettings.HeaderSize = 20;
	_monthSettings.DaySettings.ShowToday = State.False;
	_monthSettings.DaySettings.TodayColor = Color.FromArgb(255, 255, 165, 0);
	_monthSettings.DaySettings.TodayFillColor = Color.FromArgb(255, 255, 165, 0);
	_monthSettings.DaySettings.GeneralFormat = "d ";
	_monthSettings.DaySettings.FirstDayOfMonthFormat = "d ";
	_monthSettings.DaySettings.FirstDayOfYearFormat = "d ";
	_monthSettings.DaySettings.RotateHeader = State.False;
	// The outer month Style departs from the list view pattern in three ways. Its text uses the
	// (10, 36, 106) color and aligns Bottom, and all four borders are 1 wide in (0, 100, 0).
	_monthSettings.Style.Font = new Font("Microsoft Sans Serif", 8.000000F);
	_monthSettings.Style.TextColor = Color.FromArgb(255, 10, 36, 106);
	_monthSettings.Style.TextShadowStyle = ShadowStyle.None;
	_monthSettings.Style.TextShadowColor = Color.FromArgb(255, 0, 0, 0);
	_monthSettings.Style.TextShadowOffset = 2;
	_monthSettings.Style.TextAlignment = MindFusion.Drawing.TextAlignment.Bottom;
	_monthSettings.Style.TextLeftMargin = 0;
	_monthSettings.Style.TextTopMargin = 0;
	_monthSettings.Style.TextRightMargin = 0;
	_monthSettings.Style.TextBottomMargin = 0;
	_monthSettings.Style.BorderTopColor = Color.FromArgb(255, 0, 100, 0);
	_monthSettings.Style.BorderTopWidth = 1;
	_monthSettings.Style.BorderLeftColor = Color.FromArgb(255, 0, 100, 0);
	_monthSettings.Style.BorderLeftWidth = 1;
	_monthSettings.Style.BorderBottomColor = Color.FromArgb(255, 0, 100, 0);
	_monthSettings.Style.BorderBottomWidth = 1;
	_monthSettings.Style.BorderRightColor = Color.FromArgb(255, 0, 100, 0);
	_monthSettings.Style.BorderRightWidth = 1;
	_monthSettings.Style.LineColor = Color.FromArgb(255, 0, 0, 0);
	_monthSettings.Style.FillColor = Color.FromArgb(255, 255, 255, 255);
	// The body brush string appears nowhere else in the constructor, and FillColor is still set to
	// opaque white beside it.
	_monthSettings.Style.Brush = (MindFusion.Drawing.Brush)(MindFusion.Drawing.GraphicObject.Deserialize("s:#FFEEFFEE"));
	_monthSettings.Style.HeaderFont = new Font("Microsoft Sans Serif", 8.000000F, FontStyle.Bold);
	_monthSettings.Style.HeaderTextColor = Color.FromArgb(255, 255, 255, 255);
	_monthSettings.Style.HeaderTextShadowStyle = ShadowStyle.None;
	_monthSettings.Style.HeaderTextShadowColor = Color.FromArgb(255, 0, 0, 0);
	_monthSettings.Style.HeaderTextShadowOffset = 2;
	_monthSettings.Style.HeaderTextLeftMargin = 0;
	_monthSettings.Style.HeaderTextTopMargin = 0;
	_monthSettings.Style.HeaderTextRightMargin = 0;
	_monthSettings.Style.HeaderTextBottomMargin = 0;
	_monthSettings.Style.HeaderBorderTopColor = Color.FromArgb(255, 212, 208, 200);
	_monthSettings.Style.HeaderBorderTopWidth = 0;
	_monthSettings.Style.HeaderBorderLeftColor = Color.FromArgb(255, 212, 208, 200);
	_monthSettings.Style.HeaderBorderLeftWidth = 0;
	_monthSettings.Style.HeaderBorderBottomColor = Color.FromArgb(255, 128, 128, 128);
	_monthSettings.Style.HeaderBorderBottomWidth = 0;
	_monthSettings.Style.HeaderBorderRightColor = Color.FromArgb(255, 128, 128, 128);
	_monthSettings.Style.HeaderBorderRightWidth = 0;
	_monthSettings.Style.HeaderTextAlignment = MindFusion.Drawing.TextAlignment.Bottom;
	// This is the only header brush in the constructor built from a string with the same prefix as
	// the control style's hover brushes. Every other header brush uses the prefix of the plain
	// fill strings.
	_monthSettings.Style.HeaderBrush = (MindFusion.Drawing.Brush)(MindFusion.Drawing.GraphicObject.Deserialize("l:90;#FFB4DCB4;#FF3C783C;0;0;0;0;"));
	_monthSettings.Style.Image = null;
	_monthSettings.Style.ImageIndex = -1;
	_monthSettings.Style.ImageTransparency = 255;
	_monthSettings.Style.ImageAlignment = MindFusion.Drawing.ImageAlignment.Center;
	// PaddingDaysStyle sets Font and HeaderFont to null. Every border, line and fill color has
	// alpha 0, which in System.Drawing means fully transparent, and the border widths are -1
	// instead of 0 or 1. Its text is mid gray (128, 128, 128) aligned Left, and its image values
	// also differ: transparency -1 and alignment Left. The selection style further down follows
	// the same pattern.
	_monthSettings.PaddingDaysStyle.Font = null;
	_monthSettings.PaddingDaysStyle.TextColor = Color.FromArgb(255, 128, 128, 128);
	_monthSettings.PaddingDaysStyle.TextShadowStyle = ShadowStyle.None;
	_monthSettings.PaddingDaysStyle.TextShadowColor = Color.FromArgb(255, 0, 0, 0);
	_monthSettings.PaddingDaysStyle.TextShadowOffset = 2;
	_monthSettings.PaddingDaysStyle.TextAlignment = MindFusion.Drawing.TextAlignment.Left;
	_monthSettings.PaddingDaysStyle.TextLeftMargin = 0;
	_monthSettings.PaddingDaysStyle.TextTopMargin = 0;
	_monthSettings.PaddingDaysStyle.TextRightMargin = 0;
	_monthSettings.PaddingDaysStyle.TextBottomMargin = 0;
	_monthSettings.PaddingDaysStyle.BorderTopColor = Color.FromArgb(0, 0, 0, 0);
	_monthSettings.PaddingDaysStyle.BorderTopWidth = -1;
	_monthSettings.PaddingDaysStyle.BorderLeftColor = Color.FromArgb(0, 0, 0, 0);
	_monthSettings.PaddingDaysStyle.BorderLeftWidth = -1;
	_monthSettings.PaddingDaysStyle.BorderBottomColor = Color.FromArgb(0, 0, 0, 0);
	_monthSettings.PaddingDaysStyle.BorderBottomWidth = -1;
	_monthSettings.PaddingDaysStyle.BorderRightColor = Color.FromArgb(0, 0, 0, 0);
	_monthSettings.PaddingDaysStyle.BorderRightWidth = -1;
	_monthSettings.PaddingDaysStyle.LineColor = Color.FromArgb(0, 0, 0, 0);
	_monthSettings.PaddingDaysStyle.FillColor = Color.FromArgb(0, 0, 0, 0);
	_monthSettings.PaddingDaysStyle.Brush = null;
	_monthSettings.PaddingDaysStyle.HeaderFont = null;
	_monthSettings.PaddingDaysStyle.HeaderTextColor = Color.FromArgb(255, 128, 128, 128);
	_monthSettings.PaddingDaysStyle.HeaderTextShadowStyle = ShadowStyle.None;
	_monthSettings.PaddingDaysStyle.HeaderTextShadowColor = Color.FromArgb(255, 0, 0, 0);
	_monthSettings.PaddingDaysStyle.HeaderTextShadowOffset = 2;
	_monthSettings.PaddingDaysStyle.HeaderTextLeftMargin = 0;
	_monthSettings.PaddingDaysStyle.HeaderTextTopMargin = 0;
	_monthSettings.PaddingDaysStyle.HeaderTextRightMargin = 0;
	_monthSettings.PaddingDaysStyle.HeaderTextBottomMargin = 0;
	_monthSettings.PaddingDaysStyle.HeaderBorderTopColor = Color.FromArgb(0, 0, 0, 0);
	_monthSettings.PaddingDaysStyle.HeaderBorderTopWidth = -1;
	_monthSettings.PaddingDaysStyle.HeaderBorderLeftColor = Color.FromArgb(0, 0, 0, 0);
	_monthSettings.PaddingDaysStyle.HeaderBorderLeftWidth = -1;
	_monthSettings.PaddingDaysStyle.HeaderBorderBottomColor = Color.FromArgb(0, 0, 0, 0);
	_monthSettings.PaddingDaysStyle.HeaderBorderBottomWidth = -1;
	_monthSettings.PaddingDaysStyle.HeaderBorderRightColor = Color.FromArgb(0, 0, 0, 0);
	_monthSettings.PaddingDaysStyle.HeaderBorderRightWidth = -1;
	_monthSettings.PaddingDaysStyle.HeaderTextAlignment = MindFusion.Drawing.TextAlignment.Left;
	_monthSettings.PaddingDaysStyle.HeaderBrush = null;
	_monthSettings.PaddingDaysStyle.Image = null;
	_monthSettings.PaddingDaysStyle.ImageIndex = -1;
	_monthSettings.PaddingDaysStyle.ImageTransparency = -1;
	_monthSettings.PaddingDaysStyle.ImageAlignment = MindFusion.Drawing.ImageAlignment.Left;
	// The two header flags are joined with bitwise OR into one value, so both parts are requested
	// at once. Adding or removing a part means changing the OR expression.
	_monthSettings.HeaderStyle = MonthHeaderStyles.Left | MonthHeaderStyles.Middle;
	_monthSettings.ShowDayOfWeek = State.False;
	// Week headers use the Number style, while WeekNumbersHeaderWidth below is 0 and ShowDayOfWeek
	// is False.
	_monthSettings.WeekHeaderStyle = MonthWeekHeaderStyle.Number;
	_monthSettings.ShowPaddingDays = State.True;
	_monthSettings.DaySpacing = 1;
	_monthSettings.ContentsMargin = 0;
	_monthSettings.Margin = 1;
	_monthSettings.HeaderSpacing = 0;
	// The main header is 30 high and the sub header 16, with HeaderSpacing 0, ContentsMargin 0,
	// Margin 1 and DaySpacing 1 around them.
	_monthSettings.MainHeaderHeight = 30;
	_monthSettings.SubHeaderHeight = 16;
	_monthSettings.WeekNumbersHeaderWidth = 0;
	_monthSettings.TitleFormat = "MMMM, yyyy";
	_monthSettings.DayOfWeekFormat = DayOfWeekFormat.Short;
	_monthSettings.WeekHeaderFormat = "%w";
	_monthSettings.RotateWeekHeaderTexts = State.False;
	_monthSettings.HeaderShadowStyle = ShadowStyle.None;
	_monthSettings.HeaderShadowColor = Color.FromArgb(100, 0, 0, 0);
	_monthSettings.HeaderShadowOffset = 3;
	// No leading or trailing weeks are added and trailing weeks are not hidden. Padding days are
	// shown, but padding items are not.
	_monthSettings.LeadingWeekCount = 0;
	_monthSettings.TrailingWeekCount = 0;
	_monthSettings.CellLayout = MonthCellLayout.Resize;
	_monthSettings.HideTrailingWeeks = State.False;
	_monthSettings.ShowPaddingItems = State.False;
	// Resource view settings hold an outer Style, a WeekendStyle and three timeline blocks, each
	// with its own Style. Scroll, size, snap and visibility values follow them.
	_resourceViewSettings = CreateResourceViewSettings();
	_resourceViewSettings.Style.Font = new Font("Microsoft Sans Serif", 8.000000F);
	_resourceViewSettings.Style.TextColor = Color.FromArgb(255, 0, 0, 0);
	_resourceViewSettings.Style.TextShadowStyle = ShadowStyle.None;
	_resourceViewSettings.Style.TextShadowColor = Color.FromArgb(255, 0, 0, 0);
	_resourceViewSettings.Style.TextShadowOffset = 2;
	_resourceViewSettings.Style.TextAlignment = MindFusion.Drawing.TextAlignment.Center;
	_resourceViewSettings.Style.TextLeftMargin = 0;
	_resourceViewSettings.Style.TextTopMargin = 0;
	_resourceViewSettings.Style.TextRightMargin = 0;
	_resourceViewSettings.Style.TextBottomMargin = 0;
	_resourceViewSettings.Style.BorderTopColor = Color.FromArgb(255, 212, 208, 200);
	// Unlike the list view and month range styles, this Style gives its body borders width 1. It
	// keeps the light top-left and gray bottom-right colors.
	_resourceViewSettings.Style.BorderTopWidth = 1;
	_resourceViewSettings.Style.BorderLeftColor = Color.FromArgb(255, 212, 208, 200);
	_resourceViewSettings.Style.BorderLeftWidth = 1;
	_resourceViewSettings.Style.BorderBottomColor = Color.FromArgb(255, 128, 128, 128);
	_resourceViewSettings.Style.BorderBottomWidth = 1;
	_resourceViewSettings.Style.BorderRightColor = Color.FromArgb(255, 128, 128, 128);
	_resourceViewSettings.Style.BorderRightWidth = 1;
	_resourceViewSettings.Style.LineColor = Color.FromArgb(255, 0, 0, 0);
	_resourceViewSettings.Style.FillColor = Color.FromArgb(255, 255, 255, 255);
	_resourceViewSettings.Style.Brush = (MindFusion.Drawing.Brush)(MindFusion.Drawing.GraphicObject.Deserialize("s:#FFFFFFFF"));
	_resourceViewSettings.Style.HeaderFont = new Font("Microsoft Sans Serif", 8.000000F, FontStyle.Bold);
	_resourceViewSettings.Style.HeaderTextColor = Color.FromArgb(255, 255, 255, 255);
	_resourceViewSettings.Style.HeaderTextShadowStyle = ShadowStyle.None;
	_resourceViewSettings.Style.HeaderTextShadowColor = Color.FromArgb(255, 0, 0, 0);
	_resourceViewSettings.Style.HeaderTextShadowOffset = 2;
	_resourceViewSettings.Style.HeaderTextLeftMargin = 0;
	_resourceViewSettings.Style.HeaderTextTopMargin = 0;
	_resourceViewSettings.Style.HeaderTextRightMargin = 0;
	_resourceViewSettings.Style.HeaderTextBottomMargin = 0;
	_resourceViewSettings.Style.HeaderBorderTopColor = Color.FromArgb(255, 212, 208, 200);
	_resourceViewSettings.Style.HeaderBorderTopWidth = 0;
	_resourceViewSettings.Style.HeaderBorderLeftColor = Color.FromArgb(255, 212, 208, 200);
	_resourceViewSettings.Style.HeaderBorderLeftWidth = 0;
	_resourceViewSettings.Style.HeaderBorderBottomColor = Color.FromArgb(255, 128, 128, 128);
	_resourceViewSettings.Style.HeaderBorderBottomWidth = 0;
	_resourceViewSettings.Style.HeaderBorderRightColor = Color.FromArgb(255, 128, 128, 128);
	_resourceViewSettings.Style.HeaderBorderRightWidth = 0;
	_resourceViewSettings.Style.HeaderTextAlignment = MindFusion.Drawing.TextAlignment.Bottom;
	_resourceViewSettings.Style.HeaderBrush = (MindFusion.Drawing.Brush)(MindFusion.Drawing.GraphicObject.Deserialize("s:#FF0A246A"));
	_resourceViewSettings.Style.Image = null;
	_resourceViewSettings.Style.ImageIndex = -1;
	_resourceViewSettings.Style.ImageTransparency = 255;
	_resourceViewSettings.Style.ImageAlignment = MindFusion.Drawing.ImageAlignment.Center;
	// WeekendStyle matches the outer resource Style except that every border and header border
	// color is opaque black. The body borders stay 1 wide.
	_resourceViewSettings.WeekendStyle.Font = new Font("Microsoft Sans Serif", 8.000000F);
	_resourceViewSettings.WeekendStyle.TextColor = Color.FromArgb(255, 0, 0, 0);
	_resourceViewSettings.WeekendStyle.TextShadowStyle = ShadowStyle.None;
	_resourceViewSettings.WeekendStyle.TextShadowColor = Color.FromArgb(255, 0, 0, 0);
	_resourceViewSettings.WeekendStyle.TextShadowOffset = 2;
	_resourceViewSettings.WeekendStyle.TextAlignment = MindFusion.Drawing.TextAlignment.Center;
	_resourceViewSettings.WeekendStyle.TextLeftMargin = 0;
	_resourceViewSettings.WeekendStyle.TextTopMargin = 0;
	_resourceViewSettings.WeekendStyle.TextRightMargin = 0;
	_resourceViewSettings.WeekendStyle.TextBottomMargin = 0;
	_resourceViewSettings.WeekendStyle.BorderTopColor = Color.FromArgb(255, 0, 0, 0);
	_resourceViewSettings.WeekendStyle.BorderTopWidth = 1;
	_resourceViewSettings.WeekendStyle.BorderLeftColor = Color.FromArgb(255, 0, 0, 0);
	_resourceViewSettings.WeekendStyle.BorderLeftWidth = 1;
	_resourceViewSettings.WeekendStyle.BorderBottomColor = Color.FromArgb(255, 0, 0, 0);
	_resourceViewSettings.WeekendStyle.BorderBottomWidth = 1;
	_resourceViewSettings.WeekendStyle.BorderRightColor = Color.FromArgb(255, 0, 0, 0);
	_resourceViewSettings.WeekendStyle.BorderRightWidth = 1;
	_resourceViewSettings.WeekendStyle.LineColor = Color.FromArgb(255, 0, 0, 0);
	_resourceViewSettings.WeekendStyle.FillColor = Color.FromArgb(255, 255, 255, 255);
	_resourceViewSettings.WeekendStyle.Brush = (MindFusion.Drawing.Brush)(MindFusion.Drawing.GraphicObject.Deserialize("s:#FFFFFFFF"));
	_resourceViewSettings.WeekendStyle.HeaderFont = new Font("Microsoft Sans Serif", 8.000000F, FontStyle.Bold);
	_resourceViewSettings.WeekendStyle.HeaderTextColor = Color.FromArgb(255, 255, 255, 255);
	_resourceViewSettings.WeekendStyle.HeaderTextShadowStyle = ShadowStyle.None;
	_resourceViewSettings.WeekendStyle.HeaderTextShadowColor = Color.FromArgb(255, 0, 0, 0);
	_resourceViewSettings.WeekendStyle.HeaderTextShadowOffset = 2;
	_resourceViewSettings.WeekendStyle.HeaderTextLeftMargin = 0;
	_resourceViewSettings.WeekendStyle.HeaderTextTopMargin = 0;
	_resourceViewSettings.WeekendStyle.HeaderTextRightMargin = 0;
	_resourceViewSettings.WeekendStyle.HeaderTextBottomMargin = 0;
	_resourceViewSettings.WeekendStyle.HeaderBorderTopColor = Color.FromArgb(255, 0, 0, 0);
	_resourceViewSettings.WeekendStyle.HeaderBorderTopWidth = 0;
	_resourceViewSettings.WeekendStyle.HeaderBorderLeftColor = Color.FromArgb(255, 0, 0, 0);
	_resourceViewSettings.WeekendStyle.HeaderBorderLeftWidth = 0;
	_resourceViewSettings.WeekendStyle.HeaderBorderBottomColor = Color.FromArgb(255, 0, 0, 0);
	_resourceViewSettings.WeekendStyle.HeaderBorderBottomWidth = 0;
	_resourceViewSettings.WeekendStyle.HeaderBorderRightColor = Color.FromArgb(255, 0, 0, 0);
	_resourceViewSettings.WeekendStyle.HeaderBorderRightWidth = 0;
	_resourceViewSettings.WeekendStyle.HeaderTextAlignment = MindFusion.Drawing.TextAlignment.Bottom;
	_resourceViewSettings.WeekendStyle.HeaderBrush = (MindFusion.Drawing.Brush)(MindFusion.Drawing.GraphicObject.Deserialize("s:#FF0A246A"));
	_resourceViewSettings.WeekendStyle.Image = null;
	_resourceViewSettings.WeekendStyle.ImageIndex = -1;
	_resourceViewSettings.WeekendStyle.ImageTransparency = 255;
	_resourceViewSettings.WeekendStyle.ImageAlignment = MindFusion.Drawing.ImageAlignment.Center;
	// The view is Horizontal with TimelineScale 100. The three timeline blocks that follow run
	// from Day at the bottom through Month in the middle to Year at the top, each with UnitCount
	// 1.
	_resourceViewSettings.ViewStyle = ResourceViewStyle.Horizontal;
	_resourceViewSettings.Timelines = 2;
	_resourceViewSettings.TimelineScale = 100;
	// The three timeline styles copy the outer resource Style value for value, except that header
	// text aligns Right instead of Bottom.
	_resourceViewSettings.BottomTimelineSettings.Style.Font = new Font("Microsoft Sans Serif", 8.000000F);
	_resourceViewSettings.BottomTimelineSettings.Style.TextColor = Color.FromArgb(255, 0, 0, 0);
	_resourceViewSettings.BottomTimelineSettings.Style.TextShadowStyle = ShadowStyle.None;
	_resourceViewSettings.BottomTimelineSettings.Style.TextShadowColor = Color.FromArgb(255, 0, 0, 0);
	_resourceViewSettings.BottomTimelineSettings.Style.TextShadowOffset = 2;
	_resourceViewSettings.BottomTimelineSettings.Style.TextAlignment = MindFusion.Drawing.TextAlignment.Center;
	_resourceViewSettings.BottomTimelineSettings.Style.TextLeftMargin = 0;
	_resourceViewSettings.BottomTimelineSettings.Style.TextTopMargin = 0;
	_resourceViewSettings.BottomTimelineSettings.Style.TextRightMargin = 0;
	_resourceViewSettings.BottomTimelineSettings.Style.TextBottomMargin = 0;
	_resourceViewSettings.BottomTimelineSettings.Style.BorderTopColor = Color.FromArgb(255, 212, 208, 200);
	_resourceViewSettings.BottomTimelineSettings.Style.BorderTopWidth = 1;
	_resourceViewSettings.BottomTimelineSettings.Style.BorderLeftColor = Color.FromArgb(255, 212, 208, 200);
	_resourceViewSettings.BottomTimelineSettings.Style.BorderLeftWidth = 1;
	_resourceViewSettings.BottomTimelineSettings.Style.BorderBottomColor = Color.FromArgb(255, 128, 128, 128);
	_resourceViewSettings.BottomTimelineSettings.Style.BorderBottomWidth = 1;
	_resourceViewSettings.BottomTimelineSettings.Style.BorderRightColor = Color.FromArgb(255, 128, 128, 128);
	_resourceViewSettings.BottomTimelineSettings.Style.BorderRightWidth = 1;
	_resourceViewSettings.BottomTimelineSettings.Style.LineColor = Color.FromArgb(255, 0, 0, 0);
	_resourceViewSettings.BottomTimelineSettings.Style.FillColor = Color.FromArgb(255, 255, 255, 255);
	_resourceViewSettings.BottomTimelineSettings.Style.Brush = (MindFusion.Drawing.Brush)(MindFusion.Drawing.GraphicObject.Deserialize("s:#FFFFFFFF"));
	_resourceViewSettings.BottomTimelineSettings.Style.HeaderFont = new Font("Microsoft Sans Serif", 8.000000F, FontStyle.Bold);
	_resourceViewSettings.BottomTimelineSettings.Style.HeaderTextColor = Color.FromArgb(255, 255, 255, 255);
	_resourceViewSettings.BottomTimelineSettings.Style.HeaderTextShadowStyle = ShadowStyle.None;
	_resourceViewSettings.BottomTimelineSettings.Style.HeaderTextShadowColor = Color.FromArgb(255, 0, 0, 0);
	_resourceViewSettings.BottomTimelineSettings.Style.HeaderTextShadowOffset = 2;
	_resourceViewSettings.BottomTimelineSettings.Style.HeaderTextLeftMargin = 0;
	_resourceViewSettings.BottomTimelineSettings.Style.HeaderTextTopMargin = 0;
	_resourceViewSettings.BottomTimelineSettings.Style.HeaderTextRightMargin = 0;
	_resourceViewSettings.BottomTimelineSettings.Style.HeaderTextBottomMargin = 0;
	_resourceViewSettings.BottomTimelineSettings.Style.HeaderBorderTopColor = Color.FromArgb(255, 212, 208, 200);
	_resourceViewSettings.BottomTimelineSettings.Style.HeaderBorderTopWidth = 0;
	_resourceViewSettings.BottomTimelineSettings.Style.HeaderBorderLeftColor = Color.FromArgb(255, 212, 208, 200);
	_resourceViewSettings.BottomTimelineSettings.Style.HeaderBorderLeftWidth = 0;
	_resourceViewSettings.BottomTimelineSettings.Style.HeaderBorderBottomColor = Color.FromArgb(255, 128, 128, 128);
	_resourceViewSettings.BottomTimelineSettings.Style.HeaderBorderBottomWidth = 0;
	_resourceViewSettings.BottomTimelineSettings.Style.HeaderBorderRightColor = Color.FromArgb(255, 128, 128, 128);
	_resourceViewSettings.BottomTimelineSettings.Style.HeaderBorderRightWidth = 0;
	_resourceViewSettings.BottomTimelineSettings.Style.HeaderTextAlignment = MindFusion.Drawing.TextAlignment.Right;
	_resourceViewSettings.BottomTimelineSettings.Style.HeaderBrush = (MindFusion.Drawing.Brush)(MindFusion.Drawing.GraphicObject.Deserialize("s:#FF0A246A"));
	_resourceViewSettings.BottomTimelineSettings.Style.Image = null;
	_resourceViewSettings.BottomTimelineSettings.Style.ImageIndex = -1;
	_resourceViewSettings.BottomTimelineSettings.Style.ImageTransparency = 255;
	_resourceViewSettings.BottomTimelineSettings.Style.ImageAlignment = MindFusion.Drawing.ImageAlignment.Center;
	// The bottom timeline advances one day per unit. As a .NET custom date pattern, "d ddd" gives
	// the unpadded day number, a space and the abbreviated day name. ScrollStep and SnapUnit
	// further down also come to one day, so all three use the same length.
	_resourceViewSettings.BottomTimelineSettings.Unit = TimeUnit.Day;
	_resourceViewSettings.BottomTimelineSettings.UnitCount = 1;
	_resourceViewSettings.BottomTimelineSettings.Format = "d ddd";
	// Size 24 matches the middle timeline, while the top timeline is 30. Ticks 7 long are shown on
	// all three timelines. Spanned texts and the current-time marker are off on all three, with
	// SpanCellCount 0.
	_resourceViewSettings.BottomTimelineSettings.Size = 24;
	_resourceViewSettings.BottomTimelineSettings.ShowTicks = State.True;
	_resourceViewSettings.BottomTimelineSettings.TickSize = 7;
	_resourceViewSettings.BottomTimelineSettings.SpanTexts = State.False;
	_resourceViewSettings.BottomTimelineSettings.SpanCellCount = 0;
	_resourceViewSettings.BottomTimelineSettings.ShowCurrentTime = State.False;
	_resourceViewSettings.BottomTimelineSettings.NowColor = Color.FromArgb(255, 255, 165, 0);
	_resourceViewSettings.BottomTimelineSettings.NowFillColor = Color.FromArgb(255, 255, 165, 0);
	_resourceViewSettings.MiddleTimelineSettings.Style.Font = new Font("Microsoft Sans Serif", 8.000000F);
	_resourceViewSettings.MiddleTimelineSettings.Style.TextColor = Color.FromArgb(255, 0, 0, 0);
	_resourceViewSettings.MiddleTimelineSettings.Style.TextShadowStyle = ShadowStyle.None;
	_resourceViewSettings.MiddleTimelineSettings.Style.TextShadowColor = Color.FromArgb(255, 0, 0, 0);
	_resourceViewSettings.MiddleTimelineSettings.Style.TextShadowOffset = 2;
	_resourceViewSettings.MiddleTimelineSettings.Style.TextAlignment = MindFusion.Drawing.TextAlignment.Center;
	_resourceViewSettings.MiddleTimelineSettings.Style.TextLeftMargin = 0;
	_resourceViewSettings.MiddleTimelineSettings.Style.TextTopMargin = 0;
	_resourceViewSettings.MiddleTimelineSettings.Style.TextRightMargin = 0;
	_resourceViewSettings.MiddleTimelineSettings.Style.TextBottomMargin = 0;
	_resourceViewSettings.MiddleTimelineSettings.Style.BorderTopColor = Color.FromArgb(255, 212, 208, 200);
	_resourceViewSettings.MiddleTimelineSettings.Style.BorderTopWidth = 1;
	_resourceViewSettings.MiddleTimelineSettings.Style.BorderLeftColor = Color.FromArgb(255, 212, 208, 200);
	_resourceViewSettings.MiddleTimelineSettings.Style.BorderLeftWidth = 1;
	_resourceViewSettings.MiddleTimelineSettings.Style.BorderBottomColor = Color.FromArgb(255, 128, 128, 128);
	_resourceViewSettings.MiddleTimelineSettings.Style.BorderBottomWidth = 1;
	_resourceViewSettings.MiddleTimelineSettings.Style.BorderRightColor = Color.FromArgb(255, 128, 128, 128);
	_resourceViewSettings.MiddleTimelineSettings.Style.BorderRightWidth = 1;
	_resourceViewSettings.MiddleTimelineSettings.Style.LineColor = Color.FromArgb(255, 0, 0, 0);
	_resourceViewSettings.MiddleTimelineSettings.Style.FillColor = Color.FromArgb(255, 255, 255, 255);
	_resourceViewSettings.MiddleTimelineSettings.Style.Brush = (MindFusion.Drawing.Brush)(MindFusion.Drawing.GraphicObject.Deserialize("s:#FFFFFFFF"));
	_resourceViewSettings.MiddleTimelineSettings.Style.HeaderFont = new Font("Microsoft Sans Serif", 8.000000F, FontStyle.Bold);
	_resourceViewSettings.MiddleTimelineSettings.Style.HeaderTextColor = Color.FromArgb(255, 255, 255, 255);
	_resourceViewSettings.MiddleTimelineSettings.Style.HeaderTextShadowStyle = ShadowStyle.None;
	_resourceViewSettings.MiddleTimelineSettings.Style.HeaderTextShadowColor = Color.FromArgb(255, 0, 0, 0);
	_resourceViewSettings.MiddleTimelineSettings.Style.HeaderTextShadowOffset = 2;
	_resourceViewSettings.MiddleTimelineSettings.Style.HeaderTextLeftMargin = 0;
	_resourceViewSettings.MiddleTimelineSettings.Style.HeaderTextTopMargin = 0;
	_resourceViewSettings.MiddleTimelineSettings.Style.HeaderTextRightMargin = 0;
	_resourceViewSettings.MiddleTimelineSettings.Style.HeaderTextBottomMargin = 0;
	_resourceViewSettings.MiddleTimelineSettings.Style.HeaderBorderTopColor = Color.FromArgb(255, 212, 208, 200);
	_resourceViewSettings.MiddleTimelineSettings.Style.HeaderBorderTopWidth = 0;
	_resourceViewSettings.MiddleTimelineSettings.Style.HeaderBorderLeftColor = Color.FromArgb(255, 212, 208, 200);
	_resourceViewSettings.MiddleTimelineSettings.Style.HeaderBorderLeftWidth = 0;
	_resourceViewSettings.MiddleTimelineSettings.Style.HeaderBorderBottomColor = Color.FromArgb(255, 128, 128, 128);
	_resourceViewSettings.MiddleTimelineSettings.Style.HeaderBorderBottomWidth = 0;
	_resourceViewSettings.MiddleTimelineSettings.Style.HeaderBorderRightColor = Color.FromArgb(255, 128, 128, 128);
	_resourceViewSettings.MiddleTimelineSettings.Style.HeaderBorderRightWidth = 0;
	_resourceViewSettings.MiddleTimelineSettings.Style.HeaderTextAlignment = MindFusion.Drawing.TextAlignment.Right;
	_resourceViewSettings.MiddleTimelineSettings.Style.HeaderBrush = (MindFusion.Drawing.Brush)(MindFusion.Drawing.GraphicObject.Deserialize("s:#FF0A246A"));
	_resourceViewSettings.MiddleTimelineSettings.Style.Image = null;
	_resourceViewSettings.MiddleTimelineSettings.Style.ImageIndex = -1;
	_resourceViewSettings.MiddleTimelineSettings.Style.ImageTransparency = 255;
	_resourceViewSettings.MiddleTimelineSettings.Style.ImageAlignment = MindFusion.Drawing.ImageAlignment.Center;
	// The middle timeline counts months. As a .NET pattern, "MMMM" is the full month name.
	_resourceViewSettings.MiddleTimelineSettings.Unit = TimeUnit.Month;
	_resourceViewSettings.MiddleTimelineSettings.UnitCount = 1;
	_resourceViewSettings.MiddleTimelineSettings.Format = "MMMM";
	_resourceViewSettings.MiddleTimelineSettings.Size = 24;
	_resourceViewSettings.MiddleTimelineSettings.ShowTicks = State.True;
	_resourceViewSettings.MiddleTimelineSettings.TickSize = 7;
	_resourceViewSettings.MiddleTimelineSettings.SpanTexts = State.False;
	_resourceViewSettings.MiddleTimelineSettings.SpanCellCount = 0;
	_resourceViewSettings.MiddleTimelineSettings.ShowCurrentTime = State.False;
	_resourceViewSettings.MiddleTimelineSettings.NowColor = Color.FromArgb(255, 255, 165, 0);
	_resourceViewSettings.MiddleTimelineSettings.NowFillColor = Color.FromArgb(255, 255, 165, 0);
	_resourceViewSettings.TopTimelineSettings.Style.Font = new Font("Microsoft Sans Serif", 8.000000F);
	_resourceViewSettings.TopTimelineSettings.Style.TextColor = Color.FromArgb(255, 0, 0, 0);
	_resourceViewSettings.TopTimelineSettings.Style.TextShadowStyle = ShadowStyle.None;
	_resourceViewSettings.TopTimelineSettings.Style.TextShadowColor = Color.FromArgb(255, 0, 0, 0);
	_resourceViewSettings.TopTimelineSettings.Style.TextShadowOffset = 2;
	_resourceViewSettings.TopTimelineSettings.Style.TextAlignment = MindFusion.Drawing.TextAlignment.Center;
	_resourceViewSettings.TopTimelineSettings.Style.TextLeftMargin = 0;
	_resourceViewSettings.TopTimelineSettings.Style.TextTopMargin = 0;
	_resourceViewSettings.TopTimelineSettings.Style.TextRightMargin = 0;
	_resourceViewSettings.TopTimelineSettings.Style.TextBottomMargin = 0;
	_resourceViewSettings.TopTimelineSettings.Style.BorderTopColor = Color.FromArgb(255, 212, 208, 200);
	_resourceViewSettings.TopTimelineSettings.Style.BorderTopWidth = 1;
	_resourceViewSettings.TopTimelineSettings.Style.BorderLeftColor = Color.FromArgb(255, 212, 208, 200);
	_resourceViewSettings.TopTimelineSettings.Style.BorderLeftWidth = 1;
	_resourceViewSettings.TopTimelineSettings.Style.BorderBottomColor = Color.FromArgb(255, 128, 128, 128);
	_resourceViewSettings.TopTimelineSettings.Style.BorderBottomWidth = 1;
	_resourceViewSettings.TopTimelineSettings.Style.BorderRightColor = Color.FromArgb(255, 128, 128, 128);
	_resourceViewSettings.TopTimelineSettings.Style.BorderRightWidth = 1;
	_resourceViewSettings.TopTimelineSettings.Style.LineColor = Color.FromArgb(255, 0, 0, 0);
	_resourceViewSettings.TopTimelineSettings.Style.FillColor = Color.FromArgb(255, 255, 255, 255);
	_resourceViewSettings.TopTimelineSettings.Style.Brush = (MindFusion.Drawing.Brush)(MindFusion.Drawing.GraphicObject.Deserialize("s:#FFFFFFFF"));
	_resourceViewSettings.TopTimelineSettings.Style.HeaderFont = new Font("Microsoft Sans Serif", 8.000000F, FontStyle.Bold);
	_resourceViewSettings.TopTimelineSettings.Style.HeaderTextColor = Color.FromArgb(255, 255, 255, 255);
	_resourceViewSettings.TopTimelineSettings.Style.HeaderTextShadowStyle = ShadowStyle.None;
	_resourceViewSettings.TopTimelineSettings.Style.HeaderTextShadowColor = Color.FromArgb(255, 0, 0, 0);
	_resourceViewSettings.TopTimelineSettings.Style.HeaderTextShadowOffset = 2;
	_resourceViewSettings.TopTimelineSettings.Style.HeaderTextLeftMargin = 0;
	_resourceViewSettings.TopTimelineSettings.Style.HeaderTextTopMargin = 0;
	_resourceViewSettings.TopTimelineSettings.Style.HeaderTextRightMargin = 0;
	_resourceViewSettings.TopTimelineSettings.Style.HeaderTextBottomMargin = 0;
	_resourceViewSettings.TopTimelineSettings.Style.HeaderBorderTopColor = Color.FromArgb(255, 212, 208, 200);
	_resourceViewSettings.TopTimelineSettings.Style.HeaderBorderTopWidth = 0;
	_resourceViewSettings.TopTimelineSettings.Style.HeaderBorderLeftColor = Color.FromArgb(255, 212, 208, 200);
	_resourceViewSettings.TopTimelineSettings.Style.HeaderBorderLeftWidth = 0;
	_resourceViewSettings.TopTimelineSettings.Style.HeaderBorderBottomColor = Color.FromArgb(255, 128, 128, 128);
	_resourceViewSettings.TopTimelineSettings.Style.HeaderBorderBottomWidth = 0;
	_resourceViewSettings.TopTimelineSettings.Style.HeaderBorderRightColor = Color.FromArgb(255, 128, 128, 128);
	_resourceViewSettings.TopTimelineSettings.Style.HeaderBorderRightWidth = 0;
	_resourceViewSettings.TopTimelineSettings.Style.HeaderTextAlignment = MindFusion.Drawing.TextAlignment.Right;
	_resourceViewSettings.TopTimelineSettings.Style.HeaderBrush = (MindFusion.Drawing.Brush)(MindFusion.Drawing.GraphicObject.Deserialize("s:#FF0A246A"));
	_resourceViewSettings.TopTimelineSettings.Style.Image = null;
	_resourceViewSettings.TopTimelineSettings.Style.ImageIndex = -1;
	_resourceViewSettings.TopTimelineSettings.Style.ImageTransparency = 255;
	_resourceViewSettings.TopTimelineSettings.Style.ImageAlignment = MindFusion.Drawing.ImageAlignment.Center;
	// The top timeline counts years with the four-digit "yyyy" pattern and is 30 high, larger than
	// the 24 of the two timelines below it.
	_resourceViewSettings.TopTimelineSettings.Unit = TimeUnit.Year;
	_resourceViewSettings.TopTimelineSettings.UnitCount = 1;
	_resourceViewSettings.TopTimelineSettings.Format = "yyyy";
	_resourceViewSettings.TopTimelineSettings.Size = 30;
	_resourceViewSettings.TopTimelineSettings.ShowTicks = State.True;
	_resourceViewSettings.TopTimelineSettings.TickSize = 7;
	_resourceViewSettings.TopTimelineSettings.SpanTexts = State.False;
	_resourceViewSettings.TopTimelineSettings.SpanCellCount = 0;
	_resourceViewSettings.TopTimelineSettings.ShowCurrentTime = State.False;
	_resourceViewSettings.TopTimelineSettings.NowColor = Color.FromArgb(255, 255, 165, 0);
	_resourceViewSettings.TopTimelineSettings.NowFillColor = Color.FromArgb(255, 255, 165, 0);
	// TimeSpan.Parse reads "1.00:00:00" in the days.hours:minutes:seconds form, so the step is
	// exactly one day (24 hours). That equals the bottom timeline's unit and SnapUnit Day with
	// SnapUnitCount 1.
	_resourceViewSettings.ScrollStep = System.TimeSpan.Parse("1.00:00:00");
	// HeaderSpacing is -1 here, whereas the month and month range blocks use 0.
	_resourceViewSettings.HeaderSpacing = -1;
	// Lanes are 26 high and RowHeaderSize is 100. Row headers are grouped and rows are expandable,
	// and MinRowSize and MinItemSize further down are 20 and 15. MinItemSize 15 matches the
	// timetable's value.
	_resourceViewSettings.LaneSize = 26;
	_resourceViewSettings.GroupRowHeader = State.True;
	_resourceViewSettings.RowHeaderSize = 100;
	_resourceViewSettings.ExpandableRows = State.True;
	_resourceViewSettings.ExpandActiveItemOn = ItemAction.None;
	_resourceViewSettings.GridStyle = LineStyle.Solid;
	_resourceViewSettings.InnerGridStyle = LineStyle.Solid;
	// ResourceLengthMethod and ResourceResizeMethod both use their duration-based members, with
	// MinResourceLength 50 and ShowResourceDuration True.
	_resourceViewSettings.ResourceLengthMethod = ResourceLengthMethod.ResourceDuration;
	_resourceViewSettings.MinResourceLength = 50;
	_resourceViewSettings.VisibleRows = 1;
	_resourceViewSettings.MinRowSize = 20;
	_resourceViewSettings.MinItemSize = 15;
	_resourceViewSettings.SnapUnit = TimeUnit.Day;
	_resourceViewSettings.SnapUnitCount = 1;
	// Sub ticks are off but keep a size of 4, smaller than the timelines' TickSize 7.
	_resourceViewSettings.ShowSubTicks = State.False;
	_resourceViewSettings.SubTickSize = 4;
	_resourceViewSettings.ShowResourceDuration = State.True;
	_resourceViewSettings.ResourceResizeMethod = ResourceResizeMethod.DurationOnly;
	_resourceViewSettings.HeaderShadowStyle = ShadowStyle.None;
	_resourceViewSettings.HeaderShadowColor = Color.FromArgb(100, 0, 0, 0);
	_resourceViewSettings.HeaderShadowOffset = 3;
	// VisibleStartTime parses to zero and VisibleEndTime to one day, so the two are 24 hours
	// apart. HiddenDays None leaves every weekday in, and padding dates are shown.
	_resourceViewSettings.ShowPaddingDates = State.True;
	_resourceViewSettings.HiddenDays = DaysOfWeek.None;
	_resourceViewSettings.VisibleStartTime = System.TimeSpan.Parse("00:00:00");
	_resourceViewSettings.VisibleEndTime = System.TimeSpan.Parse("1.00:00:00");
	_resourceViewSettings.CellOffset = 0;
	_resourceViewSettings.EnableRowTitleFormat = State.False;
	// "{Name}" is stored as RowTitleFormat while EnableRowTitleFormat is False.
	_resourceViewSettings.RowTitleFormat = "{Name}";
	// Selection allows multiple elements and is enabled but not continuous. These three values go
	// straight to the Selection… overrides at the end, unchanged.
	_selectionAllowMultiple = State.True;
	_selectionEnabled = State.True;
	_selectionContinuous = State.False;
	// Unlike the settings objects, the selected-elements style is created with new instead of a
	// factory, so it is a fresh Style built for this instance alone. The name is written in full
	// as MindFusion.Scheduling.Style.
	_selectionSelectedElementsStyle = new MindFusion.Scheduling.Style();
	// Like the padding-days style, this style has null fonts, transparent borders of width -1,
	// Left alignment and image transparency -1. Its text is white rather than gray.
	_selectionSelectedElementsStyle.Font = null;
	_selectionSelectedElementsStyle.TextColor = Color.FromArgb(255, 255, 255, 255);
	_selectionSelectedElementsStyle.TextShadowStyle = ShadowStyle.None;
	_selectionSelectedElementsStyle.TextShadowColor = Color.FromArgb(255, 0, 0, 0);
	_selectionSelectedElementsStyle.TextShadowOffset = 2;
	_selectionSelectedElementsStyle.TextAlignment = MindFusion.Drawing.TextAlignment.Left;
	_selectionSelectedElementsStyle.TextLeftMargin = 0;
	_selectionSelectedElementsStyle.TextTopMargin = 0;
	_selectionSelectedElementsStyle.TextRightMargin = 0;
	_selectionSelectedElementsStyle.TextBottomMargin = 0;
	_selectionSelectedElementsStyle.BorderTopColor = Color.FromArgb(0, 0, 0, 0);
	_selectionSelectedElementsStyle.BorderTopWidth = -1;
	_selectionSelectedElementsStyle.BorderLeftColor = Color.FromArgb(0, 0, 0, 0);
	_selectionSelectedElementsStyle.BorderLeftWidth = -1;
	_selectionSelectedElementsStyle.BorderBottomColor = Color.FromArgb(0, 0, 0, 0);
	_selectionSelectedElementsStyle.BorderBottomWidth = -1;
	_selectionSelectedElementsStyle.BorderRightColor = Color.FromArgb(0, 0, 0, 0);
	_selectionSelectedElementsStyle.BorderRightWidth = -1;
	// Line and fill both use (10, 36, 106), the same value as the item fill color. The body and
	// header brushes both reuse the list view header-brush string.
	_selectionSelectedElementsStyle.LineColor = Color.FromArgb(255, 10, 36, 106);
	_selectionSelectedElementsStyle.FillColor = Color.FromArgb(255, 10, 36, 106);
	_selectionSelectedElementsStyle.Brush = (MindFusion.Drawing.Brush)(MindFusion.Drawing.GraphicObject.Deserialize("s:#FF0A246A"));
	_selectionSelectedElementsStyle.HeaderFont = null;
	_selectionSelectedElementsStyle.HeaderTextColor = Color.FromArgb(255, 255, 255, 255);
	_selectionSelectedElementsStyle.HeaderTextShadowStyle = ShadowStyle.None;
	_selectionSelectedElementsStyle.HeaderTextShadowColor = Color.FromArgb(255, 0, 0, 0);
	_selectionSelectedElementsStyle.HeaderTextShadowOffset = 2;
	_selectionSelectedElementsStyle.HeaderTextLeftMargin = 0;
	_selectionSelectedElementsStyle.HeaderTextTopMargin = 0;
	_selectionSelectedElementsStyle.HeaderTextRightMargin = 0;
	_selectionSelectedElementsStyle.HeaderTextBottomMargin = 0;
	_selectionSelectedElementsStyle.HeaderBorderTopColor = Color.FromArgb(0, 0, 0, 0);
	_selectionSelectedElementsStyle.HeaderBorderTopWidth = -1;
	_selectionSelectedElementsStyle.HeaderBorderLeftColor = Color.FromArgb(0, 0, 0, 0);
	_selectionSelectedElementsStyle.HeaderBorderLeftWidth = -1;
	_selectionSelectedElementsStyle.HeaderBorderBottomColor = Color.FromArgb(0, 0, 0, 0);
	_selectionSelectedElementsStyle.HeaderBorderBottomWidth = -1;
	_selectionSelectedElementsStyle.HeaderBorderRightColor = Color.FromArgb(0, 0, 0, 0);
	_selectionSelectedElementsStyle.HeaderBorderRightWidth = -1;
	_selectionSelectedElementsStyle.HeaderTextAlignment = MindFusion.Drawing.TextAlignment.Left;
	_selectionSelectedElementsStyle.HeaderBrush = (MindFusion.Drawing.Brush)(MindFusion.Drawing.GraphicObject.Deserialize("s:#FF0A246A"));
	_selectionSelectedElementsStyle.Image = null;
	_selectionSelectedElementsStyle.ImageIndex = -1;
	_selectionSelectedElementsStyle.ImageTransparency = -1;
	_selectionSelectedElementsStyle.ImageAlignment = MindFusion.Drawing.ImageAlignment.Left;
	_selectionStyle = SelectionStyle.Default;
	// Timetable settings carry four styles: the outer Style, TimelineStyle, CellStyle and
	// WorkTimeCellStyle. Sizes, time ranges, formats and behavior flags follow them.
	_timetableSettings = CreateTimetableSettings();
	// The outer timetable Style matches the resource view Style value for value: borders 1 wide, a
	// white body and bold white header text on the shared header brush string.
	_timetableSettings.Style.Font = new Font("Microsoft Sans Serif", 8.000000F);
	_timetableSettings.Style.TextColor = Color.FromArgb(255, 0, 0, 0);
	_timetableSettings.Style.TextShadowStyle = ShadowStyle.None;
	_timetableSettings.Style.TextShadowColor = Color.FromArgb(255, 0, 0, 0);
	_timetableSettings.Style.TextShadowOffset = 2;
	_timetableSettings.Style.TextAlignment = MindFusion.Drawing.TextAlignment.Center;
	_timetableSettings.Style.TextLeftMargin = 0;
	_timetableSettings.Style.TextTopMargin = 0;
	_timetableSettings.Style.TextRightMargin = 0;
	_timetableSettings.Style.TextBottomMargin = 0;
	_timetableSettings.Style.BorderTopColor = Color.FromArgb(255, 212, 208, 200);
	_timetableSettings.Style.BorderTopWidth = 1;
	_timetableSettings.Style.BorderLeftColor = Color.FromArgb(255, 212, 208, 200);
	_timetableSettings.Style.BorderLeftWidth = 1;
	_timetableSettings.Style.BorderBottomColor = Color.FromArgb(255, 128, 128, 128);
	_timetableSettings.Style.BorderBottomWidth = 1;
	_timetableSettings.Style.BorderRightColor = Color.FromArgb(255, 128, 128, 128);
	_timetableSettings.Style.BorderRightWidth = 1;
	_timetableSettings.Style.LineColor = Color.FromArgb(255, 0, 0, 0);
	_timetableSettings.Style.FillColor = Color.FromArgb(255, 255, 255, 255);
	_timetableSettings.Style.Brush = (MindFusion.Drawing.Brush)(MindFusion.Drawing.GraphicObject.Deserialize("s:#FFFFFFFF"));
	_timetableSettings.Style.HeaderFont = new Font("Microsoft Sans Serif", 8.000000F, FontStyle.Bold);
	_timetableSettings.Style.HeaderTextColor = Color.FromArgb(255, 255, 255, 255);
	_timetableSettings.Style.HeaderTextShadowStyle = ShadowStyle.None;
	_timetableSettings.Style.HeaderTextShadowColor = Color.FromArgb(255, 0, 0, 0);
	_timetableSettings.Style.HeaderTextShadowOffset = 2;
	_timetableSettings.Style.HeaderTextLeftMargin = 0;
	_timetableSettings.Style.HeaderTextTopMargin = 0;
	_timetableSettings.Style.HeaderTextRightMargin = 0;
	_timetableSettings.Style.HeaderTextBottomMargin = 0;
	_timetableSettings.Style.HeaderBorderTopColor = Color.FromArgb(255, 212, 208, 200);
	_timetableSettings.Style.HeaderBorderTopWidth = 0;
	_timetableSettings.Style.HeaderBorderLeftColor = Color.FromArgb(255, 212, 208, 200);
	_timetableSettings.Style.HeaderBorderLeftWidth = 0;
	_timetableSettings.Style.HeaderBorderBottomColor = Color.FromArgb(255, 128, 128, 128);
	_timetableSettings.Style.HeaderBorderBottomWidth = 0;
	_timetableSettings.Style.HeaderBorderRightColor = Color.FromArgb(255, 128, 128, 128);
	_timetableSettings.Style.HeaderBorderRightWidth = 0;
	_timetableSettings.Style.HeaderTextAlignment = MindFusion.Drawing.TextAlignment.Bottom;
	_timetableSettings.Style.HeaderBrush = (MindFusion.Drawing.Brush)(MindFusion.Drawing.GraphicObject.Deserialize("s:#FF0A246A"));
	_timetableSettings.Style.Image = null;
	_timetableSettings.Style.ImageIndex = -1;
	_timetableSettings.Style.ImageTransparency = 255;
	_timetableSettings.Style.ImageAlignment = MindFusion.Drawing.ImageAlignment.Center;
	// TimelineStyle has null fonts, white text and a white LineColor. Its body brush uses the same
	// string as its header brush, unlike the other outer styles, whose body brush differs from the
	// header brush.
	_timetableSettings.TimelineStyle.Font = null;
	_timetableSettings.TimelineStyle.TextColor = Color.FromArgb(255, 255, 255, 255);
	_timetableSettings.TimelineStyle.TextShadowStyle = ShadowStyle.None;
	_timetableSettings.TimelineStyle.TextShadowColor = Color.FromArgb(255, 0, 0, 0);
	_timetableSettings.TimelineStyle.TextShadowOffset = 2;
	_timetableSettings.TimelineStyle.TextAlignment = MindFusion.Drawing.TextAlignment.Center;
	_timetableSettings.TimelineStyle.TextLeftMargin = 0;
	_timetableSettings.TimelineStyle.TextTopMargin = 0;
	_timetableSettings.TimelineStyle.TextRightMargin = 0;
	_timetableSettings.TimelineStyle.TextBottomMargin = 0;
	_timetableSettings.TimelineStyle.BorderTopColor = Color.FromArgb(255, 212, 208, 200);
	_timetableSettings.TimelineStyle.BorderTopWidth = 1;
	_timetableSettings.TimelineStyle.BorderLeftColor = Color.FromArgb(255, 212, 208, 200);
	_timetableSettings.TimelineStyle.BorderLeftWidth = 1;
	_timetableSettings.TimelineStyle.BorderBottomColor = Color.FromArgb(255, 128, 128, 128);
	_timetableSettings.TimelineStyle.BorderBottomWidth = 1;
	_timetableSettings.TimelineStyle.BorderRightColor = Color.FromArgb(255, 128, 128, 128);
	_timetableSettings.TimelineStyle.BorderRightWidth = 1;
	_timetableSettings.TimelineStyle.LineColor = Color.FromArgb(255, 255, 255, 255);
	_timetableSettings.TimelineStyle.FillColor = Color.FromArgb(255, 255, 255, 255);
	_timetableSettings.TimelineStyle.Brush = (MindFusion.Drawing.Brush)(MindFusion.Drawing.GraphicObject.Deserialize("s:#FF0A246A"));
	_timetableSettings.TimelineStyle.HeaderFont = null;
	_timetableSettings.TimelineStyle.HeaderTextColor = Color.FromArgb(255, 255, 255, 255);
	_timetableSettings.TimelineStyle.HeaderTextShadowStyle = ShadowStyle.None;
	_timetableSettings.TimelineStyle.HeaderTextShadowColor = Color.FromArgb(255, 0, 0, 0);
	_timetableSettings.TimelineStyle.HeaderTextShadowOffset = 2;
	_timetableSettings.TimelineStyle.HeaderTextLeftMargin = 0;
	_timetableSettings.TimelineStyle.HeaderTextTopMargin = 0;
	_timetableSettings.TimelineStyle.HeaderTextRightMargin = 0;
	_timetableSettings.TimelineStyle.HeaderTextBottomMargin = 0;
	_timetableSettings.TimelineStyle.HeaderBorderTopColor = Color.FromArgb(255, 212, 208, 200);
	_timetableSettings.TimelineStyle.HeaderBorderTopWidth = 0;
	_timetableSettings.TimelineStyle.HeaderBorderLeftColor = Color.FromArgb(255, 212, 208, 200);
	_timetableSettings.TimelineStyle.HeaderBorderLeftWidth = 0;
	_timetableSettings.TimelineStyle.HeaderBorderBottomColor = Color.FromArgb(255, 128, 128, 128);
	_timetableSettings.TimelineStyle.HeaderBorderBottomWidth = 0;
	_timetableSettings.TimelineStyle.HeaderBorderRightColor = Color.FromArgb(255, 128, 128, 128);
	_timetableSettings.TimelineStyle.HeaderBorderRightWidth = 0;
	_timetableSettings.TimelineStyle.HeaderTextAlignment = MindFusion.Drawing.TextAlignment.Bottom;
	_timetableSettings.TimelineStyle.HeaderBrush = (MindFusion.Drawing.Brush)(MindFusion.Drawing.GraphicObject.Deserialize("s:#FF0A246A"));
	_timetableSettings.TimelineStyle.Image = null;
	_timetableSettings.TimelineStyle.ImageIndex = -1;
	_timetableSettings.TimelineStyle.ImageTransparency = 255;
	_timetableSettings.TimelineStyle.ImageAlignment = MindFusion.Drawing.ImageAlignment.Center;
	// CellStyle and WorkTimeCellStyle share the same text, body border, fill and null brush values
	// and differ only in their header border colors. With ShowWorkTime set to True further down,
	// their body values are still alike, so any contrast between work-time and other cells needs
	// an edit to one of these blocks.
	_timetableSettings.CellStyle.Font = null;
	_timetableSettings.CellStyle.TextColor = Color.FromArgb(255, 0, 0, 0);
	_timetableSettings.CellStyle.TextShadowStyle = ShadowStyle.None;
	_timetableSettings.CellStyle.TextShadowColor = Color.FromArgb(255, 0, 0, 0);
	_timetableSettings.CellStyle.TextShadowOffset = 2;
	_timetableSettings.CellStyle.TextAlignment = MindFusion.Drawing.TextAlignment.Center;
	_timetableSettings.CellStyle.TextLeftMargin = 0;
	_timetableSettings.CellStyle.TextTopMargin = 0;
	_timetableSettings.CellStyle.TextRightMargin = 0;
	_timetableSettings.CellStyle.TextBottomMargin = 0;
	_timetableSettings.CellStyle.BorderTopColor = Color.FromArgb(255, 0, 0, 0);
	_timetableSettings.CellStyle.BorderTopWidth = 1;
	_timetableSettings.CellStyle.BorderLeftColor = Color.FromArgb(255, 0, 0, 0);
	_timetableSettings.CellStyle.BorderLeftWidth = 1;
	_timetableSettings.CellStyle.BorderBottomColor = Color.FromArgb(255, 0, 0, 0);
	_timetableSettings.CellStyle.BorderBottomWidth = 1;
	_timetableSettings.CellStyle.BorderRightColor = Color.FromArgb(255, 0, 0, 0);
	_timetableSettings.CellStyle.BorderRightWidth = 1;
	_timetableSettings.CellStyle.LineColor = Color.FromArgb(255, 0, 0, 0);
	_timetableSettings.CellStyle.FillColor = Color.FromArgb(255, 255, 255, 255);
	_timetableSettings.CellStyle.Brush = null;
	_timetableSettings.CellStyle.HeaderFont = null;
	_timetableSettings.CellStyle.HeaderTextColor = Color.FromArgb(255, 0, 0, 0);
	_timetableSettings.CellStyle.HeaderTextShadowStyle = ShadowStyle.None;
	_timetableSettings.CellStyle.HeaderTextShadowColor = Color.FromArgb(255, 0, 0, 0);
	_timetableSettings.CellStyle.HeaderTextShadowOffset = 2;
	_timetableSettings.CellStyle.HeaderTextLeftMargin = 0;
	_timetableSettings.CellStyle.HeaderTextTopMargin = 0;
	_timetableSettings.CellStyle.HeaderTextRightMargin = 0;
	_timetableSettings.CellStyle.HeaderTextBottomMargin = 0;
	_timetableSettings.CellStyle.HeaderBorderTopColor = Color.FromArgb(255, 212, 208, 200);
	_timetableSettings.CellStyle.HeaderBorderTopWidth = 0;
	_timetableSettings.CellStyle.HeaderBorderLeftColor = Color.FromArgb(255, 212, 208, 200);
	_timetableSettings.CellStyle.HeaderBorderLeftWidth = 0;
	_timetableSettings.CellStyle.HeaderBorderBottomColor = Color.FromArgb(255, 128, 128, 128);
	_timetableSettings.CellStyle.HeaderBorderBottomWidth = 0;
	_timetableSettings.CellStyle.HeaderBorderRightColor = Color.FromArgb(255, 128, 128, 128);
	_timetableSettings.CellStyle.HeaderBorderRightWidth = 0;
	_timetableSettings.CellStyle.HeaderTextAlignment = MindFusion.Drawing.TextAlignment.Bottom;
	_timetableSettings.CellStyle.HeaderBrush = null;
	_timetableSettings.CellStyle.Image = null;
	_timetableSettings.CellStyle.ImageIndex = -1;
	_timetableSettings.CellStyle.ImageTransparency = 255;
	_timetableSettings.CellStyle.ImageAlignment = MindFusion.Drawing.ImageAlignment.Center;
	_timetableSettings.WorkTimeCellStyle.Font = null;
	_timetableSettings.WorkTimeCellStyle.TextColor = Color.FromArgb(255, 0, 0, 0);
	_timetableSettings.WorkTimeCellStyle.TextShadowStyle = ShadowStyle.None;
	_timetableSettings.WorkTimeCellStyle.TextShadowColor = Color.FromArgb(255, 0, 0, 0);
	_timetableSettings.WorkTimeCellStyle.TextShadowOffset = 2;
	_timetableSettings.WorkTimeCellStyle.TextAlignment = MindFusion.Drawing.TextAlignment.Center;
	_timetableSettings.WorkTimeCellStyle.TextLeftMargin = 0;
	_timetableSettings.WorkTimeCellStyle.TextTopMargin = 0;
	_timetableSettings.WorkTimeCellStyle.TextRightMargin = 0;
	_timetableSettings.WorkTimeCellStyle.TextBottomMargin = 0;
	_timetableSettings.WorkTimeCellStyle.BorderTopColor = Color.FromArgb(255, 0, 0, 0);
	_timetableSettings.WorkTimeCellStyle.BorderTopWidth = 1;
	_timetableSettings.WorkTimeCellStyle.BorderLeftColor = Color.FromArgb(255, 0, 0, 0);
	_timetableSettings.WorkTimeCellStyle.BorderLeftWidth = 1;
	_timetableSettings.WorkTimeCellStyle.BorderBottomColor = Color.FromArgb(255, 0, 0, 0);
	_timetableSettings.WorkTimeCellStyle.BorderBottomWidth = 1;
	_timetableSettings.WorkTimeCellStyle.BorderRightColor = Color.FromArgb(255, 0, 0, 0);
	_timetableSettings.WorkTimeCellStyle.BorderRightWidth = 1;
	_timetableSettings.WorkTimeCellStyle.LineColor = Color.FromArgb(255, 0, 0, 0);
	_timetableSettings.WorkTimeCellStyle.FillColor = Color.FromArgb(255, 255, 255, 255);
	_timetableSettings.WorkTimeCellStyle.Brush = null;
	_timetableSettings.WorkTimeCellStyle.HeaderFont = null;
	_timetableSettings.WorkTimeCellStyle.HeaderTextColor = Color.FromArgb(255, 0, 0, 0);
	_timetableSettings.WorkTimeCellStyle.HeaderTextShadowStyle = ShadowStyle.None;
	_timetableSettings.WorkTimeCellStyle.HeaderTextShadowColor = Color.FromArgb(255, 0, 0, 0);
	_timetableSettings.WorkTimeCellStyle.HeaderTextShadowOffset = 2;
	_timetableSettings.WorkTimeCellStyle.HeaderTextLeftMargin = 0;
	_timetableSettings.WorkTimeCellStyle.HeaderTextTopMargin = 0;
	_timetableSettings.WorkTimeCellStyle.HeaderTextRightMargin = 0;
	_timetableSettings.WorkTimeCellStyle.HeaderTextBottomMargin = 0;
	_timetableSettings.WorkTimeCellStyle.HeaderBorderTopColor = Color.FromArgb(255, 0, 0, 0);
	_timetableSettings.WorkTimeCellStyle.HeaderBorderTopWidth = 0;
	_timetableSettings.WorkTimeCellStyle.HeaderBorderLeftColor = Color.FromArgb(255, 0, 0, 0);
	_timetableSettings.WorkTimeCellStyle.HeaderBorderLeftWidth = 0;
	_timetableSettings.WorkTimeCellStyle.HeaderBorderBottomColor = Color.FromArgb(255, 0, 0, 0);
	_timetableSettings.WorkTimeCellStyle.HeaderBorderBottomWidth = 0;
	_timetableSettings.WorkTimeCellStyle.HeaderBorderRightColor = Color.FromArgb(255, 0, 0, 0);
	_timetableSettings.WorkTimeCellStyle.HeaderBorderRightWidth = 0;
	_timetableSettings.WorkTimeCellStyle.HeaderTextAlignment = MindFusion.Drawing.TextAlignment.Bottom;
	_timetableSettings.WorkTimeCellStyle.HeaderBrush = null;
	_timetableSettings.WorkTimeCellStyle.Image = null;
	_timetableSettings.WorkTimeCellStyle.ImageIndex = -1;
	_timetableSettings.WorkTimeCellStyle.ImageTransparency = 255;
	_timetableSettings.WorkTimeCellStyle.ImageAlignment = MindFusion.Drawing.ImageAlignment.Center;
	// TimelineSize 40, MainHeaderSize 24 and CellSize 25 are set here, and SubHeaderSize is 0.
	_timetableSettings.TimelineSize = 40;
	_timetableSettings.MainHeaderSize = 24;
	_timetableSettings.SubHeaderSize = 0;
	_timetableSettings.CellSize = 25;
	// Day and info header brushes are set, although ShowDayHeader and ShowInfoHeader further down
	// are both False.
	_timetableSettings.DayHeaderBrush = (MindFusion.Drawing.Brush)(MindFusion.Drawing.GraphicObject.Deserialize("s:#FFFFFFFF"));
	_timetableSettings.InfoHeaderBrush = (MindFusion.Drawing.Brush)(MindFusion.Drawing.GraphicObject.Deserialize("s:#FFFFFFFF"));
	_timetableSettings.StartTime = 0;
	_timetableSettings.EndTime = 1440;
	// TimeSpan.Parse reads "00:30:00" as thirty minutes. SnapInterval further down parses the same
	// text, so the two intervals are equal even though EnableSnapping is False.
	_timetableSettings.CellTime = System.TimeSpan.Parse("00:30:00");
	// Work time runs from hour 8 to hour 17. That is 17 − 8 = 9 hours, or 18 spans of the
	// 30-minute CellTime above.
	_timetableSettings.WorkTimeStartHour = 8;
	_timetableSettings.WorkTimeEndHour = 17;
	// Minutes show as two digits, with AM shown and twelve-hour format on. The GeneralFormat
	// further down agrees: as a .NET pattern, "h:mm tt" gives an unpadded 12-hour hour, two-digit
	// minutes and the AM/PM designator, as in "2:05 PM".
	_timetableSettings.MinuteFormat = MinuteFormat.TwoDigits;
	_timetableSettings.ShowAM = State.True;
	_timetableSettings.TwelveHourFormat = State.True;
	_timetableSettings.ShowMinutesInHourHeaders = State.True;
	// The value comes from MindFusion.Alignment, written in full, and SecondTimelineOffset is 1.
	_timetableSettings.SecondTimelineStyle = MindFusion.Alignment.Left;
	_timetableSettings.SecondTimelineOffset = 1;
	_timetableSettings.ShowCurrentTime = State.False;
	_timetableSettings.NowColor = Color.FromArgb(255, 255, 165, 0);
	_timetableSettings.NowFillColor = Color.FromArgb(255, 255, 165, 0);
	_timetableSettings.VisibleColumns = 1;
	_timetableSettings.ShowDayHeader = State.False;
	_timetableSettings.ShowInfoHeader = State.False;
	_timetableSettings.DayHeaderMinSize = 20;
	_timetableSettings.InfoHeaderSize = 20;
	// At most 4 all-day items are set. Columns can be resized, with MinColumnSize 20, and
	// MaxItemSize is 0 beside MinItemSize 15.
	_timetableSettings.MaxAllDayItems = 4;
	_timetableSettings.AllowResizeColumns = State.True;
	// As a .NET pattern, "MMM dd, yyyy" gives the abbreviated month name, the zero-padded day, a
	// comma and the four-digit year.
	_timetableSettings.HeaderDateFormat = "MMM dd, yyyy";
	_timetableSettings.MinColumnSize = 20;
	_timetableSettings.MinItemSize = 15;
	_timetableSettings.MaxItemSize = 0;
	_timetableSettings.ColumnBandSize = 5;
	_timetableSettings.ShowNavigationButtons = State.False;
	_timetableSettings.ShowMoreItemsCue = State.True;
	_timetableSettings.HeaderShadowStyle = ShadowStyle.None;
	_timetableSettings.HeaderShadowColor = Color.FromArgb(100, 0, 0, 0);
	_timetableSettings.HeaderShadowOffset = 3;
	// The timetable is Horizontal, and both header and timeline texts are rotated. Zoom is off,
	// with ZoomFactor left at 100.
	_timetableSettings.Orientation = Orientation.Horizontal;
	_timetableSettings.RotateHeaderTexts = State.True;
	_timetableSettings.RotateTimelineTexts = State.True;
	_timetableSettings.UseZoom = State.False;
	_timetableSettings.ZoomFactor = 100;
	_timetableSettings.GeneralFormat = "h:mm tt";
	// Hours are grouped, work time is shown, and clicking a day header selects the whole day.
	// ScrollStep is 1, grouping is not reversed, and padding is shown.
	_timetableSettings.GroupHours = State.True;
	_timetableSettings.ShowWorkTime = State.True;
	_timetableSettings.SelectWholeDayOnHeaderClick = State.True;
	_timetableSettings.ScrollStep = 1;
	_timetableSettings.ReverseGrouping = State.False;
	_timetableSettings.ShowPadding = State.True;
	_timetableSettings.EnableSnapping = State.False;
	_timetableSettings.SnapInterval = System.TimeSpan.Parse("00:30:00");
	_timetableSettings.ExpandActiveItemOn = ItemAction.None;
	// Day items, item spans and collisions are enabled, while automatic day change and work on
	// weekends are not. ItemOffset is 0 and ExpandActiveItemOn is None, as in the resource view.
	_timetableSettings.EnableDayItems = State.True;
	_timetableSettings.ShowItemSpans = State.True;
	_timetableSettings.ItemOffset = 0;
	_timetableSettings.EnableAutoDayChange = State.False;
	_timetableSettings.EnableCollisions = State.True;
	_timetableSettings.EnableWorkOnWeekends = State.False;
	// Week range settings repeat the month block's layout, DaySettings plus an outer Style, with
	// the differences noted below.
	_weekRangeSettings = CreateWeekRangeSettings();
	// The day style copies the month day style and the list view cell style value for value.
	_weekRangeSettings.DaySettings.Style.Font = new Font("Microsoft Sans Serif", 8.000000F);
	_weekRangeSettings.DaySettings.Style.TextColor = Color.FromArgb(255, 0, 0, 0);
	_weekRangeSettings.DaySettings.Style.TextShadowStyle = ShadowStyle.None;
	_weekRangeSettings.DaySettings.Style.TextShadowColor = Color.FromArgb(255, 0, 0, 0);
	_weekRangeSettings.DaySettings.Style.TextShadowOffset = 2;
	_weekRangeSettings.DaySettings.Style.TextAlignment = MindFusion.Drawing.TextAlignment.Center;
	_weekRangeSettings.DaySettings.Style.TextLeftMargin = 0;
	_weekRangeSettings.DaySettings.Style.TextTopMargin = 0;
	_weekRangeSettings.DaySettings.Style.TextRightMargin = 0;
	_weekRangeSettings.DaySettings.Style.TextBottomMargin = 0;
	_weekRangeSettings.DaySettings.Style.BorderTopColor = Color.FromArgb(255, 212, 208, 200);
	_weekRangeSettings.DaySettings.Style.BorderTopWidth = 0;
	_weekRangeSettings.DaySettings.Style.BorderLeftColor = Color.FromArgb(255, 212, 208, 200);
	_weekRangeSettings.DaySettings.Style.BorderLeftWidth = 0;
	_weekRangeSettings.DaySettings.Style.BorderBottomColor = Color.FromArgb(255, 128, 128, 128);
	_weekRangeSettings.DaySettings.Style.BorderBottomWidth = 0;
	_weekRangeSettings.DaySettings.Style.BorderRightColor = Color.FromArgb(255, 128, 128, 128);
	_weekRangeSettings.DaySettings.Style.BorderRightWidth = 0;
	_weekRangeSettings.DaySettings.Style.LineColor = Color.FromArgb(255, 0, 0, 0);
	_weekRangeSettings.DaySettings.Style.FillColor = Color.FromArgb(255, 255, 255, 255);
	_weekRangeSettings.DaySettings.Style.Brush = null;
	_weekRangeSettings.DaySettings.Style.HeaderFont = new Font("Microsoft Sans Serif", 8.000000F);
	_weekRangeSettings.DaySettings.Style.HeaderTextColor = Color.FromArgb(255, 0, 0, 0);
	_weekRangeSettings.DaySettings.Style.HeaderTextShadowStyle = ShadowStyle.None;
	_weekRangeSettings.DaySettings.Style.HeaderTextShadowColor = Color.FromArgb(255, 0, 0, 0);
	_weekRangeSettings.DaySettings.Style.HeaderTextShadowOffset = 2;
	_weekRangeSettings.DaySettings.Style.HeaderTextLeftMargin = 0;
	_weekRangeSettings.DaySettings.Style.HeaderTextTopMargin = 0;
	_weekRangeSettings.DaySettings.Style.HeaderTextRightMargin = 0;
	_weekRangeSettings.DaySettings.Style.HeaderTextBottomMargin = 0;
	_weekRangeSettings.DaySettings.Style.HeaderBorderTopColor = Color.FromArgb(255, 212, 208, 200);
	_weekRangeSettings.DaySettings.Style.HeaderBorderTopWidth = 0;
	_weekRangeSettings.DaySettings.Style.HeaderBorderLeftColor = Color.FromArgb(255, 212, 208, 200);
	_weekRangeSettings.DaySettings.Style.HeaderBorderLeftWidth = 0;
	_weekRangeSettings.DaySettings.Style.HeaderBorderBottomColor = Color.FromArgb(255, 128, 128, 128);
	_weekRangeSettings.DaySettings.Style.HeaderBorderBottomWidth = 0;
	_weekRangeSettings.DaySettings.Style.HeaderBorderRightColor = Color.FromArgb(255, 128, 128, 128);
	_weekRangeSettings.DaySettings.Style.HeaderBorderRightWidth = 0;
	_weekRangeSettings.DaySettings.Style.HeaderTextAlignment = MindFusion.Drawing.TextAlignment.Bottom;
	_weekRangeSettings.DaySettings.Style.HeaderBrush = null;
	_weekRangeSettings.DaySettings.Style.Image = null;
	_weekRangeSettings.DaySettings.Style.ImageIndex = -1;
	_weekRangeSettings.DaySettings.Style.ImageTransparency = 255;
	_weekRangeSettings.DaySettings.Style.ImageAlignment = MindFusion.Drawing.ImageAlignment.Center;
	_weekRangeSettings.DaySettings.Margin = 0;
	// The one DaySettings value that differs from the month and list cell settings: the header
	// position is Bottom instead of Top.
	_weekRangeSettings.DaySettings.HeaderPosition = Position.Bottom;
	_weekRangeSettings.DaySettings.HeaderSize = 20;
	_weekRangeSettings.DaySettings.ShowToday = State.False;
	_weekRangeSettings.DaySettings.TodayColor = Color.FromArgb(255, 255, 165, 0);
	_weekRangeSettings.DaySettings.TodayFillColor = Color.FromArgb(255, 255, 165, 0);
	_weekRangeSettings.DaySettings.GeneralFormat = "d ";
	_weekRangeSettings.DaySettings.FirstDayOfMonthFormat = "d ";
	_weekRangeSettings.DaySettings.FirstDayOfYearFormat = "d ";
	_weekRangeSettings.DaySettings.RotateHeader = State.False;
	// The outer week range Style equals the list view Style except that its body text aligns
	// Bottom instead of Center.
	_weekRangeSettings.Style.Font = new Font("Microsoft Sans Serif", 8.000000F);
	_weekRangeSettings.Style.TextColor = Color.FromArgb(255, 0, 0, 0);
	_weekRangeSettings.Style.TextShadowStyle = ShadowStyle.None;
	_weekRangeSettings.Style.TextShadowColor = Color.FromArgb(255, 0, 0, 0);
	_weekRangeSettings.Style.TextShadowOffset = 2;
	_weekRangeSettings.Style.TextAlignment = MindFusion.Drawing.TextAlignment.Bottom;
	_weekRangeSettings.Style.TextLeftMargin = 0;
	_weekRangeSettings.Style.TextTopMargin = 0;
	_weekRangeSettings.Style.TextRightMargin = 0;
	_weekRangeSettings.Style.TextBottomMargin = 0;
	_weekRangeSettings.Style.BorderTopColor = Color.FromArgb(255, 212, 208, 200);
	_weekRangeSettings.Style.BorderTopWidth = 0;
	_weekRangeSettings.Style.BorderLeftColor = Color.FromArgb(255, 212, 208, 200);
	_weekRangeSettings.Style.BorderLeftWidth = 0;
	_weekRangeSettings.Style.BorderBottomColor = Color.FromArgb(255, 128, 128, 128);
	_weekRangeSettings.Style.BorderBottomWidth = 0;
	_weekRangeSettings.Style.BorderRightColor = Color.FromArgb(255, 128, 128, 128);
	_weekRangeSettings.Style.BorderRightWidth = 0;
	_weekRangeSettings.Style.LineColor = Color.FromArgb(255, 0, 0, 0);
	_weekRangeSettings.Style.FillColor = Color.FromArgb(255, 255, 255, 255);
	_weekRangeSettings.Style.Brush = (MindFusion.Drawing.Brush)(MindFusion.Drawing.GraphicObject.Deserialize("s:#FFFFFFFF"));
	_weekRangeSettings.Style.HeaderFont = new Font("Microsoft Sans Serif", 8.000000F, FontStyle.Bold);
	_weekRangeSettings.Style.HeaderTextColor = Color.FromArgb(255, 255, 255, 255);
	_weekRangeSettings.Style.HeaderTextShadowStyle = ShadowStyle.None;
	_weekRangeSettings.Style.HeaderTextShadowColor = Color.FromArgb(255, 0, 0, 0);
	_weekRangeSettings.Style.HeaderTextShadowOffset = 2;
	_weekRangeSettings.Style.HeaderTextLeftMargin = 0;
	_weekRangeSettings.Style.HeaderTextTopMargin = 0;
	_weekRangeSettings.Style.HeaderTextRightMargin = 0;
	_weekRangeSettings.Style.HeaderTextBottomMargin = 0;
	_weekRangeSettings.Style.HeaderBorderTopColor = Color.FromArgb(255, 212, 208, 200);
	_weekRangeSettings.Style.HeaderBorderTopWidth = 0;
	_weekRangeSettings.Style.HeaderBorderLeftColor = Color.FromArgb(255, 212, 208, 200);
	_weekRangeSettings.Style.HeaderBorderLeftWidth = 0;
	_weekRangeSettings.Style.HeaderBorderBottomColor = Color.FromArgb(255, 128, 128, 128);
	_weekRangeSettings.Style.HeaderBorderBottomWidth = 0;
	_weekRangeSettings.Style.HeaderBorderRightColor = Color.FromArgb(255, 128, 128, 128);
	_weekRangeSettings.Style.HeaderBorderRightWidth = 0;
	_weekRangeSettings.Style.HeaderTextAlignment = MindFusion.Drawing.TextAlignment.Bottom;
	_weekRangeSettings.Style.HeaderBrush = (MindFusion.Drawing.Brush)(MindFusion.Drawing.GraphicObject.Deserialize("s:#FF0A246A"));
	_weekRangeSettings.Style.Image = null;
	_weekRangeSettings.Style.ImageIndex = -1;
	_weekRangeSettings.Style.ImageTransparency = 255;
	_weekRangeSettings.Style.ImageAlignment = MindFusion.Drawing.ImageAlignment.Center;
	// HeaderStyle is None and all three header heights below are 0, while ShowDayOfWeek is still
	// True.
	_weekRangeSettings.HeaderStyle = WeekRangeHeaderStyle.None;
	_weekRangeSettings.ShowDayOfWeek = State.True;
	_weekRangeSettings.OddMonthsBrush = null;
	_weekRangeSettings.EvenMonthsBrush = null;
	_weekRangeSettings.TimePeriodHeaderHeight = 0;
	_weekRangeSettings.ReferenceHeaderHeight = 0;
	_weekRangeSettings.DayNamesHeaderHeight = 0;
	// Five visible rows in the Month view style, with weekends grouped, Margin 1 and DayDistance
	// 1.
	_weekRangeSettings.VisibleRows = 5;
	_weekRangeSettings.GroupWeekends = State.True;
	_weekRangeSettings.ViewStyle = WeekRangeViewStyle.Month;
	_weekRangeSettings.Margin = 1;
	_weekRangeSettings.DayDistance = 1;
	// As a .NET pattern, "dd MMM" gives the zero-padded day and the abbreviated month name.
	// TitleSeparator is the same spaced hyphen as in the month range, and
	// GroupWeekendsTitleSeparator is a slash.
	_weekRangeSettings.TitleFormat = "dd MMM";
	_weekRangeSettings.TitleSeparator = " - ";
	_weekRangeSettings.GroupWeekendsTitleSeparator = "/";
	_weekRangeSettings.DayOfWeekFormat = DayOfWeekFormat.Short;
	_weekRangeSettings.HeaderShadowStyle = ShadowStyle.None;
	_weekRangeSettings.HeaderShadowColor = Color.FromArgb(100, 0, 0, 0);
	_weekRangeSettings.HeaderShadowOffset = 3;
	// The last assignment of the constructor. VisibleColumns 1 matches the list view and timetable
	// values.
	_weekRangeSettings.VisibleColumns = 1;
	}
	/// <summary>
	/// Every override below carries the same pair of attributes.
	/// DesignerSerializationVisibility.Hidden keeps the Windows Forms designer from writing the
	/// property into generated code, and Browsable(false) hides it from the property grid. Their
	/// values come from the constructor alone.
	/// </summary>
	[global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
	[global::System.ComponentModel.Browsable(false)]
	public override MindFusion.Scheduling.WinForms.ControlAppearance ControlAppearance
	{
		// Each getter returns its field directly, as the constructor left it, with no lazy
		// creation or null check. Overriding with only a getter keeps every property read-only
		// through this type.
		get { return _controlAppearance; }
	}
	[global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
	[global::System.ComponentModel.Browsable(false)]
	public override MindFusion.Scheduling.WinForms.ControlStyle ControlStyle
	{
		// Returns the object from the first factory block, holding the button and scroll bar
		// brushes deserialized at the start of the constructor.
		get { return _controlStyle; }
	}
	[global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
	[global::System.ComponentModel.Browsable(false)]
	public override MindFusion.Scheduling.WinForms.ListViewSettings ListViewSettings
	{
		// Returns the list view object with its three separately filled styles.
		get { return _listViewSettings; }
	}
	[global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
	[global::System.ComponentModel.Browsable(false)]
	public override MindFusion.Scheduling.WinForms.ItemSettings ItemSettings
	{
		// Returns the item settings whose four state styles currently hold identical values.
		get { return _itemSettings; }
	}
	[global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
	[global::System.ComponentModel.Browsable(false)]
	public override MindFusion.Scheduling.WinForms.MonthRangeSettings MonthRangeSettings
	{
		get { return _monthRangeSettings; }
	}
	[global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
	[global::System.ComponentModel.Browsable(false)]
	public override MindFusion.Scheduling.WinForms.MonthSettings MonthSettings
	{
		get { return _monthSettings; }
	}
	[global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
	[global::System.ComponentModel.Browsable(false)]
	public override MindFusion.Scheduling.WinForms.ResourceViewSettings ResourceViewSettings
	{
		// Returns the resource view object, including its three timeline blocks.
		get { return _resourceViewSettings; }
	}
	[global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
	[global::System.ComponentModel.Browsable(false)]
	public override MindFusion.Scheduling.WinForms.State SelectionAllowMultiple
	{
		// Returns State.True as set in the constructor. The two selection flags below return True
		// and False the same way.
		get { return _selectionAllowMultiple; }
	}
	[global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
	[global::System.ComponentModel.Browsable(false)]
	public override MindFusion.Scheduling.WinForms.State SelectionEnabled
	{
		get { return _selectionEnabled; }
	}
	[global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
	[global::System.ComponentModel.Browsable(false)]
	public override MindFusion.Scheduling.WinForms.State SelectionContinuous
	{
		get { return _selectionContinuous; }
	}
	[global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
	[global::System.ComponentModel.Browsable(false)]
	public override MindFusion.Scheduling.Style SelectionSelectedElementsStyle
	{
		// Returns the one Style created with new rather than through a factory.
		get { return _selectionSelectedElementsStyle; }
	}
	[global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
	[global::System.ComponentModel.Browsable(false)]
	public override MindFusion.Scheduling.WinForms.SelectionStyle SelectionStyle
	{
		get { return _selectionStyle; }
	}
	[global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
	[global::System.ComponentModel.Browsable(false)]
	public override MindFusion.Scheduling.WinForms.TimetableSettings TimetableSettings
	{
		// Returns the timetable object with its four styles and the 30-minute cell and snap
		// intervals.
		get { return _timetableSettings; }
	}
	[global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
	[global::System.ComponentModel.Browsable(false)]
	public override MindFusion.Scheduling.WinForms.WeekRangeSettings WeekRangeSettings
	{
		// Returns the week range object filled by the constructor's final block.
		get { return _weekRangeSettings; }
	}
}
}
