/*
 * Returns the Tee pattern text from the fabrication pattern resources.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0907
    {
        internal static string Invoke() => FabricationPatternResources.Tee;
    }
}
