/*
 * Creates a new set of Revit copy-paste options with default settings on each call.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class CopyPasteOptionsFactory
    {
        internal static CopyPasteOptions Create() => new CopyPasteOptions();
    }
}
