/*
 * Holds one white and one black solid brush, created once by the static constructor and shared by
 * every caller, so callers must not dispose them.
 */
using System.Drawing;

namespace MindFusion.Scheduling.WinForms
{
    internal sealed class Brushes
    {
		static Brush _white;
		static Brush _black;

		static Brushes()
		{
			_white = new SolidBrush(Color.White);
			_black = new SolidBrush(Color.Black);
		}

		private Brushes()
		{
		}

		public static Brush White
		{
			get { return _white; }
		}

		public static Brush Black
		{
			get { return _black; }
		}
    }
}
