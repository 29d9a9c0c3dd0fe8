using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Windows.Forms;
using System.IO;

namespace MindFusion.Scheduling
{
	/// <summary>
	/// A class facilitating operations on a collection of appointments.
	/// </summary>
	public class Schedule : IDisposable
	{
		#region Registries

		// Arrays allowing lookup by clsid and class
		internal static readonly Dictionary<Type, ClassDescriptor> TypeTable
			= new Dictionary<Type, ClassDescriptor>();
		internal static readonly Dictionary<string, ClassDescriptor> ClsidTable
			= new Dictionary<string, ClassDescriptor>();

		#endregion

		#region Fields

		private ItemCollection _items;
		private ItemCollection _hiddenItems;
		private TaskCollection _tasks;
		private ContactCollection _contacts;
		private ResourceCollection _resources;
		private LocationCollection _locations;
		private bool _isLoading;
		private DateTime _lastCheckStart;
		private DateTime _lastCheckEnd;
		private Timer _checkTimer;
		private bool _disableReminders;
		private int _remindersCheckInterval;
		private UndoManager undoManager;

		#endregion


		#region Static methods

		/// <summary>
		/// Initializes a new Schedule object.
		/// </summary>
		public Schedule()
		{
			// Must run before any load, because reading XML resolves classes through the static
			// tables.
			RegisterNativeClasses();

			// Only the visible item collection is hooked to schedule events; the hidden collection
			// below raises nothing on the schedule.
			_items = new ItemCollection(false, true);
			_items.Changed += new EventHandler(OnItemsChanged);
			_items.CollectionChanged += new EventHandler<CollectionChangedEventArgs>(OnItemCollectionChanged);
			_items.ExceptionCreated += new EventHandler<ExceptionCreatedEventArgs>(OnItemExceptionCreated);
			_items.RecurrenceReset += new EventHandler<ItemEventArgs>(OnItemRecurrenceReset);
			_items.ItemStartTimeChanged += new EventHandler<ItemTimeEventArgs>(OnItemStartTimeChanged);
			_items.ItemEndTimeChanged += new EventHandler<ItemTimeEventArgs>(OnItemEndTimeChanged);
			_items.ItemVisualsChanged += new EventHandler<ItemEventArgs>(OnItemVisualsChanged);
			_items.AddingItem += new EventHandler<ItemIndexEventArgs>(OnAddingItem);
			_items.RemovingItem += new EventHandler<ItemIndexEventArgs>(OnRemovingItem);
			_items.Clearing += new EventHandler(OnClearing);

			_hiddenItems = new ItemCollection();

			_tasks = new TaskCollection();
			_tasks.Changed += new EventHandler(OnTasksChanged);

			_contacts = new ContactCollection();
			_contacts.Changed += new EventHandler(OnContactsChanged);

			_resources = new ResourceCollection();
			_resources.Changed += new EventHandler(OnResourcesChanged);

			_locations = new LocationCollection();
			_locations.Changed += new EventHandler(OnLocationsChanged);

			_isLoading = false;
			_disableReminders = false;
			_remindersCheckInterval = 30;

			_lastCheckStart = DateTime.MinValue;
			_lastCheckEnd = DateTime.MinValue;

			// The reminder timer starts with the schedule and ticks every 30 seconds by default;
			// the schedule must be disposed to stop it.
			_checkTimer = new Timer();
			_checkTimer.Interval = _remindersCheckInterval * 1000;
			_checkTimer.Tick += new EventHandler(OnCheckTimer);
			_checkTimer.Enabled = true;
		}

		/// <summary>
		/// Registers native item and resource classes.
		/// </summary>
		private static void RegisterNativeClasses()
		{
			// Registers the built-in classes once per process; later Schedule instances find them
			// already present and skip them.
			lock (TypeTable)
			{
				if (!TypeTable.ContainsKey(typeof(Appointment)))
				{
					RegisterItemClass(typeof(Appointment), "std:appointment", 1);
				}

				if (!TypeTable.ContainsKey(typeof(Resource)))
				{
					RegisterResourceClass(typeof(Resource), "std:resource", 1);
				}

				if (!TypeTable.ContainsKey(typeof(Contact)))
				{
					RegisterResourceClass(typeof(Contact), "std:contact", 1);
				}

				if (!TypeTable.ContainsKey(typeof(Location)))
				{
					RegisterResourceClass(typeof(Location), "std:location", 1);
				}

				if (!TypeTable.ContainsKey(typeof(Task)))
				{
					RegisterResourceClass(typeof(Task), "std:task", 1);
				}
			}
		}

		#endregion
		
				
		#region Attached timer

		/// <summary>
		/// Stops the internal timer and disposes it. Must be called by applications
		/// that utilize reminders to prevent memory leaks.
		/// </summary>
		public void Dispose()
		{
			// since CheckReminders is executed in UI thread
			// we must stop the check timer
			_checkTimer.Enabled = false;

			// destroy the timer
			_checkTimer.Dispose();
		}
		#endregion
		#region Saving and loading
		/// <summary>
		/// Saves the contents of the schedule into an XML document.
		/// </summary>
		/// <param name="fileName">A <see cref="String"/> specifying where to store the data.</param>
		public void SaveTo(string fileName)
		{
			XmlDocument doc = new XmlDocument();
			SaveToXml(doc);
			doc.Save(fileName);
		}

		/// <summary>
		/// Loads the contents of the schedule from an XML document.
		/// </summary>
		/// <param name="fileName">A <see cref="String"/> specifying the file that contains the data.</param>
		public void LoadFrom(string fileName)
		{
			XmlDocument doc = new XmlDocument();
			// External entities and DTDs are not resolved while loading.
			doc.XmlResolver = null;
			doc.Load(fileName);
			LoadFromXml(doc);
		}

		/// <summary>Current version of data format.</summary>
		public const int CurrentVersion = 7;

