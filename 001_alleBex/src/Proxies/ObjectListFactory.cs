/*
 * Creates a new, empty list of objects on every call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ObjectListFactory
    {
        internal static List<object> CreateList() => new List<object>();
    }
}
