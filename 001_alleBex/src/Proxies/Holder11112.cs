/*
 * Creates a new, empty first-in first-out queue of branch routes on each call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder11112
    {
        internal static Queue<BranchRoute> Call() => new Queue<BranchRoute>();
    }
}
