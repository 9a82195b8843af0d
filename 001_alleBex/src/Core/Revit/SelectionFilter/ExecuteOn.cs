#region Namespaces
using System;
using System.ComponentModel;
using System.Windows.Markup;
#endregion

namespace alleBex.Core.Revit.SelectionFilter
{
  /// <summary>
  /// Identifies the mode in which filter criteria will be applied to the elements.
  /// </summary>
  [Serializable]
  [Flags]
  [EditorBrowsable(EditorBrowsableState.Never)]
  public enum ExecuteOn
  {
    /// <summary>
    /// Indeterminate value.
    /// </summary>
    None = 0,

    /// <summary>
    /// Add mode.
    /// </summary>
    Add = 1,

    /// <summary>
    /// Modify mode.
    /// </summary>
    Modify = 2,

    /// <summary>
    /// Run on given element ids.
    /// </summary>
    OnIds = 4,

    /// <summary>
    /// Run when the periodic handler's timer elapses.
    /// </summary>
    OnPeriodicHandlerTimerElapsed = 8
  }
}
