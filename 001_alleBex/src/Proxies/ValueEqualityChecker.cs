/*
 * Compares two Connector3 values with that type's != operator, so it returns true when they
 * differ.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ValueEqualityChecker
    {
        internal static bool AreEqual(Connector3 left, Connector3 right) => left != right;
    }
}
