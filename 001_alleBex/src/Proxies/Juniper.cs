/*
 * Returns the Create object of a Revit application, through which the application's creation
 * methods are reached.
 */
namespace alleBex
{
    internal static class Juniper
    {
        internal static Autodesk.Revit.Creation.Application Invoke(Autodesk.Revit.ApplicationServices.Application application) => application.Create;
    }
}
