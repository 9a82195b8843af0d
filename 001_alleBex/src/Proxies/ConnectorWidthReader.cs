/*
 * Returns the Height property of a connector, in Revit's internal length units.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ConnectorWidthReader
    {
        internal static double Invoke(Connector connector) => connector.Height;
    }
}
