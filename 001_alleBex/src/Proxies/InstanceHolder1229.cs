/*
 * Returns the localized message for a failed planar-face selection from the resources.
 */
namespace alleBex
{
    internal static class InstanceHolder1229
    {
        internal static string Invoke() => Properties.Resources.PlanarFaceSelectFailedMessage;
    }
}
