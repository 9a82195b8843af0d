/*
 * Sets the Rank of a parameter sync data rule.
 */
using alleBex.Core.Revit.ParameterSync;

namespace alleBex
{
    internal static class Vista
    {
        internal static void Invoke(ParameterSyncDataRule rule, int rank) => rule.Rank = rank;
    }
}
