using Autodesk.Revit.UI;

namespace alleBex.Core.Revit.SelectionFilter
{
    /// <summary>
    /// Provides the dockable pane that hosts the selection filter list, tabbed behind the project
    /// browser.
    /// </summary>
    internal sealed class MainForm : PaneProviderBase<SelectionFilterDockPane>
    {
        private static string providedPaneId;

        public static string ProvidedPaneId
        {
            get => providedPaneId;
            set => providedPaneId = value;
        }

        /// <summary>
        /// The pane's GUID string; the pane is found again by new Guid(Title).
        /// </summary>
        public override string Title => ProvidedPaneId;

        public override string Label => new SelectionFilterCommand().Name;

        public override string Title2 => new SelectionFilterCommand().CommandName;

        public override DockPosition Position => DockPosition.Tabbed;

        public override DockablePaneId PaneId => DockablePanes.BuiltInDockablePanes.ProjectBrowser;
    }
}
