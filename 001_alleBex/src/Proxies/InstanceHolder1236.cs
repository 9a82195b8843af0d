/*
 * Returns the processing rules of a renumber configuration as an enumerable sequence of rule data.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Renumber;

namespace alleBex
{
    internal static class InstanceHolder1236
    {
        internal static IEnumerable<RenumberConfigurationRulesData> Call(RenumberConfigurationData configuration) => configuration.ProcessingRules;
    }
}
