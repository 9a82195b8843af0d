/*
 * Returns a struct enumerator over package entries; copies of it advance independently, so keep it
 * in one variable.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0909
    {
        internal static Dictionary<string, IEnumerable<Element>>.Enumerator Call(Dictionary<string, IEnumerable<Element>> packages) => packages.GetEnumerator();
    }
}
