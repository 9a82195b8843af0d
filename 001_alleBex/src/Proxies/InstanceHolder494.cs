/*
 * Gives the angle from one vector to another measured on the plane with the given normal, through
 * four methods with identical bodies. Revit projects both vectors onto that plane, so the normal's
 * direction decides which way the angle turns.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder494
    {
        /// <summary>
        /// Same forward as Call, AngleOnPlaneTo and Apply; any of the four gives the same result
        /// for the same arguments.
        /// </summary>
        internal static double Invoke(XYZ vector, XYZ other, XYZ normal) => vector.AngleOnPlaneTo(other, normal);

        internal static double Call(XYZ vector, XYZ other, XYZ normal) => vector.AngleOnPlaneTo(other, normal);

        internal static double AngleOnPlaneTo(XYZ vector, XYZ other, XYZ normal) => vector.AngleOnPlaneTo(other, normal);

        internal static double Apply(XYZ vector, XYZ other, XYZ normal) => vector.AngleOnPlaneTo(other, normal);
    }
}
