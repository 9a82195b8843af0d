/*
 * Sets the fabrication connector id on a FabricationConnectorInfo to the given body connector id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class LabelPrinter
    {
        internal static void Invoke(FabricationConnectorInfo info, int bodyConnectorId) => info.SetFabricationConnectorId(bodyConnectorId);
    }
}
