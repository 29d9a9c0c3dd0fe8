using System.Xml;

namespace MindFusion.Scheduling
{
    /// <summary>
    /// Represents a human.
    /// </summary>
    public class Contact : Resource
    {
        private string _firstName;
        private string _middleName;
        private string _lastName;
        private string _address;
        private string _phone;
        private string _email;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="Contact"/> class.
        /// </summary>
        public Contact()
        {
            // Replaces the base Id so contacts carry their own prefix.
            Id = IdGenerator.Generate("CNT");
            // Fields start as empty strings instead of null.
            _firstName = "";
            _middleName = "";
            _lastName = "";
            _address = "";
            _phone = "";
            _email = "";
        }

        /// <summary>
        /// Serializes the client contact to an XML element.
        /// </summary>
        /// <param name="context">Provides context that includes the output document.</param>
        /// <param name="element">Destinaton element.</param>
		public override void SaveTo(XmlElement element, XmlSerializationContext context)
		{
			// Base properties are written first. LoadFrom must read them in the same order.
			base.SaveTo(element, context);

			// The element names here must match those read in LoadFrom.
			context.WriteString(this._firstName, "firstname", element);
			context.WriteString(this._middleName, "middlename", element);
			context.WriteString(this._lastName, "lastname", element);
			context.WriteString(this._address, "address", element);
			context.WriteString(this._phone, "phone", element);
			context.WriteString(this._email, "email", element);
        }

        /// <summary>
        /// Loads the client contact from an XML element.
        /// </summary>
        /// <param name="context">Provides context that includes the input document.</param>
        /// <param name="element">Source element.</param>
		public override void LoadFrom(XmlElement element, XmlSerializationContext context)
		{
			// Base properties are loaded first, mirroring SaveTo.
			base.LoadFrom(element, context);

			this._firstName = context.ReadString("firstname", element);
			this._middleName = context.ReadString("middlename", element);
			this._lastName = context.ReadString("lastname", element);
			this._address = context.ReadString("address", element);
			this._phone = context.ReadString("phone", element);
			this._email = context.ReadString("email", element);
        }

		/// <summary>
		/// Gets or sets the first name.
		/// </summary>
		public string FirstName
		{
			get { return _firstName; }
			set { _firstName = value; }
		}

		/// <summary>
		/// Gets or sets the middle name.
		/// </summary>
		public string MiddleName
		{
			get { return _middleName; }
			set { _middleName = value; }
		}

		/// <summary>
		/// Gets or sets the last name.
		/// </summary>
		public string LastName
		{
			get { return _lastName; }
			set { _lastName = value; }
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
		/// Gets or sets the phone.
		/// </summary>
		public string Phone
		{
			get { return _phone; }
			set { _phone = value; }
		}

		/// <summary>
		/// Gets or sets the email.
		/// </summary>
		public string Email
		{
			get { return _email; }
			set { _email = value; }
		}
    }
}
