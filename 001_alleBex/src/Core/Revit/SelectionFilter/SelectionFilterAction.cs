#region Namespaces
using System;
using System.ComponentModel;
using System.Windows.Markup;
#endregion

namespace alleBex.Core.Revit.SelectionFilter
{
  /// <summary>
  /// Represents collection of possible actionable things to perform on resulting collection of
  /// elements.
  /// </summary>
  [Serializable]
  [EditorBrowsable(EditorBrowsableState.Never)]
  public enum SelectionFilterAction
  {
    /// <summary>
    /// Indefinite value. Equals <see cref="SelectionFilterAction.Select"/>.
    /// </summary>
    Unknown = 0,

    /// <summary>
    /// Grab all elements that match criteria, and select them.
    /// </summary>
    Select = 1,

    /// <summary>
    /// Grab all elements that match criteria, and isolate them in active view.
    /// </summary>
    Isolate = 2,

    /// <summary>
    /// Grab all elements that match criteria, and temporarily isolate them in active view.
    /// </summary>
    IsolateTemporary = 3,

    /// <summary>
    /// Grab all elements that match criteria, and show them in active view.
    /// </summary>
    Show = 4,

    /// <summary>
    /// Grab all elements that match criteria, and hide them in active view.
    /// </summary>
    Hide = 5,

    /// <summary>
    /// Grab all elements that match criteria, and temporarily half-tone them in active view.
    /// </summary>
    HalfTone = 6,

    /// <summary>
    /// Grab all elements that match criteria, and temporarily make them semi- transparent in active view.
    /// </summary>
    MakeTransparent = 7
  }
}
