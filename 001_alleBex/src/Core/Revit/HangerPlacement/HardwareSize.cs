/*
 * Three hardware sizes fixed at 0 to 2; Size_1_4 is 0 and so the default of an unset value.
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
  public enum HardwareSize
  {
    Size_1_4 = 0,

    Size_3_8 = 1,

    Size_1_2 = 2
  }
}
