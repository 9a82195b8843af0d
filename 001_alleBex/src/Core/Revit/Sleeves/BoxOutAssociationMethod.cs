/*
 * EdgeToEdge is 0 and the default here, the reverse of DimensionRefPointType, where CenterToCenter
 * is 0.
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
  public enum BoxOutAssociationMethod
  {
    EdgeToEdge = 0,

    CenterToCenter = 1
  }
}
