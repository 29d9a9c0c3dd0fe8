using System;

namespace MindFusion.Controlz.Serialization
{
	/// <summary>
	/// Names the XML element under which a property is saved.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	internal sealed class XmlElementAttribute : Attribute
	{
		public XmlElementAttribute(string name)
		{
			_name = name;
		}

		public string Name
		{
			get { return _name; }
		}

		private string _name;
	}
}
