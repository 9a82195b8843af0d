/*
 * Evaluates a point on a Revit curve. With normalized true, the parameter is read on a 0-to-1
 * scale over the curve; with false, it is read as a raw curve parameter.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder10013
    {
        internal static XYZ Invoke(Curve curve, double parameter, bool normalized) => curve.Evaluate(parameter, normalized);

        internal static XYZ Call(Curve curve, double parameter, bool normalized) => curve.Evaluate(parameter, normalized);
    }
}
