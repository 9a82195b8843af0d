/*
 * Returns how many elements a generic list holds, read from its Count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Host009
    {
        internal static int Invoke<T>(List<T> list) => list.Count;
    }
}
