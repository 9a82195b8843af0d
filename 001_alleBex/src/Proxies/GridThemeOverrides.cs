/*
 * Reads the StartKey string from an AutoCouplingCommand.OpaqueDocument value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class GridThemeOverrides
    {
        internal static string Call(AutoCouplingCommand.OpaqueDocument keys) => keys.StartKey;
    }
}
