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

    Top = 8,

    /// <summary>
    /// The positions of a viewport on its sheet, a three-by-three grid read row by row from the
    /// top: the location configuration's viewport orientation.
    /// </summary>
    UpperLeft = 9,

    Up = 10,

    UpperRight = 11,

    Left = 12,

    Center = 13,

    Right = 14,

    LowerLeft = 15,

    Down = 16,

    LowerRight = 17
  }
}
