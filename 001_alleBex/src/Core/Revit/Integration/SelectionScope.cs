namespace alleBex.Core.Revit.Integration
{
  #region Namespaces
using System;
#endregion

  /// <summary>
  /// Members have implicit values, so Project is 0 and the default.
  /// </summary>
  [Serializable]
  public enum SelectionScope
  {
    Project,

    View,

    Selection,

    Prompt,

    /// <summary>
    /// The whole model, searched for the elements shown on the active view or sheet (grids and
    /// levels on all views).
    /// </summary>
    Model,

    /// <summary>
    /// No scope: the user cancelled the choice of scope.
    /// </summary>
    Cancel
  }
}
