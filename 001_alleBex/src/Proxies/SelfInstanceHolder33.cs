/*
 * Copies the list's contents into a new object array. Later changes to the list do not affect the
 * array.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfInstanceHolder33
    {
        internal static object[] ToArray(List<object> values) => values.ToArray();
    }
}
