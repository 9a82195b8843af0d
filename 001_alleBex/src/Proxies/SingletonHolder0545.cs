/*
 * Reads the Pipework string from FabricationPatternResources, taking no arguments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder0545
    {
        internal static string Invoke() => FabricationPatternResources.Pipework;
    }
}
