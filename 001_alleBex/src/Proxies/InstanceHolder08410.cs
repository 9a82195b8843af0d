/*
 * Invokes a RunPairTest delegate on two branch routes and a spacing flag, returning its verdict. A
 * null delegate throws NullReferenceException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder08410
    {
        internal static bool Invoke(RunPairTest test, BranchRoute first, BranchRoute second, bool isWithinSpacing) => test(first, second, isWithinSpacing);
    }
}
