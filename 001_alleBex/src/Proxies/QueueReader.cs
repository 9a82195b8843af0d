/*
 * Removes and returns the oldest item; an empty queue throws InvalidOperationException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class QueueReader
    {
        internal static T Invoke<T>(Queue<T> queue) => queue.Dequeue();
    }
}
