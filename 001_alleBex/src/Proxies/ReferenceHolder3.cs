/*
 * Holds a routing preferences field that is never assigned, so it is always null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ReferenceHolder3
    {
        internal static readonly RoutingPreferences Reference;
    }
}
