/*
 * Sets the error text that a DevExpress validation rule shows when the value it checks fails.
 */
using DevExpress.XtraEditors.DXErrorProvider;

namespace alleBex
{
    internal static class ColorSchemeCache
    {
        internal static void Invoke(ValidationRuleBase rule, string errorText) => rule.ErrorText = errorText;
    }
}
