using System.Xml;

namespace MindFusion.Scheduling
{
    /// <summary>
    /// Provides a base class for contacts, locations and calendars.
    /// </summary>
    public class Resource
    {
        private string _id;
        private string _name;
		/// <summary>
		/// Assigned in the constructor and by LoadFrom. SetCustomBrushes can replace it.
		/// </summary>
		private CustomBrushes _customBrushes;

		private object _tag;

		/// <summary>
		/// Creates a new <see cref="Resource"/>, initializes its <see cref="Id"/>
		/// property and sets default values for the rest of the properties.
		/// </summary>
        public Resource()
        {
			// Derived classes overwrite this Id with their own prefix in their constructors.
			this._id = IdGenerator.Generate("RSC");
			this._name = "";

			this._tag = null;

			this._customBrushes = new CustomBrushes();
        }

        /// <summary>
        /// Serializes this <see cref="Resource"/> to XML. 
        /// </summary>
        /// <param name="context">Provides context that includes the output document.</param>
        /// <param name="element">Serialized properties will be added to this element.</param>
		public virtual void SaveTo(XmlElement element, XmlSerializationContext context)
		{
			// The element names written here must match those read in LoadFrom.
			context.WriteString(this._id, "id", element);
			context.WriteString(this._name, "name", element);
			context.WriteCustomBrushes(this._customBrushes, "brushes", element);

			// The tag is written with this resource passed as owner, and ReadTag receives the same
			// owner on load.
			context.WriteTag(this, this._tag, "tag", element);
        }

        /// <summary>
        /// Loads this <see cref="Resource"/> from XML.
        /// </summary>
        /// <param name="context">Provides context that includes the input document.</param>
        /// <param name="element">The element to load from.</param>
		public virtual void LoadFrom(XmlElement element, XmlSerializationContext context)
		{
			// The fields are read in the same order that SaveTo writes them.
			this._id = context.ReadString("id", element);
			this._name = context.ReadString("name", element);
			this._customBrushes = context.ReadCustomBrushes("brushes", element);

			this._tag = context.ReadTag(this, "tag", element);
		}
		
		/// <summary>
		/// Gets or sets the unique identifier of this <see cref="Resource"/>.
		/// </summary>
		public string Id
		{
			get { return this._id; }
			set { this._id = value; }
		}

		/// <summary>
		/// Gets or sets the name of this <see cref="Resource"/>.
		/// </summary>
		public string Name
		{
			get { return this._name; }
			set { this._name = value; }
		}

		/// <summary>
		/// Gets the set of custom brushes used to customize items that reference this resource.
		/// </summary>
		public CustomBrushes CustomBrushes
		{
			get { return this._customBrushes; }
		}

		internal void SetCustomBrushes(CustomBrushes value)
		{
			this._customBrushes = value;
		}

		/// <summary>
		/// Used by designer-style serialization. It defers to the brush set itself.
		/// </summary>
		private bool ShouldSerializeCustomBrushes()
		{
			return this._customBrushes.ShouldSerialize();
		}

		private void ResetCustomBrushes()
		{
			this._customBrushes.Reset();
		}

		/// <summary>
		/// Gets or sets an object containing additional data for this <see cref="Resource"/>.
		/// </summary>
		public object Tag
		{
			get { return this._tag; }
			set { this._tag = value; }
		}

		/// <summary>
		/// The tag is serialized only when it has been set.
		/// </summary>
		private bool ShouldSerializeTag()
		{
			return this._tag != null;
		}

		private void ResetTag()
		{
			this.Tag = null;
		}
	}
}
