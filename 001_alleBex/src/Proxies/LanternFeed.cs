/*
 * Assigns an ElementGrid to the AreaInformation of a RunLayout, replacing any grid already set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class LanternFeed
    {
        internal static void Invoke(RunLayout layout, ElementGrid grid) => layout.AreaInformation = grid;
    }
}
