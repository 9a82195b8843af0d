using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder02711
    {
        /// <summary>
        /// Tolerance is in Revit internal length units, i.e. feet.
        /// </summary>
        internal static bool Call(Outline outline, Outline other, double tolerance) => outline.ContainsOtherOutline(other, tolerance);
    }
}
