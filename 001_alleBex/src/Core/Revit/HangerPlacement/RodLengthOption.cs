/*
 * Four rod length targets fixed at 0 to 3, so each member keeps its integer if the list is
 * reordered; ToStructureLink is the default.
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
  public enum RodLengthOption
  {
    ToStructureLink = 0,

    ToStructureAbove = 1,

    ToReferencePlane = 2,

    DistanceBelowLevelAbove = 3
  }
}
