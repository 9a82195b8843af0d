/*
 * Returns the LevelOffset of an MEPCurve, its offset from its associated level.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0835
    {
        internal static double Call(MEPCurve curve) => curve.LevelOffset;
    }
}
