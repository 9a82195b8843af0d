/*
 * Appends a value to an object list; value types are boxed first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder992
    {
        internal static void Add(List<object> values, object value) => values.Add(value);
    }
}