		/// <summary>
		/// Saves the contents of the schedule into an XML document.
		/// </summary>
		/// <param name="document">The <see cref="System.Xml.XmlDocument"/> that will contain the saved data.</param>
		/// <remarks>
		/// Use this method only if you want the schedule contents stored in an
		/// existing document. Otherwise selerialize data by calling <see cref="Schedule.SaveTo"/>.
		/// </remarks>
		public void SaveToXml(XmlDocument document)
		{
			// The root element is appended to the document, so the document must not already have
			// a root element.
			XmlElement root = document.CreateElement("schedule");
			root.SetAttribute("version", Converter.FromInt32(CurrentVersion));
			document.AppendChild(root);

			XmlSerializationContext context =
				new XmlSerializationContext(this, document);

			XmlElement contacts = context.AddChildElement("contacts", root);
			foreach (Contact contact in this._contacts)
				context.SaveResource(contact, contacts, "contact");

			XmlElement resources = context.AddChildElement("resources", root);
			foreach (Resource resource in this._resources)
				context.SaveResource(resource, resources, "resource");

			XmlElement locations = context.AddChildElement("locations", root);
			foreach (Location location in this._locations)
				context.SaveResource(location, locations, "location");

			// Resources are written before items, matching the order LoadFromXml reads them back.
			XmlElement tasks = context.AddChildElement("tasks", root);
			foreach (Task task in this.Tasks)
				context.SaveResource(task, tasks, "task");

			XmlElement items = context.AddChildElement("items", root);
			foreach (Item item in this._items)
				context.SaveItem(item, items, "item");

			// Brushes are written after the items, since serializing them is what collects the
			// referenced brushes.
			XmlElement references = context.AddChildElement("references", root);
			context.WriteBrushes(references);

			context.AddChildElement("appendix", root);
			context.RaiseCompleted();
		}

		/// <summary>
		/// Loads the contents of the schedule from an XML document.
		/// </summary>
		/// <param name="document">An XML document containing schedule data.</param>
		public void LoadFromXml(XmlDocument document)
		{
			// Suppresses the per-collection Changed notifications while loading, so listeners get
			// a single Changed event from the finally block instead of one per added object.
			_isLoading = true;
			bool undoEnabled = UndoEnabled;

			try
			{
				// Clear runs while undo is still in its caller's state, so an enabled undo manager
				// is replaced and its history dropped. Undo is then switched off so the loaded
				// objects are not recorded as undoable additions.
				Clear();
				UndoEnabled = false;

				XmlElement root = Utilities.SelectSingleNode(document, "schedule");

				int version;
				// Version may be stored either as a root attribute or as a child "version"
				// element; the attribute wins when both exist.
				if (!root.HasAttribute("version"))
				{
					XmlElement versionNode = Utilities.SelectSingleNode(root, "version");
					version = Converter.ToInt32(versionNode.InnerText);
				}
				else
					version = Converter.ToInt32(root.GetAttribute("version"));
				// Only versions 4 through CurrentVersion (7) are accepted; for example, a file
				// with version 3 or 8 throws before any content is read.
				if (version > Schedule.CurrentVersion || version <= 3)
					throw new Exception("Unsupported schedule version.");

				XmlSerializationContext context =
					new XmlSerializationContext(this, version, document);

				XmlElement references =
					Utilities.SelectSingleNode(root, "references");
				
				// Brushes are read before any resource or item, so objects loaded afterwards can
				// resolve the brush references they contain.
				if (references != null)
					context.ReadBrushes(references);

				// Contacts, resources, locations and tasks are loaded before items, so items can
				// refer to them by the time they are read.
				foreach (XmlElement node in Utilities.SelectNodes(root, "contacts/contact"))
					_contacts.Add(context.LoadResource(node) as Contact);

				foreach (XmlElement node in Utilities.SelectNodes(root, "resources/resource"))
					_resources.Add(context.LoadResource(node));

				foreach (XmlElement node in Utilities.SelectNodes(root, "locations/location"))
					_locations.Add(context.LoadResource(node) as Location);

				foreach (XmlElement node in Utilities.SelectNodes(root, "tasks/task"))
				{
					var task = context.LoadResource(node) as Task;
					_tasks.Add(task);
				}

				// Each item goes through _items.Add, so the AddingItem handler runs; with undo
				// switched off above, the item is inserted directly.
				foreach (XmlElement node in Utilities.SelectNodes(root, "items/item"))
				{
					var item = context.LoadItem(node);
					_items.Add(item);
				}

                context.RaiseCompleted();
			}

			finally
			{
				_isLoading = false;
				// Restoring a true value goes through the UndoEnabled setter after it was set to
				// false, which creates a fresh UndoManager, so undo history always starts empty
				// after a load.
				UndoEnabled = undoEnabled;
				// Raised even when loading throws, because Clear has already emptied the schedule.
				OnChanged(EventArgs.Empty);
			}
		}

		/// <summary>
		/// Retrieves the contents of the schedule as a string.
		/// </summary>
		/// <returns>A string containing the XML representation of the schedule data.</returns>
		public string SaveToString()
		{
			XmlDocument doc = new XmlDocument();
			SaveToXml(doc);

			// Saves into memory and reads the bytes back as text; the position is rewound to 0 so
			// the reader starts at the beginning.
			MemoryStream ms = new MemoryStream();
			doc.Save(ms);
			ms.Position = 0;

			StreamReader reader = new StreamReader(
				ms, Encoding.UTF8);
			return reader.ReadToEnd();
		}

		/// <summary>
		/// Loads the contents of the schedule from a string.
		/// </summary>
		/// <param name="content">A string containing the XML representation of the schedule data.</param>
		public void LoadFromString(string content)
		{
			XmlDocument doc = new XmlDocument();
			// External resolution is switched off here as in LoadFrom.
			doc.XmlResolver = null;
			doc.LoadXml(content);
			LoadFromXml(doc);
		}
		#endregion
		#region Reserialization
		/// <summary>
		/// Registers a type deriving from <see cref="Appointment"/>.
		/// </summary>
		/// <param name="classId">An id of the class. May be up to 14 ASCII characters long.</param>
		/// <param name="itemClass">A type object representing the class.</param>
		/// <param name="classVersion">The version of the class. Must be a positive non-zero integer.</param>
		/// <remarks>
		/// <para>
		/// When multiple versions of a class are registered for reading and writing,
		/// the Schedule object will use the latest version for new items and resources
		/// serialization. See Appendix A of the Scheduling Guide for more information
		/// about object persistance in MindFusion.Scheduling.
		/// </para>
		/// <para>
		/// Item classes must implement the ILoad and ISave interfaces to support serialization.
		/// Consult Appendix A if you need to support reading from files saved with older versions
		/// of your classes.
		/// </para>
		/// </remarks>
		/// <para>
		/// A type can be also registered for reading if it has been removed from
		/// the schedule item set but still exists down the recurrence pattern.
		/// <note type="caution">
		/// Deserialization of item classes that do not support the provided class version
		/// results in AV exception thrown by the .NET runtime.
		/// </note>
		/// </para>
		public static void RegisterItemClass(Type itemClass, string classId, int classVersion)
		{
			lock (typeof(Schedule))
			{
				// A parameterless constructor is required because instances are created when they
				// are read back from XML.
				if (itemClass.GetConstructor(new Type[] { }) == null)
					throw new ArgumentException("The specified type does not provide parameterless " +
						"constructor. Ensure your derived class exposes constructor with no arguments.");

				// Both the type and the class id must be new; the two tables are always added to
				// together so lookups in either direction stay consistent.
				if (TypeTable.ContainsKey(itemClass))
					throw new InvalidOperationException("The specified type is already registered." +
						" Use UnregisterClass to unregister previously registered types.");

				if (ClsidTable.ContainsKey(classId))
					throw new InvalidOperationException("The specified class id is already registered." +
						" Use UnregisterClass to unregister previously registered classes.");

				// The same descriptor object is shared by both tables.
				ClassDescriptor entry = new ClassDescriptor(itemClass, classId, classVersion);
				TypeTable.Add(itemClass, entry);
				ClsidTable.Add(classId, entry);
			}
		}

