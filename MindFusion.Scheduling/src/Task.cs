using System;
using System.Xml;

namespace MindFusion.Scheduling
{
	/// <summary>
	/// Represents a user task.
	/// </summary>
	public class Task : Resource
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of Task.
		/// </summary>
		public Task()
		{
			// A new task receives a generated identifier with a TSK prefix.
			Id = IdGenerator.Generate("TSK");
			// MaxValue and MinValue mean the date is not set; the ShouldSerialize methods below
			// treat these same values as defaults.
			_dueDate = DateTime.MaxValue;
			_startDate = DateTime.MinValue;
			_actualEnd = DateTime.MaxValue;
			_actualStart = DateTime.MinValue;
			_allDayEvent = false;
			_subject = "";
			_details = "";
			_status = TaskStatus.NotStarted;
			_priority = TaskPriority.Normal;
			_progress = 0;
			_estimatedDuration = 0;
			_actualDuration = 0;
			_estimatedCost = 0;
			_actualCost = 0;
			_imageIndex = -1;
			_reminder = null;
		}

		#endregion Constructors

		#region Serialization

		/// <summary>
		/// Saves the contents of the Task into the specified XML element.
		/// </summary>
		public override void SaveTo(XmlElement element, XmlSerializationContext context)
		{
			// The base resource data is written first, and LoadFrom reads in the same order.
			base.SaveTo(element, context);

			context.WriteDateTime(_dueDate, "dueDate", element);
			context.WriteDateTime(_startDate, "startDate", element);
			context.WriteDateTime(_actualEnd, "actualEnd", element);
			context.WriteDateTime(_actualStart, "actualStart", element);

			context.WriteBool(_allDayEvent, "allDayEvent", element);
			context.WriteString(_subject, "subject", element);
			context.WriteString(_details, "details", element);

			// Status and priority are stored by enum name and read back through Converter.ToEnum,
			// so renaming an enum member breaks loading of saved files.
			context.WriteString(_status.ToString(), "status", element);
			context.WriteString(_priority.ToString(), "priority", element);		
	
			context.WriteFloat(_progress, "progress", element);

			context.WriteInt(_estimatedDuration, "estimatedDuration", element);
			context.WriteInt(_actualDuration, "actualDuration", element);
			context.WriteFloat(_estimatedCost, "estimatedCost", element);
			context.WriteFloat(_actualCost, "actualCost", element);

			context.WriteInt(_imageIndex, "imageIndex", element);
			context.WriteReminder(_reminder, "reminder", element);
		}

		/// <summary>
		/// Loads the contents of the Task from the specified XML element.
		/// </summary>
		public override void LoadFrom(XmlElement element, XmlSerializationContext context)
		{
			base.LoadFrom(element, context);

			_dueDate = context.ReadDateTime("dueDate", element);
			_startDate = context.ReadDateTime("startDate", element);
			_actualEnd = context.ReadDateTime("actualEnd", element);
			_actualStart = context.ReadDateTime("actualStart", element);

			_allDayEvent = context.ReadBool("allDayEvent", element);
			_subject = context.ReadString("subject", element);
			_details = context.ReadString("details", element);

			_status = (TaskStatus)Converter.ToEnum(
				typeof(TaskStatus), context.ReadString("status", element));
			_priority = (TaskPriority)Converter.ToEnum(
				typeof(TaskPriority), context.ReadString("priority", element));

			_progress = context.ReadFloat("progress", element);
			_estimatedDuration = context.ReadInt("estimatedDuration", element);
			_actualDuration = context.ReadInt("actualDuration", element);
			_estimatedCost = context.ReadFloat("estimatedCost", element);
			_actualCost = context.ReadFloat("actualCost", element);

			_imageIndex = context.ReadInt("imageIndex", element);
			_reminder = context.ReadReminder("reminder", element);
		}

		#endregion Serialization

		#region Public Properties

		/// <summary>
		/// Gets or sets the index of the image used to display the task.
		/// </summary>
		/// <value>
		/// The index of the image in the calendar's image list, or -1 if
		/// no image is associated to the task.
		/// </value>
		public int ImageIndex
		{
			get
			{
				return _imageIndex;
			}
			set
			{
				if (_imageIndex == value)
					return;

				_imageIndex = value;

			}
		}



		/// <summary>
		/// Gets or sets the due date of the task.
		/// </summary>
		public DateTime DueDate
		{
			get
			{
				return _dueDate;
			}
			set
			{
				// Only the date part is kept; any time of day is dropped before comparing and
				// storing.
				if (_dueDate == value.Date)
					return;

				_dueDate = value.Date;
			}
		}

		/// <summary>
		/// ShouldSerialize and Reset methods follow the designer naming pattern and use the same
		/// defaults as the constructor.
		/// </summary>
		private bool ShouldSerializeDueDate()
		{
			return _dueDate != DateTime.MaxValue;
		}

		private void ResetDueDate()
		{
			DueDate = DateTime.MaxValue;
		}

