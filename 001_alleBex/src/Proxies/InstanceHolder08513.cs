/*
 * Returns the InLine string from FabricationPatternResources, which is a plain string resource.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder08513
    {
        internal static string Invoke() => FabricationPatternResources.InLine;
    }
}