		/// <summary>
		/// Registers a type deriving from <see cref="Resource"/>.
		/// </summary>
		/// <param name="resourceClass">A type object representing the class.</param>
		/// <param name="classId">An id of the class. May be up to 14 ASCII characters long.</param>
		/// <param name="classVersion">The version of the class. Must be a positive non-zero integer.</param>
		/// <remarks>
		/// <para>
		/// When multiple versions of a class are registered for reading and writing,
		/// the Schedule object will use the latest version for new items and resources
		/// serialization. See Appendix A of the Scheduling Guide for more information
		/// about object persistance in MindFusion.Scheduling.
		/// </para>
		/// <para>
		/// Resource classes must implement the ILoad and ISave interfaces to support serialization.
		/// Consult Appendix A if you need to support reading from files saved with older versions
		/// of your classes.
		/// </para>
		/// </remarks>
		/// <para>
		/// A type can be also registered for reading if it has been removed from
		/// the schedule resource set but still items reference it.
		/// <note type="caution">
		/// Deserialization of resource classes that do not support the provided class version
		/// results in AV exception thrown by the .NET runtime.
		/// </note>
		/// </para>
		public static void RegisterResourceClass(Type resourceClass, string classId, int classVersion)
		{
			lock (typeof(Schedule))
			{
				// Same rules as RegisterItemClass: a parameterless constructor is required, and
				// both the type and the id must be unused.
				if (resourceClass.GetConstructor(new Type[] { }) == null)
					throw new ArgumentException("The specified type does not provide parameterless " +
						"constructor. Ensure your derived class exposes constructor with no arguments.");

				if (TypeTable.ContainsKey(resourceClass))
					throw new InvalidOperationException("The specified type is already registered." +
						" Use UnregisterClass to unregister previously registered types.");

				if (ClsidTable.ContainsKey(classId))
					throw new InvalidOperationException("The specified class id is already registered." +
						" Use UnregisterClass to unregister previously registered classes.");

				ClassDescriptor entry = new ClassDescriptor(resourceClass, classId, classVersion);
				TypeTable.Add(resourceClass, entry);
				ClsidTable.Add(classId, entry);
			}
		}

		/// <summary>
		/// Removes the registration of a type from serializer's internal table.
		/// </summary>
		/// <param name="classType">A type object representing the class.</param>
		/// <exception cref="System.InvalidOperationException">Thrown if the specified class type is not registered.</exception>
		/// <exception cref="System.InvalidOperationException">Thrown if <paramref name="classType"/>
		/// specifies one of the standard classes: MindFusion.Scheduling.Appointment, MindFusion.Scheduling.Resource,
		/// MindFusion.Scheduling.Contact, MindFusion.Scheduling.Location, or MindFusion.Scheduling.Task.
		/// </exception>
		public static void UnregisterClass(Type classType)
		{
			if (!TypeTable.ContainsKey(classType))
				throw new InvalidOperationException("The specified type is not registered.");

			// The built-in classes stay registered so the standard content can always be loaded.
			if (classType == typeof(Appointment) ||
				classType == typeof(Resource) ||
				classType == typeof(Contact) ||
				classType == typeof(Location) ||
				classType == typeof(Task) )
				throw new InvalidOperationException("Standard item and resource classes cannot be unregistered.");

			if (!TypeTable.ContainsKey(classType))
				return;

			ClassDescriptor entry =	TypeTable[classType];
			if (entry == null)
				return;

			// Removes the entry from both tables so the type and id lookups stay consistent.
			TypeTable.Remove(entry.ClassType);
			ClsidTable.Remove(entry.ClassId);
		}

		/// <summary>
		/// Removes the registration of a class from serializer's internal table.
		/// </summary>
		/// <param name="classId">The id of the class to unregister.</param>
		/// <exception cref="System.InvalidOperationException">Thrown if a class with the specified id is not registered.</exception>
		/// <exception cref="System.InvalidOperationException">Thrown if <paramref name="classId"/> specifies one of
		/// the standard class ids: std:appointment, std:resource, std:contact, std:location, or std:task.</exception>
		public static void UnregisterClass(string classId)
		{
			if (!ClsidTable.ContainsKey(classId))
				throw new InvalidOperationException("A type with the specified id is not registered.");

			// The built-in ids are protected for the same reason as the built-in types.
			if (classId == "std:appointment" ||
				classId == "std:resource" ||
				classId == "std:contact" ||
				classId == "std:location" ||
				classId == "std:task")
				throw new InvalidOperationException("Standard item and resource classes cannot be unregistered.");

			if (!ClsidTable.ContainsKey(classId))
				return;

			ClassDescriptor entry = ClsidTable[classId];
			if (entry == null)
				return;

			// Removes the entry from both tables using the descriptor's own type and id.
			TypeTable.Remove(entry.ClassType);
			ClsidTable.Remove(entry.ClassId);
		}

		/// <summary>
		/// Queries the registration status of a class type.
		/// </summary>
		/// <param name="classType">Type object representing the class.</param>
		/// <returns></returns>
		public static bool IsClassRegistered(Type classType)
		{
			return TypeTable.ContainsKey(classType);
		}

		/// <summary>
		/// Queries the registration status of a class by its id.
		/// </summary>
		/// <param name="classId">The class id.</param>
		/// <returns></returns>
		public static bool IsClassRegistered(string classId)
		{
			return ClsidTable.ContainsKey(classId);
		}
		#endregion
		#region Item instantiate/deserialize notification
		/// <summary>
		/// Instantiates a new instance of an item class. 
		/// </summary>
		/// <param name="classId">Id of the item class.</param>
		internal Item RaiseInstantiateItem(string classId)
		{
			// Handlers can supply the instance through e.Item; the result is null if none does.
			InstantiateItemEventArgs e = new InstantiateItemEventArgs(classId);
			OnInstantiateItem(e);
			return e.Item;
		}

