/*
 * Creates a new, empty List whose items are arrays of elements.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Koi
    {
        internal static List<Element[]> Invoke() => new List<Element[]>();
    }
}
