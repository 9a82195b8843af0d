/*
 * Reads the duct system type of a Revit connector, which is meaningful for duct connectors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;

namespace alleBex
{
    internal static class InstanceHolder0911
    {
        internal static DuctSystemType Invoke(Connector connector) => connector.DuctSystemType;
    }
}