		/// <summary>
		/// Instantiates a new instance of resource class.
		/// </summary>
		/// <param name="classId">Id of the resource class.</param>
		internal Resource RaiseInstantiateResource(string classId)
		{
			// Handlers can supply the instance through e.Resource; the result is null if none
			// does.
			InstantiateResourceEventArgs e = new InstantiateResourceEventArgs(classId);
			OnInstantiateResource(e);
			return e.Resource;
		}

		/// <summary>
		/// Raises the schedule's SerializeTag event.
		/// </summary>
		/// <param name="item">A reference to the item or resouce being serialized.</param>
		/// <param name="tagValue">Current value of the tag to store.</param>
		/// <param name="element">An XML element representing the tag.</param>
		/// <param name="context">Serialization context object.</param>
		internal bool RaiseSerializeTag(Object item, Object tagValue, XmlElement element, XmlSerializationContext context)
		{
			SerializeTagEventArgs e = new SerializeTagEventArgs(item, tagValue, element, context);
			OnSerializeTag(e);
			return e.Handled;
		}

		/// <summary>
		/// Raises the schedule's DeserializeTag event.
		/// </summary>
		/// <param name="item">A reference to the item or resource being deserialized.</param>
		/// <param name="tagValue">Current value of the tag to store.</param>
		/// <param name="element">An XML element representing the tag.</param>
		/// <param name="context">Serialization context object.</param>
		internal bool RaiseDeserializeTag(object item, ref object tagValue, XmlElement element, XmlSerializationContext context)
		{
			// The handler may replace the tag, and the replacement is written back through
			// tagValue.
			SerializeTagEventArgs e = new SerializeTagEventArgs(item, tagValue, element, context);
			OnDeserializeTag(e);
			tagValue = e.Tag;
			return e.Handled;
		}

		/// <summary>
		/// Raises the InstantiateItem event.
		/// </summary>
		/// <param name="e">The event data.</param>
		protected virtual void OnInstantiateItem(InstantiateItemEventArgs e)
		{
			if (InstantiateItem != null)
				InstantiateItem(this, e);
		}

		/// <summary>
		/// Raises the InstantiateResource event.
		/// </summary>
		/// <param name="e">The event data.</param>
		protected virtual void OnInstantiateResource(InstantiateResourceEventArgs e)
		{
			if (InstantiateResource != null)
				InstantiateResource(this, e);
		}

		/// <summary>
		/// Raises the SerializeTag event.
		/// </summary>
		/// <param name="e">The event data.</param>
		protected virtual void OnSerializeTag(SerializeTagEventArgs e)
		{
			if (SerializeTag != null)
				SerializeTag(this, e);
		}

		/// <summary>
		/// Raises the DeserializeTag event.
		/// </summary>
		/// <param name="e">The event data.</param>
		protected virtual void OnDeserializeTag(SerializeTagEventArgs e)
		{
			if (DeserializeTag != null)
				DeserializeTag(this, e);
		}

		#endregion
		
		#region General
		/// <summary>
		/// Removes all contents from the schedule.
		/// </summary>
		public void Clear()
		{
			// Each collection's own clearing logic runs here, so item removal is recorded as
			// undoable while undo is enabled, before the manager is replaced below.
			_items.Clear();
			_tasks.Clear();
			_locations.Clear();
			_contacts.Clear();
			_resources.Clear();

			// Do not write the clearing in the undo buffer
			// Just discard the command buffer completely
			if (undoManager != null)
				undoManager = new UndoManager(this);
		}

		#region Standard Event Notification
		/// <summary>Raises the <see cref="Schedule.Changed"/> event.</summary>
		/// <param name="e">Event data.</param>
		private void OnChanged(EventArgs e)
		{
			if (Changed != null)
				Changed(this, EventArgs.Empty);
		}

		/// <summary>
		/// Raises the <see cref="Schedule.ItemsChanged"/> event.
		/// </summary>
		/// <param name="e">The arguments that describe the change in the items contents.</param>
		private void OnItemsChanged(CollectionChangedEventArgs e)
		{
			if (ItemsChanged != null)
				ItemsChanged(this, e);
		}

		/// <summary>
		/// Handles the changes in the schedule's items collection.
		/// </summary>
		/// <param name="sender">Event sender.</param>
		/// <param name="e">Event data.</param>
		private void OnItemsChanged(object sender, EventArgs e)
		{
			// Changes made during loading are reported once at the end of LoadFromXml instead.
			if (!_isLoading)
				OnChanged(EventArgs.Empty);
		}

		/// <summary>
		/// Handles the changes that tells which item indices have changed.
		/// </summary>
		/// <param name="sender">Event sender.</param>
		/// <param name="e">Event data.</param>
		private void OnItemCollectionChanged(object sender, CollectionChangedEventArgs e)
		{
			if (!_isLoading)
				OnItemsChanged(e);
		}

		/// <summary>
		/// Handles the changes in the tasks collection.
		/// </summary>
		/// <param name="sender">Event sender.</param>
		/// <param name="e">EventData</param>
		private void OnTasksChanged(object sender, EventArgs e)
		{
			if (!_isLoading)
				OnChanged(EventArgs.Empty);
		}

		/// <summary>
		/// Handles the changes in the contacts collection.
		/// </summary>
		/// <param name="sender">Event sender.</param>
		/// <param name="e">EventData</param>
		private void OnContactsChanged(object sender, EventArgs e)
		{
			if (!_isLoading)
				OnChanged(EventArgs.Empty);
		}

		/// <summary>
		/// Handles the changes in the resources collection.
		/// </summary>
		/// <param name="sender">Event sender.</param>
		/// <param name="e">EventData</param>
		private void OnResourcesChanged(object sender, EventArgs e)
		{
			if (!_isLoading)
				OnChanged(EventArgs.Empty);
		}

		/// <summary>
		/// Handles the changes in the locations collection.
		/// </summary>
		/// <param name="sender">Event sender.</param>
		/// <param name="e">EventData</param>
		private void OnLocationsChanged(object sender, EventArgs e)
		{
			if (!_isLoading)
				OnChanged(EventArgs.Empty);
		}
		#endregion

		#region Reminder Notification

		/// <summary>
		/// Raises the ItemReminderTriggered event.
		/// </summary>
		/// <param name="e">The event data.</param>
		protected virtual void OnItemReminderTriggered(ItemEventArgs e)
		{
			if (ItemReminderTriggered != null)
				ItemReminderTriggered(this, e);
		}

