using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder1189
    {
        internal static string Invoke(Element element) => element.UniqueId;

        internal static string Apply(Element element) => element.UniqueId;

        internal static string ec2d74bf3d0b90b77cdf0b75d79b761a960(Element element) => element.UniqueId;
    }
}
