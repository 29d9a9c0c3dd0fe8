/*
 * Describes the resource-view settings of the compact scheduling namespace for the designer and
 * the property grid. Besides the Style override that ViewSettings asks for, it groups the view's
 * appearance (weekend style, view style, grid line styles) and its three timelines as nested
 * TimelineSettings objects. It also holds options for scrolling, lanes, rows, resource sizing,
 * snapping, sub ticks and the visible part of each day. Object-valued members carry Content
 * serialization so the designer edits them in place, and most scalar members carry Repaint so the
 * grid redraws after a change.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Design;
using MindFusion.Drawing;

namespace MindFusion.Scheduling.Compact
{
	/// <summary>
	/// The converter is resolved by name from its assembly-qualified string, and the settings then
	/// expand in the property grid. Unlike MonthSettings, this class is not sealed.
	/// </summary>
	[TypeConverter(@"
      System.ComponentModel.ExpandableObjectConverter, System,
      Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089
    ")]
	public class ResourceViewSettings : ViewSettings
	{
		/// <summary>
		/// Overrides the abstract Style declared by ViewSettings.
		/// </summary>
		[Description("The default visual appearance of calendar elements.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public override Style Style
		{
			get{ return null; }
			set{}
		}

		/// <summary>
		/// Content visibility makes the designer serialize this style's members rather than a new
		/// instance.
		/// </summary>
		[Description("The style of the weekend cells.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Style WeekendStyle
		{
			set{}
		}

		[Description("The style of the view.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public ResourceViewStyle ViewStyle
		{
			set{}
		}

		[Description("The number of timelines displayed in the view.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public int Timelines
		{
			set{}
		}
		
		[Description("The scale factor of the timeline.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public int TimelineScale
		{
			set{}
		}

		/// <summary>
		/// The three timelines are get-only; Content visibility lets the designer persist their
		/// members without needing a setter.
		/// </summary>
		[Description("The bottom timeline settings.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public TimelineSettings BottomTimelineSettings
		{
			get;
		}

		[Description("The middle timeline settings.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public TimelineSettings MiddleTimelineSettings
		{
			get;
		}

		[Description("The top timeline settings.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public TimelineSettings TopTimelineSettings
		{
			get;
		}

		/// <summary>
		/// ScrollStep is a TimeSpan, so the step is a length of time rather than a pixel distance.
		/// </summary>
		[Description("The time modification interval when the user scrolls the view.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public TimeSpan ScrollStep
		{
			set{}
		}

		[Description("The amount of space between headers.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public int HeaderSpacing
		{
			set{}
		}

		[Description("The size of a single lane.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public int LaneSize
		{
			set{}
		}
		
		[Description("Specifies whether the rows display the header as "+
			"a group header.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public State GroupRowHeader
		{
			set{}
		}
		
		[Description("The size of a row header.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public int RowHeaderSize
		{
			set{}
		}

		[Description("Specifies whether the rows in the resource view "+
			"can be collapsed.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public State ExpandableRows
		{
			set{}
		}

		[Description("Specifies whether and when the active (selected) item "+
			"should ignore collisions.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public ItemAction ExpandActiveItemOn
		{
			set{}
		}

		[Description("The style of the grid lines.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public LineStyle GridStyle
		{
			set{}
		}
		
		[Description("The style of the internal grid lines.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public LineStyle InnerGridStyle
		{
			set{}
		}

		[Description("The method used to calculate the length of the resources.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public ResourceLengthMethod ResourceLengthMethod
		{
			set{}
		}
		
		[Description("The minimum length for resources when the "+
			"ResourceLengthMethod is set to MinimumFixed.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public int MinResourceLength
		{
			set{}
		}
		
		[Description("The number of rows visible in the view.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public int VisibleRows
		{
			set{}
		}
		
		[Description("The smallest size allowed for resource rows.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public int MinRowSize
		{
			set{}
		}
		
		[Description("The smallest size allowed for resource items.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public int MinItemSize 
		{
			set{}
		}

		/// <summary>
		/// SnapUnit and SnapUnitCount pair a TimeUnit with a count, the same shape TimelineSettings
		/// uses for Unit and UnitCount.
		/// </summary>
		[Description("The time unit of the snap value.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public TimeUnit SnapUnit
		{
			set{}
		}
		
		[Description("The snap unit count.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public int SnapUnitCount
		{
			set{}
		}

		[Description("Specifies whether the view displays sub ticks in the "+
			"bottom timeline.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public State ShowSubTicks
		{
			set{}
		}

		[Description("The size of the sub ticks displayed in the bottom "+
			"timeline.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public int SubTickSize
		{
			set{}
		}

		[Description("Specifies whether to display the duration of "+
			"individual resources.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public State ShowResourceDuration
		{
			set{}
		}
		
		[Description("The method to be used when resizing resources in "+
			"the view.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public ResourceResizeMethod ResourceResizeMethod
		{
			set{}
		}
		
		[Description(@"Specifies whether to display padding days.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public State ShowPaddingDates
		{
			set{}
		}

		[Description("The days of the week that should not be displayed "+
	        "in the view.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public DaysOfWeek HiddenDays
		{
			set{}
		}

		/// <summary>
		/// VisibleStartTime and VisibleEndTime are TimeSpans measured within a day and bound the
		/// displayed part of each day.
		/// </summary>
		[Description("The first visible time of displayed days.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public TimeSpan VisibleStartTime
		{
			set{}
		}
		
		[Description("The last visible time of displayed days.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public TimeSpan VisibleEndTime
		{
			set{}
		}

		/// <summary>
		/// A float allows the first cell to start a fractional amount away from the origin.
		/// </summary>
		[Description("The time offset of the first cell from the origin "+
			"of the resource view.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public float CellOffset
		{
			set{}
		}

		/// <summary>
		/// EnableRowTitleFormat and RowTitleFormat have no design-time attributes, unlike the rest
		/// of the class.
		/// </summary>
		public State EnableRowTitleFormat
		{
			set{}

		}

		public string RowTitleFormat
		{
			set{}
		}
	}
}