		/// <summary>
		/// Raises the ItemEndTimeTriggered event.
		/// </summary>
		/// <param name="e">The event data.</param>
		protected virtual void OnItemEndTimeTriggered(ItemEventArgs e)
		{
			if (ItemEndTimeTriggered != null)
				ItemEndTimeTriggered(this, e);
		}

		/// <summary>
		/// Raises the TaskReminderTriggered event.
		/// </summary>
		/// <param name="e">The event data.</param>
		protected virtual void OnTaskReminderTriggered(TaskEventArgs e)
		{
			if (TaskReminderTriggered != null)
				TaskReminderTriggered(this, e);
		}
		#endregion

		#region Recurrence
		/// <summary>
		/// Raises the ExceptionCreated event.
		/// </summary>
		/// <param name="e"></param>
		protected virtual void OnExceptionCreated(ItemEventArgs e)
		{
			if (ExceptionCreated != null)
				ExceptionCreated(this, e);
		}

		/// <summary>
		/// Raises the RecurrenceReset event.
		/// </summary>
		/// <param name="e">The event data.</param>
		protected virtual void OnRecurrenceReset(ItemEventArgs e)
		{
			if (RecurrenceReset != null)
				RecurrenceReset(this, e);
		}

		private void OnItemRecurrenceReset(object sender, ItemEventArgs e)
		{
			OnRecurrenceReset(e);
		}
		#endregion

		#region Item change monitoring
		/// <summary>
		/// Raises the ItemSatrtTimeChanged event.
		/// </summary>
		/// <param name="e">The event data.</param>
		protected virtual void OnItemStartTimeChanged(ItemTimeEventArgs e)
		{
			if (ItemStartTimeChanged != null)
				ItemStartTimeChanged(this, e);
		}

		/// <summary>
		/// Raises the ItemEndTimeChanged event.
		/// </summary>
		/// <param name="e">The event data.</param>
		protected virtual void OnItemEndTimeChanged(ItemTimeEventArgs e)
		{
			if (ItemEndTimeChanged != null)
				ItemEndTimeChanged(this, e);
		}

		/// <summary>
		/// Raises the ItemVisualsChanged event.
		/// </summary>
		/// <param name="e">The event data.</param>
		protected virtual void OnItemVisualsChanged(ItemEventArgs e)
		{
			if (ItemVisualsChanged != null)
				ItemVisualsChanged(this, e);
		}

		private void OnItemVisualsChanged(object sender, ItemEventArgs e)
		{
			OnItemVisualsChanged(e);
		}

		/// <summary>
		/// With undo on, marking the exception goes through a command so it can be undone;
		/// otherwise it is applied directly. Either way ExceptionCreated is raised afterwards.
		/// </summary>
		private void OnItemExceptionCreated(object sender, ExceptionCreatedEventArgs e)
		{
			if (UndoEnabled)
				ExecuteCommand(new CreateExceptionCommand(this, e.Item, e.IsDeleted));
			else
				e.Item.Recurrence.DoMarkException(e.Item, e.IsDeleted);

			OnExceptionCreated(e);
		}

		private void OnItemStartTimeChanged(object sender, ItemTimeEventArgs e)
		{
			OnItemStartTimeChanged(e);
		}

		private void OnItemEndTimeChanged(object sender, ItemTimeEventArgs e)
		{
			OnItemEndTimeChanged(e);
		}
		#endregion
		#endregion

		#region Query
		public ItemCollection GetAllItems(DateTime startTime, DateTime endTime)
		{
			return ItemFinder.GetAllItems(_items, startTime, endTime);
		}

		public ItemCollection GetAllItems(DateTime startDate, DateTime endDate, Contact contact)
		{
			return ItemFinder.GetAllItems(_items, startDate, endDate, contact);
		}

		public ItemCollection GetAllItems(DateTime startDate, DateTime endDate, Resource resource)
		{
			return ItemFinder.GetAllItems(_items, startDate, endDate, resource);
		}

		public ItemCollection GetAllItems(DateTime startDate, DateTime endDate, Location location)
		{
			return ItemFinder.GetAllItems(_items, startDate, endDate, location);
		}

		public ItemCollection GetAllItems(DateTime startDate, DateTime endDate, Task task)
		{
			return ItemFinder.GetAllItems(_items, startDate, endDate, task);
		}

        /// <annotation IgnoreApi="true"/>
		public ItemCollection GetItemsToRemindOf()
		{
			return GetItemsToRemindOf(DateTime.Now);
		}

        /// <annotation IgnoreApi="true"/>
		public ItemCollection GetItemsToRemindOf(DateTime time)
		{
			// Makes a two-minute window centred on the given time.
			DateTime start = time - TimeSpans.Minute;
			DateTime end = time + TimeSpans.Minute;
			return GetItemsToRemindOf(start, end);
		}

        /// <annotation IgnoreApi="true"/>
		public ItemCollection GetItemsToRemindOf(DateTime start, DateTime end)
		{
			ItemCollection items = new ItemCollection(true);
			foreach (Item item in _items)
			{
				if (item.RecurrenceState == RecurrenceState.Master)
				{
					// Occurrences are generated from one item duration before the window up to
					// Reminder.MaxInterval after it. This catches occurrences that start after the
					// window but whose leading reminder falls inside it. For example, with a
					// 15-minute lead, an occurrence at 10:15 is reminded at 10:00.
					ItemCollection occurrences = item.Recurrence.GenerateItems(
						start - (item.EndTime - item.StartTime), end + Reminder.MaxInterval);

					foreach (Item occurrence in occurrences)
					{
						Reminder reminder = occurrence.Reminder;
						if (reminder != null)
						{
							// For occurrences of a recurring item, only leading reminders are
							// considered; reminders at a fixed Time are checked only on
							// non-recurring items.
							if (reminder.Type == ReminderType.Leading)
							{
								DateTime t = occurrence.StartTime - reminder.TimeInterval;
								// The window is half-open: a reminder exactly at end is left for
								// the next window, whose start equals this end.
								if (t >= start && t < end)
									items.Add(occurrence);
							}
						}
					}
				}
				else
				{
					Reminder reminder = item.Reminder;
					if (reminder != null)
					{
						if (reminder.Type == ReminderType.Leading)
						{
							DateTime t = item.StartTime - reminder.TimeInterval;
							if (t >= start && t < end)
								items.Add(item);
						}
						else
						{
							DateTime t = reminder.Time;
							if (t >= start && t < end)
								items.Add(item);
						}
					}
				}
			}
			return items;
		}

