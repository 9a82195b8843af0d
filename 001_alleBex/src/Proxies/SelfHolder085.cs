/*
 * Returns the Revit Application object that owns the given document.
 */
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder085
    {
        internal static Application Invoke(Document document) => document.Application;
    }
}
