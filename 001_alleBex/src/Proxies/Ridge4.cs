/*
 * Returns the remembered selection filter data held in the global user settings' SelectionFilter
 * property.
 */
using alleBex.Core.Revit;
using alleBex.Core.Revit.SelectionFilter;

namespace alleBex
{
    internal static class Ridge4
    {
        internal static SelectionFilterRememberedData Apply(GlobalUserSettingsDataBase settings) => settings.SelectionFilter;
    }
}