		/// <summary>
		/// Uses a two-minute window centred on the current time.
		/// </summary>
		ItemCollection GetItemsToRemindOfEnd()
		{
			return GetItemsToRemindOfEnd(DateTime.Now);
		}

		ItemCollection GetItemsToRemindOfEnd(DateTime time)
		{
			DateTime start = time - TimeSpans.Minute;
			DateTime end = time + TimeSpans.Minute;
			return GetItemsToRemindOfEnd(start, end);
		}

		/// <summary>
		/// Collects items whose end reminder falls in [start, end). A leading reminder counts back
		/// from EndTime, and a fixed-time reminder uses Reminder.Time.
		/// </summary>
		ItemCollection GetItemsToRemindOfEnd(DateTime start, DateTime end)
		{
			ItemCollection items = new ItemCollection(true);
			foreach (Item item in _items)
			{
				if (item.RecurrenceState == RecurrenceState.Master)
				{
					// Same occurrence range as the start-time check; here the leading interval is
					// measured back from the end time.
					ItemCollection occurrences = item.Recurrence.GenerateItems(
						start - (item.EndTime - item.StartTime), end + Reminder.MaxInterval);

					foreach (Item occurrence in occurrences)
					{
						Reminder reminder = occurrence.Reminder;
						if (reminder != null)
						{
							if (reminder.Type == ReminderType.Leading)
							{
								DateTime t = occurrence.EndTime - reminder.TimeInterval;
								if (t >= start && t < end)
									items.Add(occurrence);
							}
						}
					}
				}
				else
				{
					Reminder reminder = item.Reminder;
					if (reminder != null)
					{
						if (reminder.Type == ReminderType.Leading)
						{
							DateTime t = item.EndTime - reminder.TimeInterval;
							if (t >= start && t < end)
								items.Add(item);
						}
						else
						{
							DateTime t = reminder.Time;
							if (t >= start && t < end)
								items.Add(item);
						}
					}
				}
			}
			return items;
		}

        /// <annotation IgnoreApi="true"/>
		public TaskCollection GetTasksToRemindOf()
		{
			return GetTasksToRemindOf(DateTime.Now);
		}

        /// <annotation IgnoreApi="true"/>
		public TaskCollection GetTasksToRemindOf(DateTime time)
		{
			DateTime start = time - TimeSpans.Minute;
			DateTime end = time + TimeSpans.Minute;
			return GetTasksToRemindOf(start, end);
		}

        /// <annotation IgnoreApi="true"/>
		public TaskCollection GetTasksToRemindOf(DateTime start, DateTime end)
		{
			TaskCollection tasks = new TaskCollection();
			foreach (Task task in Tasks)
			{
				Reminder reminder = task.Reminder;
				if (reminder != null && reminder.Type == ReminderType.Leading)
				{
					DateTime t = task.StartDate - reminder.TimeInterval;
					// For tasks the window includes its end point, unlike the item checks; only
					// leading reminders counted back from StartDate are considered.
					if (t >= start && t <= end)
						tasks.Add(task);
				}
			}
			return tasks;
		}
		#endregion
		#region Reminders Check
		/// <summary>
		/// Ticks arrive on the UI thread. While reminders are disabled, no check is made and the
		/// last window is not advanced, so the next check covers the whole skipped span.
		/// </summary>
		private void OnCheckTimer(object sender, EventArgs e)
		{
			if (!_disableReminders)
				CheckReminders();
		}

		/// <summary>
		/// Checks the window from the end of the previous check up to now, so consecutive ticks
		/// cover time with no gaps or overlaps. The first check looks back one interval; for
		/// example, with a 30-second interval and now at 10:00:30, the first window is 10:00:00 to
		/// 10:00:30, and the next starts at 10:00:30.
		/// </summary>
		private void CheckReminders()
		{
			DateTime now = DateTime.Now;
			DateTime start, end;
			if (_lastCheckStart == DateTime.MinValue)
			{
				start = now - TimeSpans.FromSeconds(_remindersCheckInterval);
				end = now;
			}
			else
			{
				start = _lastCheckEnd;
				end = now;
			}

			ItemCollection items = GetItemsToRemindOf(start, end);
			foreach (Item item in items)
				OnItemReminderTriggered(new ItemEventArgs(item));

			items = GetItemsToRemindOfEnd(start, end);
			foreach (Item item in items)
				OnItemEndTimeTriggered(new ItemEventArgs(item));

			TaskCollection tasks = GetTasksToRemindOf(start, end);
			foreach (Task task in tasks)
				OnTaskReminderTriggered(new TaskEventArgs(task));

			// Only the recorded start is tested for MinValue, to tell the first check apart; the
			// end becomes the start of the next window.
			_lastCheckStart = start;
			_lastCheckEnd = end;
		}
		#endregion
		#region GetFreePeriod
		/// <summary>
		/// Returns the start of the first free gap in [from, to] that is at least duration long, or
		/// DateTime.MinValue when none exists. Ranges holds boundaries as consecutive start/end
		/// pairs. For example, with items 9:00–10:00 and 11:00–12:00 in 8:00–13:00 and a 90-minute
		/// duration, the gaps are 8–9, 10–11 and 12–13, so the result is MinValue; a 60-minute
		/// duration returns 8:00.
		/// </summary>
		static DateTime GetFreePeriod(DateTime from, DateTime to, ItemCollection items, TimeSpan duration)
		{
			TimeRanges ranges = new TimeRanges();
			foreach (Item item in items)
				ranges.Add(item.StartTime, item.EndTime);

			// Inverts the busy ranges into free ranges clipped to from..to.
			ranges = ranges.Not(from, to);
			{
				{
					for (int i = 0; i < ranges.Ranges.Count; i += 2)
					{
						DateTime gapStart = ranges.Ranges[i];
						DateTime gapEnd = ranges.Ranges[i + 1];
						if ((gapEnd - gapStart) >= duration)
							return gapStart;
					}
					return DateTime.MinValue;
				}
			}
		}

		public DateTime GetFreePeriod(DateTime from, DateTime to, TimeSpan duration)
		{
			ItemCollection items = GetAllItems(from, to);
			return GetFreePeriod(from, to, items, duration);
		}

		/// <summary>
		/// Only items using at least one of the given resources count as busy. An empty collection
		/// filters out every item, so the whole range is treated as free.
		/// </summary>
		public DateTime GetFreePeriod(DateTime from, DateTime to, TimeSpan duration, ResourceCollection resources)
		{
			ItemCollection items = GetAllItems(from, to);
			ItemCollection filtered = new ItemCollection(true);
			foreach (Item item in items)
			{
				bool found = false;
				foreach (Resource resource in resources)
				{
					if (item.Resources.Contains(resource))
					{
						found = true;
						break;
					}
				}

				if (found)
					filtered.Add(item);
			}

			return GetFreePeriod(from, to, filtered, duration);
		}

