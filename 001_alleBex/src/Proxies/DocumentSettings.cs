/*
 * Reads the settings object of a Revit document.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class DocumentSettings
    {
        internal static Settings Invoke(Document document) => document.Settings;
    }
}
