/*
 * Sets whether a fabrication connector's body connector is locked, overwriting the previous flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder0272
    {
        internal static void Invoke(FabricationConnectorInfo info, bool isLocked) => info.IsBodyConnectorLocked = isLocked;
    }
}
