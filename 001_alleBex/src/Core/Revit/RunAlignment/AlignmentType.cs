/*
 * Top or Bottom alignment; Top is 0, so an unset value means Top alignment.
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
  public enum AlignmentType
  {
    Top = 0,

    Bottom = 1
  }
}
