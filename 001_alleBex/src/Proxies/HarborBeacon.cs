/*
 * Applies the parameter predicate to one parameter and returns its answer.
 */
using System;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class HarborBeacon
    {
        internal static bool Invoke(Func<Parameter, bool> filter, Parameter parameter) => filter(parameter);
    }
}
