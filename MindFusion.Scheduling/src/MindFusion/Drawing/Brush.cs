/*
 * Abstract brush that yields a GDI+ brush for a rectangle and round-trips through GraphicObject's
 * tagged-string serialization.
 */
using Rectangle = System.Drawing.RectangleF;

namespace MindFusion.Drawing
{
	/// <summary>
	/// Base class for brush implementations.
	/// </summary>
	[System.Serializable]
	public abstract class Brush : GraphicObject
	{
		public abstract System.Drawing.Brush CreateGdiBrush(Rectangle rc);

		internal static string Serialize(Brush brush)
		{
			return GraphicObject.Serialize(brush);
		}

		internal static Brush Deserialize(string image)
		{
			return GraphicObject.Deserialize(image) as Brush;
		}

		/// <summary>
		/// Unless overridden, the offset overload ignores dx and dy.
		/// </summary>
		public virtual System.Drawing.Brush CreateGdiBrush(
			Rectangle rc, float dx, float dy)
		{
			return CreateGdiBrush(rc);
		}
	}
}
