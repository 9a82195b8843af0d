/*
 * Reads the Rank value of the given ParameterSyncDataRule and returns it unchanged.
 */
using alleBex.Core.Revit.ParameterSync;

namespace alleBex
{
    internal static class StaticHolder972
    {
        internal static int Invoke(ParameterSyncDataRule rule) => rule.Rank;
    }
}
