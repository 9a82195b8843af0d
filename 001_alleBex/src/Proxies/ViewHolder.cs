/*
 * Returns the active view of ColorizerSettingsKey.ActiveDocument, or null when there is no active
 * document.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ViewHolder
    {
        internal static View CurrentView => ColorizerSettingsKey.ActiveDocument?.ActiveView;
    }
}
