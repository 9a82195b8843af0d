/*
 * Sets a fabrication part's Specification number; like any model change in Revit, it needs an open
 * transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class PartIdWriter
    {
        internal static void Invoke(FabricationPart part, int specification) => part.Specification = specification;
    }
}
