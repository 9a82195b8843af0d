/*
 * Reads the renumber collection mode that the spooling configuration uses for spool renumbering.
 */
using alleBex.Core.Revit.Spooling;
using alleBex.Core.Revit.Renumber;

namespace alleBex
{
    internal static class Holder11910
    {
        internal static RenumberCollectionMode Invoke(SpoolingConfigurationDataBase configuration) => configuration.SpoolRenumberMode;
    }
}
