/*
 * Reads the auto-close options of DevExpress message box args.
 */
using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class PsiSlot
    {
        internal static AutoCloseOptions Call(XtraMessageBoxArgs args) => args.AutoCloseOptions;
    }
}
