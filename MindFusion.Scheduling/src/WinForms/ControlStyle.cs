using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;

namespace MindFusion.Scheduling.WinForms
{
	/// <summary>
	/// Specifies how the calendar draws its navigation buttons and scroll bars.
	/// </summary>
	public enum ControlAppearance
	{
		/// <summary>
		/// The value is taken from the theme.
		/// </summary>
		Unspecified = -1,

		/// <summary>
		/// The buttons and scroll bars are drawn by the system.
		/// </summary>
		Standard = 0,

		/// <summary>
		/// The buttons and scroll bars are drawn flat, with the brushes and colours of the
		/// calendar's ControlStyle.
		/// </summary>
		Flat3D = 1
	}

	/// <summary>
	/// Holds the brushes and colours of the calendar's buttons and scroll bars. A value that is
	/// not set (null or Color.Empty) is taken from the theme.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class ControlStyle
	{
		internal ControlStyle(Calendar calendar)
		{
			_calendar = calendar;
		}

		private object Get(string name)
		{
			object value = _values[name];
			if (value == null && _calendar != null)
				value = _calendar.GetTheme().ControlStyle._values[name];
			return value;
		}

		private void Set(string name, object value)
		{
			_values[name] = value;
			if (_calendar != null)
				_calendar.InvalidateAppearance();
		}

		private MindFusion.Drawing.Brush GetBrush(string name) { return Get(name) as MindFusion.Drawing.Brush; }
		private Color GetColor(string name) { object value = Get(name); return value == null ? Color.Empty : (Color)value; }
		private void SetColor(string name, Color value) { Set(name, value.IsEmpty ? null : (object)value); }

		public MindFusion.Drawing.Brush ButtonFillBrush { get { return GetBrush("ButtonFillBrush"); } set { Set("ButtonFillBrush", value); } }
		public MindFusion.Drawing.Brush ButtonFillBrushOver { get { return GetBrush("ButtonFillBrushOver"); } set { Set("ButtonFillBrushOver", value); } }
		public MindFusion.Drawing.Brush ButtonFillBrushDown { get { return GetBrush("ButtonFillBrushDown"); } set { Set("ButtonFillBrushDown", value); } }
		public Color ButtonBorderColor { get { return GetColor("ButtonBorderColor"); } set { SetColor("ButtonBorderColor", value); } }
		public MindFusion.Drawing.Brush HScrollBarFillBrush { get { return GetBrush("HScrollBarFillBrush"); } set { Set("HScrollBarFillBrush", value); } }
		public MindFusion.Drawing.Brush HScrollBarFillBrushOver { get { return GetBrush("HScrollBarFillBrushOver"); } set { Set("HScrollBarFillBrushOver", value); } }
		public MindFusion.Drawing.Brush HScrollBarFillBrushDown { get { return GetBrush("HScrollBarFillBrushDown"); } set { Set("HScrollBarFillBrushDown", value); } }
		public MindFusion.Drawing.Brush HScrollBarBackBrush { get { return GetBrush("HScrollBarBackBrush"); } set { Set("HScrollBarBackBrush", value); } }
		public MindFusion.Drawing.Brush HScrollBarBackBrushDark { get { return GetBrush("HScrollBarBackBrushDark"); } set { Set("HScrollBarBackBrushDark", value); } }
		public Color HScrollBarBorderColor { get { return GetColor("HScrollBarBorderColor"); } set { SetColor("HScrollBarBorderColor", value); } }
		public MindFusion.Drawing.Brush VScrollBarFillBrush { get { return GetBrush("VScrollBarFillBrush"); } set { Set("VScrollBarFillBrush", value); } }
		public MindFusion.Drawing.Brush VScrollBarFillBrushOver { get { return GetBrush("VScrollBarFillBrushOver"); } set { Set("VScrollBarFillBrushOver", value); } }
		public MindFusion.Drawing.Brush VScrollBarFillBrushDown { get { return GetBrush("VScrollBarFillBrushDown"); } set { Set("VScrollBarFillBrushDown", value); } }
		public MindFusion.Drawing.Brush VScrollBarBackBrush { get { return GetBrush("VScrollBarBackBrush"); } set { Set("VScrollBarBackBrush", value); } }
		public MindFusion.Drawing.Brush VScrollBarBackBrushDark { get { return GetBrush("VScrollBarBackBrushDark"); } set { Set("VScrollBarBackBrushDark", value); } }
		public Color VScrollBarBorderColor { get { return GetColor("VScrollBarBorderColor"); } set { SetColor("VScrollBarBorderColor", value); } }

		private Calendar _calendar;
		private Hashtable _values = new Hashtable();
	}
}
