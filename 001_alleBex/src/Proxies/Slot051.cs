/*
 * Copies the list into a new array, so later changes to the list leave the array unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Slot051
    {
        internal static T[] Invoke<T>(List<T> list) => list.ToArray();
    }
}
