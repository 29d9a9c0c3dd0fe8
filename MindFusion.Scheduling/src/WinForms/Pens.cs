/*
 * Holds one transparent, one gray and one black pen, created once by the static constructor. The
 * same instances are handed out to every caller, and the private constructor blocks instances of
 * the class, so callers must not dispose or change these pens.
 */
using System.Drawing;

namespace MindFusion.Scheduling.WinForms
{
	internal sealed class Pens
	{
		static Pen _transparent;
		static Pen _gray;
		static Pen _black;

		static Pens()
		{
			_transparent = new Pen(Color.Transparent);
			_gray = new Pen(Color.Gray);
			_black = new Pen(Color.Black);
		}

		private Pens()
		{
		}

		public static Pen Transparent
		{
			get { return _transparent; }
		}

		public static Pen Gray
		{
			get { return _gray; }
		}

		public static Pen Black
		{
			get { return _black; }
		}
	}
}
