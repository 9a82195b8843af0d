/*
 * Returns the Connector3 placement data held by the given branch route.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder0148
    {
        internal static Connector3 Invoke(BranchRoute route) => route.PlacementData;
    }
}
