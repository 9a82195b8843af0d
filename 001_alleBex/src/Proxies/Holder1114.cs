/*
 * Replaces the converted value carried by a DevExpress ConvertEditValue event.
 */
using DevExpress.XtraEditors.Controls;

namespace alleBex
{
    internal static class Holder1114
    {
        internal static void Invoke(ConvertEditValueEventArgs e, object value) => e.Value = value;
    }
}
