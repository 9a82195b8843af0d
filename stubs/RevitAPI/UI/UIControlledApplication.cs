// A stand-in for Revit's API (RevitAPIUI), written from this project's calls; Revit itself can't be had.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.UI.Events;

namespace Autodesk.Revit.UI
{
    /// <summary>
    /// The host as an add-in sees it while starting up. It records what the add-in adds: the
    /// ribbon tabs, the panels on each tab (each panel records its items), the dockable panes
    /// registered and the handlers subscribed to its events, so that a host can list them through
    /// RibbonTabs, GetRibbonPanels, DockablePanes and EventHandlers.
    /// </summary>
    public class UIControlledApplication
    {
        private readonly List<string> ribbonTabs = new List<string>();
        private readonly Dictionary<string, List<RibbonPanel>> ribbonPanels = new Dictionary<string, List<RibbonPanel>>();
        private readonly Dictionary<Tab, List<RibbonPanel>> hostTabPanels = new Dictionary<Tab, List<RibbonPanel>>();
        private readonly List<DockablePane> dockablePanes = new List<DockablePane>();

        private EventHandler<DockableFrameFocusChangedEventArgs> dockableFrameFocusChanged;
        private EventHandler<DockableFrameVisibilityChangedEventArgs> dockableFrameVisibilityChanged;
        private EventHandler<IdlingEventArgs> idling;
        private EventHandler<ViewActivatingEventArgs> viewActivating;

        /// <summary>Starts a new session of its own.</summary>
        public UIControlledApplication()
            : this(new ControlledApplication(new Application()))
        {
        }

        public UIControlledApplication(ControlledApplication controlledApplication)
        {
            ControlledApplication = controlledApplication ?? throw new ArgumentNullException(nameof(controlledApplication));
        }

        public ControlledApplication ControlledApplication { get; }

        /// <summary>
        /// The id of the add-in being started, as its manifest gives it; the host sets it before it
        /// calls the add-in.
        /// </summary>
        public Autodesk.Revit.DB.AddInId ActiveAddInId { get; set; }

        /// <summary>The handle of the host's main window; no window stands behind this stand-in, so it is zero.</summary>
        public IntPtr MainWindowHandle => IntPtr.Zero;

        /// <summary>The tabs created, in order.</summary>
        public IReadOnlyList<string> RibbonTabs => ribbonTabs;

        /// <summary>The panes registered, in order, each with its title and provider.</summary>
        public IReadOnlyList<(DockablePaneId Id, string Title, IDockablePaneProvider Provider)> DockablePanes =>
            dockablePanes.Select(pane => (pane.Id, pane.Title, pane.Provider)).ToList();

        /// <summary>Every handler subscribed to this application's events now, by event name.</summary>
        public IReadOnlyList<(string Event, Delegate Handler)> EventHandlers =>
            Subscribed(nameof(DockableFrameFocusChanged), dockableFrameFocusChanged)
                .Concat(Subscribed(nameof(DockableFrameVisibilityChanged), dockableFrameVisibilityChanged))
                .Concat(Subscribed(nameof(Idling), idling))
                .Concat(Subscribed(nameof(ViewActivating), viewActivating))
                .ToList();

        public event EventHandler<DockableFrameFocusChangedEventArgs> DockableFrameFocusChanged
        {
            add => dockableFrameFocusChanged += value;
            remove => dockableFrameFocusChanged -= value;
        }

        public event EventHandler<DockableFrameVisibilityChangedEventArgs> DockableFrameVisibilityChanged
        {
            add => dockableFrameVisibilityChanged += value;
            remove => dockableFrameVisibilityChanged -= value;
        }

        public event EventHandler<IdlingEventArgs> Idling
        {
            add => idling += value;
            remove => idling -= value;
        }

        public event EventHandler<ViewActivatingEventArgs> ViewActivating
        {
            add => viewActivating += value;
            remove => viewActivating -= value;
        }

