/*
 * Declares, across MindFusion.Drawing, MindFusion.Scheduling and MindFusion.Scheduling.Compact, a
 * drawing wrapper, undoable commands, event-argument types, view and item settings, an Appointment
 * item and a date collection. Every member body is empty: getters return the type's default value,
 * setters discard what they receive, and methods, events and constructors do nothing. As a result
 * no state is shared between the types and no call order matters. The attributes only decide how
 * the designer's property grid shows each property and whether its serializer writes it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.Collections.Generic;
using System.Collections;

namespace MindFusion.Drawing
{
	/// <summary>
	/// The constructor discards the Graphics it is given and no member keeps state, so every
	/// drawing, clipping and transform call returns without touching any surface, and the getters
	/// report zero values.
	/// </summary>
	public class GraphicsEx
  {
		public GraphicsEx(System.Drawing.Graphics gx) { }

		public System.Drawing.Point Scroll {
			// default(Point) is (0,0), so a caller that offsets coordinates by Scroll leaves them
			// unchanged.
			get { return default(System.Drawing.Point); }
		}
		
		public System.Drawing.Region Clip {
			// The setter is the only accessor and its body is empty, so an assigned Region has no
			// effect and cannot be read back.
			set {}
		}

		public System.Drawing.RectangleF ClipBounds {
			// Returns a RectangleF whose X, Y, Width and Height are all 0.
			get {return default(System.Drawing.RectangleF);}
		}

		/// <summary>
		/// The constructor keeps no reference to the Graphics, so disposing a GraphicsEx never
		/// disposes that Graphics; the code that created it still has to dispose it.
		/// </summary>
		public void Dispose() {}

		/// <summary>
		/// These overloads take the destination as a rectangle, a point or x/y values, some with an
		/// extra Color, and every one of them returns without drawing.
		/// </summary>
		public void DrawImage(System.Drawing.Image img, Rectangle dest, Rectangle src) {}
		public void DrawImage(Image img, Rectangle dest, Rectangle src, Color c) {}
		public void DrawImage(Image img, Point p) {}
		public void DrawImage(Image img, Point p, Color c) {}
		public void DrawImage(Image img, int x, int y) {}
		public void DrawImage(Image img, int x, int y, Color c) {}
		public void DrawLine(System.Drawing.Pen p, System.Drawing.Point p1, System.Drawing.Point p2) {}
		public void DrawLine(System.Drawing.Pen p, int x1, int y1, int x2, int y2) {}
    public void DrawRectangle(System.Drawing.Pen p, System.Drawing.Rectangle r) {}
		public void DrawRectangle(System.Drawing.Pen p, int x, int y, int w, int h) {}
		/// <summary>
		/// The DrawString overloads differ only in how the position is given and in the extra
		/// TextAlignment argument, and none of them renders text.
		/// </summary>
		public void DrawString(string s, System.Drawing.Font f, System.Drawing.Brush b, 
			System.Drawing.Point p) {}
		public void DrawString(string s, System.Drawing.Font f, 
			System.Drawing.Brush b, System.Drawing.Rectangle r) {}
		public void DrawString(string s, System.Drawing.Font f, TextAlignment align, 
			System.Drawing.Brush b, System.Drawing.Rectangle r) {}
		public void FillRectangle(System.Drawing.Brush b, System.Drawing.Rectangle r) {}
		public void DrawPolygon(System.Drawing.Pen p, System.Drawing.Point[] pts) {}
		public void FillPolygon(System.Drawing.Brush b, System.Drawing.Point[] pts) {}
		public void Clear(System.Drawing.Color c) {}
		/// <summary>
		/// No offset is stored, so drawing after TranslateTransform(10, 20) lands where it would
		/// without the call, and ResetTransform has nothing to undo.
		/// </summary>
		public void TranslateTransform(int dx, int dy) {}
		public void ResetTransform() {}
	}
}

namespace MindFusion.Scheduling
{
	/// <summary>
	/// Undo and Redo are protected internal overrides, so they can be called from this assembly and
	/// from derived classes. Both bodies are empty, so undoing a removal puts nothing back.
	/// </summary>
	public class RemoveItemCommand : Command
	{
		protected override internal void Undo() {}
		protected override internal void Redo() {}
	}
}

namespace MindFusion.Scheduling.Compact
{
	/// <summary>
	/// The getter returns default(int), so OldListLane always reads 0.
	/// </summary>
	public class ItemListLaneChangedEventArgs : ItemEventArgs
	{
		public int OldListLane { get { return default(int); } }
	}

	/// <summary>
	/// The converter is named by an assembly-qualified string that the designer resolves by name.
	/// ExpandableObjectConverter makes the property grid show these settings as an expandable node
	/// with their own properties.
	/// </summary>
	[TypeConverter("\r\n      System.ComponentModel.ExpandableObjectConverter, System,\r\n      Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089\r\n    ")]
	public class WeekRangeSettings : ViewSettings
	{
		/// <summary>
		/// Content tells the designer serializer to write the properties of the CellSettings object
		/// instead of assigning a new instance, but this read-only getter returns null.
		/// </summary>
		[TypeConverter("\r\n        System.ComponentModel.ExpandableObjectConverter, System,\r\n        Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089\r\n      ")]
		[DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
		[Description("Settings used to visualize days in a WeekRange view.")]
		public CellSettings DaySettings { get { return default(CellSettings); } }
		
		/// <summary>
		/// Only the set accessor is overridden, so reading Style runs the ViewSettings getter, and
		/// values assigned here are discarded.
		/// </summary>
		[DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
		[Description("The default visual appearance of calendar elements.")]
		public override Style Style { set { } }
		
		/// <summary>
		/// RefreshProperties.Repaint makes the property grid redraw its values after this property
		/// changes. The same attribute on the other settings in this file works the same way.
		/// </summary>
		[Description("The style of the time-period header, displayed above the day-names header.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public WeekRangeHeaderStyle HeaderStyle { set { } }
		
		[Description("Specifies whether the day names are displayed in the header area of the WeekRange view.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public State ShowDayOfWeek { set { } }
		
		/// <summary>
		/// Hidden together with Browsable(false) keeps this brush out of the property grid and out
		/// of designer-generated code, so it can only be assigned in code, where the setter
		/// discards it.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public MindFusion.Drawing.Brush OddMonthsBrush { set { } }
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public MindFusion.Drawing.Brush EvenMonthsBrush { set { } }
		
		/// <summary>
		/// The three header heights are write-only and discard their values, so assigning them
		/// changes no layout.
		/// </summary>
		[Description("The height of the time-period header in the WeekRange view.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public int TimePeriodHeaderHeight { set { } }
		
		[Description("The height of the reference header in the WeekRange view.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public int ReferenceHeaderHeight { set { } }
		
		[RefreshProperties(RefreshProperties.Repaint)]
		[Description("The height of the day-names header in the WeekRange view.")]
		public int DayNamesHeaderHeight { set { } }
		
		/// <summary>
		/// NumberOfDays is read-only and returns 0.
		/// </summary>
		[Description("The total number of days displayed in the WeekRange view.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public int NumberOfDays { get { return default(int); } }
		
		[Description("The number of weeks visible at a time.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public int VisibleRows { set { } }
		
		[RefreshProperties(RefreshProperties.Repaint)]
		[Description("Specifies whether weekend days are grouped in a single calendar cell.")]
		public State GroupWeekends { set { } }
		
		[RefreshProperties(RefreshProperties.Repaint)]
		[Description("The style of the WeekRange view.")]
		public WeekRangeViewStyle ViewStyle { set { } }
		
		[Description("The distance between the outermost border and the rest of the calendar contents.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public int Margin { set { } }
		
		[Description("The distance between adjacent days.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public int DayDistance { set { } }
		
		[RefreshProperties(RefreshProperties.Repaint)]
		[Description("The format of the calendar's title.")]
		public string TitleFormat { set { } }
		
		[RefreshProperties(RefreshProperties.Repaint)]
		[Description("The string used as a separator in the calendar's title.")]
		public string TitleSeparator { set { } }
		
		/// <summary>
		/// According to its description, this separator applies only when GroupWeekends is enabled;
		/// like that setter, it stores nothing.
		/// </summary>
		[RefreshProperties(RefreshProperties.Repaint)]
		[Description("The separator string displayed between the weekend day names when GroupWeekends is enabled.")]
		public string GroupWeekendsTitleSeparator { set { } }
		
		[Description("The display format of days of the week.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public DayOfWeekFormat DayOfWeekFormat { set { } }
		
		[RefreshProperties(RefreshProperties.Repaint)]
		[Description("The number of columns visible in a view displaying multiple references.")]
		public int VisibleColumns { set { } }
	}

	/// <summary>
	/// No constructor or setter fills these values, so Date is DateTime.MinValue, Button is
	/// MouseButtons.None, Bounds is Rectangle.Empty and Index is 0.
	/// </summary>
	public class DateEventArgs : System.EventArgs
	{
		public System.DateTime Date { get { return default(System.DateTime); } }
		public System.Windows.Forms.MouseButtons Button { get { return default(System.Windows.Forms.MouseButtons); } }
		public System.Drawing.Rectangle Bounds { get { return default(System.Drawing.Rectangle); } }
		public int Index { get { return default(int); } }
	}
}

namespace MindFusion.Scheduling
{
	/// <summary>
	/// Commands returns null, so a foreach over it throws NullReferenceException. Undo and Redo run
	/// no child commands.
	/// </summary>
	public class CompositeCommand : Command
	{
		public System.Collections.Generic.List<Command> Commands { get { return default(System.Collections.Generic.List<Command>); } }
		protected override internal void Undo() {}
		protected override internal void Redo() {}
	}

	/// <summary>
	/// Each setter-only override replaces just the set accessor, so reading Location, Task, Id, the
	/// times, flags or texts runs Item's getter, which these setters never update.
	/// </summary>
	public class Appointment : Item
	{
		public Appointment() { }

		/// <summary>
		/// Contacts and Resources override only the getter and return null. Hidden and
		/// Browsable(false) keep both properties out of the grid and out of generated code.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public override ContactCollection Contacts { get { return default(ContactCollection); } }
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override ResourceCollection Resources { get { return default(ResourceCollection); } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public override Location Location { set { } }
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Task Task { set { } }
		[Description("The id of the appointment.")]
		[Category("Data")]
		public override string Id { set { } }
		/// <summary>
		/// DefaultValue(false) lets the grid show false as the unchanged value and lets the
		/// serializer skip writing it. The setter itself stores nothing.
		/// </summary>
		[Description("Specifies whether users are forbidden to modify this appointment.")]
		[Category("Behavior")]
		[DefaultValue(typeof(bool), "false")]
		public override bool Locked { set { } }
		/// <summary>
		/// StartTime and EndTime discard their values, so nothing here compares the end time with
		/// the start time.
		/// </summary>
		[Description("The scheduled start time of the appointment.")]
		[Category("Data")]
		public override System.DateTime StartTime { set { } }
		[Description("The scheduled end time of the appointment.")]
		[Category("Data")]
		public override System.DateTime EndTime { set { } }
		[Category("Behavior")]
		[DefaultValue(typeof(bool), "true")]
		[Description("Specifies whether users are allowed to change the appointment's start time.")]
		public override bool AllowChangeStart { set { } }
		[DefaultValue(typeof(bool), "true")]
		[Description("Specifies whether users are allowed to change the appointment's end time.")]
		[Category("Behavior")]
		public override bool AllowChangeEnd { set { } }
		[Description("Specifies whether users are allowed move the appointment.")]
		[DefaultValue(typeof(bool), "true")]
		[Category("Behavior")]
		public override bool AllowMove { set { } }
		[Description("Specifies whether the appointment is an all-day event.")]
		[DefaultValue(typeof(bool), "false")]
		[Category("Data")]
		public override bool AllDayEvent { set { } }
		[Description("The header text of the appointment.")]
		[Category("Data")]
		[DefaultValue(typeof(string), "")]
		public override string HeaderText { set { } }
		[Category("Data")]
		[Description("The description text of the appointment.")]
		[DefaultValue(typeof(string), "")]
		public override string DescriptionText { set { } }
		/// <summary>
		/// Subject and Details declare no getter and override nothing, so they cannot be read
		/// through Appointment at all.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string Subject { set { } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public string Details { set { } }
		/// <summary>
		/// Attendees returns null.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ContactCollection Attendees { get { return default(ContactCollection); } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public override MindFusion.Scheduling.Reminder Reminder { set { } }
		[Category("Appearance")]
		[Description("The style associated with the appointment.")]
		public override Style Style { set { } }
		[Description("The style applied to the appointment when it is selected.")]
		[Category("Appearance")]
		public override Style SelectedStyle { set { } }
		/// <summary>
		/// Visible carries no attributes of its own, and its assignments are discarded like the
		/// other setters.
		/// </summary>
		public override bool Visible { set { } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public override object Tag { set { } }
		/// <summary>
		/// SaveTo writes nothing into the element and LoadFrom reads nothing from it, so a
		/// save-and-load round trip leaves both the XmlElement and the appointment unchanged.
		/// </summary>
		public override void SaveTo(System.Xml.XmlElement element, XmlSerializationContext ctx) { }
		public override void LoadFrom(System.Xml.XmlElement element, XmlSerializationContext ctx) { }
	}
}

namespace MindFusion.Scheduling.Compact
{
	/// <summary>
	/// Unlike the view settings, ItemSettings has no base class other than object. The converter
	/// still lets it expand as a nested node in the property grid.
	/// </summary>
	[TypeConverter("\r\n      System.ComponentModel.ExpandableObjectConverter, System,\r\n      Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089\r\n    ")]
	public class ItemSettings
	{
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Description("The appearance Style used to paint schedule items that don't have a distinct style assigned to them.")]
		public Style Style { set { } }
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Description("The Style used to paint selected schedule items.")]
		public Style SelectedItemStyle { set { } }
		
		/// <summary>
		/// Size, Spacing and Padding are write-only and discard the values assigned to them.
		/// </summary>
		[Description("The size of schedule items drawn in the calendar.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public int Size { set { } }
		
		[Description("The amount of space between adjacent items.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public int Spacing { set { } }
		
		[Description("The amount of space between each item and the frame lines of the calendar cell that contains the item.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public int Padding { set { } }
		/// <summary>
		/// The four side paddings carry no Description or Repaint attributes, so the grid lists
		/// them without help text, and each of them discards its value.
		/// </summary>
		public int PaddingLeft { set { } }
		public int PaddingTop { set { } }
		public int PaddingRight { set { } }
		public int PaddingBottom { set { } }
		[RefreshProperties(RefreshProperties.Repaint)]
		[Description("Specifies whether to display a 'more items' icon in a calendar cell which isn't big enough to contain all of its items.")]
		public State ShowMoreItemsCue { set { } }
		
		[Description("Specifies whether to display small arrows at the beginning or at the end of each incomplete segment to indicate that the schedule item continues in an adjacent calendar cell.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public State ShowContinuationArrows { set { } }
		
		[Description("Specifies whether to cap incomplete item segments.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public State CapIncompleteSegments { set { } }
		
		[Description("Specifies whether to display schedule items in the calendar.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public State ItemsVisible { set { } }
		
		/// <summary>
		/// ShadowStyle, ShadowColor and ShadowOffset are accepted and dropped, so shadows keep
		/// whatever appearance other code gives them.
		/// </summary>
		[RefreshProperties(RefreshProperties.Repaint)]
		[Description("The style of the shadow cast by the items.")]
		public ShadowStyle ShadowStyle { set { } }
		
		[Description("The color of the shadow cast by the items.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public Color ShadowColor { set { } }
		
		[Description("The offset of the shadows from the items that cast them.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public int ShadowOffset { set { } }
		
		[Description("The size of the move band of items in the Timetable view.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public int MoveBandSize { set { } }
		
		[RefreshProperties(RefreshProperties.Repaint)]
		[Description("The size of the bands used to resize an item in the Timetable view.")]
		public int ResizeBandSize { set { } }
		
		[Description("The size of the item header for non all-day items in the Timetable view.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public int HeaderSize { set { } }
		
		[Description("Specifies whether the recurrence icon of recurring items is displayed.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public State ShowRecurrenceIcons { set { } }
		
		[Description("Specifies whether the icon of recurrence exception items is displayed.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public State ShowRecurrenceExceptionIcons { set { } }
		
		[Description("Specifies whether the reminder icon of items is displayed.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public State ShowReminderIcons { set { } }
		
		[Description("Specifies whether the default item rendering is enabled.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public State EnableDefaultRendering { set { } }
		
		/// <summary>
		/// The body is empty and does not raise SettingsChanged, so an override that calls the base
		/// method triggers no notification.
		/// </summary>
		protected virtual void OnSettingsChanged(System.EventArgs e) { }
		
		/// <summary>
		/// The add and remove accessors do not store handlers, so subscribers are never invoked,
		/// and removing a handler that was never added has no effect.
		/// </summary>
		public event System.EventHandler SettingsChanged {
			add {}
			remove {}
		}
	}

	/// <summary>
	/// Add, Insert, Remove, RemoveAt and CopyTo do nothing, so Count stays 0 through them. Members
	/// reached through CollectionBase's IList implementation still act on InnerList.
	/// </summary>
	public sealed class DateCollection : System.Collections.CollectionBase
	{
		/// <summary>
		/// The indexer has only a setter, which discards the date, so an element cannot be read
		/// through this indexer.
		/// </summary>
		public System.DateTime this[int index] { set { } }
		/// <summary>
		/// This Clear hides the non-virtual CollectionBase.Clear. A call through a DateCollection
		/// reference runs this empty method, while a call through a CollectionBase reference
		/// empties InnerList and runs the OnClear and OnClearComplete hooks.
		/// </summary>
		public void Clear() { }
		public void Add(System.DateTime date) { }
		public void Remove(System.DateTime date) { }
		public void RemoveAt(int i) { }
		public void Insert(int i, System.DateTime date) { }
		public void CopyTo(DateCollection c, int i) { }
		/// <summary>
		/// CollectionBase calls these hooks after it changes its contents through IList or its own
		/// Clear; here they do nothing.
		/// </summary>
		protected override void OnClearComplete() { }
		protected override void OnInsertComplete(int index, object value) { }
		protected override void OnRemoveComplete(int index, object value) { }
		protected override void OnSetComplete(int index, object oldVal, object newVal) { }
	}

	/// <summary>
	/// Every value reads as its default: both old times are DateTime.MinValue, OldResources is
	/// null, and both resize flags are false.
	/// </summary>
	public class ItemModifiedEventArgs : ItemEventArgs
	{
		public System.DateTime OldStartTime { get { return default(System.DateTime); } }
		public System.DateTime OldEndTime { get { return default(System.DateTime); } }
		public ResourceCollection OldResources { get { return default(ResourceCollection); } }
		public bool ResizeStart { get { return default(bool); } }
		public bool ResizeEnd { get { return default(bool); } }
	}

	public class ItemConfirmEventArgs : ItemEventArgs
	{
		/// <summary>
		/// Confirm is write-only and discards the assigned value.
		/// </summary>
		public bool Confirm { set { } }
	}

	public class ItemEditConfirmEventArgs : ItemConfirmEventArgs
	{
		/// <summary>
		/// NewText returns null.
		/// </summary>
		public string NewText { get { return default(string); } }
	}

	public class ItemsEventArgs : System.EventArgs
	{
		/// <summary>
		/// ItemInfo returns null, so enumerating it throws NullReferenceException.
		/// </summary>
		public System.Collections.Generic.ICollection<MindFusion.Scheduling.Compact.ModifiedItemInfo> ItemInfo { get { return default(System.Collections.Generic.ICollection<MindFusion.Scheduling.Compact.ModifiedItemInfo>); } }
	}
}

namespace MindFusion.Scheduling
{
	/// <summary>
	/// Like RemoveItemCommand, its Undo and Redo are protected internal and empty, so undo leaves
	/// the added item in place.
	/// </summary>
	public class AddItemCommand : Command
	{
		protected override internal void Undo() {}
		protected override internal void Redo() {}
	}
}

namespace MindFusion.Drawing
{
	/// <summary>
	/// The constructor ignores the color and the Color setter discards its value, so neither keeps
	/// a color.
	/// </summary>
	public class SolidBrush : Brush
	{
		public SolidBrush(System.Drawing.Color color) { }
		
		public System.Drawing.Color Color { set { } }
	}
}

namespace MindFusion.Scheduling.Compact
{
	/// <summary>
	/// Sealed and without members, so it can only be created with its implicit parameterless
	/// constructor.
	/// </summary>
	public sealed class SelectionState
	{
	}

	/// <summary>
	/// Sealed, so month-range settings cannot be specialized. It shares the expandable-converter
	/// and designer attributes used by WeekRangeSettings.
	/// </summary>
	[TypeConverter("\r\n      System.ComponentModel.ExpandableObjectConverter, System,\r\n      Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089\r\n    ")]
	public sealed class MonthRangeSettings : ViewSettings
	{
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Description("The default visual appearance of calendar elements.")]
		public override Style Style { set { } }
		
		/// <summary>
		/// MonthsPerRow, VisibleRows and NumberOfMonths shape the grid of months by their
		/// descriptions, but all three setters discard their values.
		/// </summary>
		[Description("The number of months to be displayed on a row.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public int MonthsPerRow { set { } }
		
		[RefreshProperties(RefreshProperties.Repaint)]
		[Description("The number of rows to display at the same time.")]
		public int VisibleRows { set { } }
		
		[RefreshProperties(RefreshProperties.Repaint)]
		[Description("The total number of months to be displayed.")]
		public int NumberOfMonths { set { } }
		
		[RefreshProperties(RefreshProperties.Repaint)]
		[Description("The spacing between the contents border and the actual contents of the view.")]
		public int ContentsMargin { set { } }
		
		[RefreshProperties(RefreshProperties.Repaint)]
		[Description("The spacing between the outermost border of the view and its contents.")]
		public int Margin { set { } }
		
		[Description("The spacing between adjacent months.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public int MonthSpacing { set { } }
		
		/// <summary>
		/// HeaderStyle, HeaderHeight and HeaderSpacing are write-only and discard their values.
		/// </summary>
		[Description("The style of the view's header.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public MonthRangeHeaderStyles HeaderStyle { set { } }
		
		[Description("The height of the header.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public int HeaderHeight { set { } }
		
		[RefreshProperties(RefreshProperties.Repaint)]
		[Description("The amount of space between the headers.")]
		public int HeaderSpacing { set { } }
		
		[RefreshProperties(RefreshProperties.Repaint)]
		[Description("The string used to format the year's title.")]
		public string TitleFormat { set { } }
		
		[RefreshProperties(RefreshProperties.Repaint)]
		[Description("The string used as a title separator in an year view that displays more than 1 month at a time.")]
		public string TitleSeparator { set { } }
		
		/// <summary>
		/// ScrollInterval counts months per scroll-button press by its description, and its setter
		/// discards the value.
		/// </summary>
		[RefreshProperties(RefreshProperties.Repaint)]
		[Description("The number of months to scroll the view back or forth in time when a scroll button is pressed.")]
		public int ScrollInterval { set { } }
	}
}
