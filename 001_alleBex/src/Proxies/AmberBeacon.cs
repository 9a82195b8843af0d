/*
 * Adds the item at the end of the list; List<T> keeps duplicates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class AmberBeacon
    {
        internal static void Call<T>(List<T> list, T item) => list.Add(item);
    }
}
