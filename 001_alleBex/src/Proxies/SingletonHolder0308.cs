/*
 * Returns the dimension style type of the given dimension type.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder0308
    {
        internal static DimensionStyleType Invoke(DimensionType dimensionType) => dimensionType.StyleType;
    }
}
