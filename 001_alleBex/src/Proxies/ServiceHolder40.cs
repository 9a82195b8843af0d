/*
 * Returns the rotate-view-not-supported message from the project resource strings.
 */
namespace alleBex
{
    internal static class ServiceHolder40
    {
        internal static string Call() => Properties.Resources.RotateViewNotSupported;
    }
}
