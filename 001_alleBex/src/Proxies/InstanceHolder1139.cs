/*
 * Reads the order mode chosen in the renumber options configuration data.
 */
using alleBex.Core.Revit.Renumber;

namespace alleBex
{
    internal static class InstanceHolder1139
    {
        internal static RenumberOrderMode Call(RenumberOptionsConfigurationData options) => options.OrderMode;
    }
}
