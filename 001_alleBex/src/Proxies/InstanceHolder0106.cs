/*
 * Reads the Code string of a fabrication service button.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0106
    {
        internal static string Invoke(FabricationServiceButton button) => button.Code;
    }
}
