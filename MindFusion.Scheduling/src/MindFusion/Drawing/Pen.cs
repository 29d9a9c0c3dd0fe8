using System.Drawing;
using System.Text;
using GpPen = System.Drawing.Pen;
using Rectangle = System.Drawing.RectangleF;
using System.Drawing.Drawing2D;

namespace MindFusion.Drawing
{
	/// <summary>
	/// Defines an outline.
	/// </summary>
	/// <include file='doc.xml' path='doc/class[@name="Pen"]/*' />
	public class Pen : GraphicObject
	{
		private Color _color;

		internal Pen(string representation)
		{
			Restore(representation);
		}

		/// <summary>
		/// Initializes a new instance of Pen class.
		/// </summary>
		/// <param name="color">Sets Color property.</param>
		/// <include file='doc.xml' path='doc/method[@name="Pen_ctor"]/*' />
		public Pen(Color color)
		{
			_color = color;
		}

		// IClonable Members

		/// <summary>
		/// Makes a deep copy of the current object.
		/// </summary>
		/// <returns>A copy of the current Pen instance.</returns>
		/// <include file='doc.xml' path='doc/method[@name="Pen_Clone"]/*' />
		public override object Clone()
		{
			return new Pen(Store());
		}

		#region Persistence Members

		internal static string Serialize(Pen pen)
		{
			return GraphicObject.Serialize(pen);
		}

		/// <summary>
		/// Returns null when the image holds a brush rather than a pen.
		/// </summary>
		internal static GraphicObject Deserialize(string image)
		{
			return GraphicObject.Deserialize(image) as Pen;
		}

		#region Helpers

		public override string ToString()
		{
			return "Solid";
		}

		#endregion

		/// <summary>
		/// Writes slash-terminated fields: 0, the colour, 1, 0, 0, an empty field, then 0, 0, 0.
		/// Only the colour carries data, and the rest keep the layout Restore reads.
		/// </summary>
		internal override string Store()
		{
			StringBuilder image = new StringBuilder();

			image.Append(0); // old _width
			image.Append("/");

			image.Append(Convert.FromColor(_color));
			image.Append("/");

			image.Append(1); // Not used
			image.Append("/");

			image.Append(0); // no dash vector
			image.Append("/");

			image.Append(0); // no compound vector
			image.Append("/");

			image.Append("/");

			image.Append(0); // start
			image.Append("/");

			image.Append(0); // end
			image.Append("/");

			image.Append(0); // style
			image.Append("/");

			return image.ToString();
		}

		/// <summary>
		/// Reads fields in the order Store writes them and keeps only the colour. Field 0 is
		/// skipped, field 1 is the colour, field 2 is skipped, and each counted vector is skipped
		/// entry by entry.
		/// </summary>
		internal override void Restore(string image)
		{
			string[] data = image.Split('/');
			int index = 0;

			index++; // Removed _width;

			_color = Convert.ToColor(data[index++]);

			index++; // static color

			int vectorLen = Convert.ToInt32(data[index++]);
			if (vectorLen > 0) // Removed _dashVector
			{
				for (int i = 0; i < vectorLen; i++)
				{
					index++;
				}
			}

			vectorLen = Convert.ToInt32(data[index++]);
			if (vectorLen > 0) // Removed _compoundVector
			{
				for (int i = 0; i < vectorLen; i++)
				{
					index++;
				}
			}

			// These steps read nothing, so an image that ends after the compound count still
			// restores.
			index++; // _dashStyle 
			index++; // _startCap
			index++; // _endCap
			index++; // _miterLimit
		}

		#endregion

		public GpPen CreateGdiPen()
		{
			// CreateGdiPen(rc) ignores the rectangle; the 1x1 value only fills the argument.
			return CreateGdiPen(new Rectangle(0, 0, 1, 1));
		}

		/// <summary>
		/// Creates a GDI+ outline shape.
		/// </summary>
		/// <param name="rc">Width and height of shape.</param>
		/// <returns>A GDI+ pen.</returns>
		/// <include file='doc.xml' path='doc/method[@name="Pen_CreateGdiPen"]/*' />
		public GpPen CreateGdiPen(Rectangle rc)
		{
			// A new GDI+ pen is made on every call, and the caller must dispose it.
			return new System.Drawing.Pen(_color);
		}

		/// <summary>
		/// Determines the pen color.
		/// </summary>
		/// <value>Color value that represents pen color.</value>
		/// <include file='doc.xml' path='doc/property[@name="Pen_Color"]/*' />
		public Color Color
		{
			get { return _color; }
			set { _color = value; }
		}
	}
}
