namespace MindFusion.Scheduling
{
  /// <summary>
  /// Represents an exception in a recurring item.
  /// </summary>
  /// <remarks>
  /// Recurrence exceptions allow you to modify select instances of a recurring appointment or event. 
  /// RecurrenceException class exposes the properties of a recurrence exception. 
  /// A recurrence exception can be evaluated by the value of the IsDeleted property. 
  /// If the value is true, the specific child of the parent recurrence is deleted. 
  /// If the value is false and the given occurrence differs from the parent item, 
  /// the parent recurrence is actually a group of items including both 
  /// the parent and child items.
  /// </remarks>
  public class RecurrenceException
  {
    /// <summary>
    /// The Item holds the data of the exceptional occurrence.
    /// </summary>
    public Item Item { get{ return null; } }

    /// <summary>
    /// When true, the occurrence is removed; when false, Item describes a changed occurrence.
    /// </summary>
    public bool IsDeleted { get{ return false; } }
  }
}
