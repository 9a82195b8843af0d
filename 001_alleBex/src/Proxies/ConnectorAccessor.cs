/*
 * Gives the start connector recorded on a ConnectedPart.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ConnectorAccessor
    {
        internal static Connector Get(ConnectedPart part) => part.StartConnector;
    }
}
