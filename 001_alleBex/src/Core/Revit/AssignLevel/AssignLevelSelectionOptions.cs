#region Namespaces
using System;
using System.ComponentModel;
using System.Windows.Markup;
#endregion

namespace alleBex.Core.Revit.AssignLevel
{
  /// <summary>
  /// Provides the methods of selecting the lines and texts to re-assign.
  /// </summary>
  [Serializable]
  [EditorBrowsable(EditorBrowsableState.Never)]
  public enum AssignLevelSelectionOptions
  {
    /// <summary>
    ///   Re-assign lines and texts by copy.
    /// </summary>
    Copy = 0,

    /// <summary>
    ///   Re-assign lines and texts by move.
    /// </summary>
    Move = 1,

    /// <summary>
    ///   Re-assign: different actions per element type.
    /// </summary>
    Reassign = 2,

    /// <summary>
    ///   The elements of the whole project are re-assigned.
    /// </summary>
    Project = 3,

    /// <summary>
    ///   The elements visible in the active view are re-assigned.
    /// </summary>
    View = 4,

    /// <summary>
    ///   The selected elements are re-assigned.
    /// </summary>
    Selection = 5
  }
}
