/*
 * Returns the PlanarFaceSelectMessageKeyFormat string from the project resources.
 */
namespace alleBex
{
    internal static class MessageKeyHolder
    {
        internal static string Invoke() => Properties.Resources.PlanarFaceSelectMessageKeyFormat;
    }
}
