/*
 * Top, Middle and Bottom fixed at 0 to 2; Top, being 0, is what an unset value means.
 */
#region Namespaces
using System;
using System.ComponentModel;
using System.Windows.Markup;
#endregion

namespace alleBex.Core.Revit.QuickTools
{
  [Serializable]
  [EditorBrowsable(EditorBrowsableState.Never)]
  public enum OffsetTargetElevations
  {
    Top = 0,

    Middle = 1,

    Bottom = 2
  }
}
