using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder046
    {
        internal static string Call(Element element) => element.Name;

        internal static string Get(Element element) => element.Name;

        internal static string Invoke(Element element) => element.Name;

        internal static string ec2d74bf3d0b90b77cdf0b75d79b761a960(Element element) => element.Name;
    }
}
