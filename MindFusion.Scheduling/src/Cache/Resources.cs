using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace MindFusion.Scheduling.Cache
{
	/// <summary>
	/// The messages and pictures that the resource broker hands out. The pictures are plain
	/// placeholders drawn in code.
	/// </summary>
	internal static class Resources
	{
		public static string ExAboveHighBound { get { return "The value {0} of {1} is above its upper bound {2}."; } }
		public static string ExArrayLength { get { return "The array {0} does not have the expected length."; } }
		public static string ExBadType { get { return "The value of {0} is not of the expected type."; } }
		public static string ExBelowLowBound { get { return "The value {0} of {1} is below its lower bound {2}."; } }
		public static string ExNullArgument { get { return "{0} cannot be null."; } }
		public static string ExOutOfRange { get { return "The value {0} of {1} is outside the range {2} to {3}."; } }

		public static Bitmap ArrowDown { get { return Arrow(0, 1, 1); } }
		public static Bitmap ArrowLeft { get { return Arrow(-1, 0, 1); } }
		public static Bitmap ArrowLeftFast { get { return Arrow(-1, 0, 2); } }
		public static Bitmap ArrowRight { get { return Arrow(1, 0, 1); } }
		public static Bitmap ArrowRightFast { get { return Arrow(1, 0, 2); } }
		public static Bitmap ArrowUp { get { return Arrow(0, -1, 1); } }
		public static Bitmap MoreDown { get { return Arrow(0, 1, 1); } }
		public static Bitmap MoreLeft { get { return Arrow(-1, 0, 1); } }
		public static Bitmap MoreRight { get { return Arrow(1, 0, 1); } }
		public static Bitmap MoreUp { get { return Arrow(0, -1, 1); } }
		public static Bitmap Clock { get { return Clock_(Color.White); } }
		public static Bitmap DarkClock { get { return Clock_(Color.DimGray); } }
		public static Bitmap Plus { get { return Sign(true); } }
		public static Bitmap Minus { get { return Sign(false); } }
		public static Bitmap Recurrence { get { return Circle(Color.Black); } }
		public static Bitmap RecurrenceException { get { return Circle(Color.Red); } }
		public static Bitmap Bell { get { return Circle(Color.Goldenrod); } }

		/// <summary>
		/// A black triangle pointing along (dx, dy), repeated count times.
		/// </summary>
		private static Bitmap Arrow(int dx, int dy, int count)
		{
			int size = 9;
			Bitmap bitmap = new Bitmap(size * count, size);
			using (Graphics g = Graphics.FromImage(bitmap))
			{
				g.SmoothingMode = SmoothingMode.AntiAlias;
				for (int i = 0; i < count; i++)
				{
					float c = i * size + size / 2f, m = size / 2f, r = size / 2f - 1;
					PointF[] points = new PointF[]
					{
						new PointF(c + dx * r, m + dy * r),
						new PointF(c - dx * r + dy * r, m - dy * r + dx * r),
						new PointF(c - dx * r - dy * r, m - dy * r - dx * r)
					};
					g.FillPolygon(Brushes.Black, points);
				}
			}
			return bitmap;
		}

		private static Bitmap Clock_(Color face)
		{
			Bitmap bitmap = Circle(face);
			using (Graphics g = Graphics.FromImage(bitmap))
			{
				g.DrawLine(Pens.Black, 5, 5, 5, 2);
				g.DrawLine(Pens.Black, 5, 5, 8, 5);
			}
			return bitmap;
		}

		private static Bitmap Circle(Color fill)
		{
			Bitmap bitmap = new Bitmap(11, 11);
			using (Graphics g = Graphics.FromImage(bitmap))
			using (Brush brush = new SolidBrush(fill))
			{
				g.FillEllipse(brush, 0, 0, 10, 10);
				g.DrawEllipse(Pens.Black, 0, 0, 10, 10);
			}
			return bitmap;
		}

		private static Bitmap Sign(bool plus)
		{
			Bitmap bitmap = new Bitmap(9, 9);
			using (Graphics g = Graphics.FromImage(bitmap))
			{
				g.FillRectangle(Brushes.White, 0, 0, 8, 8);
				g.DrawRectangle(Pens.Gray, 0, 0, 8, 8);
				g.DrawLine(Pens.Black, 2, 4, 6, 4);
				if (plus)
					g.DrawLine(Pens.Black, 4, 2, 4, 6);
			}
			return bitmap;
		}
	}
}