		/// <summary>
		/// Only items having at least one of the given contacts count as busy; an empty collection
		/// leaves the whole range free.
		/// </summary>
		public DateTime GetFreePeriod(DateTime from, DateTime to, TimeSpan duration, ContactCollection contacts)
		{
			ItemCollection items = GetAllItems(from, to);
			ItemCollection filtered = new ItemCollection(true);
			foreach (Item item in items)
			{
				bool found = false;
				foreach (Contact contact in contacts)
				{
					if (item.Contacts.Contains(contact))
					{
						found = true;
						break;
					}
				}

				if (found)
					filtered.Add(item);
			}

			return GetFreePeriod(from, to, filtered, duration);
		}

		/// <summary>
		/// Only items whose Location is one of the given locations count as busy; an empty
		/// collection leaves the whole range free.
		/// </summary>
		public DateTime GetFreePeriod(DateTime from, DateTime to, TimeSpan duration, LocationCollection locations)
		{
			ItemCollection items = GetAllItems(from, to);
			ItemCollection filtered = new ItemCollection(true);
			foreach (Item item in items)
			{
				bool found = false;
				foreach (Location location in locations)
				{
					if (item.Location == location)
					{
						found = true;
						break;
					}
				}

				if (found)
					filtered.Add(item);
			}

			return GetFreePeriod(from, to, filtered, duration);
		}

		/// <summary>
		/// Only items whose Task is one of the given tasks count as busy; an empty collection
		/// leaves the whole range free.
		/// </summary>
		public DateTime GetFreePeriod(DateTime from, DateTime to, TimeSpan duration, TaskCollection tasks)
		{
			ItemCollection items = GetAllItems(from, to);
			ItemCollection filtered = new ItemCollection(true);
			foreach (Item item in items)
			{
				bool found = false;
				foreach (Task task in tasks)
				{
					if (item.Task == task)
					{
						found = true;
						break;
					}
				}

				if (found)
					filtered.Add(item);
			}

			return GetFreePeriod(from, to, filtered, duration);
		}
		#endregion
		#region Undo System

		public void StartCompositeOperation()
		{
			if (undoManager != null)
				undoManager.StartComposite();
		}

		public void CancelCompositeOperation()
		{
			if (undoManager != null)
				undoManager.EndComposite(false);
		}

		public void CommitCompositeOperation()
		{
			if (undoManager != null)
				undoManager.EndComposite(true);
		}

		/// <summary>
		/// Returns null when undo is off; EndItemChange accepts that null and does nothing.
		/// </summary>
		internal ChangeItemCommand StartItemChange(Item item)
		{
			if (undoManager == null)
				return null;

			return new ChangeItemCommand(this, item);
		}

		/// <summary>
		/// Finalizes a change operation without updating schedule items.
		/// </summary>
		/// <param name="command"></param>
		internal void EndItemChange(ChangeItemCommand command)
		{
			if (undoManager != null && command != null)
				undoManager.ExecuteCommand(command);
		}

		/// <summary>
		/// Starts a new composite operation that encloses internal commands.
		/// </summary>
		internal void StartTotalChange()
		{
			if (undoManager != null)
			{
				undoManager.StartComposite();

				foreach (Item item in _items)
				{
					ChangeItemCommand cmd = new ChangeItemCommand(this, item);
					undoManager.ExecuteCommand(cmd);
				}
			}
		}

        /// <summary>
        /// Executes the specified command.
        /// </summary>
        /// <param name="command">The command to execute.</param>
		public void ExecuteCommand(Command command)
		{
			if (undoManager != null)
				undoManager.ExecuteCommand(command);
		}

        /// <summary>
        /// Undoes the last executed command.
        /// </summary>
		public void Undo()
		{
			if (undoManager != null)
			{
				// Changed is raised explicitly because undo and redo alter the schedule outside
				// the normal change notifications.
				undoManager.Undo();
				OnChanged(EventArgs.Empty);
			}
		}

        /// <summary>
        /// Redoes a command that was undone.
        /// </summary>
		public void Redo()
		{
			if (undoManager != null)
			{
				undoManager.Redo();
				OnChanged(EventArgs.Empty);
			}
		}

		/// <summary>Fires the ActionUndone event.</summary>
		/// <param name="e">Contains information about the undone command.</param>
		protected void OnActionUndone(UndoEventArgs e)
		{
			if (ActionUndone != null)
				ActionUndone(this, e);
		}

		/// <summary>Fires the ActionRedone event.</summary>
		/// <param name="e">Contains information about the redone command.</param>
		protected void OnActionRedone(UndoEventArgs e)
		{
			if (ActionRedone != null)
				ActionRedone(this, e);
		}
		
		internal void RaiseActionUndone(Command command)
		{
			OnActionUndone(new UndoEventArgs(command));
		}

		internal void RaiseActionRedone(Command command)
		{
			OnActionRedone(new UndoEventArgs(command));
		}

		/// <summary>
		/// With undo on, the add is performed through an AddItemCommand in its own composite so it
		/// can be undone; otherwise the item is inserted directly.
		/// </summary>
		private void OnAddingItem(object sender, ItemIndexEventArgs e)
		{
			if (UndoEnabled)
			{
				undoManager.StartComposite();
				undoManager.ExecuteCommand(
					new AddItemCommand(this, e.Item, e.Index));
				undoManager.EndComposite();
			}
			else
				DoAddItem(e.Item, e.Index);
		}

		internal void DoAddItem(Item item, int index)
		{
			_items.DoAdd(item, index);
		}

		/// <summary>
		/// Mirrors OnAddingItem for removal: recorded as an undoable command when undo is on,
		/// removed directly otherwise.
		/// </summary>
		private void OnRemovingItem(object sender, ItemIndexEventArgs e)
		{
			if (UndoEnabled)
			{
				undoManager.StartComposite();
				undoManager.ExecuteCommand(
					new RemoveItemCommand(this, e.Item, e.Index));
				undoManager.EndComposite();
			}
			else
				DoRemoveItem(e.Item, e.Index);
		}

		internal void DoRemoveItem(Item item, int index)
		{
			_items.DoRemove(item, index);
		}