		/// <summary>
		/// Gets or sets the start date of the task.
		/// </summary>
		public DateTime StartDate
		{
			get
			{
				return _startDate;
			}
			set
			{
				if (_startDate == value.Date)
					return;

				_startDate = value.Date;
			}
		}

		private bool ShouldSerializeStartDate()
		{
			return _startDate != DateTime.MinValue;
		}

		private void ResetStartDate()
		{
			StartDate = DateTime.MinValue;
		}

		/// <summary>
		/// Gets or sets the actual end of the task.
		/// </summary>
		public DateTime ActualEnd
		{
			get
			{
				return _actualEnd;
			}
			set
			{
				if (_actualEnd == value.Date)
					return;

				_actualEnd = value.Date;
			}
		}

		private bool ShouldSerializeActualEnd()
		{
			return _actualEnd != DateTime.MaxValue;
		}

		private void ResetActualEnd()
		{
			ActualEnd = DateTime.MaxValue;
		}

		/// <summary>
		/// Gets or sets the actual start of the task.
		/// </summary>
		public DateTime ActualStart
		{
			get
			{
				return _actualStart;
			}
			set
			{
				if (_actualStart == value.Date)
					return;

				_actualStart = value.Date;
			}
		}

		private bool ShouldSerializeActualStart()
		{
			return _actualStart != DateTime.MinValue;
		}

		private void ResetActualStart()
		{
			ActualStart = DateTime.MinValue;
		}

		/// <summary>
		/// Gets or sets the subject of the task.
		/// </summary>
		public string Subject
		{
			get
			{
				return _subject;
			}
			set
			{
				if (_subject == value)
					return;

				_subject = value;
			}
		}

		/// <summary>
		/// Gets or sets the details of the task.
		/// </summary>
		public string Details
		{
			get
			{
				return _details;
			}
			set
			{
				if (_details == value)
					return;

				_details = value;
			}
		}

		/// <summary>
		/// Gets or sets the status of the task.
		/// </summary>
		public TaskStatus Status
		{
			get
			{
				return _status;
			}
			set
			{
				if (_status == value)
					return;

				_status = value;
			}
		}

		private bool ShouldSerializeStatus()
		{
			return _status != TaskStatus.NotStarted;
		}

		private void ResetStatus()
		{
			Status = TaskStatus.NotStarted;
		}

		/// <summary>
		/// Gets or sets the priority of the task.
		/// </summary>
		public TaskPriority Priority
		{
			get
			{
				return _priority;
			}
			set
			{
				if (_priority == value)
					return;

				_priority = value;
			}
		}

		private bool ShouldSerializePriority()
		{
			return _priority != TaskPriority.Normal;
		}

		private void ResetPriority()
		{
			Priority = TaskPriority.Normal;
		}

		/// <summary>
		/// Gets or sets the progress of the task.
		/// </summary>
		public float Progress
		{
			get
			{
				return _progress;
			}
			set
			{
				// Values outside 0 to 100 are ignored without an error, and the previous progress
				// is kept.
				if (value < 0 || value > 100)
					return;

				if (_progress == value)
					return;

				_progress = value;
			}
		}

		/// <summary>
		/// Gets or sets the estimated duration of the task, in days.
		/// </summary>
		public int EstimatedDuration
		{
			get
			{
				return _estimatedDuration;
			}
			set
			{
				if (_estimatedDuration == value)
					return;

				_estimatedDuration = value;
			}
		}

		/// <summary>
		/// Gets or sets the actual duration of the task, in days.
		/// </summary>
		public int ActualDuration
		{
			get
			{
				return _actualDuration;
			}
			set
			{
				if (_actualDuration == value)
					return;

				_actualDuration = value;
			}
		}

		/// <summary>
		/// Gets or sets the estimated cost of the task.
		/// </summary>
		public float EstimatedCost
		{
			get
			{
				return _estimatedCost;
			}
			set
			{
				if (_estimatedCost == value)
					return;

				_estimatedCost = value;
			}
		}

		/// <summary>
		/// Gets or sets the actual cost of the task.
		/// </summary>
		public float ActualCost
		{
			get
			{
				return _actualCost;
			}
			set
			{
				if (_actualCost == value)
					return;

				_actualCost = value;
			}
		}

		/// <summary>
		/// Gets or sets the reminder of the task
		/// </summary>
		public Reminder Reminder
		{
			get
			{
				return _reminder;
			}
			set
			{
				if (_reminder == value)
					return;

				_reminder = value;
			}
		}

		#endregion Public Properties

		#region Privates

		private DateTime _dueDate;
		private DateTime _startDate;
		private DateTime _actualEnd;
		private DateTime _actualStart;

		private bool _allDayEvent;
		private string _subject;
		private string _details;
		private TaskStatus _status;

		private TaskPriority _priority;
		private float _progress;

		private int _estimatedDuration;
		private int _actualDuration;
		private float _estimatedCost;
		private float _actualCost;

		private Reminder _reminder;

		private int _imageIndex;

		#endregion Privates
	}
}
