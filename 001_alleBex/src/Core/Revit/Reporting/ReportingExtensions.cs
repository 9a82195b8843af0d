using System;
using System.Globalization;

namespace alleBex.Core.Revit.Reporting
{
    /// <summary>
    /// Helpers of the report functions: reading operands and describing failures.
    /// </summary>
    internal static class ReportingExtensions
    {
        /// <summary>
        /// The operand as the type asked for: itself when it is one, null (or the type's default)
        /// for null or DBNull, otherwise converted with the invariant culture.
        /// </summary>
        internal static T CastTo<T>(this object value)
        {
            if (value is T typed)
            {
                return typed;
            }
            if (value == null || value is DBNull)
            {
                return default;
            }
            return (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The message of the exception followed by those of the exceptions it wraps, one a line.
        /// </summary>
        internal static string ToFullMessage(this Exception exception) => StringExtensions.GetDecendentExceptionMessage(exception);
    }
}
