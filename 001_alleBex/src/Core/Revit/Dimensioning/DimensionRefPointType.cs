#region Namespaces
using System;
using System.ComponentModel;
using System.Windows.Markup;
#endregion

namespace alleBex.Core.Revit.Dimensioning
{
  /// <summary>
  ///   Represents predefined edge-to-edge reference point setting options.
  /// </summary>
  [Serializable]
  [EditorBrowsable(EditorBrowsableState.Never)]
  public enum DimensionRefPointType
  {
    /// <summary>
    ///   Reference middle of elements.
    /// </summary>
    CenterToCenter = 0,

    /// <summary>
    ///   Reference internal edges of elements.
    /// </summary>
    EdgeToEdge = 1,

    /// <summary>
    ///   Reference one edge.
    /// </summary>
    CenterToEdge = 2
  }
}
