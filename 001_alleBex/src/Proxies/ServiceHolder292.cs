using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ServiceHolder292
    {
        internal static string Call(FabricationPart part) => part.ProductName;

        internal static string Invoke(FabricationPart part) => part.ProductName;

        internal static string ec2d74bf3d0b90b77cdf0b75d79b761a960(FabricationPart part) => part.ProductName;
    }
}
