#region Namespaces
using System;
using System.ComponentModel;
using System.Windows.Markup;
#endregion

namespace alleBex.Mechanical.Revit.HangerPlacement
{
  /// <summary>
  /// Provides collection of options to extend rod upwards to.
  /// </summary>
  [Serializable]
  [EditorBrowsable(EditorBrowsableState.Never)]
  public enum ExtendRodOptions
  {
    /// <summary>
    /// Extend up to structure.
    /// </summary>
    Structure = 0,

    /// <summary>
    /// Extend up to reference plane.
    /// </summary>
    ReferencePlane = 1,

    /// <summary>
    /// Adjust rod length to some tolerance.
    /// </summary>
    AdjustLength = 2
  }
}
