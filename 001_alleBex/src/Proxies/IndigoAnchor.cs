/*
 * Returns the SleevesPlacementViewCaption string from the project resources.
 */
namespace alleBex
{
    internal static class IndigoAnchor
    {
        internal static string Get() => Properties.Resources.SleevesPlacementViewCaption;
    }
}
