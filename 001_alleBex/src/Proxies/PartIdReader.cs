/*
 * Reads the fabrication part's Specification number, despite the class name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class PartIdReader
    {
        internal static int Invoke(FabricationPart part) => part.Specification;
    }
}
