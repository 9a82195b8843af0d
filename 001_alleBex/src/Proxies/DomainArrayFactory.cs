/*
 * Makes a Domain array whose elements all start at the enum's zero value.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class DomainArrayFactory
    {
        internal static Domain[] CreateArray(int length) => new Domain[length];
    }
}
