using Autodesk.Revit.UI;

namespace alleBex
{
    /// <summary>
    /// Provides the dockable pane that hosts the settings launcher, tabbed behind the project
    /// browser. The settings launcher command shows and hides it.
    /// </summary>
    internal sealed class SettingsLauncherPane : PaneProviderBase<SettingsLauncherControl>
    {
        /// <summary>
        /// The pane's GUID string; the pane is found again by new Guid(Title).
        /// </summary>
        // A fresh GUID of this build's own: the original pane id is hidden data, not part of this build.
        internal const string PaneGuid = "ff5d6ad5-ea4a-4ee0-bd13-f14abd1b4711";

        public override string Title => PaneGuid;

        public override string Title2 => new SettingsLauncherCommand().CommandName;

        public override string Label => new SettingsLauncherCommand().HelpUrl;

        public override DockPosition Position => DockPosition.Tabbed;

        public override DockablePaneId PaneId => DockablePanes.BuiltInDockablePanes.ProjectBrowser;
    }
}
