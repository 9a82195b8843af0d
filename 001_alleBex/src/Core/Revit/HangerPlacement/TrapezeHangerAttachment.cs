/*
 * None is 0, the default of an unset value; the four attachment kinds take explicit values 1 to 4.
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
  public enum TrapezeHangerAttachment
  {
    None = 0,

    BeamClamp = 1,

    BlueBanger = 2,

    Embed = 3,

    RodCoupling = 4
  }
}