        public void CreateRibbonTab(string tabName)
        {
            if (string.IsNullOrEmpty(tabName))
            {
                throw new Autodesk.Revit.Exceptions.ArgumentException("A tab needs a name.", nameof(tabName));
            }

            if (ribbonTabs.Contains(tabName))
            {
                throw new Autodesk.Revit.Exceptions.ArgumentException("A tab named " + tabName + " exists already.", nameof(tabName));
            }

            ribbonTabs.Add(tabName);
            ribbonPanels.Add(tabName, new List<RibbonPanel>());
        }

        /// <summary>Adds a panel to a tab created before; a tab holds one panel of a name.</summary>
        public RibbonPanel CreateRibbonPanel(string tabName, string panelName) => AddPanel(PanelsOf(tabName), tabName, panelName);

        /// <summary>Adds a panel to one of the host's own tabs; a tab holds one panel of a name.</summary>
        public RibbonPanel CreateRibbonPanel(Tab tab, string panelName)
        {
            if (!hostTabPanels.TryGetValue(tab, out List<RibbonPanel> panels))
            {
                panels = new List<RibbonPanel>();
                hostTabPanels.Add(tab, panels);
            }

            return AddPanel(panels, tab.ToString(), panelName);
        }

        /// <summary>The panels of a tab, in the order they were created.</summary>
        public List<RibbonPanel> GetRibbonPanels(string tabName) => new List<RibbonPanel>(PanelsOf(tabName));

        /// <summary>The panels added to one of the host's own tabs, in the order they were created.</summary>
        public List<RibbonPanel> GetRibbonPanels(Tab tab) => hostTabPanels.TryGetValue(tab, out List<RibbonPanel> panels) ? new List<RibbonPanel>(panels) : new List<RibbonPanel>();

        /// <summary>
        /// Registers a pane under its id and, as the host does, has its provider set it up at once.
        /// An id names one pane.
        /// </summary>
        public void RegisterDockablePane(DockablePaneId id, string title, IDockablePaneProvider provider)
        {
            if (id == null)
            {
                throw new ArgumentNullException(nameof(id));
            }

            if (provider == null)
            {
                throw new ArgumentNullException(nameof(provider));
            }

            if (dockablePanes.Any(pane => pane.Id == id))
            {
                throw new Autodesk.Revit.Exceptions.ArgumentException("A pane with the id " + id + " is registered already.", nameof(id));
            }

            var data = new DockablePaneProviderData();
            dockablePanes.Add(new DockablePane(this, id, title, provider, data));
            provider.SetupDockablePane(data);
        }

        public DockablePane GetDockablePane(DockablePaneId id) =>
            dockablePanes.FirstOrDefault(pane => pane.Id == id)
            ?? throw new Autodesk.Revit.Exceptions.InvalidOperationException("No pane with the id " + id + " is registered.");

        internal void OnIdling(UIApplication sender, IdlingEventArgs args) => idling?.Invoke(sender, args);

        internal void OnDockableFrameVisibilityChanged(DockableFrameVisibilityChangedEventArgs args) => dockableFrameVisibilityChanged?.Invoke(this, args);

        internal void OnViewActivating(ViewActivatingEventArgs args) => viewActivating?.Invoke(this, args);

        private static RibbonPanel AddPanel(List<RibbonPanel> panels, string tabName, string panelName)
        {
            if (panels.Any(panel => panel.Name == panelName))
            {
                throw new Autodesk.Revit.Exceptions.ArgumentException("The tab " + tabName + " has a panel named " + panelName + " already.", nameof(panelName));
            }

            var created = new RibbonPanel(panelName);
            panels.Add(created);
            return created;
        }

        private List<RibbonPanel> PanelsOf(string tabName)
        {
            if (tabName == null || !ribbonPanels.TryGetValue(tabName, out List<RibbonPanel> panels))
            {
                throw new Autodesk.Revit.Exceptions.ArgumentException("No tab named " + tabName + " was created.", nameof(tabName));
            }

            return panels;
        }

        private static IEnumerable<(string Event, Delegate Handler)> Subscribed(string eventName, Delegate handlers) =>
            handlers == null ? Enumerable.Empty<(string, Delegate)>() : handlers.GetInvocationList().Select(handler => (eventName, handler));
    }
}
