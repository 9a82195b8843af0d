/*
 * Loads a family file into the document and returns whether it succeeded. The loaded family is
 * handed back through the ref argument.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder0112
    {
        internal static bool Invoke(Document document, string filePath, IFamilyLoadOptions options, ref Family family) => document.LoadFamily(filePath, options, out family);
    }
}
