/*
 * Turns the timer display on or off for the default button of the auto-close message options.
 */
using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class SentinelHolder61
    {
        internal static void Call(AutoCloseOptions options, bool showTimer) => options.ShowTimerOnDefaultButton = showTimer;
    }
}
