/*
 * Builds a new array holding every BuiltInCategory value of the enum on each read.
 */
using System;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class BuiltInCategoryEnumeratorHolder
    {
        internal static BuiltInCategory[] BuiltInCategories => Enum.GetValues(typeof(BuiltInCategory)).Cast<BuiltInCategory>().ToArray();
    }
}
