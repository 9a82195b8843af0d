/*
 * Makes the given view the active view of ColorizerSettingsKey's active UI document.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder06110
    {
        internal static void Get(View view) => ColorizerSettingsKey.ActiveUIDocument.ActiveView = view;
    }
}
