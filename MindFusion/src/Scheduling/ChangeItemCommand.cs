namespace MindFusion.Scheduling
{
  /// <summary>
  /// Represents an item change action.
  /// </summary>
  public class ChangeItemCommand : Command
  {
    /// <summary>
    /// Undo is protected internal, so it is called from within the assembly or from derived
    /// commands, not by users directly.
    /// </summary>
    protected internal override void Undo()
    {      
    }

    /// <summary>
    /// Redo pairs with Undo and has the same protected internal access.
    /// </summary>
    protected internal override void Redo()
    {      
    }           
  }
}
