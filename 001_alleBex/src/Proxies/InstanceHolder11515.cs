/*
 * Assigns the given document-to-strings delegate to SleeveBuilder.GetStatusSelections.
 */
using System;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder11515
    {
        internal static void Invoke(Func<Document, string[]> value) => SleeveBuilder.GetStatusSelections = value;
    }
}
