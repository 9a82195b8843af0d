/*
 * Appends an item at the tail of a queue, so items leave in first-in, first-out order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class DefaultHolder04
    {
        internal static void Invoke<T>(Queue<T> queue, T item) => queue.Enqueue(item);
    }
}
