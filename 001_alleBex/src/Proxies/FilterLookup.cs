/*
 * Three methods under different names all parse XML text into a selection filter through
 * SelectionFilter.FromString, so the same text gives the same result from any of them.
 */
namespace alleBex
{
    internal static class FilterLookup
    {
        internal static alleBex.Core.Revit.SelectionFilter.SelectionFilter FromXMLString(string xml) => alleBex.Core.Revit.SelectionFilter.SelectionFilter.FromString(xml);

        internal static alleBex.Core.Revit.SelectionFilter.SelectionFilter Invoke(string xml) => alleBex.Core.Revit.SelectionFilter.SelectionFilter.FromString(xml);

        internal static alleBex.Core.Revit.SelectionFilter.SelectionFilter Parse(string xml) => alleBex.Core.Revit.SelectionFilter.SelectionFilter.FromString(xml);
    }
}
