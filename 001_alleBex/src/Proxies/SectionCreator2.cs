/*
 * Returns whether the sleeves configuration has UseSourceLevel set.
 */
using alleBex.Core.Revit.Sleeves;

namespace alleBex
{
    internal static class SectionCreator2
    {
        internal static bool Get(SleevesConfigurationData configuration) => configuration.UseSourceLevel;
    }
}
