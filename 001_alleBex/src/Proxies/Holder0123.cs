/*
 * Reports whether a spooling configuration has SyncStatusWithFabDb switched on.
 */
using alleBex.Mechanical.Revit.Spooling;

namespace alleBex
{
    internal static class Holder0123
    {
        internal static bool Invoke(SpoolingConfigurationData configuration) => configuration.SyncStatusWithFabDb;
    }
}
