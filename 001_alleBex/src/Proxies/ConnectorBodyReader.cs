/*
 * Reads the body connector id from fabrication connector info.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ConnectorBodyReader
    {
        internal static int Invoke(FabricationConnectorInfo info) => info.BodyConnectorId;
    }
}
