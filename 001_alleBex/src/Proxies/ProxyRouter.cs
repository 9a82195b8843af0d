/*
 * Reads the CustomData text sequence of a spooling configuration, as the configuration holds it.
 */
using System.Collections.Generic;
using alleBex.Mechanical.Revit.Spooling;

namespace alleBex
{
    internal static class ProxyRouter
    {
        internal static IEnumerable<string> Invoke(SpoolingConfigurationData configuration) => configuration.CustomData;
    }
}
