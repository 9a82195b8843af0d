/*
 * Returns the Separator string of a renumber configuration, unchanged from it.
 */
using alleBex.Core.Revit.Renumber;

namespace alleBex
{
    internal static class InstanceHolder534
    {
        internal static string Call(RenumberConfigurationData configuration) => configuration.Separator;
    }
}
