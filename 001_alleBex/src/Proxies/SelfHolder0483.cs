/*
 * Returns the GeometryElement held by the given ElementGeometry object.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder0483
    {
        internal static GeometryElement Invoke(ElementGeometry geometry) => geometry.GeometryElement;
    }
}
