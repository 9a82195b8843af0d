/*
 * Returns the Revit application object from the UI application held by the document provider, and
 * both methods are identical.
 */
using Autodesk.Revit.ApplicationServices;

namespace alleBex
{
    internal static class InstanceHolder12618
    {
        internal static Application Create() => DocumentProvider.UIApplication.Application;

        internal static Application Invoke() => DocumentProvider.UIApplication.Application;
    }
}
