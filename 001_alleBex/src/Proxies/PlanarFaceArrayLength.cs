/*
 * Returns how many planar faces the array holds; a null array throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class PlanarFaceArrayLength
    {
        internal static int GetLength(PlanarFace[] faces) => faces.Length;
    }
}
