/*
 * Checks whether a connector type is present in a HashSet of connector types.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class JuniperSlot
    {
        internal static bool Invoke(HashSet<ConnectorType> set, ConnectorType item) => set.Contains(item);
    }
}
