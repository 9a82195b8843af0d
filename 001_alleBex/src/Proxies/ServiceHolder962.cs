/*
 * Both methods call EditFamily and return the separate family Document that Revit opens for the
 * given family.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ServiceHolder962
    {
        internal static Document Invoke(Document document, Family family) => document.EditFamily(family);

        internal static Document Call(Document document, Family family) => document.EditFamily(family);
    }
}
