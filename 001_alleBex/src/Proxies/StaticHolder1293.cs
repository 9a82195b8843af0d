using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder1293
    {
        internal static Location Invoke(Element element) => element.Location;
    }
}
