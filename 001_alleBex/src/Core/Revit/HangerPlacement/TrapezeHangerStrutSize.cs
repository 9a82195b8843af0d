/*
 * Four strut sizes fixed at 0 to 3; Size_7_8 is 0 and so the default of an unset value.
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
  public enum TrapezeHangerStrutSize
  {
    Size_7_8 = 0,

    Size_1_5_8 = 1,

    Size_2_7_16 = 2,

    Size_3_1_4 = 3
  }
}
