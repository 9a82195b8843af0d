/*
 * Returns the RectangularDuctwork string from FabricationPatternResources on each call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Linden
    {
        internal static string Invoke() => FabricationPatternResources.RectangularDuctwork;
    }
}
