using DevExpress.XtraEditors.Controls;

namespace alleBex
{
    internal static class Holder10114
    {
        internal static void Call(ComboBoxItemCollection items, object[] values) => items.AddRange(values);
    }
}
