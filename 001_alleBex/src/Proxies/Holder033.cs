/*
 * Returns the BasisZ axis of a transform, which is (0,0,1) for the identity. All four methods make
 * the same read.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder033
    {
        internal static XYZ Invoke(Transform transform) => transform.BasisZ;

        internal static XYZ Call(Transform transform) => transform.BasisZ;

        internal static XYZ Apply(Transform transform) => transform.BasisZ;

        internal static XYZ GetValue(Transform transform) => transform.BasisZ;
    }
}
