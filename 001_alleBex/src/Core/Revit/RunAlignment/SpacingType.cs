/*
 * Three spacing rules fixed at 0 to 2; CenterToCenter is 0 and so the default value.
 */
#region Namespaces
using System;
using System.ComponentModel;
using System.Windows.Markup;
#endregion

namespace alleBex.Core.Revit.RunAlignment
{
  [Serializable]
  [EditorBrowsable(EditorBrowsableState.Never)]
  public enum SpacingType
  {
    CenterToCenter = 0,

    EdgeToEdge = 1,

    CommonSpacing = 2
  }
}
