/*
 * Reads the operation-failed message; Get and Call return the same resource string.
 */
namespace alleBex
{
    internal static class InstanceHolder10110
    {
        internal static string Get() => Properties.Resources.OperationFailedMessage;

        internal static string Call() => Properties.Resources.OperationFailedMessage;
    }
}
