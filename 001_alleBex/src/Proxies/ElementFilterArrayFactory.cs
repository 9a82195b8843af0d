/*
 * Makes an element filter array of the given length with every entry null.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ElementFilterArrayFactory
    {
        internal static ElementFilter[] CreateArray(int length) => new ElementFilter[length];
    }
}
