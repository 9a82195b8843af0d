/*
 * Compares two RoutingPreferences with ==. This is reference equality unless that type overloads
 * the operator.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SettingValueEqualityChecker
    {
        internal static bool AreSettingValuesEqual(RoutingPreferences left, RoutingPreferences right) => left == right;
    }
}
