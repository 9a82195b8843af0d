/*
 * Returns the OptionalUpdaterLabel string from ParameterSyncResources.
 */
namespace alleBex
{
    internal static class OptionalUpdaterLabel
    {
        internal static string Call() => ParameterSyncResources.OptionalUpdaterLabel;
    }
}
