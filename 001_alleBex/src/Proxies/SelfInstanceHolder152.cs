/*
 * Sets the Delay of DevExpress AutoCloseOptions to the given integer.
 */
using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class SelfInstanceHolder152
    {
        internal static void Call(AutoCloseOptions options, int delay) => options.Delay = delay;
    }
}
