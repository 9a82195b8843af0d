/*
 * Returns the AnchorMode value held in the Mode member of the given RoutingPreferences.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder902
    {
        internal static AnchorMode Invoke(RoutingPreferences preferences) => preferences.Mode;
    }
}
