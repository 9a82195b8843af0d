/*
 * Returns the built-in dockable pane id of Revit's Project Browser.
 */
using Autodesk.Revit.UI;

namespace alleBex
{
    internal static class Holder0583
    {
        internal static DockablePaneId GetValue() => DockablePanes.BuiltInDockablePanes.ProjectBrowser;
    }
}
