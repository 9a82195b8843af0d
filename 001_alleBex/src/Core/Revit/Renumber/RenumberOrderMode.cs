/*
 * Renumbering order choice: None is 0 and so the default, BySelection is 1 and ByRun is 2.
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
  public enum RenumberOrderMode
  {
    None = 0,

    BySelection = 1,

    ByRun = 2
  }
}
