/*
 * Casts an element to Wall with as, giving null when it is not a wall.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class WallCasts
    {
        internal static Wall AsWall(Element element) => element as Wall;
    }
}
