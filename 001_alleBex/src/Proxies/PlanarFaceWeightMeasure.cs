/*
 * Counts the face and weight pairs in the array; a null array throws.
 */
using System;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class PlanarFaceWeightMeasure
    {
        internal static int GetFaceWeightCount(ValueTuple<PlanarFace, double>[] weightedFaces) => weightedFaces.Length;
    }
}
