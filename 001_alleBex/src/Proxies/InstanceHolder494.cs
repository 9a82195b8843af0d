using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder494
    {
        internal static double Invoke(XYZ vector, XYZ other, XYZ normal) => vector.AngleOnPlaneTo(other, normal);

        internal static double Call(XYZ vector, XYZ other, XYZ normal) => vector.AngleOnPlaneTo(other, normal);

        internal static double ec2d74bf3d0b90b77cdf0b75d79b761a960(XYZ vector, XYZ other, XYZ normal) => vector.AngleOnPlaneTo(other, normal);

        internal static double Apply(XYZ vector, XYZ other, XYZ normal) => vector.AngleOnPlaneTo(other, normal);
    }
}
