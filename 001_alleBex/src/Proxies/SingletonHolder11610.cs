/*
 * Returns the built-in dockable pane id for Revit's project browser.
 */
using Autodesk.Revit.UI;

namespace alleBex
{
    internal static class SingletonHolder11610
    {
        internal static DockablePaneId Call() => DockablePanes.BuiltInDockablePanes.ProjectBrowser;
    }
}
