/*
 * Compares two element keys with the type's inequality operator and returns that operator's
 * result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ElementKeyEqualityChecker
    {
        internal static bool AreKeysEqual(ElementKey left, ElementKey right) => left != right;
    }
}
