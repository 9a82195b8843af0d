using Autodesk.Revit.DB.Electrical;

namespace alleBex
{
    internal static class SingletonHolder0482
    {
        internal static double ec2d74bf3d0b90b77cdf0b75d79b761a960(ConduitSize size) => size.NominalDiameter;
    }
}
