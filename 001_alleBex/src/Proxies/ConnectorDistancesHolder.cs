/*
 * Holds a static sequence of connector and distance pairs that nothing in this class sets, so it
 * stays null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ConnectorDistancesHolder
    {
        internal static readonly IEnumerable<(Connector, double)> ConnectorDistances;
    }
}
