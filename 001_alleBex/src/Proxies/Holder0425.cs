/*
 * Returns the PlanarFaceSelectButtonText string from the project resources.
 */
namespace alleBex
{
    internal static class Holder0425
    {
        internal static string Invoke() => Properties.Resources.PlanarFaceSelectButtonText;
    }
}
