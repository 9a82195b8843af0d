/*
 * Up, Inverted and BackToBack are fixed at 0 to 2; Up, being 0, is the default of an unset value.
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
  public enum StrutType
  {
    Up = 0,

    Inverted = 1,

    BackToBack = 2
  }
}
