/*
 * Increment by IndexPosition (0, the default) or by Value (1), with both values fixed explicitly.
 */
#region Namespaces
using System;
using System.ComponentModel;
using System.Windows.Markup;
#endregion

namespace alleBex.Core.Revit.Sleeves
{
  [Serializable]
  [EditorBrowsable(EditorBrowsableState.Never)]
  public enum IncrementByOption
  {
    IndexPosition = 0,

    Value = 1
  }
}
