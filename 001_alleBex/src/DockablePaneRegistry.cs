/*
 * Keeps one pane provider per panel type in a static dictionary and registers each provider's pane
 * with Revit's UI application, using the provider's Title parsed as a Guid for the pane id.
 * Lookups by panel type return the provider or its control, or null when that type was never
 * registered. So RegisterPane has to run before GetPaneControl, GetPaneProvider or TogglePane can
 * find anything. RegisterPaneHandlers hooks an event so that every visible pane is checked against
 * the license result.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Autodesk.Revit.UI;

namespace alleBex
{
    internal static class DockablePaneRegistry
    {
        private static readonly Dictionary<Type, IPaneHost> providers = new Dictionary<Type, IPaneHost>();

        public static event EventHandler<DockablePanelBase> PaneShown;
        public static event EventHandler<DockablePanelBase> PaneHidden;

        private static Dictionary<Type, IPaneHost> Providers => providers;

        public static DockablePanelBase[] Panes => Providers.Values.Select(x => x.Content).ToArray();

        public static void RegisterPane<TProvider, TPanel>() where TProvider : PaneProviderBase<TPanel>, new() where TPanel : DockablePanelBase, new()
        {
            var provider = new TProvider();
            var panelType = typeof(TPanel);

            // The title comes from the resource format string filled with Title2, joined by
            // JoinNonEmpty with the same resource string.
            var paneTitle = StringExtensions.JoinNonEmpty(string.Format(CultureInfo.InvariantCulture, StringResource.ReadString(1962), provider.Title2), StringResource.ReadString(1962));
            ComponentManager.UIApplication.RegisterDockablePane(new DockablePaneId(new Guid(provider.Title)), paneTitle, provider);

            // Registering the same panel type twice throws rather than replacing the first
            // provider.
            if (Providers.ContainsKey(panelType))
            {
                throw new InvalidOperationException(StringResource.ReadString(230895));
            }

            Providers.Add(panelType, provider);
        }

        public static TPanel GetPaneControl<TPanel>() where TPanel : DockablePanelBase, new()
        {
            var provider = GetPaneProvider<TPanel>();
            if (provider == null)
            {
                // TPanel is a reference type, so this returns null when the type was never
                // registered.
                return default(TPanel);
            }

            return provider.PaneControl;
        }

        public static PaneProviderBase<TPanel> GetPaneProvider<TPanel>() where TPanel : DockablePanelBase, new()
        {
            // TryGetValue leaves provider null when the key is missing, and casting null yields
            // null. The cast cannot fail otherwise, because RegisterPane keys each provider by the
            // TPanel it derives from.
            Providers.TryGetValue(typeof(TPanel), out IPaneHost provider);
            return (PaneProviderBase<TPanel>)provider;
        }

        public static Result TogglePane<TPanel>() where TPanel : DockablePanelBase, new()
        {
            var provider = GetPaneProvider<TPanel>();
            if (provider != null)
            {
                // Refresh flips visibility, so a shown pane is hidden and a hidden one is shown.
                provider.Refresh();
                return Result.Succeeded;
            }

            Dialogs.ShowError(string.Empty, StringHolder.Text);

            return Result.Failed;
        }

        public static void OnPaneShown(DockablePanelBase sender)
        {
            // The sender argument is null, and the panel travels as the event argument.
            PaneShown?.Invoke(null, sender);
        }

        public static void OnPaneHidden(DockablePanelBase sender)
        {
            PaneHidden?.Invoke(null, sender);
        }

        public static bool IsPaneVisible(this IPaneHost provider)
        {
            // Any exception from resolving the pane or querying it counts as not visible.
            try
            {
                var pane = provider.Pane;
                return pane.IsShown();
            }
            catch
            {
                return false;
            }
        }

        public static void RegisterPaneHandlers()
        {
            var events = new EventBuilder();
            events.Subscribe(StringResource.ReadString(231165), HideVisiblePanes);
        }

        private static void HideVisiblePanes()
        {
            // Panes is a fresh array, so the loop walks a snapshot of the registered controls.
            foreach (var panel in Panes.Where(IsVisiblePane))
            {
                HidePane(panel);
            }
        }

        private static bool IsVisiblePane(DockablePanelBase panel)
        {
            return IsPaneVisible(panel.Provider);
        }

        private static void HidePane(DockablePanelBase panel)
        {
            // The setter always runs. A shown pane stays shown when the license check passes and
            // is hidden when it fails.
            panel.Provider.IsVisible &= LicenseClient.HasValidLicense();
        }
    }
}
