/*
 * Returns the LimitToCategories sequence of BuiltInCategory values from a ParameterData object.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SharedInstanceHolder107
    {
        internal static IEnumerable<BuiltInCategory> Invoke(ParameterData data) => data.LimitToCategories;
    }
}
