/*
 * Evaluates the Revit Edge at the given parameter and returns the point there.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfInstanceHolder0810
    {
        internal static XYZ Call(Edge edge, double parameter) => edge.Evaluate(parameter);
    }
}
