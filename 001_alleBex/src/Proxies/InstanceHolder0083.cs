/*
 * Reads the selection filter updater rules that a renumber configuration holds as its
 * ProcessingRules, returned as an IEnumerable.
 */
using System.Collections.Generic;
using alleBex.Core.Revit.Renumber;
using alleBex.Core.Revit.SelectionFilter;

namespace alleBex
{
    internal static class InstanceHolder0083
    {
        internal static IEnumerable<SelectionFilterUpdaterRule> Invoke(RenumberConfigurationData configuration) => configuration.ProcessingRules;
    }
}
