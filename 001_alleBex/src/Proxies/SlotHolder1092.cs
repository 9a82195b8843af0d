using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SlotHolder1092
    {
        internal static XYZ Call(XYZ vector, double factor) => vector.Multiply(factor);

        internal static XYZ Invoke(XYZ vector, double factor) => vector.Multiply(factor);

        internal static XYZ eca1be15dda8420c2373091f2099d2567d0(XYZ vector, double factor) => vector.Multiply(factor);
    }
}
