/*
 * Fabrication (0, the default) or Family (1) as hanger content, with values fixed explicitly
 * against reordering.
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
  public enum HangerContentSelection
  {
    Fabrication = 0,

    Family = 1
  }
}
