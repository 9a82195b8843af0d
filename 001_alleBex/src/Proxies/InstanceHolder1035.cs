/*
 * Loads a family file into the document and returns whether it succeeded; the out call overwrites
 * the ref family argument.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder1035
    {
        internal static bool Invoke(Document document, string filePath, ref Family family) => document.LoadFamily(filePath, out family);
    }
}
