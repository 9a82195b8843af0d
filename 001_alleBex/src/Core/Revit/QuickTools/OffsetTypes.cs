/*
 * Vertical, Horizontal and Rolling offsets fixed at 0 to 2; Vertical, being 0, is the default.
 */
#region Namespaces
using System;
using System.ComponentModel;
using System.Windows.Markup;
#endregion

namespace alleBex.Core.Revit.QuickTools
{
  [Serializable]
  [EditorBrowsable(EditorBrowsableState.Never)]
  public enum OffsetTypes
  {
    Vertical = 0,

    Horizontal = 1,

    Rolling = 2
  }
}
