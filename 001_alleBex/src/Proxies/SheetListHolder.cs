/*
 * Creates a new, empty List<ViewSheet> on each call.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;

namespace alleBex
{
    internal static class SheetListHolder
    {
        internal static List<ViewSheet> Call() => new List<ViewSheet>();
    }
}
