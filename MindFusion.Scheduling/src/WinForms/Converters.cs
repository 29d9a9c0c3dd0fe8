using System;
using System.ComponentModel;

namespace MindFusion.Scheduling.WinForms
{
	/// <summary>
	/// Converts ListViewHeaderStyles values to and from text in the property grid.
	/// </summary>
	internal class ListViewHeaderStylesConverter : EnumConverter
	{
		public ListViewHeaderStylesConverter() : base(typeof(ListViewHeaderStyles))
		{
		}
	}

	/// <summary>
	/// Converts TimeUnit values to and from text in the property grid.
	/// </summary>
	internal class TimeUnitConverter : EnumConverter
	{
		public TimeUnitConverter() : base(typeof(TimeUnit))
		{
		}
	}
}
