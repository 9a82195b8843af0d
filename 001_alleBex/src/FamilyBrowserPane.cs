/*
 * Describes the Revit dockable pane that hosts FamilyBrowserControl, docked as a tab. Its pane id
 * is parsed from the ProvidedPaneId string, so that string must be set before PaneId is read.
 */
using Autodesk.Revit.UI;
using alleBex.Core.Revit.FamilyBrowser;
using alleBex.Core.Revit.FamilyBrowser.Properties;

namespace alleBex
{
    internal class FamilyBrowserPane : PaneProviderBase<FamilyBrowserControl>
    {
        private static string? _ProvidedPaneId;

        public FamilyBrowserPane() { }

        public static string ProvidedPaneId
        {
            // Returns null if the id was never set. The Guid constructor then throws when PaneId
            // is read.
            get => _ProvidedPaneId!;
            set => _ProvidedPaneId = value;
        }

        /// <summary>
        /// The pane's id, from the GUID string the application provides (ProvidedPaneId).
        /// </summary>
        private static System.Guid FamilyBrowserPaneId => new System.Guid(ProvidedPaneId);

        public override string Title => Strings.TITLE;

        public override string Label => Resources.DESCRIPTION;

        /// <summary>
        /// Creates a new command instance on every read, only to get its command name.
        /// </summary>
        public override string Title2 => new FamilyBrowserCommand().CommandName;

        public override DockPosition Position => DockPosition.Tabbed;

        public override DockablePaneId PaneId => new(FamilyBrowserPaneId);
    }
}
