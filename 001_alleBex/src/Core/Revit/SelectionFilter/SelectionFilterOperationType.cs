#region Namespaces
using System;
using System.ComponentModel;
using System.Windows.Markup;

#endregion

namespace alleBex.Core.Revit.SelectionFilter
{
  /// <summary>
  /// Represents a combination of types of <see cref="SelectionFilterOperation"/>.
  /// </summary>
  [Serializable]
  [EditorBrowsable(EditorBrowsableState.Never)]
  public enum SelectionFilterOperationType
  {
    /// <summary>
    /// An indefinite (empty) value.
    /// </summary>
    None = 0,

    /// <summary>
    /// Returns <see cref="SelectionFilterOperation"/> that represents <i>AND</i> operation.
    /// </summary>
    And = 1,

    /// <summary>
    /// Returns <see cref="SelectionFilterOperation"/> that represents <i>OR</i> operation.
    /// </summary>
    Or = 2,

    /// <summary>
    /// Returns <see cref="SelectionFilterOperation"/> that represents comparisson <i>operation</i>
    /// </summary>
    Condition = 3
  }
}
