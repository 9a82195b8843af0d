/*
 * Reads the box-out-created message text from the project resources.
 */
namespace alleBex
{
    internal static class InstanceHolder0922
    {
        internal static string Call() => Properties.Resources.BoxOutCreatedMessage;
    }
}
