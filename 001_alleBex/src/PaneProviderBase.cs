/*
 * Acts as the Revit dockable pane provider for one panel type. Revit calls SetupDockablePane,
 * which builds a WPF Page and Grid, creates the TPanel, hosts it through a WindowsFormsHost and
 * sets the initial dock state. Pane and IsVisible look the DockablePane up again on each access,
 * using Title parsed as a Guid, so Title must be the same id used at registration.
 */
using System;
using System.Windows.Controls;
using System.Windows.Forms.Integration;
using Autodesk.Revit.UI;

namespace alleBex
{
    internal abstract class PaneProviderBase<TPanel> : IPaneHost, IDockablePaneProvider where TPanel : DockablePanelBase, new()
    {
        public abstract string Title { get; }

        public abstract string Title2 { get; }

        public abstract DockPosition Position { get; }

        public abstract DockablePaneId PaneId { get; }

        public abstract string Label { get; }

        protected PaneProviderBase()
        {
        }

        public DockablePanelBase Content => PaneControl;

        /// <summary>
        /// Null until Revit calls SetupDockablePane.
        /// </summary>
        public TPanel PaneControl { get; private set; }

        /// <summary>
        /// Throws FormatException if Title is not a Guid string.
        /// </summary>
        public DockablePane Pane => ComponentManager.UIApplication.GetDockablePane(new DockablePaneId(new Guid(Title)));

        public bool IsVisible
        {
            get
            {
                return Pane.IsShown();
            }
            set
            {
                if (value)
                {
                    Pane.Show();
                    // Returning here keeps the Hide call from undoing the Show.
                    return;
                }

                Pane.Hide();
            }
        }

        public void Refresh()
        {
            // Reads IsShown once and writes its opposite.
            IsVisible = !IsVisible;
        }

        public void SetupDockablePane(DockablePaneProviderData data)
        {
            var page = new Page { Name = StringResource.ReadString(231220) };
            var grid = new Grid { Name = StringResource.ReadString(231237) };
            page.Content = grid;
            data.FrameworkElement = page;

            PaneControl = new TPanel();
            DockablePanelBase panel = PaneControl;
            // Fill makes the WinForms panel take the whole WindowsFormsHost area.
            panel.Dock = System.Windows.Forms.DockStyle.Fill;
            panel.Initialize(this);

            var formsHost = new WindowsFormsHost { Child = panel };
            grid.Children.Add(formsHost);

            ControlExtensions.ConfigureGrids(PaneControl, Label);

            // The dock position comes from the subclass, and the pane opens as a tab behind the
            // pane with id PaneId.
            data.InitialState = new DockablePaneState
            {
                DockPosition = Position,
                TabBehind = PaneId,
            };
        }
    }
}
