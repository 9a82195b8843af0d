/*
 * Adds a package's elements under its number. Add throws if the number is null or already present.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder242
    {
        internal static void Call(Dictionary<string, IEnumerable<Element>> packages, string number, IEnumerable<Element> elements) => packages.Add(number, elements);
    }
}
