/*
 * Assigns the given built-in category sequence to the LimitToCategories property of a
 * ParameterData object.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SlotHolder0662
    {
        internal static void Invoke(ParameterData data, IEnumerable<BuiltInCategory> categories) => data.LimitToCategories = categories;
    }
}
