using Autodesk.Revit.UI;

using alleBex;

namespace alleBexMenu
{
    /// <summary>
    /// A module of the add-in that the application starts and shuts down with Revit. The base
    /// starts with nothing to do and so always succeeds; a module adds its own work after it.
    /// </summary>
    internal abstract class AbstractUiApplication : IAppLifecycle
    {
        public virtual bool OnStartup(UIControlledApplication application) => true;

        public virtual void OnShutdown(UIControlledApplication application)
        {
        }
    }
}
