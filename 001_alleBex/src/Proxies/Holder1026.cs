/*
 * Attaches a renumber configuration to a renumber command button by assigning its RenumberConfig.
 */
using alleBex.Core.Revit.Renumber;

namespace alleBex
{
    internal static class Holder1026
    {
        internal static void Invoke(RenumberCommandButton button, RenumberConfigurationData configuration) => button.RenumberConfig = configuration;
    }
}
