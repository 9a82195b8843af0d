/*
 * Base class for a DevExpress user control hosted in a Revit dockable pane, which forwards Revit
 * pane events to virtual hooks for subclasses. Loading and handle destruction report the control
 * to DockablePaneRegistry. Initialize stores the host and subscribes to Revit's dockable-frame
 * focus and visibility events and to a property source's change notifications. The frame handlers
 * act only on events whose pane id is the Guid parsed from Provider.Title. Initialize must run
 * before those events arrive, because the handlers read Provider.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Events;
using alleBex;
using alleBex.Connect;
using alleBex.Core.Properties;
using alleBex.Core.Revit;
using alleBex.Core.Revit.Framework;
using DevExpress.XtraEditors;
using alleBex.Core.Diagnostics;

namespace alleBex
{
    internal abstract partial class DockablePanelBase : XtraUserControl
    {
        #region Class Implementation

        /// <summary>
        /// Null until Initialize assigns it; OnSourcePropertyChanged checks for that case before
        /// refreshing.
        /// </summary>
        private IPaneHost _provider;

        protected DockablePanelBase()
        {
        }

        /// <summary>
        ///   Gets the provider.
        /// </summary>
        /// <value>The provider.</value>
        public IPaneHost Provider
        {
            get { return _provider; }
            private set { _provider = value; }
        }

        protected override void OnLoad(EventArgs e)
        {
            DockablePaneRegistry.OnPaneShown(this);
            base.OnLoad(e);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Pairs with the OnPaneShown call in OnLoad, so the registry hears when the control
            // loads and when its window handle is destroyed.
            DockablePaneRegistry.OnPaneHidden(this);
            base.OnHandleDestroyed(e);
        }
        #endregion

        #region Revit Setup & Event Handlers

        internal void Initialize(IPaneHost provider)
        {
            Provider = provider;
            // Event subscriptions go on the Revit application object, not on the pane, so they can
            // outlive a single show or hide.
            UIControlledApplication application = CommonServices.ControlledApplication;

            // NOTE: Using -= before += should prevent multiple subscriptions
            application.DockableFrameFocusChanged -= ApplicationDockableFrameFocusChanged;
            application.DockableFrameFocusChanged += ApplicationDockableFrameFocusChanged;

            application.DockableFrameVisibilityChanged -= ApplicationDockableFrameVisibilityChanged;
            application.DockableFrameVisibilityChanged += ApplicationDockableFrameVisibilityChanged;

            PropertySources.Get(StringResource.ReadString(122210)).PropertyChanged += OnSourcePropertyChanged;
        }

        private void ApplicationDockableFrameVisibilityChanged(object sender, DockableFrameVisibilityChangedEventArgs e)
        {
            // Provider.Title must be a Guid string, or the Guid constructor throws; events for
            // other panes return here.
            if (e.PaneId != new DockablePaneId(new Guid(Provider.Title))) return;

            // When HasValidLicense returns false, hide events are ignored. Show events queue a
            // throttled FinalizeViewingChanged call instead of running the subclass hook.
            if (!LicenseClient.HasValidLicense())
            {
                if (e.DockableFrameShown)
                {
                    CommonServices.StandardEventThrottler.RequestAction(StringResource.ReadString(231279), FinalizeViewingChanged);
                }
            }
            else
            {
                OnPaneVisibilityChanged(e.DockableFrameShown);
                // Reuses the refresh path with a null sender and shared change args, so content
                // refreshes only if the pane is enabled and visible.
                OnSourcePropertyChanged(null, PropertyChangedArgsHolder.ChangedArgs);
            }
        }

        protected virtual void OnPaneVisibilityChanged( bool shown )
        {
        }

        private void ApplicationDockableFrameFocusChanged(object sender, DockableFrameFocusChangedEventArgs e)
        {
            if (e.PaneId == new DockablePaneId(new Guid(Provider.Title)))
                OnPaneFocusChanged(e.FocusGained);
        }

        protected virtual void OnPaneFocusChanged(bool newFocused)
        {
        }

        #endregion

        #region Abstract & Virtual Interface

        public virtual bool IsEnabled
        {
            get
            {
                // Reads a stored integer, and any non-zero value counts as enabled.
                return ResourceData.ReadInt32(50108) != 0;
            }
        }

        public virtual void RefreshContent()
        {
        }

        /// <summary>
        /// A setting the pane shows has changed (all of them when the name is null): a shown,
        /// enabled pane refreshes its content.
        /// </summary>
        protected virtual void OnSourcePropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (Provider != null && IsEnabled && Provider.IsPaneVisible())
            {
                RefreshContent();
            }
        }

        public virtual void OnElementsChanged(ICollection<ElementId> revitSelected)
        {
        }

        private void FinalizeViewingChanged()
        {
            // Sets host visibility from a stored integer: non-zero shows the pane, zero hides it.
            Provider.IsVisible = ResourceData.ReadInt32(50112) != 0;
        }

        #endregion
    }
}
