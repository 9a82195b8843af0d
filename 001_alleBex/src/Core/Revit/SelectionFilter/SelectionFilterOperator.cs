#region Namespaces
using System;
using System.ComponentModel;
using System.Windows.Markup;
#endregion

namespace alleBex.Core.Revit.SelectionFilter
{
  /// <summary>
  /// Unknown is zero, so an unset operator is Unknown rather than Equal. Members come in pairs with
  /// a negated partner: Equal/NotEqual, Contains/NotContains, StartsWith/NotStartsWith,
  /// EndsWith/NotEndsWith, IsBlank/IsNotBlank. Per the remarks below, a null parameter value fails
  /// both Contains and NotContains, and likewise the StartsWith and EndsWith pairs, so a negated
  /// operator is not the plain inverse of its partner when the value is null. Only GreaterThan
  /// documents its null behaviour; the other ordering operators state none. Numbers are explicit,
  /// so add operators after IsNotBlank rather than inserting them.
  /// </summary>
  [Serializable]
  [EditorBrowsable(EditorBrowsableState.Never)]
  public enum SelectionFilterOperator
  {
    /// <summary>
    ///  Indefinite value.
    /// </summary>
    Unknown = 0,

    /// <summary>
    ///   Represents behavior of <see>
    ///     <cref>FilterRule.Evaluate </cref>
    ///   </see>
    ///   when comparing operands for equality.
    /// </summary>
    Equal = 1,

    /// <summary>
    ///   Represents behavior of <see>
    ///     <cref>FilterRule.Evaluate </cref>
    ///   </see>
    ///   when comparing operands for inequality.
    /// </summary>
    NotEqual = 2,

    /// <summary>
    ///   Represents behavior of <see>
    ///     <cref>FilterRule.Evaluate</cref>
    ///   </see>
    ///   when checking for the presence of a substring.
    /// </summary>
    /// <remarks>A null parameter value is never 'Contains' another value.</remarks>
    Contains = 3,

    /// <summary>
    ///   Represents behavior of <see>
    ///     <cref>FilterRule.Evaluate</cref>
    ///   </see>
    ///   when checking for the absence of a substring.
    /// </summary>
    /// /// <remarks>A null parameter value is never 'NotContains' another value.</remarks>
    NotContains = 4,

    /// <summary>
    ///   Represents behavior of <see>
    ///     <cref>FilterRule.Evaluate</cref>
    ///   </see>
    ///   when checking whether a string starts with a substring.
    /// </summary>
    /// /// <remarks>A null parameter value never starts with another value.</remarks>
    StartsWith = 5,

    /// <summary>
    ///   Represents behavior of <see>
    ///     <cref>FilterRule.Evaluate</cref>
    ///   </see>
    ///   when checking whether a string does not start with a substring.
    /// </summary>
    /// /// <remarks>A null parameter value never 'NotStartsWith' another value.</remarks>
    NotStartsWith = 6,

    /// <summary>
    ///   Represents behavior of <see>
    ///     <cref>FilterRule.Evaluate</cref>
    ///   </see>
    ///   when checking whether a string ends with a substring.
    /// </summary>
    /// /// <remarks>A null parameter value never ends with another value.</remarks>
    EndsWith = 7,

    /// <summary>
    ///   Represents behavior of <see>
    ///     <cref>FilterRule.Evaluate</cref>
    ///   </see>
    ///   when checking whether a string does not end with a substring.
    /// </summary>
    /// /// <remarks>A null parameter value never 'NotEndsWith' another value.</remarks>
    NotEndsWith = 8,

    /// <summary>
    ///   Represents behavior of <see>
    ///     <cref>FilterRule.Evaluate</cref>
    ///   </see>
    ///   when comparing whether one operand is greater than another.
    /// </summary>
    /// <remarks>The comparison is false if the greaterThan value is null.</remarks>
    GreaterThan = 9,

    /// <summary>
    ///   Represents behavior of <see>
    ///     <cref>FilterRule.Evaluate</cref>
    ///   </see>
    ///   when comparing whether one operand is greater than equal another.
    /// </summary>
    GreaterThanEqual = 10,

    /// <summary>
    ///   Represents behavior of <see>
    ///     <cref>FilterRule.Evaluate</cref>
    ///   </see>
    ///   when comparing whether one operand is less than another.
    /// </summary>
    LessThan = 11,

    /// <summary>
    ///   Represents behavior of <see>
    ///     <cref>FilterRule.Evaluate</cref>
    ///   </see>
    ///   when comparing whether one operand is less than equal a value.
    /// </summary>
    LessThanEqual = 12,

    /// <summary>
    ///   Represents behavior of <see>
    ///     <cref>FilterRule.Evaluate</cref>
    ///   </see>
    ///   when testing for an 'empty' (null) value.
    /// </summary>
    IsBlank = 13,

    /// <summary>
    ///   Represents behavior of <see>
    ///     <cref>FilterRule.Evaluate</cref>
    ///   </see>
    ///   when testing for non-'empty' value.
    /// </summary>
    IsNotBlank = 14
  }
}
