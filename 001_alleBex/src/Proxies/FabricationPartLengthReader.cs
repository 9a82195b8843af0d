/*
 * Returns the number of slots in a fabrication part array; a null array throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class FabricationPartLengthReader
    {
        internal static int GetLength(FabricationPart[] parts) => parts.Length;
    }
}
