/*
 * UserConfigured is 0, the default of an unset value; the four collection modes after it are fixed
 * at 1 to 4.
 */
#region Namespaces
using System;
using System.ComponentModel;
using System.Windows.Markup;
#endregion

namespace alleBex.Core.Revit.Renumber
{
  [Serializable]
  [EditorBrowsable(EditorBrowsableState.Never)]
  public enum RenumberCollectionMode
  {
    UserConfigured = 0,

    Normal = 1,

    BySpool = 2,

    ByService = 3,

    ByEndpoints = 4
  }
}
