/*
 * Calls SetTrackerStatus on a Revit assembly instance and passes it the status text, the nullable
 * include-members flag and the elements unchanged.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;

namespace alleBex
{
    internal static class SelfInstanceHolder31
    {
        internal static void Invoke(AssemblyInstance spool, string status, bool? includeMembers, IEnumerable<Element> elements) => spool.SetTrackerStatus(status, includeMembers, elements);
    }
}
