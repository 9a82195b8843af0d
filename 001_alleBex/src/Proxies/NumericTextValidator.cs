using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class NumericTextValidator
    {
        // Passed where a number field is validated without a label to name it (its number rule
        // names the field instead); it is never assigned.
        internal static readonly LabelControl Default;
    }
}
