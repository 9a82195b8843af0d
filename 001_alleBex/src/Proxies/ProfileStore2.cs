/*
 * Sets Cancel on cancelable event args; true stops the action the event reports.
 */
namespace alleBex
{
    internal static class ProfileStore2
    {
        internal static void Invoke(System.ComponentModel.CancelEventArgs e, bool cancel) => e.Cancel = cancel;
    }
}
