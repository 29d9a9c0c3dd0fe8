using System;

namespace MindFusion.Scheduling
{
	/// <summary>
	/// Specifies the state of a task.
	/// </summary>
	public enum TaskStatus
	{
		NotStarted
	}

	/// <summary>
	/// Specifies the priority of a task.
	/// </summary>
	public enum TaskPriority
	{
		Normal
	}

	/// <summary>
	/// Specifies how a reminder's moment is found: counted back from the item's time, or at its own fixed Time.
	/// </summary>
	public enum ReminderType
	{
		Leading,
		Absolute
	}

	/// <summary>
	/// Specifies how a collection changed.
	/// </summary>
	public enum CollectionChangedAction
	{
		Add,
		Remove,
		Reset
	}

	/// <summary>
	/// Specifies how a text shadow is drawn.
	/// </summary>
	public enum ShadowStyle
	{
		Unspecified = -1,
		None = 0,
		Solid
	}
}
