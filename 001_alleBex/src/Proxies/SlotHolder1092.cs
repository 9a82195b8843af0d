/*
 * Scales a Revit XYZ vector by a factor under three names that behave identically; for example,
 * (1, 2, 3) times 2 gives (2, 4, 6).
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SlotHolder1092
    {
        internal static XYZ Call(XYZ vector, double factor) => vector.Multiply(factor);

        internal static XYZ Invoke(XYZ vector, double factor) => vector.Multiply(factor);

        internal static XYZ Multiply(XYZ vector, double factor) => vector.Multiply(factor);
    }
}
