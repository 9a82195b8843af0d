using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ServiceHolder74
    {
        internal static Parameter Invoke(Element element, BuiltInParameter parameter) => element.get_Parameter(parameter);

        internal static Parameter Call(Element element, BuiltInParameter parameter) => element.get_Parameter(parameter);

        internal static Parameter ec2d74bf3d0b90b77cdf0b75d79b761a960(Element element, BuiltInParameter parameter) => element.get_Parameter(parameter);
    }
}
