/*
 * Copies the sheet list into a new array, so later changes to the list do not affect the array.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    internal static class SingletonHolder044
    {
        internal static ViewSheet[] Invoke(List<ViewSheet> sheets) => sheets.ToArray();
    }
}
