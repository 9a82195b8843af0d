/*
 * Reports whether a sheet is stored under the given number; a null number throws
 * ArgumentNullException.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Slot0662
    {
        internal static bool Call(Dictionary<string, ViewSheet> sheets, string number) => sheets.ContainsKey(number);
    }
}
