/*
 * Stores started in the static ColorizerApplier.ParameterSyncSessionStarted flag, shared by all
 * its readers.
 */
namespace alleBex
{
    internal static class Umbrella
    {
        internal static void Call(bool started) => ColorizerApplier.ParameterSyncSessionStarted = started;
    }
}
