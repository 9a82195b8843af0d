#region Namespaces
using System.ComponentModel;
using System.Windows.Markup;
#endregion

namespace alleBex.Core.Revit.UI
{
  /// <summary>
  ///   Represents the current state of tracked instance's data.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public enum ChangeTrackerState
  {
    /// <summary>
    ///   No data was changed for the container.
    /// </summary>
    NoChange = 0,

    /// <summary>
    ///   Container has been added to the tracker.
    ///   This occurs when <see cref="ChangeTracker.Track(Autodesk.Revit.DB.ElementId,alleBex.Core.Revit.UI.ChangeTrackerState)">ChangeTracker.Track</see>
    ///   is called.
    /// </summary>
    New = 1,

    /// <summary>
    ///   Container has been modified but changes have not yet been written to RVT file.
    /// </summary>
    Modified = 2,

    /// <summary>
    ///   Container was marked for deletion in system memory. Changes have not been written
    ///   to RVT file.
    /// </summary>
    Deleted = 3,

    /// <summary>
    ///   Container encountered an error in one of the operations during processing.
    /// </summary>
    Error = 4,

    /// <summary>
    ///   Container is part of data set which contains data computed and imported via other means
    ///   that manual entry or update. Such data sets are not tracker and are not written
    ///   to RVT file when saved.
    /// </summary>
    Computed = 5
  }
}
