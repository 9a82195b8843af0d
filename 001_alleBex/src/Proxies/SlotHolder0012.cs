/*
 * Copies the list into a new array, a snapshot that later changes to the list do not affect.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SlotHolder0012
    {
        internal static T[] Evaluate<T>(List<T> list) => list.ToArray();
    }
}
