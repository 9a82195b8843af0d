/*
 * Returns the list of element predicates held in an element selection filter's Filters property.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder1039
    {
        internal static List<Predicate<Element>> Call(ElementSelectionFilter filter) => filter.Filters;
    }
}
