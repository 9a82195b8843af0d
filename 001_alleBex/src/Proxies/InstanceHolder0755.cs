/*
 * Returns the Value carried by DevExpress ConvertEditValueEventArgs as an object.
 */
using DevExpress.XtraEditors.Controls;

namespace alleBex
{
    internal static class InstanceHolder0755
    {
        internal static object Invoke(ConvertEditValueEventArgs e) => e.Value;
    }
}
