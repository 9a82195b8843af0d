/*
 * Sets whether a fabrication route result counts as a rectangular or oval duct bend.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class AmberKeel
    {
        internal static void Invoke(FabricationRouter.RouteResult result, bool value) => result.IsRectangularOrOvalDuctBend = value;
    }
}
