// A stand-in for Revit's API (RevitAPIUI), written from this project's calls; Revit itself can't be had.
using System.Windows;

namespace Autodesk.Revit.UI
{
    /// <summary>What a provider fills in when the host sets its pane up: the pane's content and where it opens.</summary>
    public class DockablePaneProviderData
    {
        // The WPF element is kept in a field of type object, so that the class still loads where WPF
        // is missing (Mono): only the accessors name the WPF type.
        private object frameworkElement;

        public FrameworkElement FrameworkElement
        {
            get => (FrameworkElement)frameworkElement;
            set => frameworkElement = value;
        }

        public DockablePaneState InitialState { get; set; }
    }
}
