/*
 * Returns the DefaultElementsName text from RenumberResources.
 */
using alleBex.Core.Revit.Renumber;

namespace alleBex
{
    internal static class CellPaintContext
    {
        internal static string Invoke() => RenumberResources.DefaultElementsName;
    }
}
