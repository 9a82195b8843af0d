/*
 * Returns the CopiedFilterNameSuffix string from the selection filter resources, without
 * formatting.
 */
namespace alleBex
{
    internal static class StaticHolder50
    {
        internal static string GetText() => Core.Revit.SelectionFilter.Properties.Resources.CopiedFilterNameSuffix;
    }
}
