/*
 * Returns the length of a Revit XYZ vector.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class VectorLengthReader
    {
        internal static double Call(XYZ vector) => vector.GetLength();
    }
}
