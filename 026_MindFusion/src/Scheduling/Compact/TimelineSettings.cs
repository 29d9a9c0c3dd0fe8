using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;

using MindFusion.Drawing;

namespace MindFusion.Scheduling.WinForms
{
	/// <summary>
	/// The class is sealed and expandable in the property grid, and is reached only through the
	/// get-only timeline properties.
	/// </summary>
	[TypeConverter(@"
      System.ComponentModel.ExpandableObjectConverter, System,
      Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089
    ")]
	public sealed class TimelineSettings
	{
		[Description("The style of the timeline.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Style Style
		{
			// Style is write-only, so Content serialization has no getter to read from.
			set{}
		}

		[Description("The time unit of the timeline.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public TimeUnit Unit
		{
			set{}
		}
		
		[Description("The number of units between adjacent ticks in "+
			"the timeline.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public int UnitCount
		{
			// UnitCount multiplies Unit; for example, a unit of hours with a count of 2 places
			// ticks two hours apart.
			set{}
		}

		[Description("The format of the displayed dates in the timeline.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public string Format
		{
			set{}
		}

		[Description("The size of the timeline.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public int Size
		{
			// TickSize is independent of Size; neither is checked against the other.
			set{}
		}

		[Description("Specifies whether the timeline displays tick lines.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public State ShowTicks
		{
			set{}
		}

		[Description("The size of the ticks displayed in the timeline.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public int TickSize
		{
			set{}
		}

		[Description("Specifies whether some cell texts will span more "+
			"than one cell.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public State SpanTexts
		{
			set{}
		}
		
		[Description("The number of cells to span.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public int SpanCellCount
		{
			// SpanCellCount matters only while SpanTexts is on; a zero or negative count is not
			// rejected.
			set{}
		}

		[Description("Specifies whether to indicate the current time in "+
			"the timeline.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public State ShowCurrentTime
		{
			set{}
		}
		
		[Description("The color used to mark the current time in the timeline.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public Color NowColor
		{
			// NowColor matters only while ShowCurrentTime is on.
			set{}
		}
	}
}
