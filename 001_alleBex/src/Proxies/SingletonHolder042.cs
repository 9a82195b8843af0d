/*
 * Returns the Parameter of an IntersectionResult, and Invoke, Call and Evaluate are identical.
 * What the parameter measures depends on the call that produced the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder042
    {
        internal static double Invoke(IntersectionResult result) => result.Parameter;

        internal static double Call(IntersectionResult result) => result.Parameter;

        internal static double Evaluate(IntersectionResult result) => result.Parameter;
    }
}
