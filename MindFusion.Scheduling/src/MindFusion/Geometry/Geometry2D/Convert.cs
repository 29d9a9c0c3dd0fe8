using System;
using System.Drawing;

namespace MindFusion.Geometry.Geometry2D 
{
	/// <summary>
	/// Static-only conversions between polar and Cartesian points. Angles are in degrees.
	/// </summary>
	internal sealed class Convert
	{
		private Convert(){}

		/// <summary>
		/// The method converts polar coordinates to decard coordinates 
        /// on the base of a given polus point.
		/// </summary>
		/// <param name="coordCenter">A pole.</param>
		/// <param name="a">Angle for conversion.</param>
		/// <param name="r">Raduis for conversion.</param>
		/// <param name="dekart">Orignal coordinates.</param>
		public static void PolarToDekart(PointF coordCenter, float a, float r, ref PointF dekart)
		{
			// A radius of effectively zero maps straight to the pole, whatever the angle.
			if (Math.Abs(r) < float.Epsilon)
			{
				dekart = new PointF(coordCenter.X, coordCenter.Y);
				return;
			}

			dekart.X = (float)(coordCenter.X + Math.Cos(a * Math.PI / 180) * r);
			// Y is subtracted because screen Y grows downward, so positive angles turn
			// counterclockwise on screen.
			dekart.Y = (float)(coordCenter.Y - Math.Sin(a * Math.PI / 180) * r);
		}

		/// <summary>
		/// The method converts decard coordinates to polar coordinates
		/// on the base of a given center point.
		/// </summary>
		/// <param name="coordCenter">Center of a coordinate system.</param>
		/// <param name="dekart">Origianal coordinates.</param>
		/// <param name="a">Angle.</param>
		/// <param name="r">Raduis.</param>
		public static void DekartToPolar(PointF coordCenter, PointF dekart, ref float a, ref float r)
		{
			// A point equal to the centre reports angle 0 and radius 0.
			if (coordCenter == dekart)
			{
				a = 0; r = 0;
				return;
			}
			float dx = dekart.X - coordCenter.X;
			float dy = dekart.Y - coordCenter.Y;

			r = (float) Math.Sqrt(Math.Pow(dx,2) + Math.Pow(dy,2));
			// When dx is 0, the division gives infinity and Atan returns ±90. The result ranges
			// from -90 to 270.
			a = (float) (Math.Atan(-dy/dx) * 180.0 / Math.PI);

			// Atan covers only the right half-plane, so left-side points are shifted by 180. For
			// example, dx = -1 and dy = 0 give 0 + 180 = 180.
			if (dx < 0)
				a = a + 180;
		}
	}
}
