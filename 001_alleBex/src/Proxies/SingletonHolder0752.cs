/*
 * Appends an element predicate to the end of a list of filters.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder0752
    {
        internal static void Call(List<Predicate<Element>> filters, Predicate<Element> filter) => filters.Add(filter);
    }
}
