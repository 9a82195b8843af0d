/*
 * Scales an XYZ vector by a factor through five methods with identical bodies. For example, (1, 2,
 * 3) times 2 gives (2, 4, 6).
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder0877
    {
        internal static XYZ Invoke(XYZ vector, double factor) => vector.Multiply(factor);

        internal static XYZ Call(XYZ vector, double factor) => vector.Multiply(factor);

        internal static XYZ Get(XYZ vector, double factor) => vector.Multiply(factor);

        internal static XYZ Create(XYZ vector, double factor) => vector.Multiply(factor);

        internal static XYZ Multiply(XYZ vector, double factor) => vector.Multiply(factor);
    }
}
