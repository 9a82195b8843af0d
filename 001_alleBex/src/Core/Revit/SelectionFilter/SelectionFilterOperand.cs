#region Namespaces
using System;
using System.ComponentModel;
using System.Windows.Markup;
#endregion

namespace alleBex.Core.Revit.SelectionFilter
{
  /// <summary>
  /// Contains the set of values that defines an operand.
  /// </summary>
  [Serializable]
  [EditorBrowsable(EditorBrowsableState.Never)]
  public enum SelectionFilterOperand
  {
    /// <summary>
    /// Defines an operand as being a parameter.
    /// </summary>
    Parameter = 0,

    /// <summary>
    /// Defines an operand as being one element that has been selected.
    /// </summary>
    ElementSelection = 1,

    /// <summary>
    /// Defines an operand as being an element collection containing one element that has been selected.
    /// </summary>
    MultiElementSelection = 2,

    /// <summary>
    /// Defines an operand as value of a parameter selected in the parameter drop-down menu.
    /// </summary>
    UserInput = 3,

    /// <summary>
    /// Defines an operand as value set by developer.
    /// </summary>
    Value = 4
  }
}
