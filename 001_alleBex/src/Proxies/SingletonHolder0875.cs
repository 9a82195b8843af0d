/*
 * Reads the Standard string from FabricationPatternResources, taking no arguments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder0875
    {
        internal static string Invoke() => FabricationPatternResources.Standard;
    }
}
