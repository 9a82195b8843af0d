/*
 * Moves the fabrication part that owns the moving connector so that connector lines up with the
 * fixed one, returning Revit's success flag. It changes the model, so Revit needs an open
 * transaction around the call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder685
    {
        internal static bool Invoke(Document document, Connector movingConnector, Connector fixedConnector) => FabricationPart.AlignPartByConnectors(document, movingConnector, fixedConnector);
    }
}
