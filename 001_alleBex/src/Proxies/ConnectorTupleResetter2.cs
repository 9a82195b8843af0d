/*
 * Resets any struct passed by reference to its default value. For a tuple, this sets every element
 * to null or zero.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ConnectorTupleResetter2
    {
        internal static void Reset<T>(ref T value) where T : struct => value = default;
    }
}
