/*
 * Describes the month-view settings of the compact scheduling namespace for the designer and the
 * property grid. It exposes a nested DaySettings object, the Style override that ViewSettings
 * requires, and write-only properties for headers, padding days, spacing, margins, formats, week
 * counts and cell layout. The members are annotated for design-time use: Description supplies the
 * grid's help text, and RefreshProperties.Repaint asks the grid to redraw after a value changes.
 * DesignerSerializationVisibility.Content marks the object-valued properties.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Design;

namespace MindFusion.Scheduling.Compact
{
	/// <summary>
	/// The converter is named by an assembly-qualified string, so the designer resolves it by name.
	/// ExpandableObjectConverter shows the settings as an expandable node with their
	/// sub-properties.
	/// </summary>
	[TypeConverter(@"
      System.ComponentModel.ExpandableObjectConverter, System,
      Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089
    ")]
	public sealed class MonthSettings : ViewSettings
	{
		/// <summary>
		/// Get-only. Content visibility makes the designer write the nested object's own properties
		/// rather than assign a new instance, which a property without a setter could not take.
		/// </summary>
		[Description("Settings used to visualize days in SingleMonth and "+
			"MonthRange views.")]
		[TypeConverter(@"
        System.ComponentModel.ExpandableObjectConverter, System,
        Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089
      ")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public CellSettings DaySettings
		{
			get;
		}

		/// <summary>
		/// Overrides the abstract Style declared by ViewSettings; Content visibility applies to the
		/// members of the returned object.
		/// </summary>
		[Description("The default visual appearance of calendar elements.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public override Style Style
		{
			get{ return null; }
			set{}
		}

		[Description("The appearance settings for the days from previous "+
			"and next months, shown when the ShowPaddingDays property is "+
			"enabled.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Style PaddingDaysStyle
		{
			set{}
		}

		/// <summary>
		/// Repaint makes the property grid redraw its entries after a new value is set, so values
		/// shown alongside are brought up to date.
		/// </summary>
		[Description("The style of the month's header.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public MonthHeaderStyles HeaderStyle
		{
			set{}
		}
		
		[Description("Specifies whether the day names are displayed in "+
			"the month's header.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public State ShowDayOfWeek
		{
			set{}
		}

		[Description("The style of the week numbers header.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public MonthWeekHeaderStyle WeekHeaderStyle
		{
			set{}
		}
		
		[Description("Specifies whether to display days from the previous and "+
			"next months at the beginning and the end of the current one, in "+
			"order to fill the whole grid of day cells.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public State ShowPaddingDays
		{
			set{}
		}
		
		[Description("The amount of space between adjacent days.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public int DaySpacing
		{
			set{}
		}

		[Description("The amount of space between the month's day cells and"+
			" the month's bounding rectangle.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public int ContentsMargin
		{
			set{}
		}

		[Description("The amount of space between the outermost frame of "+
			"the month and the month's contents.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public int Margin
		{
			set{}
		}
		
		[Description("The amount of space between headers.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public int HeaderSpacing
		{
			set{}
		}

		[Description("The height of the main header in a month view.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public int MainHeaderHeight
		{
			set{}
		}
		
		[Description("The height of the secondary header in a month view.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public int SubHeaderHeight
		{
			set{}
		}

		[Description("The width of the header, which displays week numbers.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public int WeekNumbersHeaderWidth
		{
			set{}
		}

		[Description("The string used to format the month's title.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public string TitleFormat
		{
			set{}
		}
		
		[Description("The format of the day names displayed in the day "+
			"of week header.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public DayOfWeekFormat DayOfWeekFormat
		{
			set{}
		}

		[Description("The format of the text displayed in the week header.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public string WeekHeaderFormat
		{
			set{}
		}

		[Description("The number of full weeks displayed from the "+
			"previous month.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public int LeadingWeekCount
		{
			set{}
		}

		[Description("The number of full weeks displayed from the "+
			"next month.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public int TrailingWeekCount
		{
			set{}
		}

		[Description("The layout of the cells in SingleMonth and "+
			"MonthRange views.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public MonthCellLayout CellLayout
		{
			set{}
		}

		/// <summary>
		/// HideTrailingWeeks and ShowPaddingItems carry no Description or RefreshProperties
		/// attributes, unlike the members above.
		/// </summary>
		public State HideTrailingWeeks
		{
			set{}
		}

		public State ShowPaddingItems
		{
			set{}
		}
	}
}
