/*
 * Appends item to the end of the list, growing the list by one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SharedHolder55
    {
        internal static void Invoke<T>(List<T> list, T item) => list.Add(item);
    }
}
