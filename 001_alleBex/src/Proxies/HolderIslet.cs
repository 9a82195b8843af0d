/*
 * Gets the WorksetTable of a Revit Document, through which its worksets are read.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class HolderIslet
    {
        internal static WorksetTable Invoke(Document document) => document.GetWorksetTable();
    }
}
