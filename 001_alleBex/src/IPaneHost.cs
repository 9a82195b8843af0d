/*
 * Declares a contract exposing a Revit dockable pane with its title, panel content, visibility and
 * refresh.
 */
namespace alleBex
{

    internal interface IPaneHost
    {
        string Title { get; }
        Autodesk.Revit.UI.DockablePane Pane { get; }
        DockablePanelBase Content { get; }
        bool IsVisible { get; set; }
        void Refresh();
    }
}
