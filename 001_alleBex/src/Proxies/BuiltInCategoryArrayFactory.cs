/*
 * Creates a BuiltInCategory array of the given length; a negative length throws OverflowException.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class BuiltInCategoryArrayFactory
    {
        internal static BuiltInCategory[] CreateBuiltInCategoryArray(int length) => new BuiltInCategory[length];
    }
}
