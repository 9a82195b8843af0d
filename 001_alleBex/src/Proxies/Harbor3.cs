/*
 * Casts an object to ConnectedPart and reads its GroupIndex; a null or wrongly typed argument
 * throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Harbor3
    {
        internal static int Invoke(object part) => ((ConnectedPart)part).GroupIndex;
    }
}
