/*
 * Opens the shared parameter file the Revit application is currently set to use.
 */
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder824
    {
        internal static DefinitionFile Invoke(Application application) => application.OpenSharedParameterFile();
    }
}
