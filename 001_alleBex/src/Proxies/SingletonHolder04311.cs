/*
 * Tests two element ids with ElementId's == operator. AreEqual, Call, Create, Get and Invoke share
 * this one body, so each gives the same result for the same pair of ids.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder04311
    {
        internal static bool AreEqual(ElementId left, ElementId right) => left == right;

        internal static bool Call(ElementId left, ElementId right) => left == right;

        internal static bool Create(ElementId left, ElementId right) => left == right;

        internal static bool Get(ElementId left, ElementId right) => left == right;

        internal static bool Invoke(ElementId left, ElementId right) => left == right;
    }
}
