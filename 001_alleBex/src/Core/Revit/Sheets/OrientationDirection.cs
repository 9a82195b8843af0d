#region Namespaces
using System.ComponentModel;
using System.Windows.Markup;
#endregion

namespace alleBex.Core.Revit.Sheets
{
  /// <summary>
  /// Unlike its neighbours this enum has no Serializable attribute; the Top value follows the four
  /// plan and four iso directions.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public enum OrientationDirection
  {
    North = 0,

    South = 1,

    East = 2,

    West = 3,

    NortheastIso = 4,

    NorthwestIso = 5,

    SoutheastIso = 6,

    SouthwestIso = 7,

    Top = 8
  }
}
