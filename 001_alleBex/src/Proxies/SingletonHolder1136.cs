using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder1136
    {
        internal static XYZ Invoke(Transform transform, XYZ point) => transform.OfPoint(point);

        internal static XYZ Call(Transform transform, XYZ point) => transform.OfPoint(point);

        internal static XYZ ec2d74bf3d0b90b77cdf0b75d79b761a960(Transform transform, XYZ point) => transform.OfPoint(point);
    }
}
