/*
 * Reads the element that a fabrication route result refers to as its referenced part.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder12010
    {
        internal static Element Invoke(FabricationRouter.RouteResult result) => result.ReferencedPart;
    }
}
