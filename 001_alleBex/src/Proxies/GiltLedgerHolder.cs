/*
 * Both methods read the Application that a UIApplication exposes, which is the application-level
 * services object beneath the UI.
 */
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.UI;

namespace alleBex
{
    internal static class GiltLedgerHolder
    {
        internal static Application Call(UIApplication application) => application.Application;

        internal static Application GetApplication(UIApplication application) => application.Application;
    }
}
