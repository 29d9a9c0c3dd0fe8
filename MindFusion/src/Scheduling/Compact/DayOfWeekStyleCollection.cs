using System.Collections;

namespace MindFusion.Scheduling.Compact
{
  /// <summary>
  /// Collection of DayOfWeekStyle objects.
  /// </summary>
  public class DayOfWeekStyleCollection : CollectionBase
  {
    /// <summary>
    /// Sets a DayOfWeekStyle object to an element of DayOfWeekStyleCollection.
    /// </summary>
    public DayOfWeekStyle this[ int index ]
    {
      // The indexer exposes only a setter, so elements cannot be read back through this typed
      // indexer.
      set 
      {
      }
    }

    /// <summary>
    /// Adds a DayOfWeekStyle to the collection.
    /// </summary>
    public void Add( DayOfWeekStyle dayOfWeekStyle )
    {
    }

    /// <summary>
    /// Removes a DayOfWeekStyle from the collection.
    /// </summary>
    public void Remove( DayOfWeekStyle DayOfWeekStyle )
    {
    }

    /// <summary>
    /// Inserts a DayOfWeekStyle into the collection.
    /// </summary>
    public void Insert( int index, DayOfWeekStyle value )
    {
    }

    /// <summary>
    /// Copies the DayOfWeekStyle objects to another DayOfWeekStyleCollection.
    /// </summary>
    public void CopyTo( DayOfWeekStyleCollection targetDayOfWeekStyleCollection, int index )
    {
    }   
  }
}
