/*
 * Assigns the given direction vector to a ConnectorPair's Direction, replacing the previous value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder00710
    {
        internal static void Call(ConnectorPair pair, XYZ direction) => pair.Direction = direction;
    }
}
