/*
 * Moves a Revit connector by assigning the given XYZ point as its new Origin.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0768
    {
        internal static void Invoke(Connector connector, XYZ origin) => connector.Origin = origin;
    }
}
