/*
 * Sets whether a fabrication route result is a separator.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Apricot
    {
        internal static void Invoke(FabricationRouter.RouteResult result, bool value) => result.IsSeparator = value;
    }
}
