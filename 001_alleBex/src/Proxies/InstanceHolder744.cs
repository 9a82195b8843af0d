/*
 * Tells whether a Revit document is a family document, not a project.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder744
    {
        internal static bool Invoke(Document document) => document.IsFamilyDocument;
    }
}
