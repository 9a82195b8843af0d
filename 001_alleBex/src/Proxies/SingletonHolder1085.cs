/*
 * Copies a list into a new array of the same length and order; an empty list gives an empty array.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder1085
    {
        internal static T[] Apply<T>(List<T> list) => list.ToArray();
    }
}
