/*
 * Returns the Branches connector array of the given ConnectedElementSet.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SentinelHolder098
    {
        internal static Connector[] Invoke(ConnectedElementSet set) => set.Branches;
    }
}
