/*
 * Returns the resource text SleevesPlacementViewContextName on each call.
 */
namespace alleBex
{
    internal static class ReferenceNameProvider
    {
        internal static string Get() => Properties.Resources.SleevesPlacementViewContextName;
    }
}
