using System.Collections.Generic;
using alleBex.Core.Revit.Settings;

namespace alleBex
{
    internal static class BatchableConfigurationsHolder
    {
        // Stands where the code passes no list of configurations (the exchange dialog then offers
        // every configuration of every provider); it is never assigned.
        internal static readonly IEnumerable<IBatchableConfiguration> Configurations;
    }
}
