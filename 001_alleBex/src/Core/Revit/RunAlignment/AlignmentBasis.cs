/*
 * Run, Edge, ReferenceLine and UserEnteredZValue are fixed at 0 to 3; Run, being 0, is the
 * default.
 */
namespace alleBex.Core.Revit.RunAlignment
{
  #region Namespaces
using System;
using System.ComponentModel;
using System.Windows.Markup;
#endregion

  [Serializable]
  [EditorBrowsable(EditorBrowsableState.Never)]
  public enum AlignmentBasis
  {
    Run = 0,

    Edge = 1,

    ReferenceLine = 2,

    UserEnteredZValue = 3
  }
}
