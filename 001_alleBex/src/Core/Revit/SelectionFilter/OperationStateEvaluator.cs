namespace alleBex.Core.Revit.SelectionFilter
{
    /// <summary>
    /// What the operators of a condition need, and how typed values are read for yes/no
    /// parameters.
    /// </summary>
    internal static class OperationStateEvaluator
    {
        /// <summary>
        /// Every operator but the blank tests compares against a value.
        /// </summary>
        internal static bool RequiresValue(this SelectionFilterOperator selectionFilterOperator) =>
            selectionFilterOperator != SelectionFilterOperator.Unknown
            && selectionFilterOperator != SelectionFilterOperator.IsBlank
            && selectionFilterOperator != SelectionFilterOperator.IsNotBlank;

        /// <summary>
        /// Yes/no parameters are stored as 1 and 0: a typed true/false (or yes/no) becomes the
        /// stored number; anything else stays as it is.
        /// </summary>
        internal static string ToYesNoValue(string value)
        {
            if (value == null || int.TryParse(value, out _))
            {
                return value;
            }

            string text = value.Trim();
            if (bool.TryParse(text, out bool flag))
            {
                return flag ? "1" : "0";
            }

            if (string.Equals(text, "yes", System.StringComparison.OrdinalIgnoreCase))
            {
                return "1";
            }

            if (string.Equals(text, "no", System.StringComparison.OrdinalIgnoreCase))
            {
                return "0";
            }

            return value;
        }
    }
}
