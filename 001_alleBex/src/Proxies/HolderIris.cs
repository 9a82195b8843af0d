/*
 * Sets the Name of a SelectionFilter to the given string.
 */
using alleBex.Core.Revit.SelectionFilter;

namespace alleBex
{
    internal static class HolderIris
    {
        internal static void Call(SelectionFilter filter, string name) => filter.Name = name;
    }
}
