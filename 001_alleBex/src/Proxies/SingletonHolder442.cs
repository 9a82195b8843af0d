/*
 * Copies the ids from the sheet's GetAllViewports into a new HashSet, so editing that set leaves
 * the sheet unchanged.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;

namespace alleBex
{
    internal static class SingletonHolder442
    {
        internal static ISet<ElementId> Call(ViewSheet sheet) => new HashSet<ElementId>(sheet.GetAllViewports());
    }
}
