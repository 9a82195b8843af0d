/*
 * Returns the OperationCancelledMessage resource string; Invoke, Call and Get all return that same
 * string.
 */
namespace alleBex
{
    internal static class KeyboardHook
    {
        internal static string Invoke() => Properties.Resources.OperationCancelledMessage;

        internal static string Call() => Properties.Resources.OperationCancelledMessage;

        internal static string Get() => Properties.Resources.OperationCancelledMessage;
    }
}
