/*
 * Creates an intersection result array of the given length, with every slot starting as null until
 * filled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class IntersectionResultArrayFactory
    {
        internal static IntersectionResult[] CreateArray(int length) => new IntersectionResult[length];
    }
}
