#region Namespaces
using System;
using System.ComponentModel;
using System.Windows.Markup;
#endregion

namespace alleBex.Mechanical.Revit.Annotation
{
  /// <summary>
  ///   Represents labeling of tag anchor placement positions.
  /// </summary>
  [Serializable]
  [EditorBrowsable(EditorBrowsableState.Never)]
  public enum PlacementPositions
  {
    /// <summary>
    ///   Places tag on top left of object.
    /// </summary>
    AboveLeft = 0,

    /// <summary>
    ///   Places tag on top center of object.
    /// </summary>
    AboveCenter = 1,

    /// <summary>
    ///   Places tag on top right of object.
    /// </summary>
    AboveRight = 2,


    /// <summary>
    ///   Places tag on left side middle of object.
    /// </summary>
    MiddleLeft = 3,

    /// <summary>
    ///   Places tag on center of object.
    /// </summary>
    MiddleCenter = 4,

    /// <summary>
    ///   Places tag on right side middle of object.
    /// </summary>
    MiddleRight = 5,


    /// <summary>
    ///   Places tag on bottom left of object.
    /// </summary>
    BelowLeft = 6,

    /// <summary>
    ///   Places tag on bottom center of object.
    /// </summary>
    BelowCenter = 7,

    /// <summary>
    ///   Places tag on bottom right of object.
    /// </summary>
    BelowRight = 8,

    /// <summary>
    ///   Places tag on the centre of a duct, outside it.
    /// </summary>
    CenterDuct = 9,

    /// <summary>
    ///   Places tag on the centre of a duct, inside it.
    /// </summary>
    CenterDuctInside = 10,

    /// <summary>
    ///   Places tag at the left start of object.
    /// </summary>
    LeftCorner = 11,

    /// <summary>
    ///   Places tag on the left, facing down.
    /// </summary>
    LeftFacingDown = 12,

    /// <summary>
    ///   Places tag on the left, facing up.
    /// </summary>
    LeftFacingUp = 13,

    /// <summary>
    ///   Places tag on the right, facing up.
    /// </summary>
    RighFacingUp = 14,

    /// <summary>
    ///   Places tag on the right of object.
    /// </summary>
    Right = 15,

    /// <summary>
    ///   Places tag at the right start of object.
    /// </summary>
    RightCorner = 16
  }
}
