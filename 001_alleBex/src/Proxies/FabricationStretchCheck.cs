/*
 * Asks Revit whether a fabrication part's end length can be adjusted at the given connector.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class FabricationStretchCheck
    {
        internal static bool Invoke(FabricationPart part, Connector connector) => part.CanAdjustEndLength(connector);
    }
}
