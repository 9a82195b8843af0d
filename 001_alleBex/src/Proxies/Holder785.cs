/*
 * Returns PaneIdValue from the add-in's PropertiesDockablePane.
 */
namespace alleBex
{
    internal static class Holder785
    {
        internal static string Call() => AddinApplication.PropertiesDockablePane.PaneIdValue;
    }
}
