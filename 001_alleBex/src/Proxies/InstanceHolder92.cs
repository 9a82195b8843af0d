/*
 * Combines two Revit transforms by multiplying them; swapping the arguments changes the result.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder92
    {
        internal static Transform Invoke(Transform first, Transform second) => first.Multiply(second);
    }
}
