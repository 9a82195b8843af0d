/*
 * Compares two strings ordinally and case-sensitively; two nulls count as equal, but one null does
 * not.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class EpsilonSlot
    {
        internal static bool Invoke(string first, string second) => string.Equals(first, second);
    }
}
