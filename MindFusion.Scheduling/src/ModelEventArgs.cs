using System;
using System.Xml;

namespace MindFusion.Scheduling
{
	/// <summary>
	/// Contains the data of events raised when the start or end time of an item changes.
	/// </summary>
	public class ItemTimeEventArgs : ItemEventArgs
	{
		private DateTime _time;

		internal ItemTimeEventArgs(Item item, DateTime oldTime) : base(item)
		{
			_time = oldTime;
		}

		/// <summary>
		/// Gets the time the item had before the change.
		/// </summary>
		public DateTime Time
		{
			get { return _time; }
		}
	}

	/// <summary>
	/// Contains the data of events concerning a resource.
	/// </summary>
	public class ResourceEventArgs : EventArgs
	{
		private Resource _resource;

		internal ResourceEventArgs(Resource resource)
		{
			_resource = resource;
		}

		/// <summary>
		/// Gets the resource.
		/// </summary>
		public Resource Resource
		{
			get { return _resource; }
		}
	}

	/// <summary>
	/// Contains the data of the SerializeTag and DeserializeTag events.
	/// </summary>
	public class SerializeTagEventArgs : EventArgs
	{
		private object _object;
		private object _tag;
		private XmlElement _element;
		private XmlSerializationContext _context;
		private bool _handled;

		internal SerializeTagEventArgs(object obj, object tag, XmlElement element, XmlSerializationContext context)
		{
			_object = obj;
			_tag = tag;
			_element = element;
			_context = context;
		}

		/// <summary>
		/// Gets the item or resource whose tag is serialized.
		/// </summary>
		public object Object
		{
			get { return _object; }
		}

		/// <summary>
		/// Gets or sets the tag; a DeserializeTag handler sets the tag it has read.
		/// </summary>
		public object Tag
		{
			get { return _tag; }
			set { _tag = value; }
		}

		/// <summary>
		/// Gets the element that holds the tag.
		/// </summary>
		public XmlElement Element
		{
			get { return _element; }
		}

		/// <summary>
		/// Gets the serialization context.
		/// </summary>
		public XmlSerializationContext Context
		{
			get { return _context; }
		}

		/// <summary>
		/// Gets or sets whether the handler has written or read the tag itself.
		/// </summary>
		public bool Handled
		{
			get { return _handled; }
			set { _handled = value; }
		}
	}
}
