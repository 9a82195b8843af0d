/*
 * Returns the Elements array of wires held by the given Connector3 run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SentinelHolder85
    {
        internal static Wire[] Invoke(Connector3 run) => run.Elements;
    }
}
