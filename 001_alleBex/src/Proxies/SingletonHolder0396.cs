/*
 * Adds a connector type to the set, and returns false when it is already present.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder0396
    {
        internal static bool Add(HashSet<ConnectorType> set, ConnectorType item) => set.Add(item);
    }
}
