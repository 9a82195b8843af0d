/*
 * Returns the Direction vector stored on a ConnectorPair as a Revit XYZ.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0735
    {
        internal static XYZ Call(ConnectorPair pair) => pair.Direction;
    }
}
