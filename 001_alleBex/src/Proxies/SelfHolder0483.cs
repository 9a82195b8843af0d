using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder0483
    {
        internal static IEnumerable<GeometryObject> Invoke(ElementGeometry geometry) => geometry.GeometryObjects;
    }
}
