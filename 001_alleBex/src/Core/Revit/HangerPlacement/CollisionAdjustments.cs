/*
 * Three collision adjustments fixed at 0 to 2; MoveBackThenStretch is 0, so it is the default
 * value.
 */
#region Namespaces
using System;
using System.ComponentModel;
using System.Windows.Markup;
#endregion

namespace alleBex.Core.Revit.HangerPlacement
{
  [Serializable]
  [EditorBrowsable(EditorBrowsableState.Never)]
  public enum CollisionAdjustments
  {
    MoveBackThenStretch = 0,

    StretchThenMoveBack = 1,

    MoveBack = 2
  }
}
