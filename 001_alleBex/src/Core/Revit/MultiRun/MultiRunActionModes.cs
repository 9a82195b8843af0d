/*
 * Flags combine a path mode (bits 1 to 16) with a run target (bits 32 to 128) in one value; None
 * and RunNone both equal 0, so either names an empty set.
 */
#region Namespaces
using System;
using System.ComponentModel;
using System.Windows.Markup;
#endregion

namespace alleBex.Core.Revit.MultiRun
{
  [Flags]
  [EditorBrowsable(EditorBrowsableState.Never)]
  public enum MultiRunActionModes
  {
    None = 0,

    EntirePath = 1,

    ChangeOfDirection = 2,

    Single = 4,

    Multiple = 8,

    Continuous = 16,

    RunNone = 0,

    RunOnSelectedElements = 32,

    RunOnActiveView = 64,

    RunOnSpecifiedElements = 128
  }
}
