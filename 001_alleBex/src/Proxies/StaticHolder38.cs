/*
 * Reads the static ParameterSyncSessionStarted flag from ColorizerApplier and returns it
 * unchanged.
 */
namespace alleBex
{
    internal static class StaticHolder38
    {
        internal static bool Call() => ColorizerApplier.ParameterSyncSessionStarted;
    }
}
