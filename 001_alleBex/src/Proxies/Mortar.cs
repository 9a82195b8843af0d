/*
 * Returns the BranchRoute stored in a Connector3's Run property.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Mortar
    {
        internal static BranchRoute Invoke(Connector3 run) => run.Run;
    }
}
