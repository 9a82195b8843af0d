/*
 * Allocates a UV array of the given length, with every entry null.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class UvArrayFactory
    {
        internal static UV[] CreateUvArray(int length) => new UV[length];
    }
}
