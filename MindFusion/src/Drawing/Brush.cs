/*
 * Abstract graphic object that creates a GDI+ brush sized to given bounds.
 */
using System.Drawing;

namespace MindFusion.Drawing
{
	public abstract class Brush : GraphicObject
	{
		public abstract System.Drawing.Brush CreateGdiBrush(RectangleF bounds);
	}
}