		/// <summary>
		/// With undo on, items are removed one command at a time from index 0 inside one composite,
		/// so a single Undo restores all of them. The loop relies on each RemoveItemCommand
		/// shrinking the collection.
		/// </summary>
		private void OnClearing(object sender, EventArgs e)
		{
			if (UndoEnabled)
			{
				ItemCollection items = sender as ItemCollection;
				if (items == null)
					return;

				undoManager.StartComposite();

				while (items.Count > 0)
					ExecuteCommand(new RemoveItemCommand(this, items[0], 0));

				undoManager.EndComposite();
			}
			else
				_items.DoClear();
		}

		#endregion
	
		#region Properties
		/// <summary>Gets a collection containing schedule's items.</summary>
		public ItemCollection Items
		{
			get { return _items; }
		}

		internal ItemCollection HiddenItems
		{
			get { return _hiddenItems; }
		}

		internal ItemCollection AllItems
		{
			get
			{
				// Builds a new combined collection on every call, so changes to the result do not
				// affect the schedule.
				ItemCollection result = new ItemCollection(true);
				result.AddRange(_items);
				result.AddRange(_hiddenItems);
				return result;
			}
		}

		/// <summary>Gets a collection containing tasks that may be chosen for items.</summary>
		public TaskCollection Tasks
		{
			get { return _tasks; }
		}

		/// <summary>Gets a collection containing contacts that may be chosen for items.</summary>
		public ContactCollection Contacts
		{
			get { return _contacts; }
		}

		/// <summary>Gets a collection containing resources that may be chosen for items.</summary>
		public ResourceCollection Resources
		{
			get { return _resources; }
		}

		/// <summary>Gets a collection containing locations that may be chosen for items.</summary>
		public LocationCollection Locations
		{
			get { return _locations; }
		}

		/// <summary>Gets or sets a flag indicating whether reminders are disabled.</summary>
		public bool DisableReminders
		{
			get { return _disableReminders; }
			set { _disableReminders = value; }
		}

		/// <summary>Gets or sets the interval between two consecutive reminders checks, in seconds.</summary>
		public int RemindersCheckInterval
		{
			get { return _remindersCheckInterval; }
			set
			{
				// Values of zero or less are ignored, and the timer keeps its previous interval.
				if (value <= 0)
					return;

				if (_remindersCheckInterval == value)
					return;

				_remindersCheckInterval = value;
				// The property is in seconds and the timer expects milliseconds; for example, 30
				// becomes 30000.
				_checkTimer.Interval = _remindersCheckInterval * 1000;
			}
		}

		/// <summary>Gets or sets a flag indicating whether undo/redo is enabled.</summary>
		public bool UndoEnabled
		{
			// Undo is enabled exactly when a manager exists. Setting true again keeps the current
			// manager; setting false discards it together with its history.
			get { return undoManager != null; }
			set
			{
				if (UndoEnabled != value)
				{
					if (value)
						undoManager = new UndoManager(this);
					else
						undoManager = null;
				}
			}
		}

		/// <summary>Determines whether the schedule's activity may be undone.</summary>
		public bool CanUndo
		{
			// The UndoEnabled check comes first so undoManager is never dereferenced when null.
			get { return UndoEnabled && undoManager.CanUndo; }
		}

		/// <summary>Determines whether the schedule's activity may be redone.</summary>
		public bool CanRedo
		{
			get { return UndoEnabled && undoManager.CanRedo; }
		}
		#endregion

		#region Schedule Events
		/// <summary>Occurs when schedule's contents changes (for example the attached components).</summary>
		public event EventHandler Changed;
		internal event EventHandler<CollectionChangedEventArgs> ItemsChanged;

		/// <summary>Occurs when the reminder of certain schedule item is to be triggered.</summary>
		public event EventHandler<ItemEventArgs> ItemReminderTriggered;
		/// <summary>Occurs when the end reminder of certain schedule item is to be triggered.</summary>
		public event EventHandler<ItemEventArgs> ItemEndTimeTriggered;
		/// <summary>Occurs when the starting reminder of certain schedule task is to be triggered.</summary>
		public event EventHandler<TaskEventArgs> TaskReminderTriggered;
		/// <summary>Occurs when an item in a recurring sequence is flagged deleted or modified.</summary>
		public event EventHandler<ItemEventArgs> ExceptionCreated;
		/// <summary>Occurs when the item is unchained from the master of its recurrence.</summary>
		public event EventHandler<ItemEventArgs> RecurrenceReset;

		/// <summary>Occurs when the starting time of an item is changed.</summary>
		public event EventHandler<ItemTimeEventArgs> ItemStartTimeChanged;
		/// <summary>Occurs when the end time of an item is changed.</summary>
		public event EventHandler<ItemTimeEventArgs> ItemEndTimeChanged;
		/// <summary>Occurs when an item's visuals are changed.</summary>
		public event EventHandler<ItemEventArgs> ItemVisualsChanged;

		/// <summary>Occurs when a new instance of an item class is created.</summary>
		/// <remarks>Use this event to instantiate objects of classes that were not registered
		/// with MindFusion.Scheduling.Schedule.RegisterItemClass(System.Type,System.String,System.Int32);
		/// Handle this event to instantiate any recipients of the <seealso cref="MindFusion.Scheduling.ILoad"/>
		/// and <seealso cref="MindFusion.Scheduling.ISave"/> interfaces that you use as outboard or inboard
		/// items or resources.</remarks>

		public event EventHandler<InstantiateItemEventArgs> InstantiateItem;
		/// <summary>Occurs when a new instance of a resource class is created.</summary>
		/// <remarks>Use this event to instantiate objects of classes that were not registered
		/// with MindFusion.Scheduling.Schedule.RegisterResourceClass(System.Type,System.String,System.Int32);
		/// Handle this event to instantiate any recipients of the <seealso cref="MindFusion.Scheduling.ILoad"/>
		/// and <seealso cref="MindFusion.Scheduling.ISave"/> interfaces that you use as outboard or inboard
		/// items or resources.</remarks>
		public event EventHandler<InstantiateResourceEventArgs> InstantiateResource;

		/// <summary>Occurs when an item's or resource's tag is serialized.</summary>
		public event EventHandler<SerializeTagEventArgs> SerializeTag;
		/// <summary>Occurs when an item's or resource's tag is deserialized.</summary>
		public event EventHandler<SerializeTagEventArgs> DeserializeTag;

		/// <summary>Occurs when an undone operation is performed.</summary>
		public event EventHandler<UndoEventArgs> ActionUndone;
		/// <summary>Occurs when a redo operation is performed.</summary>
		public event EventHandler<UndoEventArgs> ActionRedone;
		#endregion
	}
}
