/*
 * Removes every item from a list; the list keeps its capacity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder595
    {
        internal static void Invoke<T>(List<T> list) => list.Clear();
    }
}
