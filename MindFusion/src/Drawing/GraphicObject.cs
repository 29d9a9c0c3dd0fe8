/*
 * Abstract base for drawing objects, each required to clone itself.
 */
namespace MindFusion.Drawing
{
	public abstract class GraphicObject
	{
		public abstract object Clone();
	}
}
