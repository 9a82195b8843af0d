/*
 * Returns a Revit curve's length; Invoke and Call perform the same read.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder09911
    {
        internal static double Invoke(Curve curve) => curve.Length;

        internal static double Call(Curve curve) => curve.Length;
    }
}
