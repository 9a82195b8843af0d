/*
 * Two generic helpers, Call and Invoke, both append the item to the end of the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder0774
    {
        internal static void Call<T>(List<T> list, T item) => list.Add(item);

        internal static void Invoke<T>(List<T> list, T item) => list.Add(item);
    }
}
