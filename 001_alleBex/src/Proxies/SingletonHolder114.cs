/*
 * Gets the UI application from the data Revit passes to an external command, which gives access to
 * the active UI document and the application services. There are five identical methods, and each
 * reads commandData.Application, so a null argument throws NullReferenceException.
 */
using Autodesk.Revit.UI;

namespace alleBex
{
    internal static class SingletonHolder114
    {
        internal static UIApplication Invoke(ExternalCommandData commandData) => commandData.Application;

        internal static UIApplication Call(ExternalCommandData commandData) => commandData.Application;

        internal static UIApplication Get(ExternalCommandData commandData) => commandData.Application;

        internal static UIApplication Apply(ExternalCommandData commandData) => commandData.Application;

        internal static UIApplication GetApplication(ExternalCommandData commandData) => commandData.Application;
    }
}
