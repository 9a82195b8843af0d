/*
 * Returns FabricationPatternResources.DirectionChange, the string stored under that resource name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder0155
    {
        internal static string Invoke() => FabricationPatternResources.DirectionChange;
    }
}
