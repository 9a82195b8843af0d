/*
 * Reads the AddAlignmentLocks flag from the given sleeve configuration data.
 */
using alleBex.Core.Revit.Sleeves;

namespace alleBex
{
    internal static class SentinelHolder012
    {
        internal static bool Get(SleevesConfigurationData configuration) => configuration.AddAlignmentLocks;
    }
}
