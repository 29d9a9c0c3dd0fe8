using System;
using System.Globalization;
using Color = System.Drawing.Color;
using GpBrush = System.Drawing.Brush;
using GpLinearGradientBrush = System.Drawing.Drawing2D.LinearGradientBrush;
using Rectangle = System.Drawing.RectangleF;

namespace MindFusion.Drawing
{
	/// <summary>
	/// Defines a brush that blends two colors along a line at the given angle.
	/// </summary>
	public class LinearGradientBrush : Brush
	{
		private Color _color1;
		private Color _color2;
		private float _angle;

		/// <summary>
		/// Initializes a new instance of the LinearGradientBrush class.
		/// </summary>
		/// <param name="color1">The color at the start of the gradient.</param>
		/// <param name="color2">The color at the end of the gradient.</param>
		/// <param name="angle">The angle of the gradient line, in degrees clockwise from the x axis.</param>
		public LinearGradientBrush(Color color1, Color color2, float angle)
		{
			_color1 = color1;
			_color2 = color2;
			_angle = angle;
		}

		public override object Clone()
		{
			return new LinearGradientBrush(_color1, _color2, _angle);
		}

		/// <summary>
		/// The image is "color1;color2;angle".
		/// </summary>
		internal override string Store()
		{
			return Convert.FromColor(_color1) + ";" + Convert.FromColor(_color2) + ";" +
				_angle.ToString(CultureInfo.InvariantCulture);
		}

		internal override void Restore(string image)
		{
			string[] parts = image.Split(';');
			_color1 = Convert.ToColor(parts[0]);
			_color2 = Convert.ToColor(parts[1]);
			_angle = float.Parse(parts[2], CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Creates a GDI+ gradient brush spanning the given rectangle; an empty rectangle, which
		/// GDI+ cannot span, gets a brush of the start color.
		/// </summary>
		public override GpBrush CreateGdiBrush(Rectangle rc)
		{
			if (rc.Width <= 0 || rc.Height <= 0)
				return new System.Drawing.SolidBrush(_color1);
			return new GpLinearGradientBrush(rc, _color1, _color2, _angle);
		}
	}
}
