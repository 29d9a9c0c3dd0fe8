using System;
using System.Text;
using Bitmap = System.Drawing.Bitmap;
using Color = System.Drawing.Color;
using GpBrush = System.Drawing.Brush;
using GpSolidBrush = System.Drawing.SolidBrush;
using Image = System.Drawing.Image;
using Rectangle = System.Drawing.RectangleF;

namespace MindFusion.Drawing
{
	/// <summary>
	/// Defines a single color brush.
	/// </summary>
	/// <include file='doc.xml' path='doc/class[@name="SolidBrush"]/*' />
	[Serializable]
	public class SolidBrush : Brush
	{
		private Color _color;

		/// <summary>
		/// Rebuilds the colour from text made by Store ("#AARRGGBB" or a colour name); Clone and
		/// deserialization use it.
		/// </summary>
		public SolidBrush(string representation)
		{
			Restore(representation);
		}

		/// <summary>
		/// Initializes a new instance of the SolidBrush class.
		/// </summary>
		/// <param name="color">Specifies a brush color.</param>
		/// <include file='doc.xml' path='doc/method[@name="SolidBrush_ctor"]/*' />
		public SolidBrush(Color color)
		{
			_color = color;
		}

		// IClonable Members

		public override object Clone()
		{
			// The copy round-trips through Store, so it equals this brush under Equals.
			return new SolidBrush(Store());
		}

		public override string ToString()
		{
			return "Solid";
		}

		#region Persistence Members

		/// <summary>
		/// The image is the colour text alone; Serialize puts the type tag in front.
		/// </summary>
		internal override string Store()
		{
			StringBuilder image = new StringBuilder();
			image.Append(Convert.FromColor(_color));

			return image.ToString();
		}

		internal override void Restore(string image)
		{
			_color = Convert.ToColor(image);
		}

		#endregion

		/// <summary>
		/// Creates a GDI+ solid color brush.
		/// </summary>
		/// <param name="rc">Size of brush bounding box.</param>
		/// <returns>A SolidBrush instance.</returns>
		/// <include file='doc.xml' path='doc/method[@name="SolidBrush_CreateGdiBrush"]/*' />
		public override GpBrush CreateGdiBrush(Rectangle rc)
		{
			return new GpSolidBrush(_color);
		}

		/// <summary>
		/// Determines the brush color.
		/// </summary>
		/// <value>
		/// A Color value that determines the color of the brush.
		/// </value>
		/// <include file='doc.xml' path='doc/property[@name="SolidBrush_Color"]/*' />
		public Color Color
		{
			get { return _color; }
			// Changing the colour changes Store, and with it Equals and GetHashCode, so do not
			// change it while the brush is a hash key.
			set { _color = value; }
		}
	}
}
