/*
 * Sets the ErrorType a DevExpress validation rule reports when validation fails.
 */
using DevExpress.XtraEditors.DXErrorProvider;

namespace alleBex
{
    internal static class SharedHolder412
    {
        internal static void Invoke(ValidationRuleBase rule, ErrorType errorType) => rule.ErrorType = errorType;
    }
}
