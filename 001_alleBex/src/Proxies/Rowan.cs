/*
 * Returns the setting SelectionFilterDesigner exposes as HideUncheckedCategoriesSetting, read on
 * each access.
 */
namespace alleBex
{
    internal static class Rowan
    {
        internal static Setting<bool> Instance => Core.Revit.SelectionFilter.Forms.SelectionFilterDesigner.HideUncheckedCategoriesSetting;
    }
}
