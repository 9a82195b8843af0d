/*
 * Startup and shutdown hooks that receive Revit's UIControlledApplication; startup reports success
 * as a bool.
 */
using Autodesk.Revit.UI;

namespace alleBex {
    internal interface IAppLifecycle {
        bool OnStartup(UIControlledApplication application);
        void OnShutdown(UIControlledApplication application);
    }
}
