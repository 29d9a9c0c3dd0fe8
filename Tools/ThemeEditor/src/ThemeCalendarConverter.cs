/*
 * Controls what the property grid lists when a ThemeCalendar is expanded. First come three
 * synthetic entries for base theme, current view and text rendering, then ten named settings
 * properties taken from the default expandable descriptors. Each synthetic descriptor reads and
 * writes one ThemeCalendar property. It falls back to a fixed default when the component is not a
 * ThemeCalendar or the value is null. It then raises the value-changed notification so the grid
 * refreshes.
 */
using System.Drawing.Text;
using System.Reflection;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace MindFusion.Scheduling.WinForms.Tools.ThemeEditor
{
	public class ThemeCalendarConverter : ExpandableObjectConverter
	{
		/// <summary>
		/// Exposes ThemeCalendar.Theme as an entry named by GetProperties; reading it from anything
		/// other than a ThemeCalendar yields ThemeType.Standard.
		/// </summary>
		private class BaseThemePropertyDescriptor : TypeConverter.SimplePropertyDescriptor
		{
			public BaseThemePropertyDescriptor(System.Type componentType, string name, System.Type propertyType) : 
				base (componentType, name, propertyType)
			{}

			public override object GetValue(object component)
			{
				ThemeCalendar themeCalendar = component as ThemeCalendar;
				if (themeCalendar != null)
					return themeCalendar.Theme;
				return ThemeType.Standard;
            }

			public override void SetValue(object component, object value)
			{
				ThemeCalendar themeCalendar = component as ThemeCalendar;
				// A null value maps to Standard, because unboxing null to an enum would throw.
				ThemeType t = value == null ? ThemeType.Standard : (ThemeType)value;

				if (themeCalendar != null)
					themeCalendar.Theme = t;

				// Notifies handlers registered through AddValueChanged, such as the grid, after
				// the write.
				this.OnValueChanged(component, System.EventArgs.Empty);
			}

			/// <summary>
			/// Category places the entry under Appearance when the grid groups by category.
			/// </summary>
			public override bool DesignTimeOnly { get { return true; } }
			public override string Category { get {return "Appearance";} }
		}

		/// <summary>
		/// Follows the same pattern for CurrentView, defaulting to CalendarView.WeekRange for both
		/// null values and non-ThemeCalendar components.
		/// </summary>
		private class ViewPropertyDescriptor : TypeConverter.SimplePropertyDescriptor
		{
			public ViewPropertyDescriptor(System.Type componentType, string name, System.Type propertyType) : 
				base (componentType, name, propertyType)
			{}

			public override object GetValue(object component)
			{
				ThemeCalendar themeCalendar = component as ThemeCalendar;
				if (themeCalendar != null)
					return themeCalendar.CurrentView;
				return CalendarView.WeekRange;
            }

			public override void SetValue(object component, object value)
			{
				ThemeCalendar themeCalendar = component as ThemeCalendar;
				CalendarView v = value == null ? CalendarView.WeekRange : (CalendarView)value;

				if (themeCalendar != null)
					themeCalendar.CurrentView = v;

				this.OnValueChanged(component, System.EventArgs.Empty);
			}

			public override bool DesignTimeOnly { get { return true; } }
			public override string Category { get {return "Appearance";} }
		}

		/// <summary>
		/// Follows the same pattern for TextRendering, defaulting to
		/// TextRenderingHint.SystemDefault.
		/// </summary>
		private class TextRenderingPropertyDescriptor : TypeConverter.SimplePropertyDescriptor
		{
			public TextRenderingPropertyDescriptor(System.Type componentType, string name, System.Type propertyType) : 
			base (componentType, name, propertyType)
			{}

			public override object GetValue(object component)
			{
				ThemeCalendar themeCalendar = component as ThemeCalendar;
				if (themeCalendar != null)
					return themeCalendar.TextRendering;
				return TextRenderingHint.SystemDefault;
            }

			public override void SetValue(object component, object value)
			{
				ThemeCalendar themeCalendar = component as ThemeCalendar;
				TextRenderingHint t = value == null ? TextRenderingHint.SystemDefault : (TextRenderingHint)value;

				if (themeCalendar != null)
					themeCalendar.TextRendering = t;

				this.OnValueChanged(component, System.EventArgs.Empty);
			}

			public override bool DesignTimeOnly { get { return true; } }
			public override string Category { get {return "Appearance";} }
		}

		/// <summary>
		/// Returning true makes the grid show an expand button and call GetProperties for the child
		/// entries.
		/// </summary>
		public override bool GetPropertiesSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		/// <summary>
		/// Builds the collection from scratch, so only the three synthetic entries and the ten
		/// listed names appear, and every other property of the calendar is left out.
		/// </summary>
		public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, System.Attribute[] attributes)
		{
			ThemeCalendar themeCalendar = value as ThemeCalendar;
			PropertyDescriptorCollection pds = base.GetProperties(context, value, attributes);
			string[] themeProperties = new string[] {
				"ControlAppearance", "ControlStyle", "ListViewSettings", "ItemSettings", "MonthRangeSettings",
				"MonthSettings", "ResourceViewSettings", "Selection", "TimetableSettings", "WeekRangeSettings"};

			PropertyDescriptor[] pdArray = null;
			// 10 named properties plus 3 synthetic ones gives an array of 13 slots.
			pdArray = new PropertyDescriptor[themeProperties.Length + 1 + 1 + 1]; // plus base theme; plus current view; plus text rendering

			int i = 0;
			// The counter i carries on into the loop below, so the named entries fill slots 3
			// through 12 in list order.
			pdArray[i++] = new ThemeCalendarConverter.BaseThemePropertyDescriptor(typeof(ThemeCalendar), "(BaseTheme)", typeof(ThemeType));
			pdArray[i++] = new ThemeCalendarConverter.ViewPropertyDescriptor(typeof(ThemeCalendar), "(View)", typeof(CalendarView));
			pdArray[i++] = new ThemeCalendarConverter.TextRenderingPropertyDescriptor(typeof(ThemeCalendar), "(TextRendering)", typeof(TextRenderingHint));

			foreach (string prop in themeProperties)
				pdArray[i++] = pds[prop];

			return new PropertyDescriptorCollection(pdArray);
		}
	}
}
