/*
 * Returns the resource text for collecting by spool in renumbering.
 */
using alleBex.Core.Revit.Renumber;

namespace alleBex
{
    internal static class EventRelay
    {
        internal static string Invoke() => RenumberResources.CollectionModeBySpool;
    }
}
