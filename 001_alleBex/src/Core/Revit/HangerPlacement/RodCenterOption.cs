/*
 * None (0) is the default; All is 1 and MinimumWidth 2, each value fixed explicitly against
 * reordering.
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
  public enum RodCenterOption
  {
    None = 0,

    All = 1,

    MinimumWidth = 2
  }
}
