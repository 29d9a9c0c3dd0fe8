using System;
using System.Text;

namespace MindFusion.Drawing
{
	/// <summary>
	/// Abstract base class for all graphic objects.
	/// </summary>
	/// <include file='doc.xml' path='doc/class[@name="GraphicObject"]/*' />
	[Serializable]
	public abstract class GraphicObject : ICloneable
	{
		// IClonable Members

		/// <summary>
		/// Makes a deep copy of the current object.
		/// </summary>
		/// <returns>A copy of the current object.</returns>
		/// <include file='doc.xml' path='doc/method[@name="GraphicObject_Clone"]/*' />
		public abstract object Clone();

		internal abstract string Store();
		internal abstract void Restore(string image);

		/// <summary>
		/// Hash and equality both come from Store, so objects that compare equal always hash alike.
		/// </summary>
		public override int GetHashCode()
		{
			return Store().GetHashCode();
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;

			// Exact type match: a Pen and a SolidBrush with the same colour text are not equal.
			if (GetType() != obj.GetType())
				return false;

			return (obj as GraphicObject).Store() == Store();
		}

		/// <summary>
		/// Prefixes the Store text with a type tag and a colon, such as "s:" plus the colour for a
		/// solid brush. Any other type gets an empty tag.
		/// </summary>
		public static string Serialize(GraphicObject obj)
		{
			string typeDesc = "";

			if (obj is Pen)
				typeDesc = "n";
			else if (obj is SolidBrush)
				typeDesc = "s";

			StringBuilder image = new StringBuilder();

			image.Append(typeDesc);
			image.Append(":");
			image.Append(obj.Store());

			return image.ToString();
		}

		public static GraphicObject Deserialize(string image)
		{
			// Splits at the first colon: the tag comes before it, and the stored data after it may
			// hold further colons.
			int index = image.IndexOf(':');
			string[] data = new string[2];
			data[0] = image.Substring(0, index);
			data[1] = image.Substring(index + 1);

			switch (data[0])
			{
				case "n":
					return new Pen(data[1]);
				case "s":
					return new SolidBrush(data[1]);
				// These tags all come back as solid brushes. For "h", "l" and "p" the colour is the
				// second ';'-separated field, and "t" gives white.
				case "h":
					string[] parms = data[1].Split(';');
                                        System.Drawing.Color tc = Convert.ToColor(parms[1]);
					return new SolidBrush(tc);
				case "t":
					return new SolidBrush(System.Drawing.Color.White);
				case "l":
					string[] cparms = data[1].Split(';');
                                        System.Drawing.Color cc = Convert.ToColor(cparms[1]);
					return new SolidBrush(cc);
				case "p":
					string[] lgparms = data[1].Split(';');
					return new SolidBrush(Convert.ToColor(lgparms[1]));
			}

			// Unknown tags give null.
			return null;
		}
	}
}
