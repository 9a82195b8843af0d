using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class LabelRegistry
    {
        // Passed where an editor is validated without a label to name it; it is never assigned.
        internal static readonly LabelControl StatusLabel;
    }
}
