/*
 * Returns the ParameterSyncResources text ProgressInfoFormat on each call.
 */
namespace alleBex
{
    internal static class ProgressInfoText
    {
        internal static string Call() => ParameterSyncResources.ProgressInfoFormat;
    }
}
