/*
 * Both methods set whether geometry read with these Options also includes objects that are not
 * visible. They are interchangeable.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ServiceHolder85
    {
        internal static void Invoke(Options options, bool includeNonVisibleObjects) => options.IncludeNonVisibleObjects = includeNonVisibleObjects;

        internal static void Call(Options options, bool includeNonVisibleObjects) => options.IncludeNonVisibleObjects = includeNonVisibleObjects;
    }
}
