/*
 * Reads the array of hash generator rules from a hash utility configuration.
 */
using alleBex.Core.Revit.Utilities;

namespace alleBex
{
    internal static class HashRulesReader
    {
        internal static HashGeneratorRule[] Invoke(HashUtilityConfigurationData configuration) => configuration.Rules;
    }
}
