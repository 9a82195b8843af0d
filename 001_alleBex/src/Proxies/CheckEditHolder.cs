using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class CheckEditHolder
    {
        // Holds no check box: no check box is the one whose state the others follow.
        internal static readonly CheckEdit Instance;
    }
}
