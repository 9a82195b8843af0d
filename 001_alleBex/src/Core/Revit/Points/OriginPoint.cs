#region Namespaces
using System;
using System.ComponentModel;
using System.Windows.Markup;
#endregion

namespace alleBex.Core.Revit.Points
{
  /// <summary>
  /// Represents point in model space used as origin.
  /// </summary>
  [Serializable]
  [EditorBrowsable(EditorBrowsableState.Never)]
  public enum OriginPoint
  {
    /// <summary>
    /// Internal origin point.
    /// </summary>
    InternalOrigin = 0,

    /// <summary>
    /// Project Base point.
    /// </summary>
    ProjectBasePoint = 1,

    /// <summary>
    /// Survey point.
    /// </summary>
    SurveyPoint = 2
  }
}
