using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ParameterHolder
    {
        // Stands where the code means no parameter yet; it is never assigned.
        internal static readonly Parameter ParameterValue;
    }
}
