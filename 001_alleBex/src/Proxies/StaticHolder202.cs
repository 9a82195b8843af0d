using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder202
    {
        internal static bool Invoke(FabricationPart part) => part.IsATap();

        internal static bool ec2d74bf3d0b90b77cdf0b75d79b761a960(FabricationPart part) => part.IsATap();
    }
}
