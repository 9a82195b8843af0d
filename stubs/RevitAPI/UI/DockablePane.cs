// A stand-in for Revit's API (RevitAPIUI), written from this project's calls; Revit itself can't be had.
using Autodesk.Revit.UI.Events;

namespace Autodesk.Revit.UI
{
    /// <summary>
    /// A registered dockable pane. It opens hidden; Show and Hide change it, and each change is
    /// reported through the application's DockableFrameVisibilityChanged event.
    /// </summary>
    public class DockablePane
    {
        private readonly UIControlledApplication application;
        private bool shown;

        internal DockablePane(UIControlledApplication application, DockablePaneId id, string title, IDockablePaneProvider provider, DockablePaneProviderData data)
        {
            this.application = application;
            Id = id;
            Title = title;
            Provider = provider;
            Data = data;
        }

        public DockablePaneId Id { get; }

        internal string Title { get; }

        internal IDockablePaneProvider Provider { get; }

        internal DockablePaneProviderData Data { get; }

        public bool IsShown() => shown;

        public void Show() => SetShown(true);

        public void Hide() => SetShown(false);

        private void SetShown(bool value)
        {
            if (shown == value)
            {
                return;
            }

            shown = value;
            application.OnDockableFrameVisibilityChanged(new DockableFrameVisibilityChangedEventArgs(Id, value));
        }
    }
}
