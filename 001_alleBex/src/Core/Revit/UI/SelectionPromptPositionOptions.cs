namespace alleBex.Core.Revit.UI
{
  #region Namespaces
using System;
using System.ComponentModel;
#endregion

  /// <summary>
  /// Represents selection prompt display position options.
  /// </summary>
  [Serializable]
  [EditorBrowsable(EditorBrowsableState.Never)]
  public enum SelectionPromptPositionOptions
  {
    /// <summary>
    /// Prompt appears over the current view.
    /// </summary>
    None = 0,

    /// <summary>
    /// Prompt appears at top left of current view.
    /// </summary>
    TopLeft = 1,

    /// <summary>
    /// Prompt appears at bottom left of current view.
    /// </summary>
    BottomLeft = 2
  }
}
