using System.Xml;

namespace MindFusion.Scheduling
{
    /// <summary>
    /// Represents a location.
    /// </summary>
    public class Location : Resource
    {
        private string _address;
        private string _country;
        private string _city;
        private string _state;
        private string _zipCode;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="Location"/> class.
        /// </summary>
        public Location()
        {
            // Replaces the Id the base constructor generated, so locations get their own prefix.
            Id = IdGenerator.Generate("LOC");
            // Empty strings instead of null let callers read these properties without a null
            // check.
            _address = "";
            _country = "";
            _city = "";
            _state = "";
            _zipCode = "";
        }
        
        /// <summary>
        /// Serializes the location to an XML element.
        /// </summary>
        /// <param name="context">Provides context that includes the output document.</param>
        /// <param name="element">Destinaton element.</param>
		public override void SaveTo(XmlElement element, XmlSerializationContext context)
		{
			// Base properties are written first. LoadFrom reads them in the same order.
			base.SaveTo(element, context);

			// The element names here must stay in step with the names read in LoadFrom.
			context.WriteString(this._address, "address", element);
			context.WriteString(this._country, "country", element);
			context.WriteString(this._city, "city", element);
			context.WriteString(this._state, "state", element);
			context.WriteString(this._zipCode, "zipcode", element);
        }

        /// <summary>
        /// Loads the location from an XML element.
        /// </summary>
        /// <param name="context">Provides context that includes the input document.</param>
        /// <param name="element">Source element.</param>
		public override void LoadFrom(XmlElement element, XmlSerializationContext context)
		{
			// Reads base properties first to mirror the write order of SaveTo.
			base.LoadFrom(element, context);

			this._address = context.ReadString("address", element);
			this._country = context.ReadString("country", element);
			this._city = context.ReadString("city", element);
			this._state = context.ReadString("state", element);
			this._zipCode = context.ReadString("zipcode", element);
        }
		
		/// <summary>
		/// Gets or sets the address.
		/// </summary>
		public string Address
		{
			get { return _address; }
			set { _address = value; }
		}

		/// <summary>
		/// Gets or sets the country.
		/// </summary>
		public string Country
		{
			get { return _country; }
			set { _country = value; }
		}

		/// <summary>
		/// Gets or sets the city.
		/// </summary>
		public string City
		{
			get { return _city; }
			set { _city = value; }
		}

		/// <summary>
		/// Gets or sets the state.
		/// </summary>
		public string State
		{
			get { return _state; }
			set { _state = value; }
		}

		/// <summary>
		/// Gets or sets the zip code.
		/// </summary>
		public string ZipCode
		{
			get { return _zipCode; }
			set { _zipCode = value; }
		}
    }
}
