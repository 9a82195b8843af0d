/*
 * Returns the RenumberResources.AutoRenumberUpdaterDescriptionFormat string as it is, with no
 * formatting applied.
 */
using alleBex.Core.Revit.Renumber;

namespace alleBex
{
    internal static class Holder962
    {
        internal static string Invoke() => RenumberResources.AutoRenumberUpdaterDescriptionFormat;
    }
}
