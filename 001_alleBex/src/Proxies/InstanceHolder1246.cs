/*
 * Sets the radius of a Revit connector, in the document's internal length units, which are feet.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder1246
    {
        internal static void Invoke(Connector connector, double value) => connector.Radius = value;
    }
}
