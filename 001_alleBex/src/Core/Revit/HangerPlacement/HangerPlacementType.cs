#region Namespaces
using System;
using System.ComponentModel;
#endregion

namespace alleBex.Core.Revit.HangerPlacement
{
  /// <summary>
  /// How the hangers of a profile are placed: one by one along the runs, or one hanger type for a
  /// whole group of runs.
  /// </summary>
  [Serializable]
  [EditorBrowsable(EditorBrowsableState.Never)]
  public enum HangerPlacementType
  {
    Default = 0,

    GroupTypeBased = 1
  }
}
