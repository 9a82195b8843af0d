/*
 * Holds a static enumerator of connector and distance pairs that nothing in this class sets, so it
 * stays null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ConnectorDistanceEnumeratorHolder
    {
        internal static readonly IEnumerator<(Connector, double)> Enumerator;
    }
}
