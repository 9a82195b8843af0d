/*
 * Tells whether a Revit vector has zero length within Revit's tolerance.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder652
    {
        internal static bool Invoke(XYZ vector) => vector.IsZeroLength();
    }
}
