/*
 * Creates a new, empty set of connector types on each call.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SlotHolder016
    {
        internal static HashSet<ConnectorType> Get() => new HashSet<ConnectorType>();
    }
}
