/*
 * Creates a new, unconfigured DevExpress ComboBoxEdit on each call.
 */
using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class AngleComboBoxFactory
    {
        internal static ComboBoxEdit GetValue() => new ComboBoxEdit();
    }
}
