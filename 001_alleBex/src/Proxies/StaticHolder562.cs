/*
 * Reads Current from an enumerator; the value is meaningful only after MoveNext returns true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder562
    {
        internal static T GetCurrent<T>(IEnumerator<T> enumerator) => enumerator.Current;
    }
}
